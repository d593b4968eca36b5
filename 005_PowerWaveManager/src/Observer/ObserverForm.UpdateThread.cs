/*
 * Polls the first observer module in a loop until the token is cancelled, mirrors its live weld
 * state into the status list view and parameter rows, and records weld data while an arc is
 * active. Each pass reads the active group under updateSyncRoot, then refreshes one rotating slice
 * of slow-changing settings so a single pass never reads them all. Arc status and sequencer state
 * are read on every pass; they decide the paused flag, the indicator images, and whether a data
 * point is logged. Welds are framed by pauseTickCount: zero means no weld is open, a nonzero value
 * means one is being recorded.
 */
using System;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREXSerial;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ObserverClasses;

namespace PowerWaveManager.Observer
{
  public partial class ObserverForm : PowerWaveManagerForm
  {
    /// <summary>
    /// This background thread handles dynamic updates while we're running.
    /// </summary>
    private async void UpdateThread (CancellationToken token)
    {
      // These locals live outside the loop, so values read on one pass are shown again on later
      // passes until their slice of the rotation reads them anew; multiTasker picks the slice and
      // pauseTickCount marks an open weld.
      int multiTasker = 0, pauseTickCount = 0;
      bool statusListUpdating = false;
      ushort oldWeldMode = 0;
      // Only the DeviceNet slice of the rotation sets these flags, so on the other passes the
      // indicators show the last values read.
      bool worstDNC_SM_Ready = false, worstFaultPowerSource = false, worstWaterFault = false, worstDNodeFault = false, worstDNodeBadValue = false;
      // worstWeldScoreForStorage keeps its starting value of zero everywhere in this method; the
      // other two are refreshed on each pass that has a weld score row.
      ushort worstWeldScoreForStorage = 0, worstWeldScore = 0, worstWeldScoreForOutput = 0;
      // Both weld score precisions are read once, before the loop, so later changes on the
      // controller don't reach this loop until it is started again.
      int CurrentWeldScoreDecimalPlaces = this.formController.WcWeldScoreInstDecimalPlaces;
      int AverageWeldScoreDecimalPlaces = this.formController.WcWeldScoreAvgDecimalPlaces;

      // Cancellation is checked only here and in the delay at the bottom, so a pass already under
      // way runs to its end first.
      while (!token.IsCancellationRequested)
      {
        try
        {
          // Only the first module is observed; when that slot is null the whole pass is skipped
          // and the loop just waits and tries again.
          PowerWaveManagerObserverModule module = moduleList[0];

          if (module != null)
          {
            // Reading the active group under updateSyncRoot keeps it in step with other code that
            // locks the same object while it changes the group or schedule.
            lock (updateSyncRoot)
            {
              try
              {
                activeGroup = formController.ReadActiveGroupAndSchedule();
              }
              catch (ArcLinkError)
              {
                // On a link or server error, tokenSource is cancelled before rethrowing; the
                // rethrown exception leaves this pass and is handed to OnThreadException below.
                tokenSource?.Cancel();
                throw;
              }
              catch (ServerException)
              {
                tokenSource?.Cancel();
                throw;
              }
            }

            logger.Trace(string.Format("Observer.UpdateThread - waking up isDisplayPause={0}, isDevicePaused={1} (GARSAREXHelper.BLConnection.Retries={2} GARSAREXHelper.BLConnection.Timeout={3}).",
                                       isDisplayPaused, isDevicePaused,
                                       GARSAREXHelper.BLConnection.Retries, GARSAREXHelper.BLConnection.Timeout));

            // One slice per pass: 0 weld mode, 1 DeviceNet flags, 2 workpoint, trim, wave controls
            // and set WFS, 3 timers and strike WFS.
            switch (multiTasker)
            {
              case 0:     // Update mode at the top of the loop
                lock (updateSyncRoot)
                {
                  if (weldMode != null)
                  {
                    weldMode.UpdateValue();  // Using the defaults for module and workpoint should be OK...
                    // Adding 0.5 before the cast rounds to the nearest mode, for example a read
                    // value of 4.6 gives 5.1 and then 5, where a plain cast would give 4.
                    oldWeldMode = (ushort)(weldMode.value + 0.5);
                  }
                }
                break;
              case 1:     // Read all of the shared DnObj fields
                // A DnObj of -1 marks a module with no DeviceNet object, and then the flags keep
                // their earlier values.
                if (module.DnObj != -1)
                {
                  try
                  {
                    // If one of these reads throws ArcLinkError, the flags read before it keep
                    // their new values, the rest keep their old ones, and the pass goes on without
                    // an error report.
                    worstDNC_SM_Ready = ReadDeviceNet.GetDNReady(module.DnObj);
                    worstFaultPowerSource = ReadDeviceNet.GetPowerSourceFault(module.DnObj);
                    worstWaterFault = ReadDeviceNet.GetWaterFault(module.DnObj);
                    worstDNodeFault = ReadDeviceNet.GetDNFault(module.DnObj);
                    worstDNodeBadValue = ReadDeviceNet.GetDNBadValue(module.DnObj);
                  }
                  catch (ArcLinkError)
                  {
                  }
                }
                break;
              case 2:     // Update all waveform control parameters and set wfs
                lock (updateSyncRoot)
                {
                  // Workpoint is refreshed first because each of the updates after it takes the
                  // refreshed workpoint as an argument.
                  workpoint?.UpdateValues();
                  if (trim?.relevant == true)
                    trim.UpdateValue(currentWeldMode, workpoint);
                  if (waveControl1?.relevant == true)
                    waveControl1.UpdateValue(currentWeldMode, workpoint);
                  if (waveControl2?.relevant == true)
                    waveControl2.UpdateValue(currentWeldMode, workpoint);
                  if (waveControl3?.relevant == true)
                    waveControl3.UpdateValue(currentWeldMode, workpoint);
                  if (waveControl4?.relevant == true)
                    waveControl4.UpdateValue(currentWeldMode, workpoint);
                  if (module.WdObj.Count > 0)    // Only update when there's a wire drive module
                    setWfs?.UpdateValue(currentWeldMode, workpoint);
                }
                break;
              case 3:     // Update preflow, burnback, postflow and strike wire speed
                lock (updateSyncRoot)
                {
                  if (preflowTime != null)
                    preflowTime.UpdateValue(currentWeldMode, workpoint);
                  if (burnbackTime != null)
                    burnbackTime.UpdateValue(currentWeldMode, workpoint);
                  if (postflowTime != null)
                    postflowTime.UpdateValue(currentWeldMode, workpoint);
                  if (module.WdObj.Count > 0)    // Only update when there's a wire drive module
                    strikeWfs?.UpdateValue(currentWeldMode, workpoint);
                }
                break;
            }

            // The test runs before the increment, so the counter goes 0, 1, 2, 3, 4 and then back
            // to 0; the pass with 4 matches no case, so one pass in five refreshes no settings.
            if (multiTasker++ > 3)
              multiTasker = 0;

            ushort worstDeviceArcStatus = ReadWeldController.GetArcStatus(module.WcObj);
            GARSAREX.ArcLink.WeldSeqState worstDeviceWeldSeqState = (GARSAREX.ArcLink.WeldSeqState)ReadWeldSequencer.GetWeldSequencerState(module.WsObj);
            // With True Energy an arc status of 1 still counts as paused, otherwise only 0 does;
            // the same threshold decides below whether a weld is running.
            isDevicePaused = GARSAREXHelper.IsTrueEnergy ? worstDeviceArcStatus <= 1 : worstDeviceArcStatus <= 0;
            ConfigurePauseDisplayButton();

            // statusListUpdating records that BeginUpdate was called, so that if something throws,
            // the finally block can call EndUpdate and the list view does not stay frozen.
            listViewStatus.BeginUpdate();
            statusListUpdating = true;

            // Arc status 3 shows green, 0 shows gray, and any other value, such as 1 or 2, shows
            // yellow.
            listItemArcDetect.ImageKey = (worstDeviceArcStatus == 3) ? "greendot" : (worstDeviceArcStatus == 0) ? "graydot" : "yellowdot";

            listItemSeqState.Text = string.Format("Sequencer: {0}", worstDeviceWeldSeqState);
            switch(worstDeviceWeldSeqState)
            {
              // A sequencer timeout is the only state shown in red; an inactive sequencer is gray
              // and every other state green.
              case WeldSeqState.SqrSequenceTimeout:
                listItemSeqState.ImageKey = "reddot";
                break;
              case WeldSeqState.SqrInactive:
                listItemSeqState.ImageKey = "graydot";
                break;
              default:
                listItemSeqState.ImageKey = "greendot";
                break;
            }

            // Fault flags turn red when set; the ready flag is the other way round and turns green
            // when set.
            listItemDNetConnect.ImageKey = (worstDNC_SM_Ready) ? "greendot" : "graydot";
            listItemPsFault.ImageKey = (worstFaultPowerSource) ? "reddot" : "graydot";
            listItemWaterFault.ImageKey = (worstWaterFault) ? "reddot" : "graydot";
            listItemDnFault.ImageKey = (worstDNodeFault) ? "reddot" : "graydot";          // Display individual or together or not at all
            listItemDnLimErr.ImageKey = (worstDNodeBadValue) ? "reddot" : "graydot";

            for(int i = 0; i < module.WeldGroupEnabled.Length; i++)
            {
              if (module.WeldGroupEnabled[i] && this.lstItemActiveGroupSched[i] != null)
              {
                // Each group has two schedule values, and the select flag picks the second; for
                // example group index 1 with its select flag set gives 1*2+1, the fourth
                // GroupSchedule value.
                string sched = ((GroupSchedule)((i * 2) + (this.formController.WeldScheduleSelect[i] ? 1 : 0))).ToString();

                this.lstItemActiveGroupSched[i].Text = sched;
                // activeGroup counts from 1 while the array index counts from 0, hence the i + 1.
                this.lstItemActiveGroupSched[i].ImageKey = this.activeGroup == (i + 1) ? "greendot" : "graydot";
              }
            }

            string ampsUnits = this.formController.GetAmpUnitsString();
            string voltsUnits = this.formController.GetVoltsUnitsString();
            string wfsUnits = this.formController.GetWFSUnitsString();
            string wfsMetricUnits = this.formController.GetWFSMetricUnitsString();
            string motorAmpUnits = formController.GetMotorAmpUnitsString();
            double scaledAmps = this.formController.GetScaledAmps();
            double scaledVolts = this.formController.GetScaledVolts();
            double wfsScaledValue;
            double wfsMetricScaledValue;
            double motorAmperage = formController.GetMotorAmps();
            // The scaled readings are taken once here and reused both for the list text and for
            // the data point logged further down.
            ObserverDecimalPlaces places = this.formController.DecimalPlaces;

            if (this.listItemAmpsOut != null)
            {
              this.listItemAmpsOut.Text = string.Format("Amps ({0}): {1}", ampsUnits, scaledAmps.ToString(Functions.fixedDecimalFormat[places.Amperage]));
            }
            if (this.listItemVoltsOut != null)
            {
              this.listItemVoltsOut.Text = string.Format("Volts ({0}): {1}", voltsUnits, scaledVolts.ToString(Functions.fixedDecimalFormat[places.Voltage]));
            }
            // Both WFS values are filled in every pass, even if the row is missing, because the
            // data point below always takes the non-metric value.
            this.formController.GetScaledWFS(places.WFS, out wfsScaledValue, out wfsMetricScaledValue);
            if (this.listItemWFSOut != null)
            {
              if (this.ConvertWFSToMetric)
              {
                // The metric text shows two more decimals than the imperial precision in
                // places.WFS.
                this.listItemWFSOut.Text = string.Format("WFS ({0}): {1}", wfsMetricUnits, wfsMetricScaledValue.ToString(Functions.fixedDecimalFormat[places.WFS + 2]));
              }
              else
              {
                this.listItemWFSOut.Text = string.Format("WFS ({0}): {1}", wfsUnits, wfsScaledValue.ToString(Functions.fixedDecimalFormat[places.WFS]));
              }
            }

            if (this.listItemWeldScore != null)
            {
              double instWeldScore = 0;

              // Both scores arrive as integers scaled by their own decimal places and are divided
              // by the matching power of ten below.
              worstWeldScore = this.formController.GetCurrentWeldScore(CurrentWeldScoreDecimalPlaces);
              worstWeldScoreForOutput = this.formController.GetAverageWeldScore(AverageWeldScoreDecimalPlaces);

              // During a weld the row shows the current score; outside a weld it falls back to the
              // average score.
              if (GARSAREXHelper.IsTrueEnergy ? worstDeviceArcStatus > 1 : worstDeviceArcStatus > 0)
              {
                instWeldScore = worstWeldScore / Functions.powersOfTen[CurrentWeldScoreDecimalPlaces];
              }
              else
              {
                instWeldScore = worstWeldScoreForOutput / Functions.powersOfTen[AverageWeldScoreDecimalPlaces];
              }

              bool inWeld = GARSAREXHelper.IsTrueEnergy ? worstDeviceArcStatus > 1 : worstDeviceArcStatus > 0;
              string instString = instWeldScore.ToString(Functions.fixedDecimalFormat[CurrentWeldScoreDecimalPlaces]);
              string logString = instWeldScore.ToString(Functions.fixedDecimalFormat[AverageWeldScoreDecimalPlaces]);
              // The current-score precision is used during a weld and the average-score precision
              // otherwise, matching the score chosen above.
              this.listItemWeldScore.Text = Localizer.GetLocalizedUIString("msg_WeldScore") + ": " + (inWeld ? instString : logString);
            }

            double GSF = this.formController.GetScaledGlobalScaleFactor();

            if (this.listItemGSF != null)
            {
              this.listItemGSF.Text = string.Format("GSF: {0}", GSF.ToString(Functions.fixedDecimalFormat[places.GlobalScaleFactor]));
            }

            double te = this.formController.GetScaledTrueEnergy(places.TE);

            if (this.listItemTrueEnergy != null)
            {
              this.listItemTrueEnergy.Text = string.Format("True Energy (J): {0}", te.ToString(Functions.fixedDecimalFormat[places.TE]));
            }

            if (this.listItemMotorAmpsOut != null)
            {
              this.listItemMotorAmpsOut.Text = string.Format("Motor Amps ({0}): {1}", motorAmpUnits, motorAmperage.ToString(Functions.fixedDecimalFormat[places.MotorAmperage]));
            }

            listViewStatus.EndUpdate();
            statusListUpdating = false;
            this.UpdateGroupScheduleSelection(module);

            // A changed weld mode rebuilds the settings list; oldWeldMode only changes on the mode
            // slice of the rotation, so a change is seen at most once per cycle.
            if (oldWeldMode != currentWeldMode)
            {
              currentWeldMode = oldWeldMode;
              UpdateWeldModeSettingsList();
            }

            // While the arc counts as active, each pass adds one data point to the open weld and
            // starts a new weld when none is open.
            if (GARSAREXHelper.IsTrueEnergy ? worstDeviceArcStatus > 1 : worstDeviceArcStatus > 0)   // True Energy in weld
            {
              int tickCount = Environment.TickCount;
              ObserverDataPoint dataPoint = new ObserverDataPoint();
              ushort newWeldMode = ReadWeldController.GetWeldMode(module.WcObj);
              double newWorkpoint = ReadWeldController.GetWorkpoint(module.WcObj) / Functions.powersOfTen[places.Workpoint];

              // Save decimal places and units at the beginning of the weld
              if (pauseTickCount == 0)
              {
                // A zero pauseTickCount means this is the first active pass, so a new logged weld
                // is opened, keeping the mode, workpoint, units and precisions in force at that
                // moment; its timestamp is marked UTC or local to match the machine's clock
                // setting.
                currentLoggedWeld = new ObserverLoggedWeld
                {
                  timestamp = DateTime.SpecifyKind(DateTime.Now, (GARSAREXHelper.IsMachineOnUtcTime(moduleList[0].EnObj) == true) ? DateTimeKind.Utc : DateTimeKind.Local),
                  weldMode = newWeldMode,
                  workpoint = newWorkpoint,
                  aplaces = places.Amperage,
                  aunits = this.formController.ObserverUnits.Amperage,
                  vplaces = places.Voltage,
                  vunits = this.formController.ObserverUnits.Voltage,
                  wfsplaces = places.WFS,
                  wfsunits = this.formController.ObserverUnits.WFS,
                  weldscoreplaces = AverageWeldScoreDecimalPlaces,
                  workpointplaces = places.Workpoint,
                  workpointunits = this.wcWorkpointUnits,
                  maplaces = places.MotorAmperage,
                  maunits = this.formController.ObserverUnits.MotorAmperage,
                  convertWFSToMetric = this.ConvertWFSToMetric
                };

                // Setting pauseTickCount to the current tick makes the time base below advance by
                // zero for this first point, and its weld score is stored as 0.
                pauseTickCount = tickCount;
                dataPoint.pc_time = DateTime.Now.ToBinary();
                dataPoint.weldscore = 0;
              }
              else
              {
                // Later points store the current score, divided down to its decimal value.
                dataPoint.weldscore = worstWeldScore / Functions.powersOfTen[CurrentWeldScoreDecimalPlaces];
              }

              // The shared time base only grows while welding, so gaps between welds drop out; for
              // example, if one weld ended at 5000 ms, the next starts at 5.0 s and a point 200 ms
              // later is at 5.2 s.
              ObserverForm.ObserverDataPointTimeBase += tickCount - pauseTickCount;
              pauseTickCount = tickCount;

              dataPoint.time = ObserverForm.ObserverDataPointTimeBase / 1000.0;
              dataPoint.a = scaledAmps;
              dataPoint.v = scaledVolts;
              dataPoint.gsf = GSF;
              dataPoint.wfs = wfsScaledValue;
              dataPoint.te = te;
              dataPoint.motorAmperage = motorAmperage;

              ObserverDataPointsCollected.Add(dataPoint);
              currentLoggedWeld?.dataPoints.Add(dataPoint);

              // Past startScroll seconds, each new point moves the graph's first node by one, so
              // the visible window slides along with the data.
              if (dataPoint.time > ObserverForm.startScroll)
              {
                scrollingGraphFirstNode++;
              }
              // While the display runs, the pause node stays one past the first node; when the
              // display is paused it stops moving, which holds the view where the pause began.
              if (isDisplayPaused == false)
              {
                scrollingGraphPauseFirstNode = scrollingGraphFirstNode + 1;
              }
              // Don't update the charts when paused
              if (isDisplayPaused == false)
              {
                UpdateCharts();
              }
            }
            else
            {
              // An arc that has stopped closes the open weld: it gets its score, joins the logged
              // list, and the slot is cleared so the next arc opens a new one.
              if (currentLoggedWeld != null)
              {
                // The storage score is used only when the average score is zero and the storage
                // score is positive; otherwise the average score is logged.
                bool useCurrentScore = (worstWeldScoreForOutput == 0 && worstWeldScoreForStorage > 0);
                double wsForStorage = worstWeldScoreForStorage / Functions.powersOfTen[AverageWeldScoreDecimalPlaces];
                double wsForOutput = worstWeldScoreForOutput / Functions.powersOfTen[AverageWeldScoreDecimalPlaces];
                currentLoggedWeld.weldScore = useCurrentScore ? wsForStorage : wsForOutput;
                ObserverLoggedWelds.Add(currentLoggedWeld);
                UpdateLoggedWeldList();
                currentLoggedWeld = null;
              }
              // Resetting to zero marks that no weld is open, so the next active pass opens a new
              // one.
              pauseTickCount = 0;
            }

            InitializeOutputButtonState();

            // With a GUI display the process, MIG, wire and gas descriptions are shown; otherwise
            // only the numeric weld mode is shown.
            if (GARSAREXHelper.UsesGUIDisplay)
            {
              if (listItemProcessType != null)
                listItemProcessType.SubItems[1].Text = this.currentProcessTypeString;
              if (listItemMIGType != null)
                listItemMIGType.SubItems[1].Text = this.currentMIGType;
              if (listItemWireType != null)
                listItemWireType.SubItems[1].Text = this.currentWireType;
              if (listItemWireDiameter != null)
                listItemWireDiameter.SubItems[1].Text = this.currentWireSize;
              if (listItemGasType != null)
                listItemGasType.SubItems[1].Text = this.currentGasType;
            }
            else
            {
              if (listItemWeldMode != null)
                listItemWeldMode.SubItems[1].Text = currentWeldMode.ToString();
            }

            if (listItemWorkpoint != null)
            {
              // Workpoint, trim and wave control values are converted only when metric display is
              // on and the value is itself a wire speed; each conversion shows two more decimals
              // than the value's own precision.
              if (this.ConvertWFSToMetric && workpoint.units == Units.METER_PER_MINUTE)
              {
                // The workpoint row shows element 6 of workpoint.value, while every other row
                // shows a single value.
                double wfsmetric = workpoint.value[6].ConvertWFSEnglishToMetric(workpoint.decimalPlaces);
                listItemWorkpoint.SubItems[1].Text = wfsmetric.ToString(Functions.fixedDecimalFormat[workpoint.decimalPlaces + 2]);
              }
              else
              {
                listItemWorkpoint.SubItems[1].Text = workpoint.value[6].ToString(Functions.fixedDecimalFormat[workpoint.decimalPlaces]);
              }
            }
            if (listItemTrim != null)
            {
              if (this.ConvertWFSToMetric && trim.units == Units.METER_PER_MINUTE)
              {
                double wfsmetric = trim.value.ConvertWFSEnglishToMetric(trim.decimalPlaces);
                listItemTrim.SubItems[1].Text = wfsmetric.ToString(Functions.fixedDecimalFormat[trim.decimalPlaces + 2]);
              }
              else
              {
                listItemTrim.SubItems[1].Text = trim.value.ToString(Functions.fixedDecimalFormat[trim.decimalPlaces]);
              }
            }
            if (listItemWaveControl1 != null)
            {
              if (this.ConvertWFSToMetric && waveControl1.units == Units.METER_PER_MINUTE)
              {
                double wfsmetric = waveControl1.value.ConvertWFSEnglishToMetric(waveControl1.decimalPlaces);
                listItemWaveControl1.SubItems[1].Text = wfsmetric.ToString(Functions.fixedDecimalFormat[waveControl1.decimalPlaces + 2]);
              }
              else
              {
                listItemWaveControl1.SubItems[1].Text = waveControl1.value.ToString(Functions.fixedDecimalFormat[waveControl1.decimalPlaces]);
              }
            }
            if (listItemWaveControl2 != null)
            {
              if (this.ConvertWFSToMetric && waveControl2.units == Units.METER_PER_MINUTE)
              {
                double wfsmetric = waveControl2.value.ConvertWFSEnglishToMetric(waveControl2.decimalPlaces);
                listItemWaveControl2.SubItems[1].Text = wfsmetric.ToString(Functions.fixedDecimalFormat[waveControl2.decimalPlaces + 2]);
              }
              else
              {
                listItemWaveControl2.SubItems[1].Text = waveControl2.value.ToString(Functions.fixedDecimalFormat[waveControl2.decimalPlaces]);
              }
            }
            if (listItemWaveControl3 != null)
            {
              if (this.ConvertWFSToMetric && waveControl3.units == Units.METER_PER_MINUTE)
              {
                double wfsmetric = waveControl3.value.ConvertWFSEnglishToMetric(waveControl3.decimalPlaces);
                listItemWaveControl3.SubItems[1].Text = wfsmetric.ToString(Functions.fixedDecimalFormat[waveControl3.decimalPlaces + 2]);
              }
              else
              {
                listItemWaveControl3.SubItems[1].Text = waveControl3.value.ToString(Functions.fixedDecimalFormat[waveControl3.decimalPlaces]);
              }
            }
            if (listItemWaveControl4 != null)
            {
              if (this.ConvertWFSToMetric && waveControl4.units == Units.METER_PER_MINUTE)
              {
                double wfsmetric = waveControl4.value.ConvertWFSEnglishToMetric(waveControl4.decimalPlaces);
                listItemWaveControl4.SubItems[1].Text = wfsmetric.ToString(Functions.fixedDecimalFormat[waveControl4.decimalPlaces + 2]);
              }
              else
              {
                listItemWaveControl4.SubItems[1].Text = waveControl4.value.ToString(Functions.fixedDecimalFormat[waveControl4.decimalPlaces]);
              }
            }
            if (lstItemSetWfs != null)
            {
              if (this.ConvertWFSToMetric)
              {
                // The set and strike wire speeds are wire speeds by nature, so here metric display
                // alone decides the conversion and units are not checked.
                double wfsmetric = setWfs.value.ConvertWFSEnglishToMetric(setWfs.decimalPlaces);
                lstItemSetWfs.SubItems[1].Text = wfsmetric.ToString(Functions.fixedDecimalFormat[setWfs.decimalPlaces + 2]);
              }
              else
              {
                lstItemSetWfs.SubItems[1].Text = setWfs.value.ToString(Functions.fixedDecimalFormat[setWfs.decimalPlaces]);
              }
            }
            if (lstItemStrikeWfs != null)
            {
              if (this.ConvertWFSToMetric)
              {
                double wfsmetric = strikeWfs.value.ConvertWFSEnglishToMetric(strikeWfs.decimalPlaces);
                lstItemStrikeWfs.SubItems[1].Text = wfsmetric.ToString(Functions.fixedDecimalFormat[strikeWfs.decimalPlaces + 2]);
              }
              else
              {
                lstItemStrikeWfs.SubItems[1].Text = strikeWfs.value.ToString(Functions.fixedDecimalFormat[strikeWfs.decimalPlaces]);
              }
            }
            // The timers are never converted, so each uses its own decimal places unchanged.
            if (lstItemPreflowTime != null)
            {
              lstItemPreflowTime.SubItems[1].Text = preflowTime.value.ToString(Functions.fixedDecimalFormat[preflowTime.decimalPlaces]);
            }
            if (lstItemBurnbackTime != null)
            {
              lstItemBurnbackTime.SubItems[1].Text = burnbackTime.value.ToString(Functions.fixedDecimalFormat[burnbackTime.decimalPlaces]);
            }
            if (lstItemPostflowTime != null)
            {
              lstItemPostflowTime.SubItems[1].Text = postflowTime.value.ToString(Functions.fixedDecimalFormat[postflowTime.decimalPlaces]);
            }
          }
        }
        catch (TaskCanceledException)
        {
        }
        catch (Exception e)
        {
          // Any other failure in a pass is reported through OnThreadException and the loop carries
          // on, unless the token has been cancelled by then.
          OnThreadException(e);
        }
        finally
        {
          // The flag is still set only if an exception came between BeginUpdate and EndUpdate, so
          // the list view gets unfrozen exactly once.
          if (statusListUpdating)
          {
            statusListUpdating = false;
            listViewStatus.EndUpdate();
          }
        }
        try
        {
          // The wait between passes is ObserverForm.MaxSettingsHeight milliseconds; cancelling the
          // token ends the wait early, its exception is swallowed, and the loop test then ends the
          // method.
          await Task.Delay(ObserverForm.MaxSettingsHeight, token);
        } // Destroying the form cancels the task
        catch
        {
        }
      }
    }

  }
}
