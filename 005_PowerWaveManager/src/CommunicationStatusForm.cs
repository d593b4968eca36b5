/*
 * Polls communication statistics about once a second through a controller object, keeps every
 * non-baseline reading in CommunicationStatisticsCollected, and redraws six charts (ArcLink,
 * ArcLink XT, DeviceNet, Ethernet, Cloud, Wi-Fi) and their value labels from that list. Load
 * checks for a connection, initializes the controller, chooses which charts to show, draws once
 * and starts the polling loop, which runs until FormClosing cancels its token. The loop, the pause
 * button and the chart mouse-drag handlers share scrollingGraphFirstNode, chartStartPoint,
 * ScrollingGraphPauseFirstNode and isDisplayPaused. Together these pan a StartScroll-wide time
 * window over the stored history. Each cycle also rebuilds the Cloud checkpoint tooltip strings,
 * which are shown when a Cloud legend swatch or label is clicked.
 */
using PowerWaveManager.BusinessLogic;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Threading;

namespace PowerWaveManager
{
    public partial class CommunicationStatusForm : PowerWaveManagerForm
    {
        #region Fields

        /// <summary>
        /// Width of the visible x window in chart time units, since every point's x is the
        /// reading's Time. It is also the threshold for auto-scrolling: once the last reading's
        /// Time exceeds it, the window becomes (last Time - 60) to last Time. For example, last
        /// Time 75 gives a window from 15 to 75.
        /// </summary>
        const float StartScroll = 60;

        // For moving chart information
        private int scrollingGraphFirstNode = 0;
        /// <summary>
        /// While true, the polling loop keeps collecting readings but stops redrawing. The pause
        /// button toggles it, and a mouse-down on a chart sets it.
        /// </summary>
        private bool isDisplayPaused = false;
        /// <summary>
        /// Index into CommunicationStatisticsCollected of the first reading drawn. UpdateChartData
        /// plots from here to the end of the list, and dragging moves it by one reading per pixel.
        /// </summary>
        private int chartStartPoint = 0;
        /// <summary>
        /// Set once, to the list count, the first time the last reading's Time passes StartScroll
        /// while unpaused. Nothing resets it afterwards.
        /// </summary>
        private int reachedScrollNode = 0;
        /// <summary>
        /// True only between a chart mouse-down that was accepted and the next mouse-up. MouseMove
        /// does nothing unless it is set.
        /// </summary>
        private bool chartMouseDown = false;
        /// <summary>
        /// Mouse x in pixels at the previous drag event. The difference from the current x is the
        /// number of readings to pan.
        /// </summary>
        private int chartMousePrevX;
        /// <summary>
        /// Cursor shown during a drag. It is loaded from a resource in InitializeCharts.
        /// </summary>
        private Cursor csrHand2;

        // For tooltip text of checkpoint status
        private string statTransmittedPackets = string.Empty;
        /// <summary>
        /// These strings stay empty until the first poll completes, so a click before then shows
        /// empty tooltip text.
        /// </summary>
        private string statSocketErrors = string.Empty;
        private string statMessageErrors = string.Empty;
        private string statReplyErrors = string.Empty;

        /// <summary>
        /// Variable used to discard the first reading as it is usually invalid. 
        /// </summary>
        private bool baseline = false;

        /// <summary>
        /// Supplies the hardware object indexes (EnetObject, DevNetObject, WifiObject), the
        /// statistics reads, the checkpoint status lists and the TerminateTask flag set on closing.
        /// </summary>
        private CommunicationStatusClass formController;
        /// <summary>
        /// Created in Load, cancelled in FormClosing and disposed in Dispose. It stays null if Load
        /// returned early because there was no connection, hence the null checks.
        /// </summary>
        private CancellationTokenSource tokenSource;

        #endregion Fields

