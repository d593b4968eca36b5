/*
 * Shows a weld trace, read from a connected machine or from a .wvw file, as a virtual list of
 * samples and as one chart per channel, and saves or exports it. traceData, indexed [channel,
 * sample], and traceChannels are the shared state: acquisition and file opening replace them,
 * saving, export and search read them, and UpdateScreen rebuilds the list columns, the channel
 * choices and the charts from them before UpdateCharts fills the charts for the window picked by
 * the scroll bar and zoom level. The acquiring flag is set for the length of a machine read and
 * makes open, save, export, drag-drop, the wizard and a second read return early; Escape or a
 * confirmed close clears it, which makes the progress callback ask the read to stop. Load has to
 * run before acquisition, because it picks the controller's trace mode and the object numbers the
 * reads are given.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using GarroRix;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.CustomControls;
using PowerWaveManager.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PowerWaveManager.WeldView
{
    /// <summary>
    /// The WeldView form class.
    /// </summary>
    public partial class WeldViewForm : PowerWaveManagerForm
    {
        #region Constants

        /// <summary>
        /// The maximum number of points to plot.
        /// </summary>
        private const int MaxNumChartPoints = 3150;

        /// <summary>
        /// The minimum number of points to plot.
        /// </summary>
        private const int MinNumChartPoints = 50;

        #endregion Constants


        #region Enumerations

        /// <summary>
        /// Denotes trace file types.
        /// </summary>
        private enum ExportFileType
        {
            /// <summary>
            /// Denotes a Comma Delimited (CSV) file type.
            /// </summary>
            CSV,

            /// <summary>
            /// Denotes a Tab Delimited file type.
            /// </summary>
            TabDelimited
        }

        #endregion Enumerations


        #region Member Variables

        #region Public Properties


        /// <summary>
        /// If not -1, forces us to go to the given EthernetObject
        /// </summary>
        public int PreferredEnObj = -1;

        /// <summary>
        /// If not null, is the trace name we want to use (instead of asking the user for a name)
        /// </summary>
        public string PreferredName = string.Empty;

        /// <summary>
        /// Seed for the file name suggested by the save and export dialogs, passed with the
        /// extension to CommonHelpers.SaveFileName; it has no effect when PreferredName is set,
        /// because those dialogs are then skipped.
        /// </summary>
        public string WizardFileName = string.Empty;


        /// <summary>
        /// The WeldSequencer object.
        /// </summary>
        public int WeldSequencerObject;

        /// <summary>
        /// The WeldController object.
        /// </summary>
        public int WeldControllerObject;

        /// <summary>
        /// The Ethernet block object.
        /// </summary>
        public int EthernetObject;

        /// <summary>
        /// If set to true, then the Save button will be clicked automatically after reading a trace from a controller.
        /// </summary>
        public bool Automated;
        #endregion Public Properties


        #region Private

        /// <summary>
        /// The number of points to display at any time.
        /// </summary>
        private int numChartPoints = 1000;

        /// <summary>
        /// The sample rate at which the trace was acquired.
        /// </summary>
        private int traceFrequency = 10000; // 10 kHz

        /// <summary>
        /// The machine information retrieved when the trace was acquired.
        /// </summary>
        private string machineInfo;

        /// <summary>
        /// True if currently acquiring; otherwise false.
        /// </summary>
        private bool acquiring;

        /// <summary>
        /// Logging
        /// </summary>
        private Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// True if the data has already been saved.
        /// </summary>
        private bool dataSaved;

        /// <summary>
        /// True if the form is closing.
        /// </summary>
        private bool closing;

        /// <summary>
        /// The trace data read.
        /// </summary>
        private double[,] traceData;

        /// <summary>
        /// The trace channels read.
        /// </summary>
        private List<WeldDaqChannel> traceChannels;

        /// <summary>
        /// The list of charts displayed.
        /// </summary>
        private readonly List<ChartControl> charts = new List<ChartControl>();

        /// <summary>
        /// The WeldView controller.
        /// </summary>
        private WeldViewClass controller;

        /// <summary>
        /// The CultureInfo used for formatting.
        /// </summary>
        private CultureInfo cultureInfo;

        #endregion Private

        #endregion Member Variables


        #region Constructors/Dispose

        /// <summary>
        /// Initializes a new instance of the <see cref="WeldViewForm"/> class.
        /// </summary>
        public WeldViewForm()
        {
            // Must be false until FormClosing accepts a close, since UpdateScreen does nothing
            // while it is true.
            closing = false;

            // Has to come before the calls below, which all touch designer-created controls such
            // as lvWeldData and the toolbar buttons.
            InitializeComponent(); // required for Windows Form Designer support

            //handle font changes for dialogs
            GARSAREXFunctions.FixDialogFont(this);

            //fix theming shift
            GARSAREXFunctions.FixWindowTheme(lvWeldData);

            // Replaces the designer button texts with localized ones and creates the controller
            // that Load, UpdateScreen and the list and chart code all read.
            Initialize();

            // Culture used by the list view and chart code to format sample values, so the list
            // shows numbers in the application's language rather than the thread's.
            cultureInfo = CultureInfo.GetCultureInfo(Localizer.CultureName);
        }

        /// <summary>
        /// Releases the resources used by the <see cref="WeldViewForm"/> class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Dispose of charts if need be
            RemoveAndDisposeCharts();

            // The charts are removed and disposed above on both the disposing and finalizer paths;
            // the designer container is released only when disposing.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Constructors/Dispose


        #region Private Methods

        /// <summary>
        /// Only the buttons, labels and tabs listed here get localized text; the export drop-down,
        /// its menu items and btnG4800Settings keep their designer captions.
        /// </summary>
        private void Initialize()
        {
            // set language strings
            btnClearBuffer.Text = Localizer.GetLocalizedUIString("weldview_btnClearBuffer");
            btnGetTrace.Text = Localizer.GetLocalizedUIString("weldview_btnGetTrace");
            btnOpen.Text = Localizer.GetLocalizedUIString("weldview_btnOpen");
            btnSave.Text = Localizer.GetLocalizedUIString("weldview_btnSave");
            btnSearch.Text = Localizer.GetLocalizedUIString("weldview_btnSearch");
            btnSettings.Text = Localizer.GetLocalizedUIString("weldview_btnSettings");
            btnWizard.Text = Localizer.GetLocalizedUIString("weldview_btnWizard");
            btnZoomIn.Text = Localizer.GetLocalizedUIString("msg_zoomin");
            btnZoomOut.Text = Localizer.GetLocalizedUIString("msg_zoomout");
            lblSearch.Text = Localizer.GetLocalizedUIString("msg_search");
            btnMaxZoom.Text = Localizer.GetLocalizedUIString("msg_btnMaxZoom");
            btnMinZoom.Text = Localizer.GetLocalizedUIString("msg_btnMinZoom");
            tabCharts.Text = Localizer.GetLocalizedUIString("weldview_tabCharts");
            tabData.Text = Localizer.GetLocalizedUIString("weldview_tabData");
            
            // The controller carries the trace-mode flags (IsOldStyleTrace,
            // IsGeneralWeldDaqSupported, UseEthernetWeldDaq) that Load sets and that every later
            // branch in this form reads.
            controller = new WeldViewClass();
        }

        /// <summary>
        /// Public and also called by the wizard after it closes with OK; it replaces traceData with
        /// a fresh read from the machine, using the read path chosen during Load, and redraws the
        /// screen.
        /// </summary>
        public void btnGetTrace_Click(object sender, EventArgs e)
        {
            // A second read is refused while one is running, and nothing can be read without a
            // machine connection.
            if (acquiring || GARSAREXHelper.BLConnection == null)
            {
                return;
            }

            // Any trace already on screen would be lost, so the user must confirm with Yes before
            // it is dropped.
            if (traceData != null)
            {
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("weldview_LoseData"),
                                       Application.ProductName, MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                // try to go to the object specified by the preferred object if it is valid
                if (PreferredEnObj != -1)
                {
                    // PreferredEnObj overrides the Ethernet object found during Load, and
                    // ConfigAndStartWeldDaq may rewrite the sequencer and controller object
                    // numbers through its ref arguments before the read uses them.
                    EthernetObject = PreferredEnObj;

                    controller.ConfigAndStartWeldDaq(EthernetObject, ref WeldSequencerObject, ref WeldControllerObject);
                }

                if (!lvWeldData.Focused)
                {
                    lvWeldData.Focus();
                }

                // Clearing the data and setting acquiring before UpdateScreen empties the list,
                // removes the old charts and disables the Wizard and Get Trace buttons for the
                // length of the read.
                traceData = null;

                traceChannels = new List<WeldDaqChannel>();

                acquiring = true;

                UpdateScreen();

                // Hooked only for this read and unhooked in the finally block, so progress text
                // and the stop request flow through ProgressCallback only while acquiring.
                GARSAREXHelper.BLConnection.OnReadMemoryProgress += ProgressCallback;

                // Three read paths, chosen by the flags Load set: the old-style controller trace,
                // the general DAQ buffer read by sequencer object, or an Ethernet DAQ that is
                // started on the Ethernet object and then read from it.
                if (controller.IsOldStyleTrace)
                {
                    traceData = controller.OldWeldTrace.ReadWeldTrace(traceChannels);

                }
                else if (controller.IsGeneralWeldDaqSupported)
                {
                    // The general DAQ path reads the internal buffer addressed by the sequencer
                    // object and fills traceChannels as it goes.
                    traceData = WeldDaq.ReadInternalDaqBuffer(GARSAREXHelper.BLConnection, WeldSequencerObject,
                                                                  traceChannels);
                }
                else
                {
                    // On the Ethernet path the DAQ is started on the Ethernet object first, and
                    // the buffer is then read from that same object.
                    WeldDaq getWeldData = new WeldDaq();
                    getWeldData.StartWeldDaq(GARSAREXHelper.BLConnection, EthernetObject, false);

                    traceData = WeldDaq.ReadInternalDaqBuffer(GARSAREXHelper.BLConnection, EthernetObject, traceChannels);
                }

                // The null-conditional test leaves a null result alone and turns an empty array
                // into null, so the single check below covers both cases.
                if (traceData?.Length == 0)
                {
                    traceData = null; // trace full
                }

                // Returning here still runs the finally block, but it skips the automated save
                // below, so nothing is written when no data came back.
                if (traceData == null)
                {
                    MessageBox.Show(this, Localizer.GetLocalizedUIString("weldview_noData"),
                                       Application.ProductName, MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                    return;
                }

                // The sample rate is taken from the first channel only and truncated to int
                // (10000.0 becomes 10000); UpdateCharts uses it for the time axis, and it is
                // stored with saved and exported files.
                traceFrequency = (int)traceChannels[0].frequency;

                // Kept with the trace so that save and export can write it alongside the data.
                machineInfo = controller.BuildMachineInfoString(WeldControllerObject);

            }
            catch (ServerException ex)
            {
                // A stopped read gets no message; the finally block still clears the state and
                // redraws with whatever traceData holds at that point.
                if ((uint)ex.error == (uint)ArcLinkError.STATUS_STOPPED)
                {
                    // The user has stopped a trace in progress.
                }
                else
                {
                    OnServerException(ex);
                }
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                // acquiring is cleared before UpdateScreen so the buttons come back enabled, and
                // dataSaved is reset even when the read produced nothing.
                Cursor = Cursors.Default;
                acquiring = false;
                GARSAREXHelper.BLConnection.OnReadMemoryProgress -= ProgressCallback;
                OnSetStatusLabel(string.Empty);
                UpdateScreen();
                dataSaved = false;
            }

            // Reached after a successful read or after a caught exception, but not after the
            // no-data return above; the save is run directly with a null sender.
            if (Automated)
            {
                btnSave_Click(null, new EventArgs());
            }
        }

        /// <summary>
        /// Decides once which trace method the connected machine offers, stores the object numbers
        /// and mode flags the acquisition and redraw code rely on, and enables the toolbar buttons
        /// to match.
        /// </summary>
        private void WeldViewForm_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Without a connection every machine button is disabled, while opening files,
                // search and charts still work.
                if (GARSAREXHelper.BLConnection != null)
                {

                    // Initialize fills both object numbers through out parameters; when it fails,
                    // an error is shown and the rest of Load, including the button setup, is
                    // skipped, though the finally block still restores the cursor.
                    if (!controller.Initialize(out WeldSequencerObject, out WeldControllerObject))
                    {
                        OnDisplayError(Localizer.GetLocalizedUIString("error_noWeldController"), string.Empty, SystemIcons.Warning);
                        return;
                    }

                    // find the Ethernet block object if there is one
                    EthernetObject = controller.GetEthernetObject();
                    // A machine with general DAQ support needs none of the fallback checks below;
                    // every other machine tries Ethernet DAQ first and then the old-style trace.
                    if (!controller.IsGeneralWeldDaqSupported)
                    {
                        // Called for its effect on EthernetObject and on the controller state that
                        // the next line reads.
                        controller.IsEthernetWeldDaqSupported(ref EthernetObject);

                        if (controller.UseEthernetWeldDaq)
                        {
                            // May rewrite both object numbers through ref, based on the Ethernet
                            // object found above.
                            controller.FindEigenObjects(EthernetObject, ref WeldSequencerObject, ref WeldControllerObject);
                        }
                        else
                        {
                            // Decides IsOldStyleTrace from the weld controller object; the branch
                            // below handles machines that offer no trace method at all.
                            controller.SetOldStyleTrace(WeldControllerObject);

                            // With no usable trace method, exactly one error is shown, chosen in
                            // this order: a general-DAQ upgrade notice, then a missing Ethernet
                            // object (-1), then a generic no-trace message.
                            if (!controller.IsOldStyleTrace)
                            {
                                if (controller.IsGeneralWeldDaqUpgradeSupported())
                                {
                                    OnDisplayError(Localizer.GetLocalizedUIString("weldview_msgGeneralWeldDAQUpgrade"), 
                                                      string.Empty, SystemIcons.Warning);
                                    return;
                                }

                                if (EthernetObject == -1)
                                {
                                    OnDisplayError(Localizer.GetLocalizedUIString("error_noEthernet"), 
                                                      string.Empty, SystemIcons.Warning);
                                    return;
                                }

                                OnDisplayError(Localizer.GetLocalizedUIString("error_NoWeldViewTrace"), 
                                                  string.Empty, SystemIcons.Warning);

                                return;
                            }
                        }
                    }

                    // Chained assignments: the clear-buffer and settings buttons are shown and
                    // enabled only for old-style traces, acquisition needs IsWeldDataAcqSupported,
                    // and the extra settings button needs CanArmAtStartup on the sequencer.
                    btnClearBuffer.Enabled = btnClearBuffer.Visible = btnSettings.Enabled = btnSettings.Visible = controller.IsOldStyleTrace;
                    btnGetTrace.Enabled = btnWizard.Enabled = controller.IsWeldDataAcqSupported();
                    btnG4800Settings.Enabled = btnG4800Settings.Visible = controller.CanArmAtStartup(WeldSequencerObject);
                }
                else
                {
                    // Without a connection every button that talks to the machine is disabled.
                    btnGetTrace.Enabled = false;
                    btnWizard.Enabled = false;
                    btnClearBuffer.Enabled = false;
                    btnSettings.Enabled = false;
                    btnG4800Settings.Enabled = false;
                }

                // set the default operator, to the equals sign
                cbOperator.SelectedIndex = 0;

                // Lays out the empty view, with no columns or charts, until a trace is read or
                // opened.
                UpdateScreen();
            }
            catch (ServerException ex)
            {
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Update the form.
        /// </summary>
        private void UpdateScreen()
        {
            // Once FormClosing has accepted a close, a late call from an acquisition finally block
            // must not rebuild controls on a closing form.
            if (closing)
            {
                return;
            }

            // Machine button states are only changed while connected; otherwise the states Load
            // set stay in place.
            if (GARSAREXHelper.BLConnection != null)
            {
                btnWizard.Enabled = !acquiring;

                // For buffered DAQ the buffer size is queried on every redraw; a call returning 0
                // leaves the button as it was, a size of 0 disables it, and any other size enables
                // it when no read is running.
                if ((controller.IsGeneralWeldDaqSupported) || (controller.UseEthernetWeldDaq))
                {
                    // Only enable the Get Trace button if there are values available to be acquired
                    try
                    {
                        if (controller.GetTraceBufDataSize(WeldSequencerObject, EthernetObject, out var size) != 0)
                        {
                            btnGetTrace.Enabled = size != 0 && !acquiring;
                        }
                    }
                    catch (ArcLinkError)
                    {
                        // A failed query is not rethrown; it only disables the button.
                        btnGetTrace.Enabled = false;
                    }
                }
                else
                {
                    // Old-style traces give no size to check, so the button follows only the
                    // acquiring flag.
                    btnGetTrace.Enabled = !acquiring;
                }
            }

            // Search, save and export all read traceData, so they stay disabled while it is null.
            btnSearch.Enabled = (traceData != null);
            btnSave.Enabled = (traceData != null);
            btnExport.Enabled = (traceData != null);

            // Set up the detail list view.
            lvWeldData.Columns.Clear();
            // Columns and channel choices are cleared on every call and rebuilt below, so no
            // entries from an earlier trace remain.
            if (cbChannel.Items.Count > 0)
            {
                cbChannel.Items.Clear();
            }

            // With no data the list is set to zero rows and the charts are removed, leaving an
            // empty view.
            if (traceData == null)
            {
                lvWeldData.VirtualListSize = 0;
                // Remove and destroy the old charts we had
                RemoveAndDisposeCharts();

                return;
            }

            // One list column and one search choice per channel, in the same order, so the
            // cbChannel index equals the channel index FindNextMatchingRow uses in traceData.
            foreach (WeldDaqChannel chan in traceChannels)
            {
                cbChannel.Items.Add(chan.name);

                ColumnHeader col = new ColumnHeader();
                col.Text = chan.name;
                col.Width = (controller.IsOldStyleTrace) ? 64 : 80;
                lvWeldData.Columns.Add(col);
            }

            // The extra Notes column receives the note text that lvWeldDataRetrieveVirtualItem
            // adds as the last subitem of each old-style row.
            if (controller.IsOldStyleTrace)
            {
                ColumnHeader col = new ColumnHeader();
                col.Text = "Notes";
                col.Width = 320;
                lvWeldData.Columns.Add(col);
            }

            // Assumes at least one channel; the first channel is the default search target.
            cbChannel.SelectedIndex = 0;
            // traceData.Length counts every element of the 2-D array, so 4 channels of 5000
            // samples give 20000 / 4 = 5000 rows.
            int rowCount = traceData.Length / traceChannels.Count;
            lvWeldData.VirtualListSize = rowCount;

            // Remove and destroy the old charts we had
            RemoveAndDisposeCharts();

            // Change the scrollbar maximum
            scrollData.Maximum = rowCount;
            // The scroll range spans every sample row, and the view always restarts at the first
            // sample after a rebuild.
            scrollData.Value = 0;

            // Set up the charts
            int top = 0;
            // One chart per channel, 140 pixels high and stacked, so with three channels the tops
            // are 0, 140 and 280.
            for (int i = 0; i < traceChannels.Count; i++)
            {
                ChartControl chart = new ChartControl();
                chart.Left = 0;
                chart.Top = top;
                chart.Width = panelCharts.ClientSize.Width;
                chart.Height = 140;
                chart.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                top = top + chart.Height;
                chart.BottomTitle = string.Empty;
                // The bottom axis is in milliseconds, matching the x values UpdateCharts computes
                // from traceFrequency.
                chart.BottomLabelFormat = "0.### ms";
                chart.LeftTicksDesired = 10;

                // The list keeps the charts in channel order; RemoveAndDisposeCharts relies on it
                // to find every chart to remove.
                charts.Add(chart);
            }

            foreach (ChartControl chart in charts)
            {
                // UpdateCharts reads panelCharts.Controls by channel index, so the panel must hold
                // only these charts, added in this order.
                panelCharts.Controls.Add(chart);
            }

            // Fills the new charts with the first window of samples, since the scroll value was
            // just reset to 0.
            UpdateCharts();
        }

        /// <summary>
        /// Removes and disposes the old charts.
        /// </summary>
        private void RemoveAndDisposeCharts()
        {
            // Each chart is detached from the panel before it is disposed, and the list is cleared
            // afterwards, so no disposed chart is reused; called from UpdateScreen and Dispose.
            foreach (ChartControl chart in charts)
            {
                panelCharts.Controls.Remove(chart);
                chart.Dispose();
            }

            charts.Clear();
        }

        /// <summary>
        /// Can refuse the close twice: once to keep a running read going, and once to keep unsaved
        /// data.
        /// </summary>
        private void WeldViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running read on a live connection asks for confirmation only when the user closes
            // the form; any other close reason stops the read without asking.
            if (acquiring && GARSAREXHelper.BLConnection.Connected)
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    if (MessageBox.Show(this, Localizer.GetLocalizedUIString("weldview_Cancel"),
                                           Application.ProductName, MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Tag is set to 1 whenever the close is refused, both here and in the
                        // unsaved-data case below.
                        Tag = 1;
                        e.Cancel = true;
                        return;
                    }
                }

                // Clearing the flag makes the next ProgressCallback return false, which asks the
                // read to stop.
                acquiring = false;
            }

            // The unsaved-data prompt is skipped in automated mode or when the connection is down;
            // opened files and exports count as saved, so they never prompt.
            if ((traceData != null && !dataSaved) && (!Automated && GARSAREXHelper.BLConnection.Connected))
            {
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("weldview_notSaved"),
                                       Application.ProductName, MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    Tag = 1;
                    e.Cancel = true;
                    return;
                }
            }

            // Set only once the close is accepted, so from here on UpdateScreen returns early.
            closing = true;
        }

        private void WeldViewForm_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, the form sees Escape even while the list has focus, and clearing
            // the flag makes the running read stop at its next progress report.
            if (e.KeyCode == Keys.Escape)
            {
                acquiring = false;
            }
        }

        /// <summary>
        /// Reports read progress.
        /// </summary>
        /// <param name="percent">The percent complete.</param>
        /// <returns>True to continue; otherwise false.</returns>
        private bool ProgressCallback(double percent)
        {
            // The percentage is truncated, not rounded, so 42.7 is shown as 42 in the localized
            // status template.
            OnSetStatusLabel(string.Format(Localizer.GetLocalizedUIString("msg_readPercentComplete"), ((int)percent).ToString()));
            // Pumps pending window messages during the blocking read so Escape and close requests
            // can be handled; the acquiring checks in the other handlers stop a second read or an
            // open from starting in the meantime.
            Application.DoEvents();
            // Returning the flag is the stop request: false once Escape or a confirmed close has
            // cleared it.
            return (acquiring);
        }

        #region List View handling

        /// <summary>
        /// Builds each row on demand from column e.ItemIndex of traceData, so only the visible rows
        /// are turned into strings.
        /// </summary>
        private void lvWeldDataRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            if (traceData == null)
            {
                return;
            }

            // Odd rows get the grey shade and even rows the window color, which gives alternating
            // row bands.
            e.Item = new ListViewItem {
                                          BackColor = ((e.ItemIndex % 2) != 0) ?
                                          Color.FromArgb(0xEAEAEA) : SystemColors.Window
                                      };

            // Old-style rows have a fixed layout: channel 0 is time, channel 4 is a status code,
            // channels 1–3 and 5–6 hold values, and a Notes column comes last.
            if (controller.IsOldStyleTrace)
            {
                // Time

                e.Item.Text = traceData[0, e.ItemIndex].ToString(cultureInfo);

                // Max value for errors
                int errorCode = (int)traceData[4, e.ItemIndex];

                // Stays empty for ordinary samples with codes below 100.
                string note = string.Empty;
                
                // Status rows at 500 and above carry no measurements, so six dashes fill the
                // channel columns and keep the note in the Notes column.
                if (errorCode >= 500)
                {
                    // Fill in a bunch of phony columns because we don't need to look at them
                    // when a status/warning/error occurs
                    e.Item.SubItems.Add("-");
                    e.Item.SubItems.Add("-");
                    e.Item.SubItems.Add("-");
                    e.Item.SubItems.Add("-");
                    e.Item.SubItems.Add("-");
                    e.Item.SubItems.Add("-");

                    // 500 and 600 get their own label; every other code from 500 up, 700 included,
                    // is labelled a format change.
                    switch (errorCode)
                    {
                        case 500:
                            note = "Mode change: ";
                            break;

                        case 600:
                            note = "WP/Trim/WC change: ";
                            break;

                        default:
                            note = "Format change: ";
                            break;
                    }

                    // PLTB format change, read DSP mode address out of byte 1 - 3
                    UInt16 temp = (UInt16)(traceData[1, e.ItemIndex] * 102.4);
                    // Channels 1 and 2 are scaled, truncated to 16 bits and packed into one 32-bit
                    // value: 1.0 gives 102 (0x66) and 20 (0x14), so 0x00660014; "X4" pads to at
                    // least four digits, so this prints as 660014.
                    UInt32 dspModeAddr = (uint)temp << 16;
                    temp = (UInt16)(traceData[2, e.ItemIndex] * 20.48);
                    dspModeAddr |= (UInt32)temp;

                    // NS-Trim from byte 3
                    Int16 nstrim = (Int16)(traceData[3, e.ItemIndex] * 32767);
                    // For code 700, channels 5 and 6 hold indexes into the extra-channel table; an
                    // index beyond the table is printed as a plain number instead of a short name.
                    if (errorCode == 700)
                    {
                        note += "From this point forward, the last two channels will be \"";

                        byte extrachanIndex = (byte)traceData[5, e.ItemIndex];
                        byte extrachan2Index = (byte)traceData[6, e.ItemIndex];

                        // Bounds check on the table's Count before indexing, so an index at or
                        // past the end is printed as a number.
                        if (extrachanIndex < WeldTrace.WeldTraceExtraChannels.Channels.Count)
                        {
                            note += WeldTrace.WeldTraceExtraChannels.Channels[extrachanIndex].ShortName;
                        }
                        else
                        {
                            note += extrachanIndex;
                        }
                        note += "\" and \"";

                        if (extrachan2Index < WeldTrace.WeldTraceExtraChannels.Channels.Count)
                        {
                            note += WeldTrace.WeldTraceExtraChannels.Channels[extrachan2Index].ShortName;
                        }
                        else
                        {
                            note += extrachan2Index.ToString();
                        }

                        note += "\" respectively. ";
                    }
                    else
                    {
                        // For codes other than 700, channels 5 and 6 are reported as mode and
                        // workpoint values.
                        note = note + "Weld mode: " + traceData[5, e.ItemIndex].ToString(cultureInfo);
                        note = note + ", Workpoint: " + traceData[6, e.ItemIndex].ToString(cultureInfo) + ", ";
                    }
                    // Every status row ends with the trim value and the packed address, whatever
                    // its code.
                    note = note + "NS-trim: " + nstrim.ToString();
                    note = note + ", Weld mode address: 0x" + dspModeAddr.ToString("X4");
                }
                else
                {
                    // Below 500 the code column shows only errorCode % 100, so 312 shows 12 with
                    // the inductance note, 150 shows 50 with "State changed", and 42 shows 42 with
                    // no note.
                    e.Item.SubItems.Add(traceData[1, e.ItemIndex].ToString("0.0", cultureInfo));
                    e.Item.SubItems.Add(traceData[2, e.ItemIndex].ToString("0.0", cultureInfo));
                    e.Item.SubItems.Add(traceData[3, e.ItemIndex].ToString("0.0000", cultureInfo));
                    e.Item.SubItems.Add((errorCode % 100).ToString(cultureInfo));
                    e.Item.SubItems.Add(traceData[5, e.ItemIndex].ToString(cultureInfo));
                    e.Item.SubItems.Add(traceData[6, e.ItemIndex].ToString(cultureInfo));

                    if (errorCode >= 300)
                    {
                        note = "Inductance written to DSP has changed.";
                    }
                    else if (errorCode >= 100)
                    {
                        note = "State changed";
                    }
                }

                // The note always goes last, lining up with the Notes column that UpdateScreen
                // adds for old-style traces.
                e.Item.SubItems.Add(note);
            }
            else
            {
                // Other traces have no status channel: channel 0 goes in the first column and
                // every later channel becomes a subitem in channel order.
                e.Item.Text = traceData[0, e.ItemIndex].ToString(cultureInfo);

                for (int i = 1; i < traceChannels.Count; i++)
                {
                    e.Item.SubItems.Add(traceData[i, e.ItemIndex].ToString(cultureInfo));
                }
            }
        }

        /// <summary>
        /// Update the charts.
        /// </summary>
        private void UpdateCharts()
        {
            // Redraws every chart for the window starting at the scroll position and spanning
            // numChartPoints samples; it is called after scrolling, zooming and every UpdateScreen
            // rebuild.
            if (traceData == null)
            {
                return;
            }

            // Same row count UpdateScreen computed; the window loop stops there even when the
            // window reaches past the end.
            int maxDatapoints = traceData.Length / traceChannels.Count;
            int startPoint = scrollData.Value;
            // The window is half-open [startPoint, endPoint); with the scroll at 2000 and 1000
            // points it covers samples 2000 to 2999.
            int endPoint = startPoint + numChartPoints;

            for (int i = 0; i < traceChannels.Count; i++)
            {
                // Relies on UpdateScreen having added one chart per channel to the panel in
                // channel order and nothing else.
                ChartControl c = (ChartControl)panelCharts.Controls[i];
                c.Series.Clear();

                // Sample index divided by the rate gives seconds, times 1000 gives ms: at 10 kHz,
                // samples 2000 to 3000 span 200 to 300 ms.
                c.BottomMin = (startPoint / (double)traceFrequency) * 1000.0;
                c.BottomMax = (endPoint / (double)traceFrequency) * 1000.0;
                // Placeholder range only; the data range computed after the loop replaces it.
                c.LeftMin = -10;
                c.LeftMax = 10;

                c.LeftTitle = traceChannels[i].name;
                c.ShowChartBorder = false;

                ChartDataSeries series = new ChartDataSeries();
                // Starting at +1e100 and -1e100 means the first plotted value replaces both
                // bounds.
                double min = 1;
                min = min * 1.0E+100;
                double max = -1;
                max = max * 1.0E+100;
                float y;
                for (int j = startPoint; j < endPoint; j++)
                {
                    if (j >= maxDatapoints)
                    {
                        break;
                    }
                    // Process the trace point first
                    if (controller.IsOldStyleTrace)
                    {
                        // In old-style traces, status rows (code 100 and up) are not plotted as
                        // raw values in every channel.
                        int errorCode = (int)traceData[4, j];

                        if (errorCode >= 100)
                        {
                            // only reserve the channels 1, 2, and 3 while plotting.
                            // channels 0 and 5 are time, and mode, and repeat the value
                            // of previous point and we don't want to draw that.
                            if (i == 4)
                            {
                                // take out warnings and errors from chart
                                y = (int)traceData[i, j] % 100;
                            }
                            else if (errorCode >= 500)
                            {
                                // status code information is in channel 0 and channel 4
                                // how different from the normal ones.
                                if (j > 1)
                                {
                                    // At 500 and above, channels other than 4 repeat the previous
                                    // sample (or 0 near the start) so the status row leaves no
                                    // spike in the curve.
                                    y = (float)traceData[i, j - 1];
                                }
                                else
                                {
                                    y = 0;
                                }
                            }
                            else
                            {
                                // continue using other channels to plot data.
                                y = (float)traceData[i, j];
                            }
                        }
                        else
                        {
                            // draw normal channels using existing method.
                            y = (float)traceData[i, j];
                        }
                    }
                    else
                    {
                        y = (float)traceData[i, j];
                    }
                    // Tracks the range of the plotted window only, so the vertical scale fits what
                    // is on screen.
                    if (y > max)
                    {
                        max = y;
                    }
                    if (y < min)
                    {
                        min = y;
                    }
                    // x is in ms like the bottom axis: sample 2500 at 10 kHz is plotted at 250 ms.
                    series.points.Add(new PointF((j / (float)traceFrequency) * 1000.0f, y));
                }
                // A flat series would give a zero-height range, so it is widened by 2.5 on each
                // side: all values at 3.0 give 0.5 to 5.5.
                if (min == max)
                {
                    min -= 2.5;
                    max += 2.5;
                }
                // Adds a 1% margin on each side: a range of 0 to 100 becomes -1 to 101.
                c.LeftMin = min - Math.Abs(max - min) * 0.01;
                c.LeftMax = max + Math.Abs(max - min) * 0.01;
                c.Series.Add(series);
            }
        }

        #endregion List View handling


        /// <summary>
        /// The scroll value is the first sample of the window, so a redraw is all that scrolling
        /// needs.
        /// </summary>
        private void scrollData_Scroll(object sender, ScrollEventArgs e)
        {
            UpdateCharts();
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            // Zooming in shows 50 fewer samples, floored at 50: 1000 becomes 950, and 50 stays 50.
            numChartPoints -= MinNumChartPoints;
            if (numChartPoints < MinNumChartPoints)
            {
                numChartPoints = MinNumChartPoints;
            }
            UpdateCharts();
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            // Zooming out shows 50 more samples, capped at 3150: 3120 becomes 3150, not 3170.
            numChartPoints += MinNumChartPoints;
            if (numChartPoints > MaxNumChartPoints)
            {
                numChartPoints = MaxNumChartPoints;
            }
            UpdateCharts();
        }

        /// <summary>
        /// Called when the user clicks the search button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs event identifier.</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Finds the next row whose value in the chosen channel is equal to, greater than or
            // less than the typed number, then selects it and scrolls it into view.
            double searchVal = 0;
            int row;

            if (traceData == null)
            {
                return;
            }

            try
            {
                // Converted with the current culture; empty or non-numeric text makes the search
                // return silently.
                searchVal = Convert.ToDouble(txtSearch.Text);
            }
            catch
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {

                // The search starts after the current selection and wraps around once through all
                // rows; -1 means no row matched.
                row = FindNextMatchingRow(searchVal);
                if (row == -1)
                {
                    MessageBox.Show(this, Localizer.GetLocalizedUIString("weldview_searchComplete"),
                       Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Leaves exactly one row selected, the match, and scrolls it into view.
                    lvWeldData.SelectedIndices.Clear();
                    lvWeldData.SelectedIndices.Add(row);
                    lvWeldData.EnsureVisible(row);
                    lvWeldData.Focus();
                }
            }
            catch (Exception ex)
            {
                // Search errors are only logged; the user gets no message.
                logger.Error(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the first row after the first selected row, wrapping to row 0, whose value in
        /// the cbChannel channel passes the cbOperator test, or -1 when none does.
        /// </summary>
        private int FindNextMatchingRow(double compareVal)
        {
            ListView.SelectedIndexCollection collection = lvWeldData.SelectedIndices;
            int selectedIndex = 0;
            int row = -1;
            // Starts just after the first selected row; when the last row is selected, or nothing
            // is, it starts at row 0. With 100 rows and row 10 selected, rows 11–99 then 0–10 are
            // checked.
            if (collection.Count > 0)
            {
                if (collection[0] == (lvWeldData.Items.Count - 1))
                {
                    selectedIndex = 0;
                }
                else
                {
                    selectedIndex = collection[0] + 1;
                }
            }
            // At most one full pass, so a search with no match ends after checking every row once.
            for (int j = 0; j < lvWeldData.Items.Count; j++)
            {
                // Operator index 0, 1, 2 maps to "=", ">", "<" in the designer's item order; "="
                // compares doubles exactly, so 1.5 does not match a stored 1.4999.
                bool match =
                ((cbOperator.SelectedIndex == 0) && (traceData[cbChannel.SelectedIndex, selectedIndex] == compareVal)) ||
                ((cbOperator.SelectedIndex == 1) && (traceData[cbChannel.SelectedIndex, selectedIndex] > compareVal)) ||
                ((cbOperator.SelectedIndex == 2) && (traceData[cbChannel.SelectedIndex, selectedIndex] < compareVal));

                if (match)
                {
                    row = selectedIndex;
                    break;
                }
                else
                {
                    // Wraps from the last row back to row 0.
                    if (selectedIndex >= (lvWeldData.Items.Count - 1))
                    {
                        selectedIndex = 0;
                    }
                    else
                    {
                        selectedIndex++;
                    }
                }
            }
            return row;
        }

        /// <summary>
        /// Replaces the current trace with one read from a .wvw file, shared by the Open button and
        /// drag-drop.
        /// </summary>
        private void OpenFile(string fileName)
        {
            // Clearing first empties the list and removes the charts before the read.
            traceData = null;
            UpdateScreen();
            lvWeldData.Focus();

            traceChannels = new List<WeldDaqChannel>();

            Cursor = Cursors.WaitCursor;
            // Detached for the read and reattached in finally, so no row requests reach the
            // handler while the trace arrays are being replaced.
            lvWeldData.RetrieveVirtualItem -= lvWeldDataRetrieveVirtualItem;
            try
            {
                // Fills channels, samples, machine information and sample rate through ref,
                // replacing the values used for drawing and saving.
                controller.ReadTraceDataFromFile(fileName, ref traceChannels, ref traceData, ref machineInfo, ref traceFrequency);
                
                // Machine information stored with the file is shown once after opening, when
                // present.
                if (machineInfo != string.Empty)
                {
                    MessageBox.Show(this, machineInfo, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (DllNotFoundException ex)
            {
                // A missing native library is reported as a warning with the exception's own
                // message.
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally 
            {
                lvWeldData.RetrieveVirtualItem += lvWeldDataRetrieveVirtualItem;
                // Set whether or not the read worked, so closing never asks to save a trace that
                // came from a file.
                dataSaved = true;
                // Rebuilds columns, search choices and charts from whatever the read left in
                // traceData.
                UpdateScreen();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Called when the user clicks the open button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs event identifier.</param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Opening is blocked during a read; otherwise the user confirms discarding any shown
            // trace before the file dialog appears.
            if (acquiring)
            {
                return;
            }			

            if (traceData != null)
            {
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("weldview_LoseData"),
                                       Application.ProductName, MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            // Defaults to .wvw files and only accepts existing paths.
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.DefaultExt = ".wvw";
            dlg.CheckFileExists = true;
            dlg.Title = Localizer.GetLocalizedUIString("weldview_openFile");
            dlg.Filter = "WeldView Files (*.wvw)|*.wvw|All Files (*.*)|*.*";
            dlg.FilterIndex = 1;
            
            // Cancelling here keeps the current trace, since nothing has been cleared yet.
            if (dlg.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            OpenFile(dlg.FileName);
        }

        /// <summary>
        /// Called when the user clicks the save button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs event identifier.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Writes the trace to a .wvw file, either at PreferredName or at a path chosen in a
            // dialog.
            if (acquiring)
            {
                return;
            }

            // A non-empty PreferredName is used as the full path, with no dialog shown.
            string fullName = PreferredName;

            var preferenceSaveDirectory = PreferencesForm.GetSaveDirectory();

            // The configured save directory is checked first, even when PreferredName will be
            // used.
            if (!CommonHelpers.IsValidSaveDirectory(preferenceSaveDirectory))
            {
                MessageBox.Show(
                    Localizer.GetLocalizedUIString("msg_preferencesSaveDirectoryEmpty"),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                // no preferred file name, so ask user
                if (string.IsNullOrEmpty(fullName))
                {
                    // The dialog suggests a name built from WizardFileName, opens in the
                    // configured directory and asks before overwriting.
                    SaveFileDialog dlg = new SaveFileDialog();

                    dlg.DefaultExt = ".wvw";
                    dlg.OverwritePrompt = true;
                    dlg.Title = Localizer.GetLocalizedUIString("weldview_saveFile");
                    dlg.Filter = "WeldView Files (*.wvw)|*.wvw|All Files (*.*)|*.*";
                    dlg.FilterIndex = 1;
                    dlg.FileName = CommonHelpers.SaveFileName(WizardFileName, ".wvw");
                    dlg.InitialDirectory = preferenceSaveDirectory;

                    if (dlg.ShowDialog(this) == DialogResult.Cancel)
                    {
                        // Returning inside try still restores the cursor in finally and leaves
                        // dataSaved unchanged.
                        return;
                    }

                    fullName = dlg.FileName;
                }
 
                // Writes the machine information, channels, samples and sample rate together.
                controller.SaveTraceDataToFile(fullName, machineInfo, traceChannels, traceData, traceFrequency);
            }
            catch (Exception ex)
            {
                OnException(ex);
                // On failure the error is reported and dataSaved keeps its earlier value.
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // Runs only after the save succeeded.
            dataSaved = true;
        }

        /// <summary>
        /// Called when the user clicks the wizard button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs event identifier.</param>
        private void btnWizard_Click(object sender, EventArgs e)
        {
            // Opens the acquisition wizard and, when it ends with OK, starts a read.
            if (GARSAREXHelper.BLConnection == null)
            {
                return;
            }

            if (acquiring)
            {
                return;
            }

            // The wizard gets this form and the shared controller, so settings it changes are the
            // ones the read then uses.
            WeldViewWizard dlg = new WeldViewWizard(this, controller);

            // Wizard errors are forwarded to this form's handlers only while the dialog is open;
            // the handlers are detached right after it closes.
            dlg.ServerException += Wiz_ServerException;
            dlg.ArclinkError += Wiz_ArclinkError;

            DialogResult ret = dlg.ShowDialog(this);

            dlg.ServerException -= Wiz_ServerException;
            dlg.ArclinkError -= Wiz_ArclinkError;
            
            if (ret != DialogResult.OK)
            {
                return;
            }

            // The read makes its own checks, including the confirmation before discarding a shown
            // trace.
            btnGetTrace_Click(btnGetTrace, new EventArgs());
        }

        /// <summary>
        /// Forwards the error carried in the event arguments to the form's own ArcLink handler.
        /// </summary>
        private void Wiz_ArclinkError(object sender, ArclinkErrorEventArgs e)
        {
            OnArclinkError(e.Error);
        }

        /// <summary>
        /// Forwards the wizard's server exception to the form's own handler.
        /// </summary>
        private void Wiz_ServerException(object sender, ServerException e)
        {
            OnServerException(e);
        }

        private void WeldViewForm_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get a drop effect; other data is left without one.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
            }
        }

        private void WeldViewForm_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is opened; the rest are ignored.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length == 0) return;

            // Drops are ignored during a read, and replacing a shown trace needs a Yes first.
            if (acquiring)
            {
                return;
            }

            if (traceData != null)
            {
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("weldview_LoseData"),
                                       Application.ProductName, MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            OpenFile(files[0]);
        }

        /// <summary>
        /// Called when the user clicks the preferences button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs event identifier.</param>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            // The preferences dialog applies only to old-style traces.
            if (!controller.IsOldStyleTrace)
            {
                return;
            }

            // Errors raised by the dialog go to this form's handlers through the lambdas below.
            WeldViewPrefs dlg = new WeldViewPrefs(this, controller);

            dlg.ServerException += (o, exception) => OnServerException(exception);
            dlg.ArclinkError += (o, error) => OnArclinkError(error);

            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Called when the user clicks the clear buffer button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs event identifier.</param>
        private void btnClearBuffer_Click(object sender, EventArgs e)
        {
            // Clearing the machine's trace buffer applies only to old-style traces and needs the
            // user's Yes first.
            if (!controller.IsOldStyleTrace)
            {
                return;
            }

            if (MessageBox.Show(this, Localizer.GetLocalizedUIString("weldview_confirmClear"),
                                   Application.ProductName, MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                // The buffer is addressed through the weld controller object found during Load.
                controller.ClearTraceBuffer(WeldControllerObject);

                MessageBox.Show(this, Localizer.GetLocalizedUIString("weldview_clearComplete"),
                                   Application.ProductName, MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);
            }
            catch (ServerException ex)
            {
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// set the max zoom level.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void maxZoomToolStripButton_Click(object sender, EventArgs e)
        {
            // Maximum zoom shows the fewest samples, 50 per window.
            numChartPoints = MinNumChartPoints;
            UpdateCharts();
        }

        /// <summary>
        /// Sets the min zoom level.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void minZoomToolStripButton_Click(object sender, EventArgs e)
        {
            // Minimum zoom shows the most samples, 3150 per window.
            numChartPoints = MaxNumChartPoints;
            UpdateCharts();
        }

        /// <summary>
        /// display the weldview settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnG4800Settings_Click(object sender, EventArgs e)
        {
            // This dialog needs a machine connection.
            if (GARSAREXHelper.BLConnection == null)
            {
                return;
            }

            WeldViewSettings dlg = new WeldViewSettings(this);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Export the trace as a Comma Delimited file.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs event identifier.</param>
        private void toolStripMenuItemExportCSV_Click(object sender, EventArgs e)
        {
            // Routes the CSV menu choice into the shared export path.
            ExportToTextFile(ExportFileType.CSV);
        }

        /// <summary>
        /// Export the trace as a Tab Delimited file.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs event identifier.</param>
        private void toolStripMenuItemExportTabDelimited_Click(object sender, EventArgs e)
        {
            // Routes the tab-delimited menu choice into the shared export path.
            ExportToTextFile(ExportFileType.TabDelimited);
        }


        /// <summary>
        /// Same flow as btnSave_Click, but it writes a CSV or tab-delimited text file through the
        /// controller; a non-empty PreferredName is used as given, whatever its extension.
        /// </summary>
        private void ExportToTextFile(ExportFileType fileType)
        {
            if (acquiring)
            {
                return;
            }

            string fullName = PreferredName;

            var preferenceSaveDirectory = PreferencesForm.GetSaveDirectory();

            if (!CommonHelpers.IsValidSaveDirectory(preferenceSaveDirectory))
            {
                MessageBox.Show(
                    Localizer.GetLocalizedUIString("msg_preferencesSaveDirectoryEmpty"),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            Cursor = Cursors.WaitCursor;

            // The file type only picks the dialog filter label and extension; which writer runs is
            // left to ExportDataToFile.
            string filter = (fileType == ExportFileType.CSV) ? "CSV (Comma delimited) (*.csv)" : "Text (Tab delimited) (*.txt)";
            string ext = (fileType == ExportFileType.CSV) ? ".csv" : ".txt";

            try
            {
                // no preferred file name, so ask user
                if (string.IsNullOrEmpty(fullName))
                {
                    SaveFileDialog dlg = new SaveFileDialog();

                    dlg.DefaultExt = ext;
                    dlg.OverwritePrompt = true;
                    dlg.Title = Localizer.GetLocalizedUIString("weldview_exportData");
                    // For CSV this builds "CSV (Comma delimited) (*.csv) | *.csv|All Files
                    // (*.*)|*.*", a two-entry filter with the typed extension first.
                    dlg.Filter = filter + " | *" + ext + "|All Files (*.*)|*.*";
                    dlg.FileName = CommonHelpers.SaveFileName(WizardFileName, ext);
                    dlg.FilterIndex = 1;
                    dlg.InitialDirectory = preferenceSaveDirectory;

                    if (dlg.ShowDialog(this) == DialogResult.Cancel)
                    {
                        return;
                    }

                    fullName = dlg.FileName;
                }

                // The same machine information, channels, samples and sample rate that a save
                // writes are passed to the export.
                controller.ExportDataToFile(fullName, machineInfo, traceChannels, traceData, traceFrequency);
            }
            catch (Exception ex)
            {
                OnException(ex);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // A successful export also counts as saved, so closing won't prompt about unsaved data
            // afterwards.
            dataSaved = true;
        }
        #endregion Private Methods
    }
}
