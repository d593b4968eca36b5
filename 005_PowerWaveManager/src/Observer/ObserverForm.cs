/*
 * Shows live data from a connected welding controller. It has charts of amperage, voltage, WFS,
 * GSF, weld score, true energy and motor amperage, status and fault lists, the settings of a
 * chosen group and schedule, and a log of welds. The constructor builds and localizes the controls
 * and gives each chart one series. Load then checks the connection, gets the module map from the
 * ObserverClass controller, and fills the group selector, status rows and schedule tabs. After
 * that it redraws stored end-of-data markers and starts an update loop that a
 * CancellationTokenSource can stop. Collected points, logged welds and markers are kept in static
 * lists, so they outlive any one form until ClearWeldDataCache resets them. Closing may ask the
 * user first, then marks the end of data, cancels the loop and saves settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using NLog;

using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.ObserverClasses;
using PowerWaveManager.CustomControls;

using GARSAREX.ArcLink;

namespace PowerWaveManager.Observer
{
    public partial class ObserverForm : PowerWaveManager.PowerWaveManagerForm
    {
        private const int MinSettingsHeight = 20;
        private const int MaxSettingsHeight = 200;
        /// <summary>
        /// Width of the first visible time window. It seeds chartTimeMax, so a new form starts
        /// showing 0 to 60 on the time axis.
        /// </summary>
        private static float startScroll = 60f;

        /// <summary>
        /// Starts empty so it is never null. Load replaces it with the controller's module map and
        /// stops with an error when that map is empty.
        /// </summary>
        private List<PowerWaveManagerObserverModule> moduleList;
        private bool modified;
        private GroupSchedule currentGroupSchedule; // Starting Group
        private WeldProcessType currentProcessType;
        private string currentProcessTypeString;
        private string currentMIGType;
        private string currentWireType;
        private string currentWireSize;
        private string currentGasType;
        private ObserverWorkpoint workpoint;
        private ObserverControlVariable weldMode;
        private ObserverControlVariable trim;
        private ObserverControlVariable waveControl1;
        private ObserverControlVariable waveControl2;
        private ObserverControlVariable waveControl3;
        private ObserverControlVariable waveControl4;
        private ObserverControlVariable setWfs;
        private ObserverControlVariable strikeWfs;
        private ObserverControlVariable preflowTime;
        private ObserverControlVariable burnbackTime;
        private ObserverControlVariable postflowTime;

        private int activeGroup;
        private int selectedGroupIndex; // index of combo box
        private int selectedScheduleIndex;  // index of tabPage
        private bool disableScheduleSelection;

        private ListViewItem[] lstItemActiveGroupSched;

        private ListViewItem listItemAmpsOut;
        private ListViewItem listItemVoltsOut;
        private ListViewItem listItemWFSOut;
        private ListViewItem listItemWeldScore;
        private ListViewItem listItemGSF;
        private ListViewItem listItemTrueEnergy;
        private ListViewItem listItemMotorAmpsOut;
        private ListViewItem listItemSeqState;
        private ListViewItem listItemArcDetect;
        private ListViewItem listItemDNetConnect;
        private ListViewItem listItemPsFault;
        private ListViewItem listItemWaterFault;
        private ListViewItem listItemDnFault;
        private ListViewItem listItemDnLimErr;

        private ListViewItem listItemWeldMode;
        private ListViewItem listItemProcessType;
        private ListViewItem listItemMIGType;
        private ListViewItem listItemWireType;
        private ListViewItem listItemWireDiameter;
        private ListViewItem listItemGasType;
        private ListViewItem listItemWorkpoint;
        private ListViewItem listItemTrim;
        private ListViewItem listItemWaveControl1;
        private ListViewItem listItemWaveControl2;
        private ListViewItem listItemWaveControl3;
        private ListViewItem listItemWaveControl4;
        private ListViewItem lstItemSetWfs;
        private ListViewItem lstItemStrikeWfs;
        private ListViewItem lstItemPreflowTime;
        private ListViewItem lstItemBurnbackTime;
        private ListViewItem lstItemPostflowTime;


        private double chartTimeMin;
        /// <summary>
        /// With chartTimeMin at its default of 0, the first window spans 0 to startScroll (60).
        /// </summary>
        private double chartTimeMax = startScroll;
        private int chartStartPoint;

        private bool chartMouseDown;
        private int chartMousePrevX;
        private Cursor cursorHand2;

        private ObserverLoggedWeld currentLoggedWeld;
        private Units wcWorkpointUnits;

        private ushort currentWeldMode = 65534; // Poll this and only poll weld parm regs when weld mode changes
        private WeldSeqStateMask stateFanout = (WeldSeqStateMask)6136;

        private bool preferenceIsMetric;
        /// <summary>
        /// Static, so collected points are shared by every instance of this form. They are still
        /// there when the form is closed and opened again, until ClearWeldDataCache replaces the
        /// list.
        /// </summary>
        private static List<ObserverDataPoint> ObserverDataPointsCollected { get; set; }
        /// <summary>
        /// Shared time base for the collected points. ClearWeldDataCache sets it back to 0 together
        /// with the three static lists.
        /// </summary>
        private static int ObserverDataPointTimeBase { get; set; }
        private static List<ObserverLoggedWeld> ObserverLoggedWelds { get; set; }
        /// <summary>
        /// Points after which an end-of-data marker is drawn. MarkEndOfData adds to it, and Load
        /// replays every entry on a newly opened form.
        /// </summary>
        private static List<ObserverDataPoint> ObserverEndOfDataDividers { get; set; }

        // how far back to draw samples already collected after Pause button has been pressed, and chart updating stops
        private int scrollingGraphFirstNode = 0;
        // index of collection when pause button pressed
        private int scrollingGraphPauseFirstNode = 0;
        // index of the node that has been reached (marks the right edge of the graph)
        private int reachedScrollNode = 0;
        private bool isDisplayPaused = false;
        private bool isDevicePaused = false;

        private object updateSyncRoot = new object();
        /// <summary>
        /// Created in the constructor. ConvertWFSToMetric and the whole of Load depend on it, so it
        /// must exist before either runs.
        /// </summary>
        private ObserverClass formController = null;
        /// <summary>
        /// Stays null until Load gets past its connection and module checks. For that reason
        /// FormClosing and Dispose test it for null before cancelling or disposing it.
        /// </summary>
        private CancellationTokenSource tokenSource = null;
        private Logger logger = LogManager.GetCurrentClassLogger();

        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabCharts;
        private TabPage tabSettings;
        private TabPage tabLogging;
        private ToolStrip toolStrip1;
        private ToolStripButton btnSaveData;
        private ToolStripButton btnClearCharts;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnOutputOn;
        private Label lblWeldList;
        private GarroRix.ListViewDblBuf listViewWeldLog;
        private ColumnHeader hdrDateTime;
        private ColumnHeader hdrDuration;
        private ColumnHeader hdrWeldMode;
        private ColumnHeader hdrWorkpoint;
        private CheckBox chkShowOnButton;
        private ColumnHeader hdrAvgA;
        private ColumnHeader hdrAvgV;
        private ColumnHeader hdrWeldScore;
        private GroupBox gbStateFanout;
        private GarroRix.ListViewDblBuf listViewStateFanout;
        private ColumnHeader hdrState;
        private PictureBox hlpStateFanout;
        private ToolTip toolTip1;
        private ColumnHeader hdrWeldNum;
        private ToolStripButton btnSaveLog;
        private ToolStripButton btnClearLog;
        private ToolStripSeparator toolStripSeparator2;
        private Panel panel_Charts_Settings_Status;
        private Panel panelLeft;
        private Panel panelCharts;
        private Button btnCollapseRight;
        private Button btnCollapseBottom;
        private ChartControl chartG;
        private ChartControl chartS;
        private ChartControl chartW;
        private ChartControl chartV;
        private ChartControl chartA;
        private Splitter splitter_horizontal;
        private Panel panelSettings;
        private Panel panelRight;
        private GarroRix.ListViewDblBuf listViewStatus;
        private ColumnHeader hdrInfo;
        private ComboBox cb_ChartSpan;
        private Label lb_ChartSpan;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanel_tabCharts;
        private TableLayoutPanel tableLayoutPanel_tabLogging;
        private TableLayoutPanel tableLayoutPanel_tabSettings;
        private TableLayoutPanel tableLayoutPanel_StateFanout;
        private ImageList imageList1;
        private FlowLayoutPanel flowLayoutPanel_ChartsVisable;
        private Splitter splitter_vertical;
        private TableLayoutPanel tableLayoutPanelCharts;
        private TableLayoutPanel tableLayoutPanel_groupScheduleSettings;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox chkChartAVis;
        private CheckBox chkChartVVis;
        private CheckBox chkChartWVis;
        private CheckBox chkChartGVis;
        private CheckBox chkChartSVis;
        private Button buttonPauseResume;
        private ComboBox comboGroupSelect;
        private Label lblGroupSelect;
        private Button btnMakeActive;
        private TabControl tabControl_groupScheduleSelection;
        private TabPage tabPage1;
        private GarroRix.ListViewDblBuf listViewSettings;
        private ColumnHeader hdrSetting;
        private ColumnHeader hdrValue;
        private TabPage tabPage2;
        private ChartControl chartTE;
        private CheckBox chkChartTEVis;
        private ColumnHeader hdrEnergy;
        private ChartControl chartMotorAmperage;
        private CheckBox chkChartMotorAmperageVis;
        private ColumnHeader hdrMotorAmperage;
        private ColumnHeader hdrAvgMotorA;

        /// <summary>
        /// Creates the three shared lists once per process, so instance code can read Count and add
        /// to them without null checks.
        /// </summary>
        static ObserverForm()
        {
            ObserverDataPointsCollected = new List<ObserverDataPoint>();
            ObserverLoggedWelds = new List<ObserverLoggedWeld>();
            ObserverEndOfDataDividers = new List<ObserverDataPoint>();
        }

        /// <summary>
        /// Builds and localizes the controls and hides the output and make-active buttons. It gives
        /// each chart its series and fills the state fanout list. Device data is not read here;
        /// that waits for Load.
        /// </summary>
        public ObserverForm(ImageList imageList)
        {
            InitializeComponent();
            GarroRix.GARSAREXFunctions.FixDialogFont(this);
            SetLocalizedUIText();
            btnOutputOn.Visible = btnOutputOn.Enabled = false;
            btnMakeActive.Visible = btnMakeActive.Enabled = false;
            // These tags and titles hold only until Load calls SetUpGroupScheduleSelection, which
            // clears the tab pages and builds new ones for the selected group.
            tabPage1.Tag = GroupSchedule.A;
            tabPage1.Text = GroupSchedule.A.ToString();
            tabPage2.Tag = GroupSchedule.A + 1;
            tabPage2.Text = (GroupSchedule.A + 1).ToString();
            tabControl1.Multiline = true;
            tabControl_groupScheduleSelection.Multiline = true;
            buttonPauseResume.ImageKey = "pause";
            // The pause button stays disabled here; nothing in the constructor enables it.
            buttonPauseResume.Enabled = false;
            moduleList = new List<PowerWaveManagerObserverModule>();

            listViewStatus.SmallImageList = imageList;
            listViewSettings.SmallImageList = imageList;
            listViewWeldLog.SmallImageList = imageList;
            GarroRix.GARSAREXFunctions.FixWindowTheme(listViewStatus);
            GarroRix.GARSAREXFunctions.FixWindowTheme(listViewSettings);
            GarroRix.GARSAREXFunctions.FixWindowTheme(listViewWeldLog);
            GarroRix.GARSAREXFunctions.FixWindowTheme(listViewStateFanout);

            // Each cursor is loaded from an embedded resource through its own memory stream. The
            // second cursor is kept in a field. The first is set only on the amperage, voltage,
            // WFS, weld score and GSF charts.
            Stream cursorStream = new MemoryStream(Properties.Resources.hand1);
            Cursor cursorHand1 = new Cursor(cursorStream);
            cursorStream = new MemoryStream(Properties.Resources.hand2);
            cursorHand2 = new Cursor(cursorStream);
            chartA.Cursor = chartV.Cursor = chartW.Cursor = chartS.Cursor = chartG.Cursor = cursorHand1;

            InitializeStateFanoutList();
            InitializeChartSeries();
            // The metric preference is read once here. Later changes to the preference do not
            // reach an open form, which keeps using this copy whenever the controller reports no
            // user interface.
            preferenceIsMetric = PreferencesForm.UserPreferenceIsConvertToMetric;
            formController = new ObserverClass();
        }

        // Allow UI to be changed to metrics even if the weld system is converted to metric

        /// <summary>True display UI as metrics, even if the reader is running in imperial.</summary>
        public bool ConvertWFSToMetric
        {
            // The controller's user-interface metric setting wins when it has one. Otherwise the
            // value falls back to the user preference stored at construction.
            get
            {
                if (!formController.HasUserInterface)
                {
                    return preferenceIsMetric;
                }
                return formController.UserInterfaceIsMetric;
            }
        }

        /// <summary>
        /// Replaces the shared lists with new empty ones instead of clearing them. Code still
        /// holding a reference to an old list keeps its own contents.
        /// </summary>
        public static void ClearWeldDataCache()
        {
            ObserverDataPointsCollected = new List<ObserverDataPoint>();
            ObserverDataPointTimeBase = 0;
            ObserverLoggedWelds = new List<ObserverLoggedWeld>();
            ObserverEndOfDataDividers = new List<ObserverDataPoint>();
        }

        /// <summary>
        /// Disables the output and make-active buttons, and sets disableScheduleSelection to false.
        /// </summary>
        public void DisableTriggerOutputButton()
        {
            if (btnOutputOn.Enabled)
            {
                btnOutputOn.Enabled = false;
            }
            if (btnMakeActive.Enabled)
            {
                btnMakeActive.Enabled = false;
            }
            disableScheduleSelection = false;
        }

        /// <summary>
        /// Records the newest collected point as a divider and draws its marker on the charts.
        /// Because the divider is stored in the shared list, a form opened later draws the same
        /// marker again during Load.
        /// </summary>
        public void MarkEndOfData()
        {
            int obsCount = ObserverDataPointsCollected.Count;

            // With no points collected there is no last point to use, so nothing is added and
            // nothing is drawn.
            if (obsCount <= 0)
            {
                // nothing to annotate
                return;
            }
            ObserverDataPoint odp = ObserverDataPointsCollected[obsCount - 1];
            ObserverEndOfDataDividers.Add(odp);
            SetEndOfDataMarker(odp);
        }

        /// <summary>
        /// Sets each caption from the localizer by key. The first group of captions is always
        /// overwritten, even with an empty result.
        /// </summary>
        private void SetLocalizedUIText()
        {
            btnClearCharts.Text = Localizer.GetLocalizedUIString("obs_btnClearCharts");
            btnClearLog.Text = Localizer.GetLocalizedUIString("obs_btnClearLog");
            btnSaveData.Text = Localizer.GetLocalizedUIString("obs_btnSaveData");
            btnSaveLog.Text = Localizer.GetLocalizedUIString("obs_btnSaveLog");
            btnOutputOn.Text = Localizer.GetLocalizedUIString("msg_TurnOutputOff");
            gbStateFanout.Text = Localizer.GetLocalizedUIString("obs_gbStateFanout");
            lblWeldList.Text = Localizer.GetLocalizedUIString("obs_lblWeldList");
            hdrEnergy.Text = Localizer.GetLocalizedUIString("msg_TrueEnergy");
            hdrAvgA.Text = Localizer.GetLocalizedUIString("obs_hdrAvgA");
            hdrAvgV.Text = Localizer.GetLocalizedUIString("obs_hdrAvgV");
            hdrDateTime.Text = Localizer.GetLocalizedUIString("obs_hdrDateTime");
            hdrDuration.Text = Localizer.GetLocalizedUIString("obs_hdrDuration");
            hdrInfo.Text = Localizer.GetLocalizedUIString("msg_Information");
            hdrSetting.Text = Localizer.GetLocalizedUIString("msg_Property");
            hdrState.Text = Localizer.GetLocalizedUIString("msg_State");
            hdrValue.Text = Localizer.GetLocalizedUIString("msg_Value");
            hdrWeldMode.Text = Localizer.GetLocalizedUIString("obs_hdrWeldMode");
            hdrWeldScore.Text = Localizer.GetLocalizedUIString("msg_WeldScore");
            hdrWorkpoint.Text = Localizer.GetLocalizedUIString("obs_hdrWorkpoint");
            hdrAvgMotorA.Text = Localizer.GetLocalizedUIString("obs_hdrAvgMotorA");

            chartA.LeftTitle = Localizer.GetLocalizedUIString("msg_Amperage");
            chartV.LeftTitle = Localizer.GetLocalizedUIString("msg_Voltage");
            chartW.LeftTitle = Localizer.GetLocalizedUIString("msg_WFS");
            chartG.LeftTitle = Localizer.GetLocalizedUIString("msg_GSF");
            chartS.LeftTitle = Localizer.GetLocalizedUIString("msg_WeldScore");
            chartTE.LeftTitle = Localizer.GetLocalizedUIString("msg_TrueEnergy");
            chartMotorAmperage.LeftTitle = Localizer.GetLocalizedUIString("msg_MotorAmperage");

            chkChartAVis.Text = Localizer.GetLocalizedUIString("msg_Amperage");
            chkChartVVis.Text = Localizer.GetLocalizedUIString("msg_Voltage");
            chkChartWVis.Text = Localizer.GetLocalizedUIString("msg_WFS");
            chkChartGVis.Text = Localizer.GetLocalizedUIString("msg_GSF");
            chkChartSVis.Text = Localizer.GetLocalizedUIString("msg_WeldScore");
            chkChartTEVis.Text = Localizer.GetLocalizedUIString("msg_TrueEnergy");
            chkChartMotorAmperageVis.Text = Localizer.GetLocalizedUIString("msg_MotorAmperage");

            buttonPauseResume.Text = Localizer.GetLocalizedUIString("obs_btnPause");

            toolTip1.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Help");
            lblGroupSelect.Text = Localizer.GetLocalizedUIString("obs_lblGroupSelect");
            btnMakeActive.Text = Localizer.GetLocalizedUIString("obs_btnMakeActive");

            // These four captions change only when the localizer returns a non-empty string.
            // Otherwise the text set by InitializeComponent stays. The lookup runs twice for each
            // caption, once to test and once to assign.
            if (Localizer.GetLocalizedUIString("obs_tabCharts") != string.Empty) tabCharts.Text = Localizer.GetLocalizedUIString("obs_tabCharts");
            if (Localizer.GetLocalizedUIString("obs_tabLogging") != string.Empty) tabLogging.Text = Localizer.GetLocalizedUIString("obs_tabLogging");
            if (Localizer.GetLocalizedUIString("obs_tabSettings") != string.Empty) tabSettings.Text = Localizer.GetLocalizedUIString("obs_tabSettings");
            if (Localizer.GetLocalizedUIString("obs_chkShowOnButton") != string.Empty) chkShowOnButton.Text = Localizer.GetLocalizedUIString("obs_chkShowOnButton");

            return;
        }

        /// <summary>
        /// Gives each of the seven charts exactly one data series with a 2-pixel pen. Each chart
        /// gets a fresh ChartDataSeries, so no series object is shared between charts.
        /// </summary>
        private void InitializeChartSeries()
        {
            ChartDataSeries cds = new ChartDataSeries();
            cds.SeriesPen.Width = 2;
            chartA.Series.Add(cds);

            cds = new ChartDataSeries();
            cds.SeriesPen.Width = 2;
            chartV.Series.Add(cds);

            cds = new ChartDataSeries();
            cds.SeriesPen.Width = 2;
            chartW.Series.Add(cds);

            cds = new ChartDataSeries();
            cds.SeriesPen.Width = 2;
            chartS.Series.Add(cds);

            cds = new ChartDataSeries();
            cds.SeriesPen.Width = 2;
            chartG.Series.Add(cds);

            cds = new ChartDataSeries();
            cds.SeriesPen.Width = 2;
            chartTE.Series.Add(cds);

            cds = new ChartDataSeries();
            cds.SeriesPen.Width = 2;
            chartMotorAmperage.Series.Add(cds);
        }

        /// <summary>
        /// Adds one row for each WeldSeqState value from 0 to 13, using the enum's name as the row
        /// text. A value with no named member would show as its number, because that is what
        /// Enum.ToString returns for it.
        /// </summary>
        private void InitializeStateFanoutList()
        {
            // The list's Tag is 1 only while the rows are added, and it is set back to null once
            // they are all in.
            listViewStateFanout.Tag = 1;
            for (int i = 0; i < 14; i++)
            {
                listViewStateFanout.Items.Add(((WeldSeqState)i).ToString());
            }
            listViewStateFanout.Tag = null;
        }

        /// <summary>
        /// The help text key is the clicked control's Tag, turned into a string. The tip opens 4
        /// pixels right of and below the cursor, in the control's coordinates, and stays up to
        /// 60000 ms (one minute) unless the mouse leaves first.
        /// </summary>
        private void hlpStateFanout_Click(object sender, EventArgs e)
        {
            Point p = (sender as Control).PointToClient(Cursor.Position);
            p.X += 4; p.Y += 4;
            toolTip1.Show(Localizer.GetLocalizedUIString(Convert.ToString((sender as Control).Tag)), sender as Control, p, 60000);
        }

        /// <summary>
        /// Hides the tip on this control and removes every tip registered on toolTip1, so a tip
        /// shown from a help icon does not linger.
        /// </summary>
        private void hlpStateFanout_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(sender as Control);
            toolTip1.RemoveAll();
        }

        /// <summary>
        /// Resizing happens only for cultures the localizer flags as needing it, so other cultures
        /// keep the size the ToolTip worked out.
        /// </summary>
        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            if (!Localizer.CultureRequiresHelpWithFlyOverSizing)
            {
                return;
            }
            // The check needs both conditions: the tip must be wider than the control's
            // MaximumSize width, and that width must be positive. A MaximumSize of 0 means no
            // limit in WinForms, so a 0 width never triggers an adjustment.
            if (e.ToolTipSize.Width > e.AssociatedControl.MaximumSize.Width) // if the tool tip risks being too wide, adjust it
            {
                if (e.AssociatedControl.MaximumSize.Width > 0)
                {
                    e.ToolTipSize = UILocalizer.AdjustFlyoverHelpSize(toolTip1.GetToolTip(e.AssociatedControl), (sender as ToolTip).ToolTipTitle,
                        e.AssociatedControl.Font, e.ToolTipSize, e.AssociatedControl.MaximumSize, e.AssociatedControl.MinimumSize, toolTip1.IsBalloon);
                }
            }
        }

        /// <summary>
        /// Startup runs in this order: check the connection, build the module map, read groups,
        /// build the status rows and schedule tabs, replay markers, restore chart settings, draw,
        /// then start the update loop. The loop starts only if every earlier step succeeds.
        /// ServerException and ArcLinkError are reported, and any other exception passes on. In
        /// every case the finally block puts the cursor back to the default.
        /// </summary>
        private void ObserverForm_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // make sure there are reginsters to read
                if (BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection == null)
                {
                    // Returns before any device reads, so moduleList stays the empty list from the
                    // constructor and no update loop starts.
                    OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                    return;
                }
                moduleList = formController.InitObserverModuleObjectMap();
                if (moduleList.Count == 0)
                {
                    OnDisplayError(Localizer.GetLocalizedUIString("error_noWeldController"), string.Empty, SystemIcons.Exclamation);
                    return;
                }
                formController.InitGroupSettings();
                // activeGroup holds the controller's reading of the active group and schedule. It
                // is read once, at load.
                activeGroup = formController.ReadActiveGroupAndSchedule();

                comboGroupSelect.Items.Clear();
                string[] groupnames = formController.GetGroupNames();
                if (groupnames.Length > 0)
                {
                    foreach (string groupname in groupnames)
                    {
                        comboGroupSelect.Items.Add(groupname);
                    }
                    // Selecting the first name matches selectedGroupIndex, which is still 0 when
                    // SetUpGroupScheduleSelection runs below.
                    comboGroupSelect.SelectedIndex = 0;
                }
                lblGroupSelect.Visible = comboGroupSelect.Visible = false;   // enabled only if more than one group
                // The selector is hidden in every case, but it is enabled only when there are at
                // least two group names; with a single name there is nothing to choose.
                comboGroupSelect.Enabled = (comboGroupSelect.Items.Count > 1);

                AddStatusItems();
                SetupActiveGroupStatusItems();
                SetUpGroupScheduleSelection();

                // Dividers recorded by earlier forms are drawn again, because the shared list
                // outlived them.
                foreach (ObserverDataPoint odp in ObserverEndOfDataDividers)
                {
                    SetEndOfDataMarker(odp);
                }

                tableLayoutPanel1.Visible = false;
                RestoreChartSettingsFromRegistry();

                // These run after RestoreChartSettingsFromRegistry, so device support decides the
                // weld score and true energy checkboxes whatever was restored. An unsupported
                // chart ends up both unchecked and disabled.
                chkChartSVis.Enabled = chkChartSVis.Checked = formController.WeldScoreSupported();
                chkChartTEVis.Checked = chkChartTEVis.Enabled = formController.TrueEnergyExists();

                // Motor amperage is turned on and made available only when the first module has
                // entries in WdObj. Otherwise the checkbox keeps whatever state it already had.
                if (moduleList[0].WdObj.Count > 0)
                {
                    chkChartMotorAmperageVis.Checked = chkChartMotorAmperageVis.Enabled = true;
                }

                UpdateCharts();
                UpdateLoggedWeldList();
                // Called with null arguments so the chart layout is worked out once before the
                // first update, without waiting for a real resize event.
                panelCharts_Resize(null, null);

                // The token source is created only here, on the success path. A form whose Load
                // returned early never starts the update loop.
                tokenSource = new CancellationTokenSource();
                UpdateThread(tokenSource.Token);
            }
            catch (GARSAREX.ServerException se)
            {
                OnServerException(se);
                return;
            }
            catch (GARSAREX.ArcLinkError ale)
            {
                OnArclinkError(ale, false, false, null);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Tag must hold a boxed int when the form closes, because the cast fails otherwise. A Tag
        /// of 2 skips the prompt.
        /// </summary>
        private void ObserverForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when there is a live connection and the modified flag is
            // set. Answering No sets Tag to 1 and cancels the close, so none of the end-of-data,
            // cancel or save steps run.
            if ((int)(Tag) != 2 && BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection != null &&
                BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.Connected && modified &&
                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_exitObserver"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                Tag = 1;
                e.Cancel = true;
                return;
            }
            // The marker is recorded before the loop is cancelled, so the last point collected
            // before closing becomes the divider that the next form replays.
            MarkEndOfData();
            if (tokenSource != null)
            {
                tokenSource.Cancel();
            }
            SaveSettings();
        }

        /// <summary>
        /// Also disposes the token source, after FormClosing has already cancelled it. A form whose
        /// Load returned early has a null source and skips this step.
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

        /// <summary>
        /// Rows are added in a fixed order under the status and faults groups. Their captions are
        /// fixed English text and do not go through the localizer.
        /// </summary>
        private void AddStatusItems()
        {
            listItemSeqState = listViewStatus.Items.Add("Sequencer");
            listItemSeqState.Group = listViewStatus.Groups["groupStatus"];
            listItemArcDetect = listViewStatus.Items.Add("Arc detect");
            listItemArcDetect.Group = listViewStatus.Groups["groupStatus"];
            listItemDNetConnect = listViewStatus.Items.Add("DeviceNet connect");
            listItemDNetConnect.Group = listViewStatus.Groups["groupStatus"];

            // faults
            listItemPsFault = listViewStatus.Items.Add("Power source fault");
            listItemPsFault.Group = listViewStatus.Groups["groupFaults"];
            listItemWaterFault = listViewStatus.Items.Add("Water fault");
            listItemWaterFault.Group = listViewStatus.Groups["groupFaults"];
            listItemDnFault = listViewStatus.Items.Add("General fault");
            listItemDnFault.Group = listViewStatus.Groups["groupFaults"];
            listItemDnLimErr = listViewStatus.Items.Add("Limit error");
            listItemDnLimErr.Group = listViewStatus.Groups["groupFaults"];
        }

        /// <summary>
        /// When the module reports AoObj above 0, the list gets a single row for group A. Otherwise
        /// there is one array slot for each WeldGroupEnabled entry. Slots for disabled groups stay
        /// null, so any code indexing lstItemActiveGroupSched must allow for nulls.
        /// </summary>
        private void SetupActiveGroupStatusItems()
        {
            PowerWaveManagerObserverModule observerModule = formController.ObserverModule;

            if (observerModule.AoObj > 0)   // pw450s don't support groups
            {
                lstItemActiveGroupSched = new ListViewItem[1];
                lstItemActiveGroupSched[0] = listViewStatus.Items.Add(GroupSchedule.A.ToString());
                lstItemActiveGroupSched[0].Group = listViewStatus.Groups["activeGroup"];
            }
            else
            {
                lstItemActiveGroupSched = new ListViewItem[observerModule.WeldGroupEnabled.Length];
                for (int i = 0; i < observerModule.WeldGroupEnabled.Length; i++)
                {
                    // Each group has two schedules, so group index i maps to schedule 2*i. For
                    // example, i = 2 gives schedule 4.
                    string groupName = ((GroupSchedule)(2 * i)).ToString(); // inc by 2 to get 0=A 2=B 4=C 6=D etc.
                    if (observerModule.WeldGroupEnabled[i])
                    {
                        lstItemActiveGroupSched[i] = listViewStatus.Items.Add(groupName);
                        lstItemActiveGroupSched[i].Group = listViewStatus.Groups["activeGroup"];
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the two schedule tabs for the selected group. The first tab is the group's
        /// first schedule and the second is its alternate; for example, group index 1 gives
        /// schedules 2 and 3. The controller's WeldScheduleSelect flag for that group picks tab 1
        /// when true and tab 0 when false.
        /// </summary>
        private void SetUpGroupScheduleSelection()
        {
            int firstSchedule = selectedGroupIndex * 2;
            tabControl_groupScheduleSelection.TabPages.Clear();
            TabPage nextWeldTab = new TabPage(((GroupSchedule)(firstSchedule)).ToString()) { Tag = (GroupSchedule)firstSchedule };
            TabPage alternateTab = new TabPage(((GroupSchedule)(firstSchedule + 1)).ToString()) { Tag = (GroupSchedule)(firstSchedule + 1) };
            tabControl_groupScheduleSelection.TabPages.Add(nextWeldTab);
            tabControl_groupScheduleSelection.TabPages.Add(alternateTab);
            // Setting SelectedIndex to the value it already has raises no SelectedIndexChanged
            // event. So when the rebuilt control already sits on the wanted tab (usually 0 after
            // the two tabs are added), the handler is called directly to load that schedule.
            if (tabControl_groupScheduleSelection.SelectedIndex == (formController.WeldScheduleSelect[selectedGroupIndex] ? 1 : 0))
            {
                tabControl_groupScheduleSelection_SelectedIndexChanged(null, null);
                return;
            }
            // Here the index really changes, so the control raises SelectedIndexChanged itself and
            // the handler runs through that event.
            tabControl_groupScheduleSelection.SelectedIndex = (formController.WeldScheduleSelect[selectedGroupIndex] ? 1 : 0);
            return;
        }
    }
}