        #region Properties
        /// <summary>
        /// Stores the retrieved communication statistics
        /// </summary>
        public List<CommunicationStatistics> CommunicationStatisticsCollected { get; } = new List<CommunicationStatistics>();
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor. The baseLine parameter indicates whether the form should get
        /// baseline (true) or average communication data
        /// </summary>
        /// <param name="baseLine"></param>
        public CommunicationStatusForm(bool baseLine)
        {
            // The polling loop passes this flag to the first read and then clears it, so when it
            // starts true only the first reading is kept out of the charts.
            baseline = baseLine;
            // Must run first, because every call below sets text, series or state on controls it
            // creates.
            InitializeComponent();

            GarroRix.GARSAREXFunctions.FixDialogFont(this);

            // SetGraphVisibility later matches checkbox text against these same localized strings,
            // so the texts set here decide which chart each checkbox controls.
            InitializeControlText();
            // Series must exist before any UpdateChartData call, because that method indexes
            // Series[0] through Series[4] directly.
            InitializeCharts();

            // Stays disabled until UpdateChartData enables it once auto-scrolling starts, or
            // PauseDisplay enables it when a chart click pauses the display.
            buttonPauseResume.Enabled = false; 
            // Only constructed here. InitCommObjects is not called until Load, so the object
            // indexes are not read before then.
            formController = new CommunicationStatusClass();
        }
        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// Series order defines which statistic each color plots, because UpdateChartData fills
        /// series by index. Here index 0 green is MessagesSent, 1 red MessagesReceived, 2
        /// DarkOrchid MessagesLost, 3 Aqua BusErrors and 4 Yellow Errors.
        /// </summary>
        private void InitializeCharts()
        {
            chartArcLink.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Green, 2)));
            chartArcLink.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Red, 2)));
            chartArcLink.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.DarkOrchid, 2)));
            chartArcLink.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Aqua, 2)));
            chartArcLink.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Yellow, 2)));

            // ArcLink XT series: 0 TransmittedPackets, 1 ReceivedPackets, 2 MessageRetryCount.
            chartArcLinkXT.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Green, 2)));
            chartArcLinkXT.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Red, 2)));
            chartArcLinkXT.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Aqua, 2)));

            // DeviceNet series as filled by UpdateChartData: 0 MessagesReceived, 1 MessagesSent, 2
            // MessagesLost, 3 BusErrors, 4 CANErrors.
            chartDeviceNet.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Green, 2)));
            chartDeviceNet.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Red, 2)));
            chartDeviceNet.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.DarkOrchid, 2)));
            chartDeviceNet.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Aqua, 2)));
            chartDeviceNet.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Yellow, 2)));

            // Ethernet series: 0 transmitted, 1 received, 2 transmit errors, 3 receive errors, 4
            // unrecognized UDP packets. These colors match the designer's legend swatches beside
            // each label.
            chartEthernet.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Green, 2)));
            chartEthernet.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Red, 2)));
            chartEthernet.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Aqua, 2)));
            chartEthernet.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Yellow, 2)));
            chartEthernet.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.DarkOrchid, 2)));

            // Cloud series: 0 transmitted packets, 1 socket errors, 2 message errors, 3 reply
            // errors.
            chartCloud.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Green, 2)));
            chartCloud.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Aqua, 2)));
            chartCloud.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Yellow, 2)));
            chartCloud.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.DarkOrchid, 2)));

            // Wi-Fi has a single series, for valid packets.
            chartWifi.Series.Add(new CustomControls.ChartDataSeries(new Pen(Color.Green, 2)));

            // Both cursors are built from embedded resource bytes. csrHand is the idle cursor over
            // every chart, and csrHand2 is kept in a field for drags.
            var ms = new MemoryStream(Properties.Resources.hand1);
            Cursor csrHand = new Cursor(ms);
            ms = new MemoryStream(Properties.Resources.hand2);
            csrHand2 = new Cursor(ms);
            // The chained assignment gives all six charts the same cursor instance.
            chartCloud.Cursor
                = chartWifi.Cursor
                = chartEthernet.Cursor
                = chartDeviceNet.Cursor
                = chartArcLinkXT.Cursor
                = chartArcLink.Cursor
                = csrHand;
        }

        /// <summary>
        /// Initialize the text to the localized strings
        /// </summary>
        private void InitializeControlText()
        {
            // The button starts in its Pause state, matching what PauseDisplay shows when the
            // display is not paused.
            buttonPauseResume.Text = Localizer.GetLocalizedUIString("obs_btnPause");
            buttonPauseResume.ImageKey = "pause";

            // Chart Text
            lbArcNumberOfObjects.Text = Localizer.GetLocalizedUIString("cs_numberofobjects");
            // The DeviceNet and Ethernet link-speed captions share one key, so they always show
            // the same text.
            lbDevLinkSpd.Text = Localizer.GetLocalizedUIString("cs_linkspeed");
            lbDevScansPerSecond.Text = Localizer.GetLocalizedUIString("cs_scanspersecond");
            lbEthConnectionTCP.Text = Localizer.GetLocalizedUIString("cs_connectiontcp");
            lbEthConnectionUDP.Text = Localizer.GetLocalizedUIString("cs_connectionupd");
            lbEthDuplexMode.Text = Localizer.GetLocalizedUIString("cs_duplexmode");
            lbEthLinkSpd.Text = Localizer.GetLocalizedUIString("cs_linkspeed");
            lbWifiNumberDisconnect.Text = Localizer.GetLocalizedUIString("cs_numberofdisconnect");
            lbWifiConnectionTCP.Text = Localizer.GetLocalizedUIString("cs_connectiontcp");
            lbWifiConnectionUDP.Text = Localizer.GetLocalizedUIString("cs_connectionupd");

            lbArcXTTxPkts.Text = Localizer.GetLocalizedUIString("cs_transmittedpackets");
            lbArcXTRxPkts.Text = Localizer.GetLocalizedUIString("cs_receivededpackets");
            lbArcXTRetryCount.Text = Localizer.GetLocalizedUIString("cs_retrycount");

            lbArcTxMessages.Text = Localizer.GetLocalizedUIString("cs_transmittedpackets");
            lbArcRxMessages.Text = Localizer.GetLocalizedUIString("cs_receivededpackets");
            lbArcLostMessages.Text = Localizer.GetLocalizedUIString("cs_lostmessages");
            lbArcErrors.Text = Localizer.GetLocalizedUIString("cs_buserrors");
            lbArcBusErrors.Text = Localizer.GetLocalizedUIString("cs_errors");

            lbEthUDPPkts.Text = Localizer.GetLocalizedUIString("cs_udppackets");
            lbEthRxErrors.Text = Localizer.GetLocalizedUIString("cs_receivedederrors");
            // The chained assignment sets the Ethernet and ArcLink XT receive labels to one
            // string, the second time for the XT label. The same applies to the transmit labels on
            // the next line.
            lbEthRxPkts.Text = lbArcXTRxPkts.Text =Localizer.GetLocalizedUIString("cs_receivededpackets");
            lbEthTxErrors.Text = Localizer.GetLocalizedUIString("cs_transmittederrors");
            lbEthTxPkts.Text = lbArcXTTxPkts.Text = Localizer.GetLocalizedUIString("cs_transmittedpackets");

            lbDevRxMsgs.Text = Localizer.GetLocalizedUIString("cs_receivedmessages");
            lbDevTxMsgs.Text = Localizer.GetLocalizedUIString("cs_transmittedmessages");
            lbDevLostMsgs.Text = Localizer.GetLocalizedUIString("cs_lostmessages");
            lbDevBusErrors.Text = Localizer.GetLocalizedUIString("cs_buserrors");
            lbDevCANErrors.Text = Localizer.GetLocalizedUIString("cs_canerrors");

            lbCloTxPkts.Text = Localizer.GetLocalizedUIString("cs_transmittedpackets");
            lbCloSocketErrors.Text = Localizer.GetLocalizedUIString("cs_socketerrors");
            lbCloMsgErrors.Text = Localizer.GetLocalizedUIString("cs_messageerrors");
            lbCloReplyErrors.Text = Localizer.GetLocalizedUIString("cs_replyerrors");

            lbWifiValidPackets.Text = Localizer.GetLocalizedUIString("cs_wifivalidpackets");

            //Chart Left Title
            chartArcLink.LeftTitle = Localizer.GetLocalizedUIString("chart_ArcNet");
            // chartWifi is not given a title here, so it keeps its designer title.
            chartArcLinkXT.LeftTitle = Localizer.GetLocalizedUIString("chart_ArcNetXT");
            chartDeviceNet.LeftTitle = Localizer.GetLocalizedUIString("chart_DeviceNet");
            chartEthernet.LeftTitle = Localizer.GetLocalizedUIString("chart_Ethernet");
            chartCloud.LeftTitle = Localizer.GetLocalizedUIString("commStatus_chartLeftTitle");

            // Group box Text
            gbArcLink.Text = Localizer.GetLocalizedUIString("chart_ArcNet");
            // Group box captions use the same keys as the chart titles and checkboxes, so all
            // three always read alike.
            gbArcLinkXT.Text = Localizer.GetLocalizedUIString("chart_ArcNetXT");
            gbDeviceNet.Text = Localizer.GetLocalizedUIString("chart_DeviceNet");
            gbEthernet.Text = Localizer.GetLocalizedUIString("chart_Ethernet");
            gbCloud.Text = Localizer.GetLocalizedUIString("chart_Cloud");
            gbWifi.Text = Localizer.GetLocalizedUIString("chart_WiFi");

            // Checkbox text
            showArcLinkCheckBox.Text = Localizer.GetLocalizedUIString("chart_ArcNet");
            showArcLinkXTCheckBox.Text = Localizer.GetLocalizedUIString("chart_ArcNetXT");
            showDeviceNetCheckBox.Text = Localizer.GetLocalizedUIString("chart_DeviceNet");
            showEthernetCheckBox.Text = Localizer.GetLocalizedUIString("chart_Ethernet");
            // Each checkbox text must equal the string SetGraphVisibility compares against. The
            // Wi-Fi box is not set here and keeps its designer text.
            showCloudCheckBox.Text = Localizer.GetLocalizedUIString("chart_Cloud");
        }

        /// <summary>
        /// Event handler to manage visibility of the charts. Adjusts the height of the tablelayout cells.
        /// Handles multiple sender sources.
        /// </summary>
        /// <param name="sender">This is the instance of the showCheckBox </param>
        /// <param name="e"></param>
        private void SetGraphVisibility(Object sender, EventArgs e)
        {
            // The cast requires a CheckBox sender. All six show-checkboxes have CheckedChanged
            // wired to this method in the designer.
            CheckBox cb = (CheckBox)sender;

            // If cloud stats not within module definitions, hide for machines without Cloud event output
            int row = BusinessLogic.GARSAREXHelpers.GARSAREXHelper.FindMasterEthernetObject();
            // Runs on every checkbox change, not only the Cloud one. If the Cloud box was checked,
            // unchecking it raises CheckedChanged again and re-enters this method, whose Cloud
            // branch then hides the Cloud chart and group box.
            if ((row == -1) || !BusinessLogic.GARSAREXHelpers.GARSAREXHelper.DoesMachineHaveCloud(row))
            {
                showCloudCheckBox.Checked = showCloudCheckBox.Enabled = false;
            }

            // The chart is chosen by comparing the checkbox text with localized strings, not by
            // reference. A text that matches no branch changes no visibility, but the row heights
            // below are still recomputed.
            if (cb.Text == Localizer.GetLocalizedUIString("chart_ArcNet"))
            {
                chartArcLink.Visible = gbArcLink.Visible = cb.Checked;
            }
            if (cb.Text == Localizer.GetLocalizedUIString("chart_ArcNetXT"))
            {
                chartArcLinkXT.Visible = gbArcLinkXT.Visible = cb.Checked;
            }
            if (cb.Text == Localizer.GetLocalizedUIString("chart_DeviceNet"))
            {
                chartDeviceNet.Visible = gbDeviceNet.Visible = cb.Checked;
            }
            if (cb.Text == Localizer.GetLocalizedUIString("chart_Ethernet"))
            {
                chartEthernet.Visible = gbEthernet.Visible = cb.Checked;
            }
            if (cb.Text == Localizer.GetLocalizedUIString("chart_Cloud"))
            {
                chartCloud.Visible = gbCloud.Visible = cb.Checked;
            }
            if (cb.Text == Localizer.GetLocalizedUIString("chart_WiFi"))
            {
                chartWifi.Visible = gbWifi.Visible = cb.Checked;
            }
            // Counts the charts visible after this toggle, so the remaining rows can share the
            // full height.
            int numberOfGraphs = 0;
            if (chartArcLink.Visible) { numberOfGraphs++; }
            if (chartArcLinkXT.Visible) { numberOfGraphs++; }
            if (chartDeviceNet.Visible) { numberOfGraphs++; }
            if (chartEthernet.Visible) { numberOfGraphs++; }
            if (chartCloud.Visible) { numberOfGraphs++; }
            if (chartWifi.Visible) { numberOfGraphs++; }
            float heightSetting = 0;
            // Splits 100 percent evenly, so three visible charts get 33.33 percent each. With none
            // visible the division is skipped and every row collapses to 0.
            if (numberOfGraphs > 0) { heightSetting = 100f / numberOfGraphs; }

            // Row indexes follow the designer layout: 0 ArcLink, 1 ArcLink XT, 2 DeviceNet, 3
            // Ethernet, 4 Cloud, 5 Wi-Fi. Each row also holds the chart's group box.
            if (chartArcLink.Visible)
            {
                tableLayoutPanelTop.RowStyles[0].SizeType = SizeType.Percent;
                tableLayoutPanelTop.RowStyles[0].Height = heightSetting;
            }
            else
            {
                // A hidden row becomes Absolute with height 0, so it takes no space and the
                // Percent rows divide what is left.
                tableLayoutPanelTop.RowStyles[0].SizeType = SizeType.Absolute;
                tableLayoutPanelTop.RowStyles[0].Height = 0;
            }

            // Row 1 holds chartArcLinkXT and gbArcLinkXT.
            if (chartArcLinkXT.Visible)
            {
                tableLayoutPanelTop.RowStyles[1].SizeType = SizeType.Percent;
                tableLayoutPanelTop.RowStyles[1].Height = heightSetting;
            }
            else
            {
                tableLayoutPanelTop.RowStyles[1].SizeType = SizeType.Absolute;
                tableLayoutPanelTop.RowStyles[1].Height = 0;
            }

            // Row 2 holds chartDeviceNet and gbDeviceNet.
            if (chartDeviceNet.Visible)
            {
                tableLayoutPanelTop.RowStyles[2].SizeType = SizeType.Percent;
                tableLayoutPanelTop.RowStyles[2].Height = heightSetting;
            }
            else
            {
                tableLayoutPanelTop.RowStyles[2].SizeType = SizeType.Absolute;
                tableLayoutPanelTop.RowStyles[2].Height = 0;
            }

            // Row 3 holds chartEthernet and gbEthernet.
            if (chartEthernet.Visible)
            {
                tableLayoutPanelTop.RowStyles[3].SizeType = SizeType.Percent;
                tableLayoutPanelTop.RowStyles[3].Height = heightSetting;
            }
            else
            {
                tableLayoutPanelTop.RowStyles[3].SizeType = SizeType.Absolute;
                tableLayoutPanelTop.RowStyles[3].Height = 0;
            }

            // Row 4 holds chartCloud and gbCloud.
            if (chartCloud.Visible)
            {
                tableLayoutPanelTop.RowStyles[4].SizeType = SizeType.Percent;
                tableLayoutPanelTop.RowStyles[4].Height = heightSetting;
            }
            else
            {
                tableLayoutPanelTop.RowStyles[4].SizeType = SizeType.Absolute;
                tableLayoutPanelTop.RowStyles[4].Height = 0;
            }

            // Row 5 holds chartWifi and gbWifi.
            if (chartWifi.Visible)
            {
                tableLayoutPanelTop.RowStyles[5].SizeType = SizeType.Percent;
                tableLayoutPanelTop.RowStyles[5].Height = heightSetting;
            }
            else
            {
                tableLayoutPanelTop.RowStyles[5].SizeType = SizeType.Absolute;
                tableLayoutPanelTop.RowStyles[5].Height = 0;
            }
        }

        /// <summary>
        /// Time at the end of the chart's x-axis
        /// </summary>
        public double ChartTimeMax { get; set; } = StartScroll;

        /// <summary>
        /// Time at the beginning of the chart's x-axis
        /// </summary>
        public double ChartTimeMin { get; set; } = 0;

        /// <summary>
        /// Upper bound for chartStartPoint during a drag. While unpaused the loop keeps it at
        /// scrollingGraphFirstNode + 1; while paused it is frozen, so a drag cannot pan past where
        /// the display paused.
        /// </summary>
        public int ScrollingGraphPauseFirstNode { get; set; } = 0;

        #endregion Methods

        #region Mouse Event Handlers

        /// <summary>
        /// Handle mouse down for control paused move
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chart_MouseDown(object sender, MouseEventArgs e)
        {
            // scrollingGraphFirstNode stays 0 until some reading's Time exceeds StartScroll. Until
            // then the whole history fits in the window, so the drag is refused and the display is
            // not paused.
            if (scrollingGraphFirstNode <= 0)
            {
                chartMouseDown = false;
                return;
            }

            // The live position is captured only on the first pause. If the display is already
            // paused, for example after an earlier drag, the panned position is kept and the new
            // drag continues from it.
            if (!isDisplayPaused)
            {
                chartStartPoint = scrollingGraphFirstNode;
            }
            // Clicking a chart pauses the display. PauseDisplay then switches the button to Resume
            // and enables it.
            isDisplayPaused = true;
            PauseDisplay();

            chartMouseDown = true;
            // Starting x for the first movement delta.
            chartMousePrevX = e.X;
            Cursor = csrHand2;
        }

        /// <summary>
        /// Handle mouse move for a control paused move
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chart_MouseMove(object sender, MouseEventArgs e)
        {
            // Ignores hover movement and movement after a refused mouse-down.
            if (!chartMouseDown)
            {
                return;
            }

            // Includes some checking to try to NOT allow the chart
            //  to "slip" backward
            //
            chartStartPoint -= e.X - chartMousePrevX;
            // The line above subtracts the pixel delta, so dragging right moves the start to
            // earlier readings. For example, start 30, previous x 200 and current x 210 give a
            // start of 20.
            bool valid = true;

            // Clamps to the pause node and marks the move invalid. For example, with a pause node
            // of 41, a start that would reach 45 is held at 41 and the cursor shows No.
            if (chartStartPoint >= ScrollingGraphPauseFirstNode)
            {
                chartStartPoint = ScrollingGraphPauseFirstNode;
                valid = false;
            }

            // Clamps so the start cannot go before the first stored reading.
            if (chartStartPoint < 0)
            {
                chartStartPoint = 0;
                valid = false;
            }

            // The cursor shows whether this move reached a limit.
            if (valid)
            {
                Cursor = csrHand2;
            }
            else
            {
                Cursor = Cursors.No;
            }

            // Updated even when clamped, so reversing direction takes effect at once instead of
            // first undoing the overshoot.
            chartMousePrevX = e.X;
            // The redraw is needed here because the polling loop does not redraw while paused.
            UpdateChartData();
        }
        #endregion Mouse Event Handlers

        /// <summary>
        /// Ends the drag only. The display stays paused until the button resumes it.
        /// </summary>
        private void chart_MouseUp(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Default;
            chartMouseDown = false;
        }

        #region Form Events
        /// <summary>
        /// Pause or resume the chart sampling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPauseResume_Click(object sender, EventArgs e)
        {
            // Toggles pausing. When resuming, the next poll redraws, because the loop draws only
            // while unpaused.
            isDisplayPaused = !isDisplayPaused;
            PauseDisplay();
            // Both pausing and resuming set the start index to the current scroll position, so a
            // button pause freezes the view on the live window.
            chartStartPoint = scrollingGraphFirstNode;
        }

        private void CommunicationStatusForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling stops the loop at its next condition check, or at once if it is inside
            // Task.Delay, whose cancellation exception is caught there.
            tokenSource?.Cancel();
            // Also raises the controller's TerminateTask flag.
            formController.TerminateTask = true;
        }
        #endregion Form Events

        #region Overridden Methods
        /// <summary>
        /// tokenSource is disposed only here, after FormClosing has cancelled it. It may be null if
        /// Load returned early.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (tokenSource != null)
                {
                    tokenSource.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        ///  When display is paused let the user know they can resume.
        /// </summary>
        private void PauseDisplay()
        {
            // The handlers may call this from a non-UI thread, so button changes go through
            // Invoke, which waits until the UI thread has applied them.
            if (isDisplayPaused)
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate 
                    {
                        buttonPauseResume.Enabled = true;
                        buttonPauseResume.Text = Localizer.GetLocalizedUIString("obs_btnResume");
                        buttonPauseResume.ImageKey = "resume";
                    }));
                    
                }
                else
                {
                    buttonPauseResume.Enabled = true;
                    buttonPauseResume.Text = Localizer.GetLocalizedUIString("obs_btnResume");
                    buttonPauseResume.ImageKey = "resume";
                }
            }
            else
            {
                // Resuming changes only the text and image; the button's Enabled state is left as
                // it was.
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        buttonPauseResume.Text = Localizer.GetLocalizedUIString("obs_btnPause");
                        buttonPauseResume.ImageKey = "pause";
                    }));
                }
                else
                {
                    buttonPauseResume.Text = Localizer.GetLocalizedUIString("obs_btnPause");
                    buttonPauseResume.ImageKey = "pause";
                }
            }
        }

        /// <summary>
        /// Initializes the communication objects and starts retrieving communication statistics
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CommunicationStatusForm_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Without a connection an information message is shown and Load returns before the
            // token source exists, so no polling ever starts.
            if (BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection == null)
            {
                this.Cursor = Cursors.Default;
                OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                return;
            }

            // Must precede ConfigureChartDisplays, which reads the object indexes this sets up.
            formController.InitCommObjects();
            // By now the constructor has localized lbCloTxPkts, so the controller receives the
            // localized caption.
            formController.TransmittedPacketsText = lbCloTxPkts.Text;

            // Disable chart options that are not available on this machine
            ConfigureChartDisplays();

            // Set up new communication status chart
            UpdateChartData();

            //Start task to retrieve and update communication statistics
            tokenSource = new CancellationTokenSource();
            // The method is async void and returns at its first await, so Load finishes while the
            // loop continues on the UI thread's context. Exceptions inside the loop are reported
            // per cycle and do not reach Load.
            UpdateDisplayAsync(tokenSource.Token);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Disables chart options that are not available on this machines hardware config
        /// </summary>
        private void ConfigureChartDisplays()
        {
            // An index of -1 means the object is absent. No Ethernet object hides the ArcLink XT
            // chart as well as the Ethernet one.
            if (formController.EnetObject == -1)
            {
                chartEthernet.Visible = false;
                showEthernetCheckBox.Enabled = false;

                chartArcLinkXT.Visible = false;
                showArcLinkXTCheckBox.Enabled = false;
            }

            if (formController.DevNetObject == -1)
            {
                chartDeviceNet.Visible = false;
                showDeviceNetCheckBox.Enabled = false;
            }

            // DeviceNet visibility is set again from the Wi-Fi check alone: with no Wi-Fi object
            // chartDeviceNet becomes visible, otherwise hidden. This replaces what the
            // DevNetObject check set above.
            if (formController.WifiObject == -1)  
            {
                chartWifi.Visible = false;
                showWifiCheckBox.Enabled = false;

                chartDeviceNet.Visible = true;
            }
            else
            {
                chartDeviceNet.Visible = false;
            }

            // The boxes start unchecked in the designer. Setting Checked to true raises
            // CheckedChanged, which runs SetGraphVisibility and sizes the rows; boxes left false
            // raise no event.
            showArcLinkCheckBox.Checked = chartArcLink.Visible;
            showArcLinkXTCheckBox.Checked = chartArcLinkXT.Visible;
            showDeviceNetCheckBox.Checked = chartDeviceNet.Visible;
            showEthernetCheckBox.Checked = chartEthernet.Visible;
            showCloudCheckBox.Checked = chartCloud.Visible;
            showWifiCheckBox.Checked = chartWifi.Visible;
        }

        /// <summary>
        /// Obtains the communications statistics every second by calling the BL
        /// </summary>
        private async void UpdateDisplayAsync(CancellationToken token)
        {
            // After each await this method resumes on the captured UI context, so the list is
            // appended on the same thread where UpdateChartData's queued delegate reads it.
            while (!token.IsCancellationRequested)
            {
                try
                {
                    // The baseline flag tells the controller which reading to take. It is true at
                    // most for the first cycle.
                    CommunicationStatistics curStatistics = await formController.GetCommStatisticsAsync(baseline);
                    // Tooltip text is rebuilt every cycle, including the baseline cycle whose
                    // reading is discarded.
                    SetCheckpointStatusToolTips();
                    // A baseline reading is neither stored nor drawn. Clearing the flag makes
                    // every later reading count.
                    if (!baseline)
                    {
                        // Add the statistics read to the collection
                        CommunicationStatisticsCollected.Add(curStatistics);

                        // Increment startPoint if its > 60 sec. 60 sec in the x axis just measures samples taken since
                        // starting to test comms - There might be idle time in between samples - opposed to x = 1 being
                        // 1 second.
                        if (curStatistics.Time > StartScroll)
                        {
                            // Counts readings whose Time exceeded StartScroll. For example,
                            // readings at times 1 to 65 leave it at 5, from the readings at 61 to
                            // 65.
                            scrollingGraphFirstNode++;
                        }

                        // If the chart (and displayed data) is not paused, update the pause node with next graph node
                        if (!isDisplayPaused)
                        {
                            // Stays one ahead of the live first node, to serve as the drag limit
                            // once the display pauses.
                            ScrollingGraphPauseFirstNode = scrollingGraphFirstNode + 1;
                        }

                        // If the chart is not paused, update the chart
                        if (!isDisplayPaused)
                        {
                            UpdateChartData();
                        }
                    }
                    else
                    {
                        // Subsequently discard the reading done during form load as it is usually invalid after 
                        // this first initialization.
                        baseline = false;
                    }
                }
                catch (Exception ex)
                {
                    // The error is reported and the loop carries on; the finally block still waits
                    // before the next cycle.
                    OnThreadException(ex);
                }
                finally
                {
                    // Delay 1 sec between data cycles
                    try
                    {
                        // On cancellation Delay throws; the empty catch swallows it, and the while
                        // condition then ends the loop.
                        await Task.Delay(1000, token);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Handle tooltips for checkpoint error status
        /// </summary>
        private void SetCheckpointStatusToolTips()
        {
            // Indexes SocketErrors[0] and [1] directly, so the controller's list must hold at
            // least two entries. Each line is the localized prefix, a space, the label caption and
            // the value.
            statSocketErrors = Localizer.GetLocalizedUIString("msg_Open") + " "
                + lbCloSocketErrors.Text + formController.CheckpointStatus.SocketErrors[0] + Environment.NewLine
                + Localizer.GetLocalizedUIString("msg_Connect") + " "
                + lbCloSocketErrors.Text + formController.CheckpointStatus.SocketErrors[1] + Environment.NewLine;

            // Transmitted-packets text is taken from the controller as it is.
            statTransmittedPackets = formController.CheckpointStatus.TransmittedPacketsStatus;

            // Needs at least three MessageErrors entries, for send, receive and timeout, in that
            // order.
            statMessageErrors = Localizer.GetLocalizedUIString("msg_Send") + " "
                + lbCloMsgErrors.Text + formController.CheckpointStatus.MessageErrors[0] + Environment.NewLine
                + Localizer.GetLocalizedUIString("msg_Receive") + " "
                + lbCloMsgErrors.Text + formController.CheckpointStatus.MessageErrors[1] + Environment.NewLine
                + Localizer.GetLocalizedUIString("msg_Timeout") + " "
                + lbCloMsgErrors.Text + formController.CheckpointStatus.MessageErrors[2] + Environment.NewLine;

            // ReplyErrors[0] is always used; the date-time line is added only when a second entry
            // exists.
            statReplyErrors = lbCloReplyErrors.Text + formController.CheckpointStatus.ReplyErrors[0] + Environment.NewLine;
            if (formController.CheckpointStatus.ReplyErrors.Count > 1)
            {
                statReplyErrors += Localizer.GetLocalizedUIString("cs_replyerrorsDateTime") + " = "
                    + formController.CheckpointStatus.ReplyErrors[1] + Environment.NewLine;
            }
            // The heading and the first message share a line, and each message ends with a
            // newline.
            if (formController.CheckpointStatus.ReplyErrorsLatest.Count > 0)
            {
                statReplyErrors += Localizer.GetLocalizedUIString("cs_replyerrorsLatest") + " = ";
                foreach (string msg in formController.CheckpointStatus.ReplyErrorsLatest)
                {
                    statReplyErrors += msg + Environment.NewLine;
                }
            }
            // Same layout as the latest list, for the complete reply-error history.
            if (formController.CheckpointStatus.ReplyErrorsAll.Count > 0)
            {
                statReplyErrors += Localizer.GetLocalizedUIString("cs_replyerrorsAll") + " = ";
                foreach (string msg in formController.CheckpointStatus.ReplyErrorsAll)
                {
                    statReplyErrors += msg + Environment.NewLine;
                }
            }
        }

        /// <summary>
        /// Updates the chart
        /// </summary>
        private void UpdateChartData()
        {
            // BeginInvoke queues the whole redraw on the UI thread and returns at once, so callers
            // on any thread never wait for it. It requires the form's handle to exist. Every call
            // clears all series and rebuilds them from chartStartPoint to the end of the list.
            this.BeginInvoke(new MethodInvoker( delegate
            {
                // Reset graph data
                chartEthernet.Series[0].points.Clear();
            // Every series index cleared here must have been added by InitializeCharts, or the
            // indexer throws.
            chartEthernet.Series[1].points.Clear();
            chartEthernet.Series[2].points.Clear();
            chartEthernet.Series[3].points.Clear();
            chartEthernet.Series[4].points.Clear();

            chartArcLinkXT.Series[0].points.Clear();
            chartArcLinkXT.Series[1].points.Clear();
            chartArcLinkXT.Series[2].points.Clear();

            chartArcLink.Series[0].points.Clear();
            chartArcLink.Series[1].points.Clear();
            chartArcLink.Series[2].points.Clear();
            chartArcLink.Series[3].points.Clear();
            chartArcLink.Series[4].points.Clear();

            chartDeviceNet.Series[0].points.Clear();
            chartDeviceNet.Series[1].points.Clear();
            chartDeviceNet.Series[2].points.Clear();
            chartDeviceNet.Series[3].points.Clear();
            chartDeviceNet.Series[4].points.Clear();

            chartCloud.Series[0].points.Clear();
            chartCloud.Series[1].points.Clear();
            chartCloud.Series[2].points.Clear();
            chartCloud.Series[3].points.Clear();

            chartWifi.Series[0].points.Clear();

            // Determine max/min y values over entire dataset - Leave x axis alone - That's an auto scroll deal
            // Also, update the current values of the comm status
            double minArcLinkXT = 0.0;
            // Minimums start at 0, so an axis minimum is never above 0. Maximums start at 0 and
            // are raised per reading.
            double maxArcLinkXT = 0.0;
            double minArcLink = 0.0;
            double maxArcLink = 0.0;
            double minDevice = 0.0;
            double maxDevice = 0.0;
            double minEthernet = 0.0;
            double maxEthernet = 0.0;
            double minCloud = 0.0;
            double maxCloud = 0.0;
            double minWifi = 0.0;
            double maxWifi = 0.0;

            // Set the number of nodes to populate = CommunicationStatisticsCollected.Count - Populate chart with new data
            for (int i = chartStartPoint; i < chartStartPoint + CommunicationStatisticsCollected.Count; i++)
            {
                // The loop bound chartStartPoint + Count passes the end of the list whenever the
                // start is above 0, so this break ends the loop at the last reading. For example,
                // with Count 100 and start 40, i runs from 40 to 99 and breaks at 100.
                if( i >= CommunicationStatisticsCollected.Count || i < 0)
                {
                    break;
                }

                // ArcLink XT
                if (CommunicationStatisticsCollected[i].ArcLinkXT.IsTransmittedPackets)
                {
                    // A point is added only when the reading's flag says the value is present, so
                    // missing values leave a gap instead of plotting 0.
                    chartArcLinkXT.Series[0].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].ArcLinkXT.TransmittedPackets));
                }
                if (CommunicationStatisticsCollected[i].ArcLinkXT.IsReceivedPackets)
                {
                    chartArcLinkXT.Series[1].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].ArcLinkXT.ReceivedPackets));
                }
                if (CommunicationStatisticsCollected[i].ArcLinkXT.IsMessageRetryCount)
                {
                    chartArcLinkXT.Series[2].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].ArcLinkXT.MessageRetryCount));
                }

                // ArcLink
                if (CommunicationStatisticsCollected[i].ArcLink.IsMessagesSent)
                {
                    chartArcLink.Series[0].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].ArcLink.MessagesSent));
                }
                if (CommunicationStatisticsCollected[i].ArcLink.IsMessagesReceived)
                {
                    chartArcLink.Series[1].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].ArcLink.MessagesReceived));
                }
                if (CommunicationStatisticsCollected[i].ArcLink.IsMessagesLost)
                {
                    chartArcLink.Series[2].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].ArcLink.MessagesLost));
                }
                if (CommunicationStatisticsCollected[i].ArcLink.IsBusErrors)
                {
                    chartArcLink.Series[3].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].ArcLink.BusErrors));
                }
                if (CommunicationStatisticsCollected[i].ArcLink.IsErrors)
                {
                    chartArcLink.Series[4].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].ArcLink.Errors));
                }

                // Ethernet
                chartEthernet.Series[0].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                    (float)CommunicationStatisticsCollected[i].Ethernet.TransmittedPackets));
                // Ethernet values carry no presence flags, so every reading adds a point to all
                // five Ethernet series.
                chartEthernet.Series[1].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                    (float)CommunicationStatisticsCollected[i].Ethernet.ReceivedPackets));

                chartEthernet.Series[2].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                    (float)CommunicationStatisticsCollected[i].Ethernet.TransmitErrors));
                chartEthernet.Series[3].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                    (float)CommunicationStatisticsCollected[i].Ethernet.ReceiveErrors));

                chartEthernet.Series[4].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                    (float)CommunicationStatisticsCollected[i].Ethernet.UPDUnrecognizedPackets));

                // Device Net
                if (CommunicationStatisticsCollected[i].DeviceNet.IsMessagesReceived)
                {
                    // Index 0 gets received and index 1 sent, following the series order set in
                    // InitializeCharts.
                    chartDeviceNet.Series[0].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].DeviceNet.MessagesReceived));
                }
                if (CommunicationStatisticsCollected[i].DeviceNet.IsMessagesSent)
                {
                    chartDeviceNet.Series[1].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].DeviceNet.MessagesSent));
                }
                if (CommunicationStatisticsCollected[i].DeviceNet.IsMessagesLost)
                {
                    chartDeviceNet.Series[2].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].DeviceNet.MessagesLost));
                }
                if (CommunicationStatisticsCollected[i].DeviceNet.IsBusErrors)
                {
                    chartDeviceNet.Series[3].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].DeviceNet.BusErrors));
                }
                if (CommunicationStatisticsCollected[i].DeviceNet.IsCANErrors)
                {
                    chartDeviceNet.Series[4].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].DeviceNet.CANErrors));
                }

                //Cloud
                if (CommunicationStatisticsCollected[i].Cloud.IsTransmittedPackets)
                {
                    // Cloud values follow the same flag rule, filling series 0 to 3 in the
                    // InitializeCharts order.
                    chartCloud.Series[0].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].Cloud.TransmittedPackets));
                }
                if (CommunicationStatisticsCollected[i].Cloud.IsSocketErrors)
                {
                    chartCloud.Series[1].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].Cloud.SocketErrors));
                }
                if (CommunicationStatisticsCollected[i].Cloud.IsMessageErrors)
                {
                    chartCloud.Series[2].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].Cloud.MessageErrors));
                }
                if (CommunicationStatisticsCollected[i].Cloud.IsReplyErrors)
                {
                    chartCloud.Series[3].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].Cloud.ReplyErrors));
                }

                // Wifi
                if (CommunicationStatisticsCollected[i].Wifi.IsWifiValidPackets)
                {
                    // Wi-Fi plots only valid packets, in its single series.
                    chartWifi.Series[0].points.Add(new PointF((float)CommunicationStatisticsCollected[i].Time,
                        (float)CommunicationStatisticsCollected[i].Wifi.WifiValidPackets));
                }

                // Determine minimum and maximum points over all data - ArcLink XT
                if (CommunicationStatisticsCollected[i].ArcLinkXT.MinValue() < minArcLinkXT)
                {
                    // MinValue and MaxValue summarize each protocol's values for one reading; only
                    // values below 0 lower a minimum. Wi-Fi has no minimum pass, so its axis
                    // minimum stays 0.
                    minArcLinkXT = CommunicationStatisticsCollected[i].ArcLinkXT.MinValue();
                }
                if (CommunicationStatisticsCollected[i].ArcLink.MinValue() < minArcLink)
                {
                    minArcLink = CommunicationStatisticsCollected[i].ArcLink.MinValue();
                }
                if (CommunicationStatisticsCollected[i].DeviceNet.MinValue() < minDevice)
                {
                    minDevice = CommunicationStatisticsCollected[i].DeviceNet.MinValue();
                }
                if (CommunicationStatisticsCollected[i].Ethernet.MinValue() < minEthernet)
                {
                    minEthernet = CommunicationStatisticsCollected[i].Ethernet.MinValue();
                }
                if (CommunicationStatisticsCollected[i].Cloud.MinValue() < minCloud)
                {
                    minCloud = CommunicationStatisticsCollected[i].Cloud.MinValue();
                }


               
                // ArcLink XT
                if (CommunicationStatisticsCollected[i].ArcLinkXT.MaxValue() > maxArcLinkXT)
                {
                    maxArcLinkXT = CommunicationStatisticsCollected[i].ArcLinkXT.MaxValue();
                }
                // ArcLink
                if (CommunicationStatisticsCollected[i].ArcLink.MaxValue() > maxArcLink)
                {
                    maxArcLink = CommunicationStatisticsCollected[i].ArcLink.MaxValue();
                }
                // Device Net
                if (CommunicationStatisticsCollected[i].DeviceNet.MaxValue() > maxDevice)
                {
                    maxDevice = CommunicationStatisticsCollected[i].DeviceNet.MaxValue();
                }
                // Ethernet
                if (CommunicationStatisticsCollected[i].Ethernet.MaxValue() > maxEthernet)
                {
                    maxEthernet = CommunicationStatisticsCollected[i].Ethernet.MaxValue();
                }
                // Cloud
                if (CommunicationStatisticsCollected[i].Cloud.MaxValue() > maxCloud)
                {
                    maxCloud = CommunicationStatisticsCollected[i].Cloud.MaxValue();
                }
                // Wifi
                if (CommunicationStatisticsCollected[i].Wifi.WifiValidPackets > maxWifi)
                {
                    // The Wi-Fi maximum comes from WifiValidPackets directly rather than from a
                    // MaxValue call.
                    maxWifi = CommunicationStatisticsCollected[i].Wifi.WifiValidPackets;
                }
            }

                // Update the current values of the comm status
                if (CommunicationStatisticsCollected.Count > 1)
                {
                    // Labels show only the newest reading and update only once at least two
                    // readings exist, so with a single reading they keep their previous text. Link
                    // speed and duplex change only when flagged present.
                    if (CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].Ethernet.IsLinkSpeed)
                    {
                        lbEthLinkSpdValue.Text = CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].Ethernet.LinkSpeed;
                    }
                    if (CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].Ethernet.IsDuplexMode)
                    {
                        lbEthDuplexModeValue.Text = CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].Ethernet.DuplexMode;
                    }
                    lbEthConnectionTCPValue.Text = CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].Ethernet.ConnectionTCP.ToString();
                    lbEthConnectionUDPValue.Text = CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].Ethernet.ConnectionUDP.ToString();

                    // DeviceNet labels are written without presence checks.
                    lbDevLinkSpdValue.Text = CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].DeviceNet.LinkSpeed;
                    lbDevScansPerSecondValue.Text = CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].DeviceNet.ScansPerSecond.ToString();

                    // The object count shown in the ArcLink group comes from the ArcLinkXT
                    // statistics.
                    lbArcNumberOfObjectsValue.Text = CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].ArcLinkXT.NumberOfObjects.ToString();

                    // Wifi
                    lbWifiConnectionTCPValue.Text = CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].Wifi.WifiConnectionTCP.ToString();
                    lbWifiConnectionUDPValue.Text = CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].Wifi.WifiConnectionUDP.ToString();
                    lbWifiNumberDisconnectValue.Text = CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].Wifi.WifiNumberofDisconnect.ToString();
                }


                // Determine max/min for x-axis
                if (!isDisplayPaused && CommunicationStatisticsCollected.Count > 0 &&
                    CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].Time > StartScroll)
                {
                    // Auto-scroll while live: the window ends at the last reading's Time. For
                    // example, last Time 75 gives Min 15 and Max 75. The pause button is enabled
                    // from this point on.
                    if (reachedScrollNode == 0)
                    {
                        reachedScrollNode = CommunicationStatisticsCollected.Count;
                    }
                    // Automatically scroll when data is not paused and time is up to 60 seconds - Same for all charts
                    ChartTimeMin = (float)CommunicationStatisticsCollected[CommunicationStatisticsCollected.Count - 1].Time - StartScroll;
                    buttonPauseResume.Enabled = true;
                }
                else
                {
                    // When paused, or before time passes StartScroll, the window starts at the
                    // Time of the start reading. With start 0 that is the first reading's Time.
                    if (chartStartPoint >= 0 && chartStartPoint < CommunicationStatisticsCollected.Count)
                    {
                        ChartTimeMin = (float)CommunicationStatisticsCollected[chartStartPoint].Time;
                    }
                    else
                    {
                        // An empty list, or a start outside the list, falls back to a window from
                        // 0 to 60.
                        ChartTimeMin = 0.0;
                    }

                }
                ChartTimeMax = ChartTimeMin + StartScroll;

                // All six charts share one x range, so panning or scrolling moves them together.
                chartArcLinkXT.BottomMin
                    = chartArcLink.BottomMin
                    = chartDeviceNet.BottomMin
                    = chartEthernet.BottomMin
                    = chartCloud.BottomMin
                    = chartWifi.BottomMin = ChartTimeMin;

                chartArcLinkXT.BottomMax
                    = chartArcLink.BottomMax
                    = chartDeviceNet.BottomMax
                    = chartEthernet.BottomMax
                    = chartCloud.BottomMax
                    = chartWifi.BottomMax = ChartTimeMax;

                // Get max y points per chart - max is used to adjust the bottom element different ways per chart - min is only
                // used to set the min y-axis value
                if (maxArcLinkXT == 0.0) { maxArcLinkXT = 1; }
                // A maximum of 0 becomes 1 so the y range is never empty when every value is 0.
                // With the padding below, all zeros give a range of 0 to 1.5, and a maximum of 12
                // gives 12.5.
                if (maxArcLink == 0.0) { maxArcLink = 1; }
                if (maxDevice == 0.0) { maxDevice = 1; }
                if (maxEthernet == 0.0) { maxEthernet = 1; }
                if (maxCloud == 0.0) { maxCloud = 1; }
                if (maxWifi == 0.0) { maxWifi = 1; }

                // Set chart min/max y values - Everything is relative to bottom axis
                chartArcLinkXT.LeftMin = minArcLinkXT;
                chartArcLinkXT.LeftMax = maxArcLinkXT + 0.5;

                chartArcLink.LeftMin = minArcLink;
                chartArcLink.LeftMax = maxArcLink + 0.5;

                chartDeviceNet.LeftMin = minDevice;
                chartDeviceNet.LeftMax = maxDevice + 0.5;

                chartEthernet.LeftMin = minEthernet;
                chartEthernet.LeftMax = maxEthernet + 0.5;

                chartCloud.LeftMin = minCloud;
                chartCloud.LeftMax = maxCloud + 0.5;

                chartWifi.LeftMin = minWifi;
                // Wi-Fi is padded by 1 instead of 0.5, so all zeros give 0 to 2.
                chartWifi.LeftMax = maxWifi + 1;

                return;
            }));
        }

        /// <summary>
        /// Hides the tooltip shown by a click handler and clears all tooltip associations, so
        /// nothing lingers after the pointer leaves.
        /// </summary>
        private void pnCommon_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide((Control)sender);
            toolTip1.RemoveAll();
        }

        /// <summary>
        /// Converts the screen cursor position into the sender's client coordinates and offsets it
        /// 4 pixels, so the tooltip does not sit under the pointer. For example, client point
        /// (20,7) becomes (24,11).
        /// </summary>
        private Point pointAdjust(object sender)
        {
            Point pos = ((Control)sender).PointToClient(Cursor.Position);
            pos.X = pos.X + 4;
            pos.Y = pos.Y + 4;
            return pos;
        }
        /// <summary>
        /// The swatch panel and its label share this handler. The text stays up to 60000 ms, or
        /// until MouseLeave hides it.
        /// </summary>
        private void pnCloTxPkts_Click(object sender, EventArgs e)
        {
            toolTip1.Show(statTransmittedPackets, (Control)sender, pointAdjust(sender), 60000);
        }

        /// <summary>
        /// Shows the open and connect socket error lines built by SetCheckpointStatusToolTips.
        /// </summary>
        private void pnCloSocket_errors_Click(object sender, EventArgs e)
        {
            toolTip1.Show(statSocketErrors, (Control)sender, pointAdjust(sender), 60000);
        }

        /// <summary>
        /// Shows the send, receive and timeout message error lines.
        /// </summary>
        private void pnCloMsgErrors_Click(object sender, EventArgs e)
        {
            toolTip1.Show(statMessageErrors, (Control)sender, pointAdjust(sender), 60000);
        }

        /// <summary>
        /// Shows reply errors with their optional date-time, latest and full lists.
        /// </summary>
        private void pnCloReplyErrors_Click(object sender, EventArgs e)
        {
            toolTip1.Show(statReplyErrors, (Control)sender, pointAdjust(sender), 60000);
        }
    } // End class
} // End namespace
