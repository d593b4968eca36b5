/*
 * Polls the selected Anybus communication module over ArcLink on a timer and shows its status on
 * this form. On the first tick the timer scans every ArcLink object once. It caches each object's
 * class id and the weld controller and weld sequencer indices, and keeps an AnyBusModuleClass for
 * each Anybus module in moduleList, which later ticks reuse. Depending on the selected tab,
 * GetStatusAttribute or GetStatusAttribute3 reads live values into the chosen module object, and
 * the matching Display method turns those stored values into text, colours, enabled flags and
 * checked states. The readTraceItems and updateTraceItems flags pass a one-time read of the trace
 * settings from the tab-3 reader to its display method.
 */
using System;
using System.Diagnostics;
using System.Net;
using GARSAREX;
using GARSAREX.ArcLink;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.Anybus
{
    public partial class AnyBusForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Builds the jobs-in-group list view after anyBusClass.CreateJobsInGroupList has prepared
        /// its data. Both anyBusClass.traceRecordItems and anyBusClass.groupItems must hold at
        /// least 100 entries, because the loop indexes both up to 99 and an index past the end
        /// throws. Rows are addressed as Items[i], so the list view is expected to be empty on
        /// entry; otherwise the text and colours would land on earlier rows.
        /// </summary>
        private void CreateJobsInGroupsList()
        {
            this.anyBusClass.CreateJobsInGroupList();

            for (int i = 0; i < 100; i++)
            {
                // A new ListViewItem starts with one empty sub-item, and three more are appended
                // holding the three columns of the matching trace record item.
                ListViewItem objListViewItem = new ListViewItem();
                objListViewItem.SubItems.AddRange(new ListViewItem.ListViewSubItem[]
                    {
                            new ListViewItem.ListViewSubItem(objListViewItem, this.anyBusClass.traceRecordItems[i].SubItems[0]),
                            new ListViewItem.ListViewSubItem(objListViewItem, this.anyBusClass.traceRecordItems[i].SubItems[1]),
                            new ListViewItem.ListViewSubItem(objListViewItem, this.anyBusClass.traceRecordItems[i].SubItems[2])
                    });
                // After this removal the three appended sub-items sit at positions 0 to 2, which
                // the colouring below relies on.
                objListViewItem.SubItems.RemoveAt(0);    // stops the duplicate text in the first listview column
                this.lv_Jobs_in_Group.Items.Add(objListViewItem);
                // Setting Text writes to sub-item 0, so the first column shows the group item's
                // text in place of the trace record's first value.
                this.lv_Jobs_in_Group.Items[i].Text = this.anyBusClass.groupItems[i].SubItems[0];
                this.lv_Jobs_in_Group.Items[i].ForeColor = SystemColors.WindowText;
                // Without this, the item's own colours would be used for every cell and the
                // per-sub-item back colours set below would not show.
                this.lv_Jobs_in_Group.Items[i].UseItemStyleForSubItems = false;
                // Alternates row shading: rows 0, 2, 4 and so on get WhiteSmoke, and odd rows get
                // the normal window colour.
                if ((i % 2) == 0)
                {
                    this.lv_Jobs_in_Group.Items[i].SubItems[0].BackColor = this.lv_Jobs_in_Group.Items[i].SubItems[1].BackColor = this.lv_Jobs_in_Group.Items[i].SubItems[2].BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    this.lv_Jobs_in_Group.Items[i].SubItems[0].BackColor = this.lv_Jobs_in_Group.Items[i].SubItems[1].BackColor = this.lv_Jobs_in_Group.Items[i].SubItems[2].BackColor = SystemColors.Window;
                }
            }
        }

		/// <summary>
		/// Runs on each timer tick. The first pass, while moduleList is null, discovers the
		/// modules. Every later pass polls the selected module only for tab 0 or tab 3, counts
		/// toward a periodic keep-alive read, and re-arms the trace-settings read whenever tab 3 is
		/// not showing.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
            //find all anybus modules
            if (moduleList == null) // do this once
            {
                moduleList = new List<AnyBusModuleClass>();
                moduleList.Clear();

                // The object list length sets how many ArcLink object indices are probed;
                // arcLinkObjectClasses is indexed with the same i, so it must be at least that
                // long.
                arcLinkObjects = ReadHelpers.GetObjectList();
                // The board count is set to 1 whatever the scan below finds.
                anyBusClass.numberOfArcLinkBoards = 1;
                // -1 marks "not found"; if no weld controller or sequencer is present, every
                // module receives -1.
                int weldControllerObjectId=-1;
                int weldSequencerObjectId=-1;

                // Each object's class id is read by index and cached. If several weld controllers
                // or sequencers exist, the one with the highest index wins, because later matches
                // overwrite earlier ones.
                for (byte i = 0; i < arcLinkObjects.Length; i++)
                {
                    ObjectClass objectClass = (ObjectClass)ReadGeneral.GetClassId(i);
                    arcLinkObjectClasses[i] = objectClass;
                    switch (objectClass)
                    {
                        case (ObjectClass) UserComponentClass.ArcLinkStandardObject.WeldController:
                            //get weld controller object - assumes just one per system
                            weldControllerObjectId = i;
                            break;
                        case (ObjectClass)UserComponentClass.ArcLinkStandardObject.WeldSequencer:
                            //get weld sequencer object - assumes just one per system
                            weldSequencerObjectId = i;
                            break;
                        // moduleList keeps the modules in object-index order, and the tick later
                        // indexes it with comboModuleSelect.SelectedIndex.
                        case (ObjectClass)UserComponentClass.ArcLinkTahiti2Object.ANYBUS_COMMUNICATION_MODULE:
                            AnyBusModuleClass anyBusModuleClass = new AnyBusModuleClass();
                            try
                            {
                                anyBusModuleClass.ReadFromMachine(i);
                            }
                            catch (Exception ex)
                            {
                                // A failed read is logged, but the module is still added, so it
                                // stays in the list with whatever ReadFromMachine managed to set.
                                Program.Log(ex, TraceEventType.Error);
                            }
                            moduleList.Add(anyBusModuleClass);                            
                            break;
                        default:
                            break;
                    }
                }
                //assign found objects to the ObjectID variables
                foreach (AnyBusModuleClass anyBusModule in moduleList)
                {
                    anyBusModule.WeldControllerObjectId = weldControllerObjectId;
                    anyBusModule.WeldSequencerObjectId = weldSequencerObjectId;
                }
            }

            // No polling happens until at least one module was found and an address above zero is
            // set, and the keep-alive counter also stands still meanwhile. The scan does not run
            // again, so an empty result stays empty until moduleList is set back to null.
            if ((moduleList.Count == 0) || (anyBusClass.AnybusArcLinkAddress <= 0))
            {
                return;
            }
            // Only tab indices 0 and 3 read from the machine; on any other tab the tick does no
            // status read.
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    if (GARSAREXHelper.BLConnection != null)
                    {
                        // The combo's selected index picks the module, so it must be a valid index
                        // into moduleList; -1 or an index past the end throws here.
                        AnyBusModuleClass anyBus = moduleList[comboModuleSelect.SelectedIndex];
                        this.GetStatusAttribute(anyBus);
                    }
                    break;
                // Tab 3 reads only the trace counters and, when armed, the trace settings.
                case 3:
                    if (GARSAREXHelper.BLConnection != null)
                    {
                        GetStatusAttribute3(moduleList[comboModuleSelect.SelectedIndex]);
                    }
                    break;
            }

            // Counts only ticks that get past the early return. On every 100th such tick, a
            // class-id read of object 0 is issued and its result discarded, provided a connection
            // exists.
            keepAliveTimer++;
            if (keepAliveTimer >= 100)
            {
                keepAliveTimer = 0;
                if (GARSAREXHelper.BLConnection != null)
                {
                    ReadGeneral.GetClassId(0);
                }
            }

            // While tab 3 is not shown the flag stays set, so the first tab-3 poll after switching
            // to it reads the trace logging mode and filter once.
            if (tabControl1.SelectedIndex != 3)
            {
                readTraceItems = true;
            }
		}

        /// <summary>
        /// Reads all status values for one module into its properties. Anybus values come from
        /// anyBusClass.AnybusArcLinkAddress, whichever module is passed, and weld values come from
        /// the module's stored weld controller object id. A read that throws outside the
        /// bus-specific block ends the method, so the properties after the failing call keep their
        /// values from the previous poll.
        /// </summary>
        private void GetStatusAttribute(AnyBusModuleClass anybus)
        {
            try
            {
                // Get status attribute
                anybus.S1_IO_Stats = ReadAnyBus.GetS1IOStats(anyBusClass.AnybusArcLinkAddress);
                anybus.S2_IO = ReadAnyBus.GetS2_IO(anyBusClass.AnybusArcLinkAddress);
                anybus.WeldState = ReadAnyBus.GetWeldState(anyBusClass.AnybusArcLinkAddress);
                anybus.ReadyStatus = ReadAnyBus.GetWeldReadyStatus(anyBusClass.AnybusArcLinkAddress);
                anybus.JobNumber = ReadAnyBus.GetWeldJobNumber(anyBusClass.AnybusArcLinkAddress);
                anybus.LimitsNow = ReadAnyBus.GetWeldLimitStatusNow(anyBusClass.AnybusArcLinkAddress);
                anybus.LimitsWeld = ReadAnyBus.GetWeldLimitStatusforWeld(anyBusClass.AnybusArcLinkAddress);
                anybus.State = ReadAnyBus.GetModuleState(anyBusClass.AnybusArcLinkAddress);
                anybus.Type = ReadAnyBus.GetActivePassiveType(anyBusClass.AnybusArcLinkAddress);
                anybus.PluggedIn = ReadAnyBus.GetModulePluggedIn(anyBusClass.AnybusArcLinkAddress);
                anybus.BusType = ReadAnyBus.GetBusType(anyBusClass.AnybusArcLinkAddress);
                anybus.CPULoad = ReadAnyBus.GetCpuLoad(anyBusClass.AnybusArcLinkAddress);
                // These weld-controller reads use the object id found during the first scan, which
                // is -1 when no weld controller object was seen.
                anybus.Workpoint = ReadWeldController.GetWorkpoint(anybus.WeldControllerObjectId);
                anybus.Trim = (short)ReadWeldController.GetTrim(anybus.WeldControllerObjectId);
                anybus.WC1 = (short)ReadWeldController.GetWaveControl1(anybus.WeldControllerObjectId);
                anybus.WC2 = (short)ReadWeldController.GetWaveControl2(anybus.WeldControllerObjectId);
                anybus.WC3 = (short)ReadWeldController.GetWaveControl3(anybus.WeldControllerObjectId);
                anybus.WC4 = (short)ReadWeldController.GetWaveControl4(anybus.WeldControllerObjectId);
                anybus.WeldMode = ReadWeldController.GetWeldMode(anybus.WeldControllerObjectId);
                anybus.OutputCommand = ReadWeldController.GetOutputCommand(anybus.WeldControllerObjectId);
                anybus.TouchSense = ReadWeldController.GetTouchSenseCommand(anybus.WeldControllerObjectId);
                anybus.OutputDisable = ReadWeldController.GetOutputDisable(anybus.WeldControllerObjectId);
                anybus.JMWCorrection = ReadAnyBus.GetUsingJobwCorrection(anyBusClass.AnybusArcLinkAddress);
                anybus.Online = ReadAnyBus.GetModuleOnLine(anyBusClass.AnybusArcLinkAddress);

                // Bus-type codes 132 and 150 are treated as ProfiNet and 37 as DeviceNet, matching
                // the names DisplayStatusAttribute shows. Only these codes fetch bus-specific
                // details.
                switch (anybus.BusType)
                {
                    case 132:
                    case 150:
                        try
                        {
                            anybus.ProfiNetEthernetMACID = ReadAnyBus.GetProfiNetEthernetMACID(anyBusClass.AnybusArcLinkAddress);
                            anybus.ProfiNetStationName = ReadAnyBus.GetProfiNetStationName(anyBusClass.AnybusArcLinkAddress);
                            // The raw IP value goes through Functions.conv_endian,
                            // BitConverter.GetBytes splits the result in the host's byte order,
                            // and those bytes build the IPAddress stored as dotted text.
                            IPAddress ip = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(ReadAnyBus.GetIPAddress(anyBusClass.AnybusArcLinkAddress))));
                            anybus.ProfiNetIP = ip.ToString();
                        }
                        catch (ArcLinkError)
                        {
                            anybus.ProfiNetEthernetMACID = "Unknown";
                            anybus.ProfiNetStationName = "Unknown";
                            anybus.ProfiNetIP = IPAddress.None.ToString();
                        }
                        catch (ServerException)
                        {
                            anybus.ProfiNetEthernetMACID = "Offline";
                            anybus.ProfiNetStationName = "Offline";
                            anybus.ProfiNetIP = IPAddress.None.ToString();
                        }
                        break;
                    case 37:
                        try
                        {
                            anybus.DNMACID = ReadAnyBus.GetEEDeviceNetMACID(anyBusClass.AnybusArcLinkAddress);
                            anybus.DNBaudRate = ReadAnyBus.GetEEDevivceNetBaudRate(anyBusClass.AnybusArcLinkAddress);
                        }
                        catch (ArcLinkError)
                        {
                            // 255 and 254 mark an ArcLink failure and a server failure
                            // respectively. They later print as plain numbers in the DeviceNet Mac
                            // ID label, and DNBaudRate keeps its previous value in either case.
                            anybus.DNMACID = 255;
                        }
                        catch (ServerException)
                        {
                            anybus.DNMACID = 254;
                        }
                        break;
                    // Bus type 5, shown as Profibus, has no extra values to read.
                    case 5:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures while reading go to OnThreadException, while the display methods report
                // through OnException.
                this.OnThreadException(ex);
            }
        }

        /// <summary>
        /// Turns the values stored by GetStatusAttribute into control text and colours. It then
        /// decodes further fields directly from the S2_IO hex text once that text is in txt_S2_IO.
        /// Any exception not caught by an inner handler stops the update and goes to OnException,
        /// so the controls after the failing step keep what they showed before.
        /// </summary>
        private void DisplayStatusAttribute(AnyBusModuleClass anybus)
        {
            try
            {
                // Display S1_IO Stats.
                this.txt_S1_IO_Stats.Text = anybus.S1_IO_Stats;

                // Display S2_IO Stats.
                this.txt_S2_IO.Text = anybus.S2_IO;

                // Display Weld State
                switch (anybus.WeldState)
                {
                    // Codes 0 to 12 map to named phases. Setup is orange, PreFlow is LimeGreen,
                    // Strike is WhiteSmoke, Start through Postflow are Lime, and Restrike and any
                    // code above 12 use the default colour.
                    case 0:
                        txtWeldState.Text = "Idle";
                        this.txtWeldState.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        break;
                    case 1:
                        txtWeldState.Text = "Setup";
                        this.txtWeldState.BackColor = System.Drawing.Color.Orange;
                        break;
                    case 2:
                        txtWeldState.Text = "PreFlow";
                        this.txtWeldState.BackColor = System.Drawing.Color.LimeGreen;
                        break;
                    case 3:
                        txtWeldState.Text = "Strike";
                        this.txtWeldState.BackColor = System.Drawing.Color.WhiteSmoke;
                        break;
                    case 4:
                        txtWeldState.Text = "Start";
                        this.txtWeldState.BackColor = System.Drawing.Color.Lime;
                        break;
                    case 5:
                        txtWeldState.Text = "Upslope";
                        this.txtWeldState.BackColor = System.Drawing.Color.Lime;
                        break;
                    case 6:
                        txtWeldState.Text = "Weld";
                        this.txtWeldState.BackColor = System.Drawing.Color.Lime;
                        break;
                    case 7:
                        txtWeldState.Text = "Weld 2";
                        this.txtWeldState.BackColor = System.Drawing.Color.Lime;
                        break;
                    case 8:
                        txtWeldState.Text = "Downslope";
                        this.txtWeldState.BackColor = System.Drawing.Color.Lime;
                        break;
                    case 9:
                        txtWeldState.Text = "Crater";
                        this.txtWeldState.BackColor = System.Drawing.Color.Lime;
                        break;
                    case 10:
                        txtWeldState.Text = "Burnback";
                        this.txtWeldState.BackColor = System.Drawing.Color.Lime;
                        break;
                    case 11:
                        txtWeldState.Text = "Postflow";
                        this.txtWeldState.BackColor = System.Drawing.Color.Lime;
                        break;
                    case 12:
                        txtWeldState.Text = "Restrike";
                        this.txtWeldState.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        break;
                    default:
                        txtWeldState.Text = "Unknown";
                        this.txtWeldState.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        break;
                }

                // Display Ready Status
                switch (anybus.ReadyStatus)
                {
                    // Only 255 means ready; 1 and 2 name specific problems, and any other code,
                    // including 0, shows the generic "Problem".
                    case 255:
                        txtReadyStatus.Text = "OK";
                        this.txtReadyStatus.BackColor = System.Drawing.Color.Lime;
                        break;
                    case 1:
                        txtReadyStatus.Text = "Bad Job #";
                        this.txtReadyStatus.BackColor = System.Drawing.Color.LightPink;
                        break;
                    case 2:
                        txtReadyStatus.Text = "Unit Changed";
                        this.txtReadyStatus.BackColor = System.Drawing.Color.Orange;
                        break;
                    default:
                        txtReadyStatus.Text = "Problem";
                        this.txtReadyStatus.BackColor = System.Drawing.Color.LightPink;
                        break;
                }

                //display job#
                this.txtJobNumber.Text = anybus.JobNumber.ToString();

                // Display Limit Status Now
                if (anybus.LimitsNow == 0)
                {
                    this.txtLimitsNow.Text = "OK";
                    this.txtLimitsNow.BackColor = System.Drawing.Color.Lime;
                }
                else
                {
                    // Each set bit from 0x02 to 0x40 appends a name, while bit 0x01 and bits above
                    // 0x40 add nothing, so a value of 0x01 shows only the prefix. Example: 0x0A
                    // has bits 0x02 and 0x08 set and gives "A520 Limit Err - WP, WC1, ".
                    string limitsNOK = "A520 Limit Err - ";
                    if ((anybus.LimitsNow & 0x02) != 0)
                    {
                        limitsNOK += "WP, ";
                    }
                    if ((anybus.LimitsNow & 0x04) != 0)
                    {
                        limitsNOK += "Trim, ";
                    }
                    if ((anybus.LimitsNow & 0x08) != 0)
                    {
                        limitsNOK += "WC1, ";
                    }
                    if ((anybus.LimitsNow & 0x10) != 0)
                    {
                        limitsNOK += "WC2, ";
                    }
                    if ((anybus.LimitsNow & 0x20) != 0)
                    {
                        limitsNOK += "W3, ";
                    }
                    if ((anybus.LimitsNow & 0x40) != 0)
                    {
                        limitsNOK += "W4";
                    }
                    this.txtLimitsNow.Text = limitsNOK;
                    this.txtLimitsNow.BackColor = System.Drawing.Color.LightPink;
                }

                // Display Limit Status for Weld
                if (anybus.LimitsWeld == 0)
                {
                    this.txtLimitsWeld.Text = "OK";
                    this.txtLimitsWeld.BackColor = System.Drawing.Color.Lime;
                }
                else
                {
                    // Same bit decoding as the present-limit text above, with a shorter prefix.
                    string limitsWNOK = "A520 Lim Err-";
                    if ((anybus.LimitsWeld & 0x02) != 0)
                    {
                        limitsWNOK += "WP, ";
                    }
                    if ((anybus.LimitsWeld & 0x04) != 0)
                    {
                        limitsWNOK += "Trim, ";
                    }
                    if ((anybus.LimitsWeld & 0x08) != 0)
                    {
                        limitsWNOK += "WC1, ";
                    }
                    if ((anybus.LimitsWeld & 0x10) != 0)
                    {
                        limitsWNOK += "WC2, ";
                    }
                    if ((anybus.LimitsWeld & 0x20) != 0)
                    {
                        limitsWNOK += "W3, ";
                    }
                    if ((anybus.LimitsWeld & 0x40) != 0)
                    {
                        limitsWNOK += "W4";
                    }
                    this.txtLimitsWeld.Text = limitsWNOK;
                    this.txtLimitsWeld.BackColor = System.Drawing.Color.LightPink;
                }


                // Display Module State
                switch (anybus.State)
                {
                    // Module states 0 to 5 have names; only 4 is green and only 5 is pink, while 0
                    // is orange and 3 yellow.
                    case 0:
                        txtState.Text = "Setup";
                        this.txtState.BackColor = System.Drawing.Color.Orange;
                        break;
                    case 1:
                        txtState.Text = "Initialization";
                        this.txtState.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        break;
                    case 2:
                        txtState.Text = "Wait Process";
                        this.txtState.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        break;
                    case 3:
                        txtState.Text = "Idle";
                        this.txtState.BackColor = System.Drawing.Color.Yellow;
                        break;
                    case 4:
                        txtState.Text = "Network Active - OK";
                        this.txtState.BackColor = System.Drawing.Color.Lime;
                        break;
                    case 5:
                        txtState.Text = "Error State";
                        this.txtState.BackColor = System.Drawing.Color.LightPink;
                        break;
                    default:
                        txtState.Text = "Unknown";
                        this.txtState.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        break;
                }

                // Display Module Type
                if (anybus.Type == 0)
                {
                    txtType.Text = "Active - OK";
                    this.txtType.BackColor = System.Drawing.Color.Lime;
                }
                else
                {
                    txtType.Text = "Passive - NOK";
                    this.txtType.BackColor = System.Drawing.Color.LightPink;
                }

                // Display Module Plugged In State
                if (anybus.PluggedIn)
                {
                    txtPluggedIn.Text = "Plugged In";
                    this.txtPluggedIn.BackColor = System.Drawing.Color.Lime;
                }
                else
                {
                    txtPluggedIn.Text = "Not Plugged In - NOK";
                    this.txtPluggedIn.BackColor = System.Drawing.Color.LightPink;
                }

                // Display Module BusType
                string BusType = anybus.BusType.ToString() + ", ";
                // The numeric code is always shown before the name, so an unrecognised bus type
                // still appears, for example "7, Unknown".
                switch (anybus.BusType)
                {
                    case 37:
                        this.txtBusType.Text = BusType + "DeviceNet";
                        break;
                    case 5:
                        this.txtBusType.Text = BusType + "Profibus";
                        break;
                    case 132:
                        this.txtBusType.Text = BusType + "ProfiNet ";
                        break;
                    case 150:
                        this.txtBusType.Text = BusType + "ProfiNet 2 Port";
                        break;
                    case 156:
                        this.txtBusType.Text = BusType + "EtherNet IP";
                        break;
                    default:
                        this.txtBusType.Text = BusType + "Unknown";
                        break;
                }

                // Display Module CPU Load
                this.txtCPULoad.Text = anybus.CPULoad.ToString();
                // A load above 80 turns the box pink, and exactly 80 stays green.
                if (anybus.CPULoad > 80)
                    this.txtCPULoad.BackColor = System.Drawing.Color.LightPink;
                else
                    this.txtCPULoad.BackColor = System.Drawing.Color.Lime;

                // The raw weld-controller values are written only when the NLog logger has debug
                // enabled; otherwise these boxes keep whatever they already held.
                if (logger.IsDebugEnabled)
                {
                    //Display Workpoint
                    this.txtWorkPoint.Text = anybus.Workpoint.ToString();

                    // Display tRIM
                    this.txtTrim.Text = anybus.Trim.ToString();

                    //Display WC1
                    this.txtWC1.Text = anybus.WC1.ToString();

                    //Display WC2
                    this.txtWC2.Text = anybus.WC2.ToString();

                    //Display WC3
                    this.txtWC3.Text = anybus.WC3.ToString();

                    //Display WC4
                    this.txtWC4.Text = anybus.WC4.ToString();

                    //Display Weld Mode
                    this.txtWeldMode.Text = anybus.WeldMode.ToString();

                    //Display Output Command
                    this.txtOutputCommand.Text = anybus.OutputCommand.ToString();

                    //Display Touch Sense Command
                    this.txtTouchSenseCommand.Text = anybus.TouchSense.ToString();

                    //Display Output Disable
                    this.txtOutputDisable.Text = anybus.OutputDisable.ToString();
                }

                // Display Job With Correction
                txtJMwCorrection.Text = (anybus.JMWCorrection ? "JM with Correction" : "No Correction");

                // Display On Line State
                if (anybus.Online)
                {
                    this.txtOnline.Text = "On Line";
                    this.txtOnline.BackColor = System.Drawing.Color.Lime;
                }
                else
                {
                    this.txtOnline.Text = "Bus Not On Line";
                    this.txtOnline.BackColor = System.Drawing.Color.LightPink;
                }

                // decode printout, based on data type
                if (logger.IsDebugEnabled)
                {
                    // Each value is a 16-bit word stored low byte first in the S2_IO text. The two
                    // hex digits at offset 59 are placed before those at 56 and then parsed.
                    // Example: "E8" at 56 and "03" at 59 give "03E8" = 1000, shown as 100.0. In
                    // base 16, Convert.ToInt16 returns "8000" to "FFFF" as negatives, and the
                    // ushort cast maps them back to 32768 to 65535. The text must be at least 79
                    // characters here, or Substring throws.
                    ushort decStat = (ushort)Convert.ToInt16(txt_S2_IO.Text.Substring(59, 2) + txt_S2_IO.Text.Substring(56, 2), 16);
                    float utmp = (float)decStat / 10;
                    txt_SFB1_Voltage.Text = utmp.ToString("0.0");

                    decStat = (ushort)Convert.ToInt16(txt_S2_IO.Text.Substring(65, 2) + txt_S2_IO.Text.Substring(62, 2), 16);
                    utmp = (float)decStat / 10;
                    txt_SFB2_Current.Text = utmp.ToString("0.0");

                    // Wire feed speed is shown as the whole unsigned number, without scaling.
                    decStat = (ushort)Convert.ToInt16(txt_S2_IO.Text.Substring(77, 2) + txt_S2_IO.Text.Substring(74, 2), 16);
                    txt_SFB3_WFS.Text = decStat.ToString();

                    // Motor current keeps the signed value: "38" at 68 and "FF" at 71 give 0xFF38
                    // = -200, shown as "-02.00".
                    short signedValue = Convert.ToInt16(txt_S2_IO.Text.Substring(71, 2) + txt_S2_IO.Text.Substring(68, 2), 16);
                    utmp = (float)signedValue / 100;
                    txt_SFB4_WD_Motor_Current.Text = utmp.ToString("00.00");
                }

                ///////////////////
                // Decode.
                ///////////////////
                byte stmp = Convert.ToByte(txt_S2_IO.Text.Substring(50, 2), 16);

                // Display and save Weld_State.
                stmp &= (Byte)0x0F;
                // Only the low four bits of the byte at offset 50 carry this state; codes 1, 7 and
                // 13 to 15 show "N/A", unlike the weld-state box above, which names 1 and 7.
                switch (stmp)
                {
                    case 0:
                        txt_WeldState.Text = "Idle";
                        break;

                    case 2:
                        txt_WeldState.Text = "Preflow";
                        break;

                    case 3:
                        txt_WeldState.Text = "Strike";
                        break;

                    case 4:
                        txt_WeldState.Text = "Start";
                        break;

                    case 5:
                        txt_WeldState.Text = "UpSlope";
                        break;

                    case 6:
                        txt_WeldState.Text = "Weld";
                        break;

                    case 8:
                        txt_WeldState.Text = "DownSlope";
                        break;

                    case 9:
                        txt_WeldState.Text = "Crater";
                        break;

                    case 10:
                        txt_WeldState.Text = "Burnback";
                        break;

                    case 11:
                        txt_WeldState.Text = "PostFlow";
                        break;

                    case 12:
                        txt_WeldState.Text = "ReStrike";
                        break;

                    default:
                        txt_WeldState.Text = "N/A";
                        break;
                }

                // Display and save I/O conditions.
                stmp = Convert.ToByte(txt_S2_IO.Text.Substring(44, 2), 16);
                // Each label is enabled only when its bit in the byte at offset 44 is set, so a
                // clear bit leaves the label greyed out. The bytes at offsets 44 and 47 drive the
                // output labels, and those at 3 and 6 drive the input labels.
                lbl_IODO0_01_Arc.Enabled = ((stmp & (Byte)0x01) != 0);
                lbl_IODO0_02_Touch_Sense.Enabled = ((stmp & (Byte)0x02) != 0);
                lbl_IODO0_04_Gas_Flt.Enabled = ((stmp & (Byte)0x04) != 0);
                lbl_IODO0_08_WD_Flt.Enabled = ((stmp & (Byte)0x08) != 0);
                lbl_IODO0_10_Water_Flt.Enabled = ((stmp & (Byte)0x10) != 0);
                lbl_IODO0_20_WC_Flt.Enabled = ((stmp & (Byte)0x20) != 0);
                lbl_IODO0_40_Wire_Stick.Enabled = ((stmp & (Byte)0x40) != 0);
                lbl_IODO0_80_Misc_Flt.Enabled = ((stmp & (Byte)0x80) != 0);

                // Second output byte, at offset 47, with the same one-bit-per-label rule.
                stmp = Convert.ToByte(txt_S2_IO.Text.Substring(47, 2), 16);
                lbl_IODO1_01_In_Ser_Mode.Enabled = ((stmp & (Byte)0x01) != 0);
                lbl_IODO1_02_Limit_Err.Enabled = ((stmp & (Byte)0x02) != 0);
                lbl_IODO1_04_Weld_Done.Enabled = ((stmp & (Byte)0x04) != 0);
                lbl_IODO1_08_PM_Flt.Enabled = ((stmp & (Byte)0x08) != 0);
                lbl_IODO1_10_PM_Lim.Enabled = ((stmp & (Byte)0x10) != 0);
                lbl_IODO1_20_AB_Flt.Enabled = ((stmp & (Byte)0x20) != 0);
                lbl_IODO1_40_Unused.Enabled = ((stmp & (Byte)0x40) != 0);
                lbl_IODO1_80_Srv_Rq_Cmplt.Enabled = ((stmp & (Byte)0x80) != 0);

                // First input byte, at offset 3.
                stmp = Convert.ToByte(txt_S2_IO.Text.Substring(3, 2), 16);
                lbl_IODI0_01_Trigger.Enabled = ((stmp & (Byte)0x01) != 0);
                lbl_IODI0_02_Unused.Enabled = ((stmp & (Byte)0x02) != 0);
                lbl_IODI0_04_JM_w_Correction.Enabled = ((stmp & (Byte)0x04) != 0);
                lbl_IODI0_08_Ser_Mode.Enabled = ((stmp & (Byte)0x08) != 0);
                lbl_IODI0_10_Unused.Enabled = ((stmp & (Byte)0x10) != 0);
                lbl_IODI0_20_Ser_Rq.Enabled = ((stmp & (Byte)0x20) != 0);
                lbl_IODI0_40_Grp_Num_lsb.Enabled = ((stmp & (Byte)0x40) != 0);
                lbl_IODI0_80_Grp_Num_msb.Enabled = ((stmp & (Byte)0x80) != 0);

                // Second input byte, at offset 6.
                stmp = Convert.ToByte(txt_S2_IO.Text.Substring(6, 2), 16);
                lbl_IODI1_01_Gas_On.Enabled = ((stmp & (Byte)0x01) != 0);
                lbl_IODI1_02_CI_Forward.Enabled = ((stmp & (Byte)0x02) != 0);
                lbl_IODI1_04_CI_Reverse.Enabled = ((stmp & (Byte)0x04) != 0);
                lbl_IODI1_08_Flt_Reset.Enabled = ((stmp & (Byte)0x08) != 0);
                lbl_IODI1_10_Touch_Sense.Enabled = ((stmp & (Byte)0x10) != 0);
                lbl_IODI1_20_Unused.Enabled = ((stmp & (Byte)0x20) != 0);
                lbl_IODI1_40_Weld_Disable.Enabled = ((stmp & (Byte)0x40) != 0);
                lbl_IODI1_80_PM_Flt_Reset.Enabled = ((stmp & (Byte)0x80) != 0);

                // Fills the three info labels with bus-specific details; Profibus and unknown bus
                // types leave those labels as they were.
                switch (anybus.BusType)
                {
                    case 132:
                    case 150:
                        //Display the ProfiNet Ethernet MAC ID
                        try
                        {
                            string text = anybus.ProfiNetEthernetMACID;

                            // Placeholder strings such as "Unknown" and "Offline" are shorter than
                            // 10 characters, so they skip the colon formatting and print
                            // unchanged.
                            if (text != null)
                            {
                                if (text.Length >= 10)
                                {
                                    // The MAC is expected as 12 hex digits with no separators. The
                                    // colons are inserted from the highest position down, so
                                    // earlier inserts do not shift the later positions:
                                    // "0030DE001122" becomes "00:30:DE:00:11:22". A string
                                    // shorter than 10 characters, such as a placeholder word,
                                    // is shown as it is.
                                    text = text.Insert(10, ":");
                                    text = text.Insert(8, ":");
                                    text = text.Insert(6, ":");
                                    text = text.Insert(4, ":");
                                    text = text.Insert(2, ":");
                                }
                            }
                            else
                            {
                                text = "--:--:--:--:--:--";  //No characters are returned from the AnyBus, just send invalid stuff
                            }
                            lbl_Info1_MacID.Text = "AnyBus Mac-" + text;

                            text = anybus.ProfiNetEthernetMACID;

                            if (text != null)
                            {
                                if (text.Length >= 10)
                                {
                                    text = text.Insert(10, ":");
                                    text = text.Insert(8, ":");
                                    text = text.Insert(6, ":");
                                    text = text.Insert(4, ":");
                                    text = text.Insert(2, ":");
                                }
                            }
                            else
                            {
                                text = "--:--:--:--:--:--";  //No characters are returned from the AnyBus, just send invalid stuff
                            }
                            // This assignment replaces the text set a few lines above, so the
                            // label ends up with the " - " spacing.
                            lbl_Info1_MacID.Text = "AnyBus Mac - " + text;

                            // Display the ProfiNet Station Name.
                            text = anybus.ProfiNetStationName;
                            // A null station name, and below a null IP, print as "Unknown".
                            if (text == null)
                            {
                                text = "Unknown";  //No characters are returned from the AnyBus, just send invalid stuff
                            }
                            lbl_Info2_AuxID.Text = "AnyBus PROFINET Station Name - " + text;

                            // Display the ProfiNet IP.
                            text = anybus.ProfiNetIP;
                            if (text == null)
                            {
                                text = "Unknown";  //No characters are returned from the AnyBus, just send invalid stuff
                            }
                            lbl_Info3_IPAddr.Text = "Anybus PROFINET IP - " + text;
                        }
                        catch (ArcLinkError)
                        {
                            lbl_Info1_MacID.Text = "AnyBus Mac - Unknown";
                            lbl_Info2_AuxID.Text = "AnyBus PROFINET Station Name - Unknown";
                            lbl_Info3_IPAddr.Text = "Anybus PROFINET IP - Unknown";
                        }
                        catch (ServerException)
                        {
                            lbl_Info1_MacID.Text = "AnyBus Mac - Unknown";
                            lbl_Info2_AuxID.Text = "AnyBus PROFINET Station Name - Unknown";
                            lbl_Info3_IPAddr.Text = "Anybus PROFINET IP - Unknown";
                        }
                        catch (Exception ex)
                        {
                            this.OnException(ex);
                        }
                        break;
                    case 37:
                        // Get Node Address
                        try
                        {
                            string s = "DeviceNet Mac ID - ";
                            // The byte is appended as a decimal number, so the 255 and 254 failure
                            // markers print as those numbers.
                            byte num = anybus.DNMACID;
                            s = s + num;
                            lbl_Info1_MacID.Text = s;

                            // Codes 0 to 3 name the rate; any other code leaves the label text
                            // ending after the dash.
                            switch (anybus.DNBaudRate)
                            {
                                case 0:
                                    lbl_Info2_AuxID.Text = "DeviceNet Baud Rate - 125K";
                                    break;

                                case 1:
                                    lbl_Info2_AuxID.Text = "DeviceNet Baud Rate - 250K";
                                    break;

                                case 2:
                                    lbl_Info2_AuxID.Text = "DeviceNet Baud Rate - 500K";
                                    break;

                                case 3:
                                    lbl_Info2_AuxID.Text = "DeviceNet Baud Rate - Auto";
                                    break;

                                default:
                                    lbl_Info2_AuxID.Text = "DeviceNet Baud Rate - ";
                                    break;
                            }
                        }
                        catch (ArcLinkError)
                        {
                            lbl_Info1_MacID.Text = "DeviceNet Mac ID - Unknown";
                            lbl_Info2_AuxID.Text = "DeviceNet Baud Rate - Unknown";
                        }
                        catch (ServerException)
                        {
                            lbl_Info1_MacID.Text = "DeviceNet Mac ID - Unknown";
                            lbl_Info2_AuxID.Text = "DeviceNet Baud Rate - Unknown";
                        }
                        catch (Exception ex)
                        {
                            this.OnException(ex);
                        }
                        break;
                    case 5:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
        }

        /// <summary>
        /// Reads the tab-3 trace values. The record count and index are read on every poll, but the
        /// logging mode and filter only once each time readTraceItems is armed. The flag is cleared
        /// before those two reads, so if either throws they are not retried until the tab is left
        /// and shown again. On success, updateTraceItems tells DisplayStatusAttribute3 to copy them
        /// into the controls once.
        /// </summary>
        private void GetStatusAttribute3(AnyBusModuleClass anybus)
        {
            try
            {
                // Get status attribute
                anybus.TraceNumberofRecords = ReadAnyBus.GetTraceNumRecs(anyBusClass.AnybusArcLinkAddress);
                anybus.TraceIndex = ReadAnyBus.GetTraceIndex(anyBusClass.AnybusArcLinkAddress);

                if (readTraceItems)
                {
                    readTraceItems = false;
                    anybus.TraceLogging = ReadAnyBus.GetTraceLogging(anyBusClass.AnybusArcLinkAddress);
                    anybus.TraceFilter = ReadAnyBus.GetTraceFilter(anyBusClass.AnybusArcLinkAddress);

                    updateTraceItems = true;
                }
            }
            catch (Exception ex)
            {
                this.OnThreadException(ex);
            }
        }

        /// <summary>
        /// Shows the trace count and index on every call. The logging mode and filter go into the
        /// controls only while updateTraceItems is set. The flag is then cleared, so later calls do
        /// not overwrite changes made in those controls.
        /// </summary>
        private void DisplayStatusAttribute3(AnyBusModuleClass anybus)
        {
            try
            {
                // Display NV_Record_Number.
                this.txt_Trace_Number_of_Records.Text = anybus.TraceNumberofRecords.ToString();

                // Display NV_Record_Index.
                this.txt_Trace_Index.Text = anybus.TraceIndex.ToString();

                if (updateTraceItems)
                {
                    updateTraceItems = false;
                    // Logging mode 0 selects stop-on-full, and any non-zero value selects
                    // continuous.
                    if (anybus.TraceLogging == 0)
                    {
                        this.rb_Trace_Type_Stop_on_Full.Checked = true;
                        this.rb_Trace_Type_Continious.Checked = false;
                    }
                    else
                    {
                        this.rb_Trace_Type_Continious.Checked = true;
                        this.rb_Trace_Type_Stop_on_Full.Checked = false;
                    }

                    // The filter bits do not follow the checkbox numbering: F2 is 0x04, F3 0x02,
                    // F4 0x40 and F8 0x20. Example: a filter of 0x05 checks only F1 and F2.
                    byte stmp = anybus.TraceFilter;
                    this.cb_F1_Feedbacks.Checked = ((stmp & 0x01) != 0);
                    this.cb_F2_Weld_State.Checked = ((stmp & 0x04) != 0);
                    this.cb_F3_A520.Checked = ((stmp & 0x02) != 0);
                    this.cb_F4_Set_WFS.Checked = ((stmp & 0x40) != 0);
                    this.cb_F5_Arc_Status.Checked = ((stmp & 0x08) != 0);
                    this.cb_F6_Commands.Checked = ((stmp & 0x10) != 0);
                    this.cb_F7_IO.Checked = ((stmp & 0x80) != 0);
                    this.cb_F8_Events.Checked = ((stmp & 0x20) != 0);
                    updateTraceItems = false;
                }
            }
            catch (Exception ex)
            {
                this.OnThreadException(ex);
            }
        }
    }
}
