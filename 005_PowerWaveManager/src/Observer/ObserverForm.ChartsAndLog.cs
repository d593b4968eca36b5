/*
 * Draws, scrolls and pauses the observer's seven time-series charts, and manages the weld log list
 * and the settings list that writes values back to the machine. UpdateCharts redraws every chart
 * from ObserverDataPointsCollected, starting at the index in chartStartPoint. The pause button,
 * the chart mouse-drag handlers and the clear handler all change that index, or the pause flags,
 * and then rely on the next UpdateCharts call to show the result. The weld log list is rebuilt in
 * full from ObserverLoggedWelds whenever it changes. Settings edits go through modal mode or value
 * dialogs and are written with the current state fanout, and ArcLink, server and general errors
 * are routed to the form's shared handlers.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREXSerial;
using Microsoft.Win32;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ObserverClasses;
using PowerWaveManager.CustomControls;
using PowerWaveManager.Feedhead;
using PowerWaveManager.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace PowerWaveManager.Observer {
    public partial class ObserverForm : PowerWaveManagerForm {
        #region Routines

        /// <summary>
        /// Every series is rebuilt from scratch on each call, from index chartStartPoint to the end
        /// of the collected buffer. The same pass records the vertical range of each measured value
        /// and then sets the shared time window on all seven charts. When chartStartPoint is
        /// negative, the loop exits at once and the charts come out empty.
        /// </summary>
        private void UpdateCharts() {
            // Re-build the chart lines from the beginning.  They're re-built completely each time.
            // This might be pretty intense, especially if the buffer has a lot of data in it,
            // and the machine is sending fast, causing this to update fast.

            chartA.Series[0].points.Clear();
            chartV.Series[0].points.Clear();
            chartW.Series[0].points.Clear();
            chartS.Series[0].points.Clear();
            chartG.Series[0].points.Clear();
            chartTE.Series[0].points.Clear();
            chartMotorAmperage.Series[0].points.Clear();

            // Determine the min and max for each series as we go, so we can set things up the best way.
            var minA = 0.0; // default zero
            var maxA = 0.0;

            var minV = 0.0; // default zero
            var maxV = 0.0;

            var minW = 0.0; // default zero
            var maxW = 0.0;

            var minG = 0.0; // default zero
            var maxG = 0.0;

            var minT = 0.0; // default zero
            var maxT = 0.0;

            var minM = 0.0; // default zero
            var maxM = 0.0;

            // The upper bound of the loop is always past the end of the buffer, so in practice the
            // break below is what ends it. The loop therefore covers chartStartPoint through Count
            // - 1.
            for (var i = chartStartPoint; i < chartStartPoint + ObserverDataPointsCollected.Count; i++) {
                if (i >= ObserverDataPointsCollected.Count || i < 0) {
                    break;
                }

                // All seven charts share this x value, so their time axes stay aligned point for
                // point.
                var x = (float)ObserverDataPointsCollected[i].time;

                chartA.Series[0].points.Add(new PointF(x, (float)ObserverDataPointsCollected[i].a));
                chartV.Series[0].points.Add(new PointF(x, (float)ObserverDataPointsCollected[i].v));
                chartW.Series[0].points.Add(new PointF(x, (float)ObserverDataPointsCollected[i].wfs));
                chartS.Series[0].points.Add(new PointF(x, (float)ObserverDataPointsCollected[i].weldscore));
                chartG.Series[0].points.Add(new PointF(x, (float)ObserverDataPointsCollected[i].gsf));
                chartTE.Series[0].points.Add(new PointF(x, (float)ObserverDataPointsCollected[i].te));
                chartMotorAmperage.Series[0].points.Add(new PointF(x, (float)ObserverDataPointsCollected[i].motorAmperage));

                // Weld score is plotted but has no range tracking here, so its chart's left axis
                // is not set by this method.
                if (ObserverDataPointsCollected[i].a < minA) {
                    minA = ObserverDataPointsCollected[i].a;
                }
                if (ObserverDataPointsCollected[i].a > maxA) {
                    maxA = ObserverDataPointsCollected[i].a;
                }
                if (ObserverDataPointsCollected[i].v < minV) {
                    minV = ObserverDataPointsCollected[i].v;
                }
                if (ObserverDataPointsCollected[i].v > maxV) {
                    maxV = ObserverDataPointsCollected[i].v;
                }
                if (ObserverDataPointsCollected[i].wfs < minW) {
                    minW = ObserverDataPointsCollected[i].wfs;
                }
                if (ObserverDataPointsCollected[i].wfs > maxW) {
                    maxW = ObserverDataPointsCollected[i].wfs;
                }
                if (ObserverDataPointsCollected[i].gsf < minG) {
                    minG = ObserverDataPointsCollected[i].gsf;
                }
                if (ObserverDataPointsCollected[i].gsf > maxG) {
                    maxG = ObserverDataPointsCollected[i].gsf;
                }
                if (ObserverDataPointsCollected[i].te < minT) {
                    minT = ObserverDataPointsCollected[i].te;
                }
                if (ObserverDataPointsCollected[i].te > maxT) {
                    maxT = ObserverDataPointsCollected[i].te;
                }
                if (ObserverDataPointsCollected[i].motorAmperage < minM) {
                    minM = ObserverDataPointsCollected[i].motorAmperage;
                }
                if (ObserverDataPointsCollected[i].motorAmperage > maxM) {
                    maxM = ObserverDataPointsCollected[i].motorAmperage;
                }
            }

            // Set the minimum and maximum bottom axis settings according to what the first and last time values in the buffer are.
            if (isDisplayPaused || isDevicePaused || ObserverDataPointsCollected.Count == 0 || ObserverDataPointsCollected[ObserverDataPointsCollected.Count - 1].time <= startScroll) {
                if (chartStartPoint >= 0 && chartStartPoint < ObserverDataPointsCollected.Count) {
                    // If chartStartPoint falls outside the buffer, for example right after a
                    // clear, the window falls back to starting at time zero.
                    chartTimeMin = (float)ObserverDataPointsCollected[chartStartPoint].time;
                }
                else {
                    chartTimeMin = 0;
                }
            }
            else {
                // Set this just once when it scrolls off the canvas.
                if (reachedScrollNode == 0) {
                    reachedScrollNode = ObserverDataPointsCollected.Count;
                }

                // The window ends at the newest sample. For example, with startScroll = 10 and a
                // last time of 25.0, the window is 15.0 to 25.0.
                chartTimeMin = (float)ObserverDataPointsCollected[ObserverDataPointsCollected.Count - 1].time - startScroll;

                // Restore the Display button in case the graph was off screen but now has returned to on-screen display.
                buttonPauseResume.Enabled = true;
            }

            // The window is always exactly startScroll wide, whichever branch above chose its
            // start.
            chartTimeMax = chartTimeMin + startScroll;
            chartA.BottomMin = chartV.BottomMin = chartW.BottomMin = chartS.BottomMin = chartG.BottomMin = chartTE.BottomMin = chartMotorAmperage.BottomMin = chartTimeMin;
            chartA.BottomMax = chartV.BottomMax = chartW.BottomMax = chartS.BottomMax = chartG.BottomMax = chartTE.BottomMax = chartMotorAmperage.BottomMax = chartTimeMax;

            // A max of zero would give a range that is too flat to draw, so it is raised to 1. The
            // +1 below then makes an all-zero series span 0 to 2.
            if (maxA == 0) { maxA = 1; }
            if (maxV == 0) { maxV = 1; }
            if (maxW == 0) { maxW = 1; }
            if (maxG == 0) { maxG = 1; }
            if (maxT == 0) { maxT = 1; }
            if (maxM == 0) { maxM = 1; }

            chartA.LeftMin = minA;
            chartA.LeftMax = maxA + 1;
            chartV.LeftMin = minV;
            chartV.LeftMax = maxV + 1;
            // Only wire feed speed gets a margin below a negative minimum. For example, a minimum
            // of -3 gives a LeftMin of -4, while other series sit right on their minimum.
            chartW.LeftMin = minW < 0 ? minW - 1 : minW;
            chartW.LeftMax = maxW + 1;
            chartG.LeftMin = minG;
            chartG.LeftMax = maxG + 1;
            chartTE.LeftMin = minT;
            chartTE.LeftMax = maxT + 1;
            chartMotorAmperage.LeftMin = minM;
            chartMotorAmperage.LeftMax = maxM + 1;
        }

        /// <summary>
        /// The pause toggle also pins chartStartPoint to the current first visible node, so the
        /// redraw shows the same window either way.
        /// </summary>
        private void buttonPauseResume_Click(object sender, EventArgs e) {
            isDisplayPaused = !isDisplayPaused;

            ConfigurePauseDisplayButton();

            // We should resume where we left off, so store the scrolled location so when the ...
            // user chooses to resume, it can start from that node.
            chartStartPoint = scrollingGraphFirstNode;
        }

        /// <summary>
        /// A device pause outranks a display pause. It disables the button and shows the stopped
        /// state, so the user cannot resume a display the machine itself has stopped.
        /// </summary>
        private void ConfigurePauseDisplayButton() {
            if (isDisplayPaused || isDevicePaused) {
                if (isDevicePaused) {
                    buttonPauseResume.Enabled = false;
                    buttonPauseResume.Text = Localizer.GetLocalizedUIString("obs_btnStopped");
                    buttonPauseResume.ImageKey = "stopped";
                }
                else {
                    buttonPauseResume.Enabled = true;
                    buttonPauseResume.Text = Localizer.GetLocalizedUIString("obs_btnResume");
                    buttonPauseResume.ImageKey = "resume";
                }
            }
            else {
                buttonPauseResume.Enabled = true;
                buttonPauseResume.Text = Localizer.GetLocalizedUIString("obs_btnPause");
                buttonPauseResume.ImageKey = "pause";
            }
        }

        /// <summary>
        /// Dragging is allowed only once the graph has scrolled, that is, when
        /// scrollingGraphFirstNode is above 0. Starting a drag also pauses the display so live data
        /// stops moving the window.
        /// </summary>
        private void chartA_MouseDown(object sender, MouseEventArgs e) {
            if (scrollingGraphFirstNode <= 0) {
                chartMouseDown = false;
                return;
            }

            // Save current position to resume in case they start moving the mouse around.
            if (isDisplayPaused == false) {
                chartStartPoint = scrollingGraphFirstNode;
            }
            isDisplayPaused = true;
            ConfigurePauseDisplayButton();

            chartMouseDown = true;
            chartMousePrevX = e.X;
            Cursor = cursorHand2;
        }

        /// <summary>
        /// Each pixel of horizontal movement shifts the start index by one data point, in the
        /// direction opposite to the mouse. For example, moving from X = 100 to X = 110 lowers
        /// chartStartPoint by 10, which shows earlier data.
        /// </summary>
        private void chartA_MouseMove(object sender, MouseEventArgs e) {
            if (!chartMouseDown) {
                return;
            }

            chartStartPoint -= (e.X - chartMousePrevX);

            var success = true;

            // The drag is limited to the range 0 to scrollingGraphPauseFirstNode. Reaching either
            // limit switches the cursor to "No" as feedback, and the charts are still redrawn at
            // the clamped position.
            if (chartStartPoint >= scrollingGraphPauseFirstNode) {
                chartStartPoint = scrollingGraphPauseFirstNode;
                success = false;
            }

            if (chartStartPoint < 0) {
                chartStartPoint = 0;
                success = false;
            }

            Cursor = success ? cursorHand2 : Cursors.No;
            // The reference X is updated after each move so the next delta is relative and not
            // cumulative.
            chartMousePrevX = e.X;

            UpdateCharts();
        }

        /// <summary>
        /// Releasing the mouse only ends the drag. The display stays paused until the user presses
        /// Resume.
        /// </summary>
        private void chartA_MouseUp(object sender, MouseEventArgs e) {
            Cursor = Cursors.Default;
            chartMouseDown = false;
        }

        /// <summary>
        /// Nothing happens when no points have been collected. A cancelled dialog returns before
        /// modified is cleared.
        /// </summary>
        private void btnSaveData_Click(object sender, EventArgs e) {
            if (ObserverDataPointsCollected.Count == 0) {
                return;
            }

            try {
                using (var saveDialog = new SaveFileDialog {
                    DefaultExt = ".txt",
                    OverwritePrompt = true,
                    Title = "Save file...",
                    Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*",
                    FilterIndex = 1,
                    FileName = CommonHelpers.SaveFileName("ObserverTrace_", ".txt")
                }) {
                    if (saveDialog.ShowDialog() == DialogResult.Cancel) {
                        return;
                    }

                    // The current metric setting is passed along so the saved wire feed speed
                    // matches the units the user is viewing.
                    formController.SaveData(saveDialog.FileName, ObserverDataPointsCollected, ConvertWFSToMetric);
                }
            }
            catch (Exception excep) {
                OnException(excep);
            }

            modified = false;
        }

        /// <summary>
        /// Clearing needs confirmation. Afterwards the time base, all three scroll indices and the
        /// pause state go back to their starting values, and the pause button stays disabled until
        /// new data arrives.
        /// </summary>
        private void btnClearCharts_Click(object sender, EventArgs e) {
            if (ObserverDataPointsCollected.Count == 0) { return; }
            if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_clearCharts"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }
            ObserverDataPointsCollected.Clear();
            ObserverDataPointTimeBase = 0;

            chartStartPoint = scrollingGraphFirstNode = scrollingGraphPauseFirstNode = 0;
            buttonPauseResume.Enabled = false;
            buttonPauseResume.Text = Localizer.GetLocalizedUIString("obs_btnPause");
            buttonPauseResume.ImageKey = "pause";
            isDisplayPaused = chartMouseDown = false;

            // This redraw runs with an empty buffer, so the series are emptied and the time window
            // starts at 0.
            UpdateCharts();
        }

        /// <summary>
        /// BeginUpdate is paired with EndUpdate in the finally block, so painting resumes even on
        /// the early return for a null list.
        /// </summary>
        private void UpdateLoggedWeldList() {
            listViewWeldLog.BeginUpdate();

            try {
                listViewWeldLog.Items.Clear();
                if (ObserverLoggedWelds == null) { return; }

                var currentCulture = new CultureInfo(Localizer.CultureName);

                for (var i = 0; i < ObserverLoggedWelds.Count; i++) {
                    var updatingWeld = ObserverLoggedWelds[i];
                    // Welds with no data points get no row, but the row number still comes from
                    // the position in ObserverLoggedWelds. Numbers can therefore skip, for example
                    // 1, 2, 4.
                    if (updatingWeld.dataPoints.Count == 0) { continue; }

                    var item = listViewWeldLog.Items.Add((i + 1).ToString(), "newdoc");

                    item.SubItems.Add(updatingWeld.timestamp.ToString("d", currentCulture) + " " + updatingWeld.timestamp.ToString("T", currentCulture));
                    // The duration is the time of the last point minus the time of the first
                    // point, shown with two decimal places.
                    item.SubItems.Add((updatingWeld.dataPoints[updatingWeld.dataPoints.Count - 1].time - updatingWeld.dataPoints[0].time).ToString(Functions.fixedDecimalFormat[2], currentCulture));
                    item.SubItems.Add(updatingWeld.weldMode.ToString());

                    // Only workpoints in inches per minute are converted when that weld was logged
                    // as metric. The metric text gets two more decimal places than the stored
                    // count, so 1 place becomes 3.
                    if (updatingWeld.workpointunits == Units.ipm) {
                        var wpValue = formController.EnglishOrMetricValue(updatingWeld.convertWFSToMetric, updatingWeld.workpointplaces, updatingWeld.workpoint);
                        var wpUnits = " (" + (updatingWeld.convertWFSToMetric ? Localizer.GetLocalizedEnumString(Units.mpm) : Localizer.GetLocalizedEnumString(Units.ipm)) + ")";
                        var placeHolder = updatingWeld.convertWFSToMetric ? updatingWeld.workpointplaces + 2 : updatingWeld.workpointplaces;
                        item.SubItems.Add(wpValue.ToString(Functions.fixedDecimalFormat[placeHolder], currentCulture) + wpUnits);
                    }
                    else {
                        // Workpoints whose units are None get no unit suffix.
                        var wpUnits = updatingWeld.workpointunits != Units.None ? " (" + Localizer.GetLocalizedEnumString(updatingWeld.workpointunits) + ")" : string.Empty;
                        item.SubItems.Add(updatingWeld.workpoint.ToString(Functions.fixedDecimalFormat[updatingWeld.workpointplaces], currentCulture) + wpUnits);
                    }

                    item.SubItems.Add(updatingWeld.weldScore.ToString(Functions.fixedDecimalFormat[updatingWeld.weldscoreplaces], currentCulture));

                    double totalA = 0;
                    double totalV = 0;
                    double totalMotorA = 0;

                    foreach (var data in updatingWeld.dataPoints) {
                        totalA += data.a;
                        totalV += data.v;
                        totalMotorA += data.motorAmperage;
                    }

                    // The count cannot be zero here because empty welds were skipped above, so
                    // these averages are safe divisions.
                    totalA /= updatingWeld.dataPoints.Count;
                    totalV /= updatingWeld.dataPoints.Count;
                    totalMotorA /= updatingWeld.dataPoints.Count;

                    item.SubItems.Add(totalA.ToString(Functions.fixedDecimalFormat[updatingWeld.aplaces], currentCulture));
                    item.SubItems.Add(totalV.ToString(Functions.fixedDecimalFormat[updatingWeld.vplaces], currentCulture));
                    // True energy shows the last sample's value, not an average, and uses the
                    // form-wide TE decimal count instead of a per-weld one.
                    item.SubItems.Add(updatingWeld.dataPoints.Last().te.ToString(Functions.fixedDecimalFormat[formController.DecimalPlaces.TE]));
                    // EnsureVisible scrolls the list to each new row in turn, so the newest logged
                    // weld ends up in view.
                    item.EnsureVisible();
                    item.SubItems.Add(totalMotorA.ToString(Functions.fixedDecimalFormat[updatingWeld.maplaces], currentCulture));
                }
            }
            finally {
                listViewWeldLog.EndUpdate();
            }
        }

        /// <summary>
        /// Saving is refused when there are no welds or when the preferred save directory is not
        /// valid. In that case a warning is shown and no dialog opens.
        /// </summary>
        private void btnSaveLog_Click(object sender, EventArgs e) {
            if (ObserverLoggedWelds.Count == 0) {
                return;
            }

            var directory = PreferencesForm.GetSaveDirectory();
            if (!CommonHelpers.IsValidSaveDirectory(directory)) {
                MessageBox.Show(Localizer.GetLocalizedUIString("msg_preferencesSaveDirectoryEmpty"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try {
                using (var saveDialog = new SaveFileDialog {
                    DefaultExt = ".txt",
                    OverwritePrompt = true,
                    Title = "Save file...",
                    Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*",
                    FilterIndex = 1,
                    FileName = CommonHelpers.SaveFileName("ObserverWelds_", ".txt"),
                    InitialDirectory = directory
                }) {
                    if (saveDialog.ShowDialog() == DialogResult.Cancel) {
                        return;
                    }

                    // The header repeats the list's column captions, separated by tabs. For
                    // example, three columns A, B and C give "A\tB\tC", so the file's header
                    // matches what the user sees.
                    var header = string.Empty;

                    for (var i = 0; i < listViewWeldLog.Columns.Count; i++) {
                        if (i > 0) {
                            header += "\t";
                        }

                        header += listViewWeldLog.Columns[i].Text;
                    }

                    formController.SaveLog(saveDialog.FileName, ObserverLoggedWelds, header);
                }
            }
            catch (Exception excep) {
                OnException(excep);
            }

            modified = false;
        }

        /// <summary>
        /// Clearing needs confirmation and then rebuilds the list, which leaves it empty.
        /// </summary>
        private void btnClearLog_Click(object sender, EventArgs e) {
            if (ObserverLoggedWelds.Count == 0) { return; }
            if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_clearWelds"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }
            ObserverLoggedWelds.Clear();
            UpdateLoggedWeldList();
        }

        /// <summary>
        /// This toggles the bottom settings panel and swaps its icon.
        /// </summary>
        private void btnCollapseBottom_Click(object sender, EventArgs e) {
            if (panelSettings.Visible) {
                panelSettings.Visible = false;
                btnCollapseBottom.Image = Resources.list_remove;
                tableLayoutPanel1.Visible = true;
            }
            else {
                panelSettings.Visible = true;
                btnCollapseBottom.Image = Resources.list_add;
                tableLayoutPanel1.Visible = false;
            }

            // The final visibility of tableLayoutPanel1 is set here and overrides the assignment
            // in the branch above. The layout panel shows whenever at least one of the two side
            // panels is hidden.
            tableLayoutPanel1.Visible = !panelSettings.Visible || !panelRight.Visible;
            // The resize handler is called directly so the charts re-lay out at once for the new
            // free space.
            panelCharts_Resize(null, null);
        }

        /// <summary>
        /// This is the same toggle as for the bottom panel, applied to the right panel, and it
        /// keeps the same visibility rule for tableLayoutPanel1.
        /// </summary>
        private void btnCollapseRight_Click(object sender, EventArgs e) {
            if (panelRight.Visible) {
                panelRight.Visible = false;
                btnCollapseRight.Image = Resources.list_remove;
            }
            else {
                panelRight.Visible = true;
                btnCollapseRight.Image = Resources.list_add;
            }

            tableLayoutPanel1.Visible = !panelSettings.Visible || !panelRight.Visible;
            panelCharts_Resize(null, null);
        }

        /// <summary>
        /// Which list item was double-clicked decides which edit path runs. Every path needs at
        /// least one module, and only the first module in moduleList is used.
        /// </summary>
        private void OnListViewSettingsDoubleClick(object sender, EventArgs e) {
            if (listViewSettings.SelectedItems.Count == 0) { return; }
            if (moduleList.Count == 0) { return; }

            try {
                var controlModule = moduleList[0];
                var item = listViewSettings.SelectedItems[0];

                if (item == listItemWeldMode && weldMode != null) {
                    // The dialog opens with the current weld mode preselected. The stored value is
                    // turned into a string with the invariant culture before it is parsed as a
                    // UInt16.
                    var wmForm = new WeldModeListForm(true, Convert.ToUInt16(weldMode.value.ToString(CultureInfo.InvariantCulture)), false, false, false, null);
                    // These subscriptions forward the dialog's errors, cursor changes and reset
                    // requests to this form's handlers while the dialog is in use.
                    wmForm.SetCursor += OnModeFormOnSetCursor;
                    wmForm.ArclinkError += OnModeFormOnArclinkError;
                    wmForm.ServerException += OnModeFormOnServerException;
                    wmForm.Exception += OnModeFormOnException;
                    wmForm.ThreadException += OnModeFormOnThreadException;
                    wmForm.ResetSystem += OnModeFormOnResetSystem;

                    wmForm.PopulateModes(controlModule.WcObj, true);
                    if (wmForm.ShowDialog(this) != DialogResult.OK) {
                        return;
                    }

                    weldMode.WriteValue(currentWeldMode, workpoint, wmForm.SelectedMode.ToString(), WeldSeqStateMask.Both);
                    // The one-second blocking pause gives the machine time after the mode write,
                    // before the handlers are unsubscribed.
                    Thread.Sleep(1000);

                    wmForm.SetCursor -= OnModeFormOnSetCursor;
                    wmForm.ArclinkError -= OnModeFormOnArclinkError;
                    wmForm.ServerException -= OnModeFormOnServerException;
                    wmForm.Exception -= OnModeFormOnException;
                    wmForm.ThreadException -= OnModeFormOnThreadException;
                    wmForm.ResetSystem -= OnModeFormOnResetSystem;
                }
                else if (item == listItemProcessType || item == listItemWireType || item == listItemWireDiameter || item == listItemGasType || item == listItemMIGType) {
                    // Process, wire, gas and MIG items can be edited only when
                    // GARSAREXHelper.UsesGUIDisplay is true. Otherwise the double-click does
                    // nothing.
                    if (GARSAREXHelper.UsesGUIDisplay) {
                        var wmForm = new WeldModeListForm(true, 0, false, false, true, null);
                        wmForm.SetCursor += OnModeFormOnSetCursor;
                        wmForm.ArclinkError += OnModeFormOnArclinkError;
                        wmForm.ServerException += OnModeFormOnServerException;
                        wmForm.Exception += OnModeFormOnException;
                        wmForm.ThreadException += OnModeFormOnThreadException;
                        wmForm.ResetSystem += OnModeFormOnResetSystem;

                        wmForm.PopulateModes(controlModule.WcObj, true);
                        if (wmForm.ShowDialog(this) != DialogResult.OK) {
                            return;
                        }

                        weldMode.WriteValue(currentWeldMode, workpoint, wmForm.SelectedMode.ToString(), WeldSeqStateMask.Both);
                        // Besides the mode write, the process properties and the MIG type are
                        // refreshed from the dialog's selection so the settings list reflects the
                        // new choice.
                        UpdateWeldProcProperties(wmForm.SelectedMode);
                        currentMIGType = wmForm.SelectedMIGType;

                        Thread.Sleep(1000);

                        wmForm.SetCursor -= OnModeFormOnSetCursor;
                        wmForm.ArclinkError -= OnModeFormOnArclinkError;
                        wmForm.ServerException -= OnModeFormOnServerException;
                        wmForm.Exception -= OnModeFormOnException;
                        wmForm.ThreadException -= OnModeFormOnThreadException;
                        wmForm.ResetSystem -= OnModeFormOnResetSystem;
                    }
                }
                else if (item == listItemWorkpoint && workpoint != null) {
                    // Prevent user from writing, yet it seems to write, if the value is 0.
                    if (stateFanout == WeldSeqStateMask.None) {
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_statemaskzero"), Application.ProductName);
                        return;
                    }

                    // Conversion to metric applies only when the user prefers metric and the
                    // workpoint is measured in inches per minute. Other units are shown exactly as
                    // stored.
                    var activeMetricFlag = ConvertWFSToMetric && workpoint.units == Units.ipm;
                    var value = formController.EnglishOrMetricValue(activeMetricFlag, workpoint.decimalPlaces, workpoint.value[6]);
                    var min = formController.EnglishOrMetricValue(activeMetricFlag, workpoint.decimalPlaces, workpoint.min);
                    var max = formController.EnglishOrMetricValue(activeMetricFlag, workpoint.decimalPlaces, workpoint.max);
                    var numberString = value.ToString(Functions.fixedDecimalFormat[activeMetricFlag ? workpoint.decimalPlaces + 2 : workpoint.decimalPlaces]);
                    var minString = Functions.fixedDecimalFormat[activeMetricFlag ? workpoint.decimalPlaces + 2 : workpoint.decimalPlaces];
                    var maxString = Functions.fixedDecimalFormat[activeMetricFlag ? workpoint.decimalPlaces + 2 : workpoint.decimalPlaces];

                    var textDropdown = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.TextMachineLimits, numberString, null) {
                        Text = listItemWorkpoint.Text,
                        lblMachineLow = { Text = min.ToString(minString) },
                        lblMachineHigh = { Text = max.ToString(maxString) }
                    };
                    if (textDropdown.ShowDialog(this) != DialogResult.OK) {
                        return;
                    }

                    var newValue = Convert.ToDouble(textDropdown.txtValue.Text);
                    // The value is turned back to English units before clamping, because min and
                    // max are stored in the machine's native units.
                    newValue = activeMetricFlag ? newValue.ConvertWFSMetricToEnglish(workpoint.decimalPlaces) : newValue;
                    // The value is first held to the signed 16-bit range and then to the
                    // workpoint's own limits. For example, with max = 500, an entry of 40000
                    // becomes 32767 and then 500.
                    if (newValue > 32767) { newValue = 32767; }
                    if (newValue > workpoint.max) { newValue = workpoint.max; }
                    if (newValue < -32768) { newValue = -32768; }
                    if (newValue < workpoint.min) { newValue = workpoint.min; }

                    workpoint.WriteValue(stateFanout, newValue);
                }
                else {
                    // Any other row is expected to carry its ObserverControlVariable in Tag. A row
                    // without a tag is ignored, and a tag of another type throws and is reported
                    // by the general catch.
                    var obsVariable = (ObserverControlVariable)item.Tag;
                    if (obsVariable == null) { return; }

                    // Only "Wave Control" attributes are blocked when the state fanout is None.
                    // Other attributes are still written.
                    if (stateFanout == WeldSeqStateMask.None && obsVariable.attributeName.StartsWith("Wave Control")) {
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_statemaskzero"), Application.ProductName);
                        return;
                    }

                    var activeMetricFlag = ConvertWFSToMetric && obsVariable.units == Units.ipm;
                    var value = formController.EnglishOrMetricValue(activeMetricFlag, obsVariable.decimalPlaces, obsVariable.value);
                    var min = formController.EnglishOrMetricValue(activeMetricFlag, obsVariable.decimalPlaces, obsVariable.min);
                    var max = formController.EnglishOrMetricValue(activeMetricFlag, obsVariable.decimalPlaces, obsVariable.max);
                    var numberString = value.ToString(Functions.fixedDecimalFormat[activeMetricFlag ? obsVariable.decimalPlaces + 2 : obsVariable.decimalPlaces]);
                    var minString = Functions.fixedDecimalFormat[activeMetricFlag ? obsVariable.decimalPlaces + 2 : obsVariable.decimalPlaces];
                    var maxString = Functions.fixedDecimalFormat[activeMetricFlag ? obsVariable.decimalPlaces + 2 : obsVariable.decimalPlaces];

                    using (var textDropdown = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.TextMachineLimits, numberString, null) {
                        Text = item.Text,
                        lblMachineLow = { Text = min.ToString(minString) },
                        lblMachineHigh = { Text = max.ToString(maxString) }
                    }) {
                        if (textDropdown.ShowDialog(this) != DialogResult.OK) {
                            return;
                        }

                        var newValue = Convert.ToDouble(textDropdown.txtValue.Text);
                        newValue = activeMetricFlag ? newValue.ConvertWFSMetricToEnglish(obsVariable.decimalPlaces) : newValue;
                        // This uses the same clamping order as for the workpoint: the 16-bit
                        // limits first, then the variable's min and max.
                        if (newValue > 32767) { newValue = 32767; }
                        if (newValue > obsVariable.max) { newValue = obsVariable.max; }
                        if (newValue < -32768) { newValue = -32768; }
                        if (newValue < obsVariable.min) { newValue = obsVariable.min; }

                        obsVariable.WriteValue(currentWeldMode, workpoint, stateFanout, newValue);
                    }
                }
            }
            catch (ServerException excep) {
                OnServerException(excep);
            }
            catch (ArcLinkError err) {
                OnArclinkError(err);
            }
            catch (Exception excep) {
                OnException(excep);
            }
        }

        /// <summary>
        /// These relay handlers are attached to mode dialogs while they are open and pass each
        /// event on to the form's own handling.
        /// </summary>
        private void OnModeFormOnResetSystem(object o, EventArgs args) {
            OnResetConnection();
        }

        private void OnModeFormOnThreadException(object o, Exception exception) {
            OnThreadException(exception);
        }

        private void OnModeFormOnException(object o, Exception exception) {
            OnException(exception);
        }

        private void OnModeFormOnServerException(object o, ServerException exception) {
            OnServerException(exception);
        }

        private void OnModeFormOnArclinkError(object o, ArclinkErrorEventArgs error) {
            // The event arguments are unwrapped so the shared handler gets the ArcLinkError
            // itself.
            OnArclinkError(error.Error);
        }

        private void OnModeFormOnSetCursor(object o, Cursor cursor) {
            OnSetCursor(cursor);
        }

        /// <summary>
        /// A null point is ignored. Otherwise the marker is placed at the point's time value.
        /// </summary>
        private void SetEndOfDataMarker(ObserverDataPoint endPointData) {
            if (endPointData == null) {
                return;
            }

            var value = (float)endPointData.time;
            SetEndOfDataMarker(value);
        }

        private void SetEndOfDataMarker(float t) {
            // To set items on the chart, we need to do an invoke check.
            if (InvokeRequired) {
                Invoke(new MethodInvoker(() => SetEndOfDataMarker(t)));
            }
            else {
                // A single series holding one point at (t, 0) is created and that same instance is
                // added to all seven charts, so every chart marks the end at the same time.
                var dataPoint = new ChartDataSeries();
                dataPoint.points.Add(new PointF(t, 0));

                chartA.EndOfDataMarkers.Add(dataPoint);
                chartV.EndOfDataMarkers.Add(dataPoint);
                chartW.EndOfDataMarkers.Add(dataPoint);
                chartS.EndOfDataMarkers.Add(dataPoint);
                chartG.EndOfDataMarkers.Add(dataPoint);
                chartTE.EndOfDataMarkers.Add(dataPoint);
                chartMotorAmperage.EndOfDataMarkers.Add(dataPoint);
            }
        }

        // Choose what values to chart.  Only needed in cases like selecting or unselecting "Motor Amperage"
        private void SelectWeldOutputListItems() {
            // Only weld score uses a localized name here. The other six rows use fixed English
            // names.
            AddOrRemoveListItem(chkChartAVis.Checked, ref listItemAmpsOut, "Amperage", "outputsGroup");
            AddOrRemoveListItem(chkChartVVis.Checked, ref listItemVoltsOut, "Voltage", "outputsGroup");
            AddOrRemoveListItem(chkChartWVis.Checked, ref listItemWFSOut, "Wire Feed Speed", "outputsGroup");
            AddOrRemoveListItem(chkChartSVis.Checked, ref listItemWeldScore, Localizer.GetLocalizedUIString("msg_WeldScore"), "outputsGroup");
            AddOrRemoveListItem(chkChartGVis.Checked, ref listItemGSF, "Global Scale Factor", "outputsGroup");
            AddOrRemoveListItem(chkChartTEVis.Checked, ref listItemTrueEnergy, "True Energy", "outputsGroup");
            AddOrRemoveListItem(chkChartMotorAmperageVis.Checked, ref listItemMotorAmpsOut, "Motor Amperage", "outputsGroup");
        }

        /// <summary>
        /// The item is passed by ref so a newly created row is stored back into the caller's field.
        /// A row that was removed is not reused: it counts as missing and a new row is created the
        /// next time it is needed.
        /// </summary>
        private void AddOrRemoveListItem(bool isNeeded, ref ListViewItem item, string itemName, string groupName) {
            // Existence is checked against the list itself, not just for null, because the field
            // keeps pointing at an item after the item has been removed.
            var itemExists = item != null && listViewStatus.Items.Contains(item);

            if (isNeeded) {
                // Add the item if it is needed, and it doesn't exist.
                if (itemExists == false) {
                    item = listViewStatus.Items.Add(itemName);
                }

                // Set the group.
                item.Group = listViewStatus.Groups[groupName];
            }
            else {
                // Remove the item if it isn't needed, and it has been added previously.
                if (itemExists) {
                    item.Remove();
                }
            }
        }

        #endregion
    }
}
