/*
 * Runs a training session in which welds from a connected machine are collected per profile,
 * plotted as amperage, voltage and wire-feed-speed traces with their limit lines, and turned into
 * limits that are written back for the checked profiles. The Load handler resolves the machine
 * objects, reads the revision, the limits and the WeldScore sector, then loads saved welds from
 * local files. Once training is running, the timer polls the machine for finished welds. The tree
 * selection picks what updateChart plots, and apply paths write through a flash buffer. The
 * handlers share trainingWelds, profileLimits, weldScoreSector, trainingChanges, the tree's check
 * state and the zoom fields, and Load must fill trainingWelds before any tree or timer handler
 * indexes into it.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.BusinessLogic.WeldScoreClasses;
using PowerWaveManager.CustomControls;
using PowerWaveManager.Feedhead;
using PowerWaveManager.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Actions = GARSAREX.ArcLink.Actions;
using Attributes = GARSAREX.ArcLink.Attributes;

namespace PowerWaveManager.WeldScore
{
    /// <summary>
    /// WeldScore Training form
    /// </summary>
    public partial class WeldScoreTrainForm : PowerWaveManagerForm
    {
        /// <summary>
        /// All machine reads and writes and all weld-file and XML work go through this object. It
        /// is created at the end of Initialize, so no code may use it before that point.
        /// </summary>
        private WeldScoreTrainFormClass controller = null;

        /// <summary>
        /// Selection memory. The last* fields hold the profile and weld index now plotted, and the
        /// prev* fields hold the value before the last change. A weld index of -1 means a profile
        /// node is selected. The zoom buttons pass the last* values back into updateChart.
        /// </summary>
        int lastSelectedProfile = -1;
        int lastSelectedWeldIndex = -1;
        int prevSelectedProfile = -1;
        int prevSelectedWeldIndex = -1;

        /// <summary>
        /// Decimal places read from the machine in the Load handler. They stay 1 when no
        /// weld-controller object is found.
        /// </summary>
        int amperageDecimalPlaces = 1, voltageDecimalPlaces = 1;
        /// <summary>
        /// Outcome of the latest flash or object write. The write methods set it, and
        /// ApplyDataAsync, btnApplySettings_Click and removeAllWelds read it afterwards to decide
        /// on follow-up steps.
        /// </summary>
        bool profileWritesSucceeded;

        /// <summary>
        /// Right edge, in seconds, of the current x window. The zoom and pan buttons move it, and
        /// the three-argument updateChart resets it to the longest weld's duration unless a button
        /// asked for a specific value.
        /// </summary>
        double maxNumChartPoint;
        /// <summary>
        /// Full-range right edge, which is the longest weld's duration in seconds. Zoom-out and
        /// min-zoom use it as their ceiling.
        /// </summary>
        double maxNumChartPointZoomOut;
        /// <summary>
        /// Narrowest right edge for zoom-in, set to 20% of the full range. Example: maxT 5.0 s
        /// gives 0.8 * 5.0 = 4.0, so the floor is 5.0 - 4.0 = 1.0 s.
        /// </summary>
        double minNumChartPoint;
        /// <summary>
        /// Tells the three-argument updateChart to keep the maxT it was given instead of
        /// recomputing it from the welds. updateChart clears this flag itself.
        /// </summary>
        bool isClicked;
        /// <summary>
        /// Set by chart_MouseUp after any drag on a chart. It switches the zoom and pan buttons to
        /// their drag-aware branches. btnMinZoom, btnEndExpansion and a change of selection clear
        /// it.
        /// </summary>
        bool isMouseEventOccured;
        /// <summary>
        /// Hand cursor built from an embedded resource in Initialize.
        /// </summary>
        Cursor csrHand;
        /// <summary>
        /// Left edge of the full view. updateChart sets it from a minT that starts at 0, and
        /// btnMoveLeft will not pan past it.
        /// </summary>
        double originalXmin;
        /// <summary>
        /// Zoom and pan step, set to 5% of the full range. Example: maxT 5.0 s gives a step of 0.25
        /// s, so each Zoom in click moves the right edge from 5.0 to 4.75, then 4.5, and so on.
        /// </summary>
        double offset;

        // panning variables
        private Point beginSelectionPoint = Point.Empty;
        /// <summary>
        /// Rubber-band selection corners in chart client pixels. Point.Empty means no selection is
        /// in progress, and the mouse handlers test for that value.
        /// </summary>
        private Point endSelectionPoint = Point.Empty;

        #region Member variables

        /// <summary>
        /// NLog logger. Its debug level also decides in Initialize whether the limits list can be
        /// edited.
        /// </summary>
        Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Holds all the weld data trained so far
        /// </summary>
        private List<ProductionMonitoringTrainingWeld>[] trainingWelds;        

        /// <summary>
        /// Holds the profile limits for all profiles
        /// </summary>
        private ProductionMonitoringProfileLimits[] profileLimits;        

        /// <summary>
        /// Used to check if the user changed weld score parameters
        /// </summary>
        private List<TrainingModelChange> trainingChanges;

        /// <summary>
        /// Holds the weldscore trained limits for all profiles
        /// </summary>
        private WeldScoreTrainingSector weldScoreSector;

        /// <summary>
        /// Indicates if any changes have been made to the welds (compared to when the settings were last loaded from the machine)
        /// </summary>
        private bool modified = false;

        /// <summary>
        /// ProdMon communication object for the Weld Controller
        /// </summary>
        private int prodMonObjControlBoard = -1;

        /// <summary>
        /// ProdMon communication object
        /// </summary>
        private int prodMonObject = -1;

        /// <summary>
        /// The ProdMon revision
        /// </summary>
        private int prodMonRev;

        /// <summary>
        /// Set in ReadWeldScoreSector. It gates the WeldScore sector reads and writes, the start
        /// and end delay calculation, the WeldScore enable toggling around each weld read, and the
        /// S icons in the tree.
        /// </summary>
        private bool weldScoreSupported;
        /// <summary>
        /// Cache of the four status strings, indexed by (int)TrainingStatus and built on the first
        /// UpdateTrainingStatus call.
        /// </summary>
        private string[] trainingStatusText = null;
        private string trainingStatusPrefix = null;
        /// <summary>
        /// Format string with a {0} slot for the percentage. It is null when no progress text
        /// should be shown.
        /// </summary>
        private string localizedProgressFormat = null;

        /// <summary>
        /// X range most recently plotted or requested. The pan and zoom buttons start from these
        /// values and update them as the window moves.
        /// </summary>
        private double lastminT;
        private double lastmaxT;

        /// <summary>
        /// Wire-feed-speed decimal places read in the Load handler. A failed read leaves it at 0.
        /// </summary>
        private int wfsDecimalPlaces = 0;

        /// <summary>
        /// True between a left-button MouseDown and the next MouseUp on any of the three charts.
        /// </summary>
        bool isMousepressed;
        /// <summary>
        /// When true, the mouse handlers ignore drags, and btnRightMove is allowed to act. Zoom-in,
        /// max zoom and a completed drag set it. MinZoom, EndExpansion and a change of selection
        /// clear it.
        /// </summary>
        bool isZoomed;

        /// <summary>
        /// Drag selection converted to axis units by chart_MouseUp. Only the x values reach
        /// updateChart.
        /// </summary>
        double xStart;
        double yStart;
        double xEnd;
        double yEnd;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="numberOfProfiles"></param>
        /// <param name="imageList"></param>
        public WeldScoreTrainForm(int numberOfProfiles, ImageList imageList)
        {
            // All setup is done in Initialize. The machine is first contacted in the Load handler,
            // not here.
            Initialize(numberOfProfiles, imageList);
        }

        /// <summary>
        /// Property
        /// </summary>
        public List<PowerWaveManagerWeldScoreModule> prodMonModules { get; set; }

        /// <summary>
        /// Fixed at construction. It sets how many top-level tree nodes exist and the sizes of
        /// profileLimits and weldScoreSector. UpdateWeldTree also loops to this count over
        /// trainingWelds.
        /// </summary>
        public int NumberOfProfiles { get; private set; }

        /// <summary>
        /// Tests only the top-level profile nodes. FormClosing uses it, together with modified, to
        /// decide whether to ask before closing.
        /// </summary>
        private bool AnyTreeNodeIsChecked
        {
            get
            {
                foreach (TreeNode node in this.treeWelds.Nodes)
                {
                    if (node.Checked)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Initialize the form
        /// </summary>
        /// <param name="numberOfProfiles"></param>
        /// <param name="imageList"></param>
        private void Initialize(int numberOfProfiles, ImageList imageList)
        {
            // Must be set before PopulateProfileTreeView runs, because that method loops to this
            // count.
            this.NumberOfProfiles = numberOfProfiles;
            Console.WriteLine("WeldScoreTrainingForm - NumberOfProfiles: " + this.NumberOfProfiles);
            // The designer fields are null until this call, so every control access below must
            // follow it.
            this.InitializeComponent();
            GarroRix.GARSAREXFunctions.FixDialogFont(this);

            // Editing the limits list is only possible when debug logging is enabled. Otherwise
            // the list is read-only, even though the designer sets LabelEdit to true.
            if (!(logger.IsDebugEnabled))
            {
                lstTrainParams.LabelEdit = false;
            }

            // localize
            if (Localizer.GetLocalizedUIString("pmtrain_btnApplyData") != string.Empty)
            {
                // The designer text is replaced only when a localized string exists. The labels
                // below are replaced unconditionally.
                btnApplyData.Text = Localizer.GetLocalizedUIString("pmtrain_btnApplyData");
            }

            btnApplySettings.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");
            btnStartTrain.Text = Localizer.GetLocalizedUIString("pmtrain_btnStartTrain");
            btnStopTrain.Text = Localizer.GetLocalizedUIString("pmtrain_btnStopTrain");

            chartA.LeftTitle = Localizer.GetLocalizedUIString("msg_Amperage");
            chartV.LeftTitle = Localizer.GetLocalizedUIString("msg_Voltage");
            chartW.LeftTitle = Localizer.GetLocalizedUIString("msg_WFS");

            hdrParameter.Text = Localizer.GetLocalizedUIString("msg_Property");
            hdrValue.Text = Localizer.GetLocalizedUIString("msg_Value");
            toolTipChartA.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Help");

            // The items are found by their designer Name strings. If a name is changed in the
            // designer, the indexer returns null and the assignment throws.
            contextMenuStrip1.Items["mnuDelete"].Text = Localizer.GetLocalizedUIString("train_mnuDelete");
            contextMenuStrip1.Items["removeAllWeldsToolStripMenuItem"].Text = Localizer.GetLocalizedUIString("train_removeAllWeldsToolStripMenuItem");
            contextMenuStrip1.Items["loadWeldToolStripMenuItem"].Text = Localizer.GetLocalizedUIString("train_loadWeldToolStripMenuItem");
            contextMenuStrip1.Items["copyWeldToolStripMenuItem"].Text = Localizer.GetLocalizedUIString("train_copyWeldToolStripMenuItem");
            contextMenuStrip1.Items["renameWeldToolStripMenuItem"].Text = Localizer.GetLocalizedUIString("train_renameWeldToolStripMenuItem");

            // ImageList on tree                        
            treeWelds.ImageList = imageList;
            // Adds the "Disabled" key that CreateWeldNode uses for welds whose file is missing.
            // The image list is shared with the caller, so the caller's list gains this entry.
            treeWelds.ImageList.Images.Add("Disabled", (Image)Resources.Disabled);
            GarroRix.GARSAREXFunctions.FixWindowTheme(treeWelds);

            // ImageList on ListView
            lstTrainParams.SmallImageList = imageList;
            GarroRix.GARSAREXFunctions.FixWindowTheme(lstTrainParams);

            // Creates one top-level node per profile. Node index i is profile i throughout the
            // form: checks, limits arrays and weld lists are all indexed this way.
            this.PopulateProfileTreeView();
            // Every slot starts null and stays null until GetProfileLimits runs in the Load
            // handler. treeWelds_DrawNode checks for null because of this.
            this.profileLimits = new ProductionMonitoringProfileLimits[numberOfProfiles];
            this.weldScoreSector = new WeldScoreTrainingSector(numberOfProfiles);
            this.trainingChanges = new List<TrainingModelChange>();

            this.chartA.LeftTitle = Localizer.GetLocalizedUIString("msg_Amperage");
            this.chartV.LeftTitle = Localizer.GetLocalizedUIString("msg_Voltage");
            this.chartW.LeftTitle = Localizer.GetLocalizedUIString("msg_WFS");

            // Dotted grid lines on both axes of all three charts.
            this.chartA.HorizontalGridPen.DashStyle = DashStyle.Dot;
            this.chartV.HorizontalGridPen.DashStyle = DashStyle.Dot;
            this.chartW.HorizontalGridPen.DashStyle = DashStyle.Dot;
            this.chartA.VerticalGridPen.DashStyle = DashStyle.Dot;
            this.chartV.VerticalGridPen.DashStyle = DashStyle.Dot;
            this.chartW.VerticalGridPen.DashStyle = DashStyle.Dot;

            // Adds a divider marker at 2.0 s on all three charts. This is the same 2-second
            // threshold updateChart uses to choose between the cyan and green trace colors.
            this.DrawHorizontalBoundary(2.0f, Color.Cyan, Color.DarkCyan);

            // The cursor is built from the resource bytes through a MemoryStream.
            MemoryStream ms = new MemoryStream(Resources.hand1);
            csrHand = new Cursor(ms);

            // Created last, after all controls and arrays exist.
            controller = new WeldScoreTrainFormClass();
        }

        /// <summary>
        /// Populate the tree view
        /// </summary>
        private void PopulateProfileTreeView()
        {
            // One node per profile, labelled 1-based through the msg_ProfileNo format. For
            // example, i = 0 becomes "Profile 1" if the format is "Profile {0}".
            for (int i = 0; i < NumberOfProfiles; i++)
            {
                var node = new TreeNode(string.Format(Localizer.GetLocalizedUIString("msg_ProfileNo"), (i + 1).ToString()));
                // "graydot" marks a profile with no welds. UpdateWeldTree switches the key to
                // "update" once the profile has welds.
                node.ImageKey = node.SelectedImageKey = "graydot";
                treeWelds.Nodes.Add(node);
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Method executed when WeldScoreTrainForm is closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WeldScoreTrainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While a write runs, ApplyDataAsync and removeAllWelds set Enabled to false, so
            // closing is refused until they re-enable the form.
            if (!this.Enabled)
            {
                e.Cancel = true;
                return;
            }

            // Unless Tag is 2, and while connected, unsaved changes or checked profiles need
            // confirmation before closing.
            if (!(this.Tag is int && (int)this.Tag == 2) && GARSAREXHelper.BLConnection != null && GARSAREXHelper.BLConnection.Connected)
            {
                // Only unsaved weld changes or checked profiles trigger the question. A No answer
                // cancels the close.
                if (this.modified || AnyTreeNodeIsChecked)
                {
                    var message = Localizer.GetLocalizedUIString("msg_ExitTraining");

                    DialogResult exitResponse = MessageBox.Show(this,
                        message,
                        Application.ProductName,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    if (exitResponse == DialogResult.No)
                    {
                        e.Cancel = true;

                        return;
                    }
                }
            }

            // Polling stops before the training objects on the machine are turned off.
            this.timerTrainUpdate.Enabled = false;

            // An enabled Start button means no training is running, so there is nothing on the
            // machine to turn off.
            if (this.btnStartTrain.Enabled)
            {
                return;
            }

            // Best effort: ArcLink errors are ignored here so that the form can still close when
            // the machine does not respond.
            try
            {
                // Turns off statistics acquisition and then WeldScore training. This is the same
                // pair btnStopTrain_Click calls, except that here WeldScore is disabled whether or
                // not it is supported.
                this.controller.DisableStatsAcquire(prodMonObject);
                this.controller.DisableWeldScoreTraining(prodMonObjControlBoard);
            }
            catch (ArcLinkError) { }
        }

        /// <summary>
        /// Method executed when WeldScoreTrainForm is loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void WeldScoreTrainForm_Load(object sender, EventArgs e)
        {
            // Object IDs are resolved before the try block. The wire drive falls back to the
            // alternate object class when the first lookup returns -1.
            int? weldControllerObjectId = GARSAREXHelper.GetObjectId(ObjectClass.OC_WELD_CONTROLLER);
            int? wireDriveObjectId = GARSAREXHelper.GetObjectId(ObjectClass.OC_WIRE_DRIVE);
            if (wireDriveObjectId == -1)
            {
                wireDriveObjectId = GARSAREXHelper.GetObjectId(ObjectClass.OC_WIRE_DRIVE_ALT);
            }

            try
            {
                // Controls stay disabled until the finally block, which re-enables them on every
                // path, including the early returns below.
                this.OnDisableControls();
                this.Cursor = Cursors.WaitCursor;

                // Without a connection, the form only shows the message and no data is read.
                if (GARSAREXHelper.BLConnection == null)
                {
                    this.OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);

                    return;
                }

                // The module list is needed by the timer, the buttons and LoadTrainingWeldFiles.
                // An empty list makes those handlers return early.
                this.prodMonModules = this.controller.GetProdMonModuleList();
                bool isInBootloader;
                bool ethernetOffline;
                string bootloaderMode;
                // Fills both communication object IDs by ref and reports bootloader and Ethernet
                // state through the out parameters. Either condition stops loading.
                this.controller.SetProdMonObjects(ref this.prodMonObjControlBoard, ref this.prodMonObject, out ethernetOffline, out isInBootloader, out bootloaderMode);
                if (isInBootloader)
                {
                    this.OnDisplayError(string.Format(Localizer.GetLocalizedUIString("diag_inBoot"), bootloaderMode), string.Empty, SystemIcons.Exclamation);
                    return;
                }

                if (ethernetOffline)
                {
                    this.OnDisplayError(Localizer.GetLocalizedUIString("error_noEthernet"), string.Empty, SystemIcons.Exclamation);
                    return;
                }

                // Waits for the process monitor before any revision or limit read.
                await CommonHelpers.WaitForProcessMonitorReady(this.prodMonObject);

                if (this.prodMonModules.Count >= 0)
                {
                    // The revision must be read before GetProfileLimits, because
                    // ProductionMonitoringProfileLimits.Read receives prodMonRev.
                    this.prodMonRev = this.controller.GetProdMonRevision(this.prodMonObject);
                }

                // Limit reads and the sector read run on pool threads and are awaited, so the UI
                // thread stays free. Exceptions from GetProfileLimits reach the catch blocks
                // below.
                await this.GetProfileLimits();

                ProductionMonitoringProfileLimits.LogProfileLimits(this.profileLimits);
                await this.ReadWeldScoreSector();

                // Called with its default NotTraining, this disables the timer. The next line
                // turns it back on, so the first tick decides the real training status.
                this.UpdateTrainingStatus();
                this.timerTrainUpdate.Enabled = true;

                // load welds from local xml file
                this.LoadTrainingWeldFiles(this.controller.GetMachineName(this.prodMonModules[this.controller.GetControlModuleSelectedIndex()].enObj));                

                // update the trees
                this.UpdateWeldTree();

                // expand the tree and select item
                this.treeWelds.SelectedNode = this.treeWelds.Nodes[0];

                // Decimal places for the shunt amperage and the voltage attributes. When the
                // weld-controller object is not found, both stay at 1.
                this.amperageDecimalPlaces = ((weldControllerObjectId != null) ? GARSAREXHelper.BLConnection.ReadAttributeDecimal(weldControllerObjectId.Value, Attributes.WeldController.ShuntAmperagePresentValue, false) : 1);
                this.voltageDecimalPlaces = ((weldControllerObjectId != null) ? GARSAREXHelper.BLConnection.ReadAttributeDecimal(weldControllerObjectId.Value, Attributes.WeldController.Voltage, false) : 1);
                // Kept in its own try because wireDriveObjectId.Value throws
                // InvalidOperationException when the ID is null. Any failure leaves the wire-feed
                // decimal places at 0.
                try
                {
                    this.wfsDecimalPlaces = GARSAREXHelper.BLConnection.ReadAttributeDecimal(wireDriveObjectId.Value, Attributes.WireDrive.WireSpeedPresent, false);
                }
                catch (Exception)
                {
                    this.wfsDecimalPlaces = 0;
                }
            }
            catch (ServerException ex)
            {
                this.OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                this.OnArclinkError(ex);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.OnEnableControls();
            }
            // Runs after the finally block, so the split limit is applied even when loading
            // returned early or failed.
            this.InitializeHorizontalSplitPosition();
        }

        /// <summary>
        /// Runs on a pool thread. Exceptions are logged and not rethrown, so a failure leaves
        /// weldScoreSupported false or the sector unread, and the form carries on without WeldScore
        /// data.
        /// </summary>
        private async Task ReadWeldScoreSector()
        {
            await Task.Run(() =>
           {
               try
               {
                   // This flag is set here before the sector is read, so the sector read only
                   // happens on machines that report WeldScore.
                   this.weldScoreSupported = GARSAREXHelper.MachineHasWeldScore();
                   if (this.weldScoreSupported)
                   {
                       weldScoreSector.Read(prodMonObjControlBoard);
                   }
               }
               catch (Exception ex)
               {
                   logger.Error(ex);
               }
           });
        }

        /// <summary>
        /// Every slot gets a new limits object, so later code can index profileLimits without null
        /// checks once this has run. Only slots below the machine's current profile count are read
        /// from the machine. The rest keep the values the constructor gives them.
        /// </summary>
        private async Task GetProfileLimits()
        {
            await Task.Run(() =>
            {
                int numberOfProfiles = CommonHelpers.MachineNumberOfProfilesCurrently(prodMonObject);

                for (int i = 0; i < profileLimits.Length; i++)
                {
                    profileLimits[i] = new ProductionMonitoringProfileLimits(i);
                    if (i < numberOfProfiles)
                    {
                        profileLimits[i].Read(prodMonObject, prodMonRev);
                    }
                }
            });
        }

        /// <summary>
        /// Caps the list pane below the splitter at a quarter of the group box's display height.
        /// Example: 400 px of display height allows a split position of at most 100.
        /// </summary>
        private void InitializeHorizontalSplitPosition()
        {
            int maxHeight = this.gbSettings.DisplayRectangle.Height / 4;
            if (this.splitterHorizontal.SplitPosition > maxHeight)
            {
                this.splitterHorizontal.SplitPosition = maxHeight;
            }
        }

        /// <summary>
        /// Method executed when btnStartTrain is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnStartTrain_Click(object sender, EventArgs e)
        {
            // With no ProdMon modules there is nothing to train against.
            if (this.prodMonModules.Count == 0)
            {
                return;
            }

            DialogResult response = MessageBox.Show(this,
                   Localizer.GetLocalizedUIString("msg_StartTraining"),
                   Application.ProductName,
                   MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question);

            if (response != DialogResult.Yes)
            {
                return;
            }

            // Clears any earlier buffer-overrun or missed-weld notice.
            this.lbl_issue.Text = string.Empty;
            try
            {
                // Training only starts once the controller reports a valid machine name. The weld
                // file names and the XML entries depend on that name.
                if (!this.controller.HasValidGetMachineName())
                {
                    UserMessage.Display(
                        Localizer.GetLocalizedUIString("msg_populateMachineName"),
                        string.Empty, FormStartPosition.CenterParent, SystemIcons.Exclamation);
                    return;
                }

                // Order on the machine: enable ProdMon, then statistics acquisition, then
                // WeldScore training on the control board if supported. The timer tick uses the
                // statistics-acquire state to detect that training is running.
                this.controller.EnableProdMon(this.prodMonObject);
                this.controller.EnableStatsAcquire(this.prodMonObject);
                if (this.weldScoreSupported)
                {
                    this.controller.EnableWeldScoreTraining(this.prodMonObjControlBoard);
                }
                // The buttons and the animation switch at once, without waiting for the first
                // timer tick.
                this.ChangeTrainingDisplayEnable(true);

                // Unchecks every profile. Each uncheck cascades through treeWelds_AfterCheck,
                // which also marks that profile's tracked edits as not to be saved, so only
                // profiles that receive new welds in this session end up checked.
                this.ClearTreeViewCheckBoxes();

                // Resumes polling. UpdateTrainingStatus in the tick's finally keeps the timer
                // running only while the machine reports a status other than NotTraining.
                this.timerTrainUpdate.Enabled = true;
            }
            catch (ServerException ex)
            {
                this.OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                this.OnArclinkError(ex);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
        }

        /// <summary>
        /// Method executed when btnStopTrain is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnStopTrain_Click(object sender, EventArgs e)
        {
            // Stops only what btnStartTrain_Click started on the machine. ProdMon itself stays
            // enabled.
            if (this.prodMonModules.Count == 0)
            {
                return;
            }

            try
            {
                this.controller.DisableStatsAcquire(prodMonObject);
                if (this.weldScoreSupported)
                {
                    this.controller.DisableWeldScoreTraining(prodMonObjControlBoard);
                }
                // Sets NotTraining, which stops the timer and resets the buttons straight away
                // instead of waiting for a tick.
                this.UpdateTrainingStatus(TrainingStatus.NotTraining);
            }
            catch (ServerException ex)
            {
                this.OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                this.OnArclinkError(ex);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
        }

        /// <summary>
        /// Writes the limits of the checked profiles, plus WeldScore data when supported, to each
        /// module with a valid ID. An ArcLink error ends the loop and is passed on to the caller.
        /// profileWritesSucceeded reflects the last module that got as far as a write, and is
        /// false after an ArcLink error.
        /// </summary>
        async private Task WriteTrainingDataAsync()
        {
            // Kept outside the loop so the catch block can run after any module. It holds -1 until
            // the first module is reached.
            int curCID = -1;
            GARSAREX_Connection.FlashFileSendBuffer buffer = null;
            try
            {
                // On machines with the profile extension, the controller first re-reads the
                // profile limits through its own object.
                if (CommonHelpers.MachineHasWeldProfileExtension(prodMonObject))
                {
                    this.controller.ReadProfileLimits(this.prodMonObject, this.prodMonRev);
                }

                // Each module with a non-negative ID gets its own buffer. The same checked-profile
                // snapshot and limits are written to each of them.
                foreach (var module in prodMonModules)
                {
                    curCID = module.pmObj;
                    if (curCID >= 0)
                    {
                        // Buffered writes collect here and go to the machine in a single flash
                        // send below.
                        buffer = new GARSAREX_Connection.FlashFileSendBuffer(GARSAREXHelper.BLConnection, curCID);
                        // A snapshot of the profile checkboxes, indexed by profile. Only checked
                        // profiles are meant to be written.
                        bool[] treeCheckedState = this.GetProfileSelectedStateArray();
                        if (CommonHelpers.MachineHasWeldProfileExtension(prodMonObject))
                        {
                            try
                            {
                                // On extension machines the limits go into the flash buffer. An
                                // ArcLink error shows a message and is rethrown, which ends the
                                // loop.
                                this.controller.WriteLimitsToFlashBuffer(treeCheckedState, this.profileLimits, curCID, buffer,
                                    prodMonRev);
                            }
                            catch (GARSAREX.ArcLinkError)
                            {
                                UserMessage.Display(
                                Localizer.GetLocalizedUIString("msg_200ProfilesAddressNotFound"),
                                string.Empty, FormStartPosition.CenterScreen, SystemIcons.Error);
                                throw;
                            }

                        }
                        else
                        {
                            // On other machines the limits are written directly to the object, and
                            // the result is stored straight away.
                            this.profileWritesSucceeded = this.controller.WriteLimitsToPMObject(curCID, prodMonRev, this.GetProfileSelectedStateArray(), this.profileLimits);
                        }
                        if (weldScoreSupported)
                        {
                            // WeldScore data for the checked profiles is added to the same buffer,
                            // so it goes out in the same flash send as the limits.
                            this.controller.WriteWeldScoreSectorToFlashBuffer(this.trainingWelds, this.profileLimits, this.weldScoreSector, treeCheckedState, curCID, prodMonObjControlBoard, buffer);
                        }                        

                        // An empty buffer sends nothing. In that case profileWritesSucceeded keeps
                        // the value from the direct write, or an earlier one.
                        if (buffer.Count > 0)
                        {
                            try
                            {                                
                                // Error handling is switched for the duration of the flash send
                                // and switched back in the finally block below.
                                OnEnableHandlingError();
                                try
                                {
                                    InitProgress(Localizer.GetLocalizedUIString("msg_writePercentComplete"));
                                    // The progress handler is attached only for this send and
                                    // always detached in the finally block. Otherwise later sends
                                    // would report progress here too.
                                    GARSAREXHelper.BLConnection.OnSendFileProgress += ProgressCallback;
                                    profileWritesSucceeded = await FlashFileWriter.FlashWriteWithTimeoutAsync(curCID, buffer);
                                }
                                finally
                                {
                                    GARSAREXHelper.BLConnection.OnSendFileProgress -= ProgressCallback;
                                    ClearProgress();
                                }

                                if (profileWritesSucceeded)
                                {
                                    // After a successful send, this waits on a pool thread for the
                                    // system to report ready, with 10000 passed as the limit.
                                    await Task.Run(() => CommonHelpers.WaitForSystemIsReady(10000));
                                }
                            }
                            finally
                            {                                
                                OnDisableHandlingError();
                            }
                        }
                    }
                }
            }
            catch (ArcLinkError)
            {
                // The failure is recorded before the error is passed up, so callers never see a
                // stale success.
                this.profileWritesSucceeded = false;
                throw;
            }

        }

        /// <summary>
        /// Element i is the check state of profile node i. The array length equals the number of
        /// profile nodes.
        /// </summary>
        private bool[] GetProfileSelectedStateArray()
        {
            bool[] isSelectedState = new bool[this.treeWelds.Nodes.Count];
            for (int i = 0; i < this.treeWelds.Nodes.Count; ++i)
            {
                isSelectedState[i] = this.treeWelds.Nodes[i].Checked;
            }
            return isSelectedState;
        }

        /// <summary>
        /// Builds the 1-based list of checked profiles shown in the confirmation. Example: nodes 0
        /// and 2 checked gives "1, 3". No checked nodes gives the empty string, which
        /// ApplyDataAsync treats as nothing selected.
        /// </summary>
        private string GetSelectedProfilesString()
        {
            StringBuilder sbProfiles = new StringBuilder();
            for (int i = 0; i < this.treeWelds.Nodes.Count; ++i)
            {
                if (this.treeWelds.Nodes[i].Checked)
                {
                    if (sbProfiles.Length != 0)
                    {
                        sbProfiles.Append(", ");
                    }
                    sbProfiles.Append(i + 1);
                }
            }
            return sbProfiles.ToString();
        }

        /// <summary>
        /// Method executed when btnApplyData is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async public void btnApplyData_Click(object sender, EventArgs e)
        {
            // An async void event handler that only forwards to ApplyDataAsync, which handles its
            // own exceptions.
            await this.ApplyDataAsync();
        }

        /// <summary>
        /// Shared by the Apply button and btnApplySettings_Click. It writes the checked profiles,
        /// then either asks for a machine reset or refreshes the tree and plot.
        /// </summary>
        private async Task ApplyDataAsync()
        {
            string profilesSelected = this.GetSelectedProfilesString();

            if (profilesSelected == string.Empty)
            {
                MessageBox.Show(this,
                    Localizer.GetLocalizedUIString("weldscore_selectProfiles"), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }

            if (this.prodMonModules.Count == 0)
            {
                return;
            }

            // Set only when profiles had to be extended and the write succeeded. It triggers the
            // reset prompt after controls are re-enabled.
            bool mustClose = false;
            this.profileWritesSucceeded = false;

            // The confirmation is skipped when Tag is null or 1. Any other Tag is cast to int, so
            // a non-int Tag throws here.
            if (this.Tag != null && (int)this.Tag != 1)
            {
                DialogResult response = MessageBox.Show(this,
                    string.Format(Localizer.GetLocalizedUIString("weldscore_applyTraining"), profilesSelected),
                    Application.ProductName,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                if (response != DialogResult.Yes)
                {
                    return;
                }
            }
            // With its default NotTraining, this stops the timer, so no weld polling overlaps the
            // write.
            this.UpdateTrainingStatus();
            try
            {
                // A disabled form also makes FormClosing refuse to close while the write runs.
                this.Enabled = false;
                this.btnStartTrain.Enabled = false;
                this.OnDisableControls();
                this.Cursor = Cursors.WaitCursor;

                // Read before the write, because the write can change how many profiles the
                // machine has.
                bool needsToExtend = CommonHelpers.MachineNeedsToExtendProfiles(this.prodMonObject);
                // Keep-alive stays paused for the whole write. The finally block resumes it on
                // every path.
                this.OnPauseKeepAlive();
                this.Refresh();

                await this.WriteTrainingDataAsync();

                // Cleared once the write returns without throwing, which disables the Apply button
                // on the next tick.
                this.modified = false;

                if (this.profileWritesSucceeded)
                {
                    // We only need to close if there's extended profiles, since we want to make sure we write welds to them.
                    if (needsToExtend)
                    {
                        // Extended profiles require the reset prompt instead of the normal
                        // refresh.
                        mustClose = true;
                    }

                    DialogResult response = MessageBox.Show(this,
                    Localizer.GetLocalizedUIString("weldscore_trainComplete"),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                }
            }
            catch (ServerException ex)
            {
                this.OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                this.OnArclinkError(ex);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {                
                this.OnResumeKeepAlive();
                this.OnEnableControls();
                this.Enabled = true;
                this.btnStartTrain.Enabled = true;
                this.Cursor = Cursors.Default;
            }
            // Runs after the finally block, so controls and keep-alive are back before the reset
            // prompt or the refresh.
            if (mustClose)
            {
                DisplayNumberOfWeldProfilesChangedAndWaitForReset("nodeSysInfo");
            }
            else if (this.profileWritesSucceeded)
            {
                // The refresh calls UpdateWeldTree(true), which rebuilds the checked profiles'
                // nodes and marks their machine-sourced welds as file-sourced. It then unchecks
                // all profiles and replots.
                this.UpdateTrainingStatus();
                this.UpdateWeldTree(true);
                this.ClearTreeViewCheckBoxes();
                this.treeWelds_AfterSelect(null, null);
            }
        }

        /// <summary>
        /// Method executed when timerTrainUpdate is ticked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerTrainUpdate_Tick(object sender, EventArgs e)
        {
            // Runs every 300 ms from the designer interval. Without modules, no status is shown
            // and the timer is left as it is.
            if (this.prodMonModules.Count == 0)
            {
                return;
            }

            // The finally block always applies this status. Any path that does not change it stops
            // the timer and resets the buttons.
            TrainingStatus currentStatus = TrainingStatus.NotTraining;
            try
            {
                // Keeps the Apply button's Enabled state in step with modified, changing it only
                // when the two differ.
                if (this.modified && !this.btnApplyData.Enabled)
                {
                    this.btnApplyData.Enabled = true;
                }
                else if (!this.modified && this.btnApplyData.Enabled)
                {
                    this.btnApplyData.Enabled = false;
                }

                var newStatusText = Localizer.GetLocalizedUIString("pmtrain_Status") + " ";

                // If statistics acquisition is off, no request is sent to the machine. The status
                // stays NotTraining and the finally block stops polling.
                if (!this.controller.IsStatsAcquireEnabled(this.prodMonObject))
                {
                    newStatusText += Localizer.GetLocalizedUIString("pmtrain_notTraining");
                    this.waitAnimation1.Animate = false;
                    this.btnStartTrain.Enabled = true;
                    this.btnStopTrain.Enabled = false;
                }
                else
                {
                    this.waitAnimation1.Animate = true;
                    this.btnStartTrain.Enabled = false;
                    this.btnStopTrain.Enabled = true;

                    bool callConnected = false;
                    // Request argument for GetNewWeld. The first byte is 1 on this call. The
                    // finally block sends the same action again with the first byte set to 0.
                    byte[] param = new byte[2];
                    param[0] = (byte)1;
                    param[1] = (byte)0;
                    
                    try 
                    {                        
                        // Returns a buffer only when a finished weld is ready. Otherwise the
                        // machine answers with an ArcLinkError whose code the catch block maps to
                        // a status.
                        byte[] returnBuffer = GARSAREXHelper.BLConnection.Action(prodMonObject, Actions.ProdMon.GetNewWeld, param);
                        callConnected = true;
                        currentStatus = TrainingStatus.Acquiring;

                        // WeldScore stays off on the control board while the weld is read. The
                        // finally block turns it back on whenever this call succeeded.
                        if (weldScoreSupported)
                        {
                            // disable WeldScore operation
                            GARSAREXHelper.BLConnection.WriteBooleanAttribute(prodMonObjControlBoard, Attributes.ProductionMonitoring.WeldScoreEnabled, false);
                        }
                        
                        // Pumps pending UI messages, then blocks the UI thread for 50 ms before
                        // the buffer is parsed.
                        Application.DoEvents();
                        Thread.Sleep(50);

                        // Buffer layout as read here: a 32-bit value at offset 0, byte-swapped by
                        // conv_endian, then a 0-based profile at byte 6 and an overrun flag at
                        // byte 7.
                        uint days = Functions.conv_endian(BitConverter.ToUInt32(returnBuffer, 0));
                        int profile = returnBuffer[6];
                        var bufferOverrun = returnBuffer[7];

                        // flag a buffer overrun
                        if (bufferOverrun != 0)
                        {
                            lbl_issue.Text = "* Buffer OverRun *";
                        }


                        // An out-of-range profile is dropped. The finally blocks still run, so the
                        // WeldScore re-enable and the status Acquiring, which keeps the timer
                        // running, still apply.
                        if (profile >= this.NumberOfProfiles)
                        {
                            return;
                        }

                        // Offset given to ReadNewWeld, equal to the profile's weld count plus one.
                        // Example: three welds already held gives 4.
                        int weldNameByteOffset = this.trainingWelds[profile].Count + 1;
                        ProductionMonitoringTrainingWeld weld = this.controller.ReadNewWeld(this.prodMonObject, this.prodMonObjControlBoard, profile + 1, days, weldNameByteOffset, this.weldScoreSupported, NumberOfProfiles);
                        // The file name is built from the 1-based profile and the time the weld
                        // was taken.
                        weld.weldFileName = this.controller.GetWeldFileName(profile + 1, weld.DateWeldTaken);

                        // The weld is added to memory and saved to disk with the same flag the
                        // copy path uses.
                        this.trainingWelds[profile].Add(weld);
                        this.controller.SaveWeldToFile(weld, true, this.prodMonObject, this.prodMonObjControlBoard);

                        // Checking the profile node fires treeWelds_AfterCheck. That selects the
                        // node, checks its weld nodes and marks the profile's tracked edits to be
                        // saved.
                        this.treeWelds.Nodes[profile].Checked = true;

                        // The limits are regenerated from every weld now in the profile, in the
                        // order generate, start and end delay, normalize. updateChart uses the
                        // same order.
                        WeldScoreAlgorithms.GenerateProfileLimits(this.trainingWelds[profile], ref this.profileLimits[profile]);
                        if (this.weldScoreSupported)
                        {
                            WeldScoreAlgorithms.CalculateStartEndDelay(this.trainingWelds[profile], ref this.profileLimits[profile]);
                        }
                        this.profileLimits[profile].NormalizeValues();
                        // Marks unsaved work. The next tick enables Apply, and FormClosing will
                        // ask before closing.
                        this.modified = true;
                        this.UpdateWeldTree();

                        // Replots the current selection so that the new weld appears straight
                        // away.
                        this.treeWelds_AfterSelect(null, null);
                    }
                    catch (FileNotFoundException ex)
                    {
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    catch (ArcLinkError arcErr)
                    {
                        // Machine answers mapped to statuses: 0x80 means waiting for weld start,
                        // 0x82 means waiting for weld end, both keeping the timer alive, and 0x81
                        // means not training, which stops it. Any other code is rethrown to the
                        // outer catch, which shows it and stops polling.
                        switch ((int)arcErr.error)
                        {
                            case 0x80:
                                currentStatus = TrainingStatus.WaitingForWeldStart;
                                break;
                            case 0x81:
                                currentStatus = TrainingStatus.NotTraining;
                                break;
                            case 0x82:
                                currentStatus = TrainingStatus.WaitingForWeldEnd;
                                break;
                            default:
                                logger.Trace(string.Format("In timerTrainUpdate_Tick - ArcLinkError err={0}", ((int)arcErr.error).ToString()));
                                throw;
                        }                        
                    }
                    finally
                    {
                        // enable operation
                        if (callConnected)
                        {
                            // Failures while restoring the machine state are only logged, so they
                            // cannot replace the status worked out above.
                            try
                            {
                                if (this.weldScoreSupported)
                                {                                    
                                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(prodMonObjControlBoard, Attributes.ProductionMonitoring.WeldScoreEnabled, true);
                                }

                                // flag a missed weld
                                int weldState = GARSAREXHelper.BLConnection.ReadShortAttribute((int)Attributes.WeldController.ObjectID, Attributes.WeldController.ControllerStatus);
                                if (weldState == 3)             // 3 is OC_WELD_STAT_ABORTING
                                {
                                    lbl_issue.Text = "* Missed Weld *";
                                }

                                // The request array is reused, with only its first byte changed to
                                // 0.
                                param[0] = 0;
                                GARSAREXHelper.BLConnection.Action(prodMonObject, Actions.ProdMon.GetNewWeld, param);
                            }
                            catch(Exception exc )
                            {
                                logger.Error(exc);
                            }
                        }
                    }
                }
                this.lblStatus.Text = newStatusText;
            }
            catch (ServerException ex)
            {
                // Any error stops polling and resets the buttons through the finally block, after
                // the error is shown.
                currentStatus = TrainingStatus.NotTraining;
                this.OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                currentStatus = TrainingStatus.NotTraining;
                this.OnArclinkError(ex);
            }
            catch (Exception ex)
            {
                currentStatus = TrainingStatus.NotTraining;
                this.OnException(ex);
            }
            finally
            {
                this.UpdateTrainingStatus(currentStatus);
            }
        }

        /// <summary>
        /// Every status except NotTraining keeps the timer running and shows the training state of
        /// the buttons and animation.
        /// </summary>
        private void UpdateTrainingStatus(TrainingStatus currentStatus = TrainingStatus.NotTraining)
        {
            bool enable = (currentStatus != TrainingStatus.NotTraining);
            timerTrainUpdate.Enabled = enable;
            ChangeTrainingDisplayEnable(enable);

            // The prefix and texts are read from the localizer once, on the first call. Later
            // calls reuse the cached strings.
            if (trainingStatusPrefix == null)
                trainingStatusPrefix = Localizer.GetLocalizedUIString("pmtrain_Status") + " ";
            if (trainingStatusText == null)
            {
                // The array has four slots, indexed by (int)currentStatus, so the four
                // TrainingStatus values used here must cast to 0 through 3.
                trainingStatusText = new string[4];
                trainingStatusText[(int)TrainingStatus.NotTraining] = trainingStatusPrefix + Localizer.GetLocalizedUIString("pmtrain_notTraining");
                trainingStatusText[(int)TrainingStatus.WaitingForWeldStart] = trainingStatusPrefix + Localizer.GetLocalizedUIString("pmtrain_waitForWeldStart");
                trainingStatusText[(int)TrainingStatus.WaitingForWeldEnd] = trainingStatusPrefix + Localizer.GetLocalizedUIString("pmtrain_waitForWeldFinish");
                trainingStatusText[(int)TrainingStatus.Acquiring] = trainingStatusPrefix + Localizer.GetLocalizedUIString("pmtrain_gettingWeld");
            }
            lblStatus.Text = trainingStatusText[(int)currentStatus];            
        }

        /// <summary>
        /// Start and Stop are always opposite, and the wait animation follows the Stop button.
        /// </summary>
        private void ChangeTrainingDisplayEnable(bool enable)
        {
            this.btnStartTrain.Enabled = !enable;
            this.btnStopTrain.Enabled = enable;
            this.waitAnimation1.Animate = enable;
        }

        /// <summary>
        /// A profile's child nodes are rebuilt when their count differs from its weld list. They
        /// are also rebuilt when changeWeldSourceToFile is set and the profile is checked and has
        /// welds, so the source icons get updated.
        /// </summary>
        private void UpdateWeldTree(bool changeWeldSourceToFile = false)
        {
            treeWelds.BeginUpdate();
            for (int i = 0; i < NumberOfProfiles; i++)
            {
                TreeNode node = treeWelds.Nodes[i];
                bool isCheckedNode = treeWelds.Nodes[i].Checked;
                // Example: a profile with 3 welds and 3 nodes is left alone unless the apply
                // refresh passes true and the profile is checked.
                if (node.Nodes.Count != trainingWelds[i].Count || (changeWeldSourceToFile & isCheckedNode && trainingWelds[i].Count > 0))
                {
                    // update the nodes for the profile
                    node.Nodes.Clear();
                    for (int j = 0; j < trainingWelds[i].Count; j++)
                    {
                        TreeNode newNode = CreateWeldNode(trainingWelds[i][j], changeWeldSourceToFile, isCheckedNode);
                        node.Nodes.Add(newNode);
                    }
                }
                // "update" marks a profile that has welds. "graydot" marks an empty one.
                treeWelds.Nodes[i].ImageKey = treeWelds.Nodes[i].SelectedImageKey = trainingWelds[i].Count > 0 ? "update" : "graydot";
            }
            treeWelds.EndUpdate();
        }

        /// <summary>
        /// The Tag holds the weld object itself. The delete, copy, rename and remove-all handlers
        /// read it back from there.
        /// </summary>
        private TreeNode CreateWeldNode(ProductionMonitoringTrainingWeld weld, bool changeWeldSourceToFile, bool isCheckedNode)
        {
            var weldNode = new TreeNode(weld.weldName);
            weldNode.Tag = weld;

            if (weld.Exists)
            {
                // After a successful apply, machine-sourced welds in checked profiles are switched
                // to file source. This changes the shared weld object, not just the node.
                if (changeWeldSourceToFile & isCheckedNode && weld.WeldSource == TrainingWeldDataSource.Machine)
                {
                    weld.WeldSource = TrainingWeldDataSource.File;
                }
                // A red dot marks a weld still sourced from the machine, and the save icon marks
                // one backed by a file. Welds whose file is missing get "Disabled".
                weldNode.ImageKey = weldNode.SelectedImageKey = (weld.WeldSource == TrainingWeldDataSource.Machine) ? "reddot" : "save16.png";
            }
            else
            {
                weldNode.ImageKey = weldNode.SelectedImageKey = "Disabled";
            }

            return weldNode;
        }

        /// <summary>
        /// The tree uses OwnerDrawText. A selected node is drawn with black text and a dotted
        /// frame, while other nodes fall back to default drawing. The limit icons are then painted
        /// to the right of the text bounds.
        /// </summary>
        private void treeWelds_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {                
                TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.NodeFont, e.Bounds, Color.Black);

                using (Pen pen1 = new Pen(e.Node.ForeColor))
                {
                    pen1.DashStyle = DashStyle.Dot;
                    Rectangle draw = e.Bounds;
                    draw.Width -= 1;
                    draw.Height -= 1;
                    e.Graphics.DrawRectangle(pen1, draw);
                }
            }
            else
            {
                e.DrawDefault = true;
            }

            // Nothing more is drawn until limits exist for the node's index, which happens after
            // GetProfileLimits has run.
            if (this.profileLimits[e.Node.Index] == null)
            {
                return;
            }
            int profileNumber = e.Node.Index;
            switch (e.Node.Level)
            {
                case 0:     // top level, profile
                    // A local pixel offset for stacking icons left to right. It hides the zoom
                    // field of the same name.
                    int offset = 0;
                    if (this.weldScoreSupported)
                    {
                        // The colored S icon means WeldScore limits are enabled. The gray one
                        // means they are disabled but the sector for this profile is valid. The S
                        // slot's width is reserved even when neither icon is drawn.
                        if (this.profileLimits[profileNumber].LimitsEnabledS)
                        {
                            e.Graphics.DrawImageUnscaled(Resources.haveS, e.Bounds.Right + offset, e.Bounds.Top);
                        }

                        if (!this.profileLimits[profileNumber].LimitsEnabledS && this.weldScoreSector.profiles[profileNumber].valid)
                        {
                            e.Graphics.DrawImageUnscaled(Resources.haveS_gray, e.Bounds.Right + offset, e.Bounds.Top);
                        }
                        offset += Resources.haveS_gray.Width;
                    }

                    // For revisions 4 and below, each icon depends only on a non-zero low or high
                    // limit. Later revisions also need that limit type to be enabled. Example:
                    // revision 5 with amperage enabled and amperageLow 100 draws haveA.
                    if (this.prodMonRev <= 4 || this.profileLimits[profileNumber].LimitsEnabledT)
                    {
                        if (this.profileLimits[profileNumber].durationLow != 0.0
                            || this.profileLimits[profileNumber].durationHigh != 0.0)
                        {
                            e.Graphics.DrawImageUnscaled(Resources.haveT, e.Bounds.Right + offset,
                                e.Bounds.Top);
                            offset += Resources.haveT.Width;
                        }
                    }
                    if (this.prodMonRev <= 4 || this.profileLimits[profileNumber].LimitsEnabledA)
                    {
                        if (this.profileLimits[profileNumber].amperageLow != 0.0
                            || this.profileLimits[profileNumber].amperageHigh != 0.0)
                        {
                            e.Graphics.DrawImageUnscaled(Resources.haveA, e.Bounds.Right + offset,
                                e.Bounds.Top);
                            offset += Resources.haveA.Width;
                        }
                    }
                    if (this.prodMonRev <= 4 || this.profileLimits[profileNumber].LimitsEnabledV)
                    {
                        if (this.profileLimits[profileNumber].voltageLow != 0.0
                            || this.profileLimits[profileNumber].voltageHigh != 0.0)
                        {
                            e.Graphics.DrawImageUnscaled(Resources.haveV, e.Bounds.Right + offset,
                                e.Bounds.Top);
                            offset += Resources.haveV.Width;
                        }
                    }
                    if ((this.prodMonRev <= 4 || this.profileLimits[profileNumber].LimitsEnabledW)
                        && (this.profileLimits[profileNumber].wfsLow != 0.0
                            || this.profileLimits[profileNumber].wfsHigh != 0.0))
                    {
                        e.Graphics.DrawImageUnscaled(Resources.haveW, e.Bounds.Right + offset,
                            e.Bounds.Top);
                        offset += Resources.haveW.Width;
                    }
                    break;
                // For weld nodes, a 16-pixel strip of window color is painted starting 32 pixels
                // left of the text bounds.
                case 1:     // second level, weld
                    {
                        SolidBrush brush = new SolidBrush(SystemColors.Window);
                        e.Graphics.FillRectangle(brush, (e.Bounds.X - 30 - 2), e.Bounds.Y, 16, e.Bounds.Height);
                        break;
                    }
            }
        }

        /// <summary>
        /// Acts on the selected weld node. The context menu enables this item only when a weld node
        /// is selected.
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (this.treeWelds.SelectedNode == null)
            {
                return;
            }

            DialogResult response = MessageBox.Show(this,
                Localizer.GetLocalizedUIString("msg_ConfirmDeleteWeld"),
                Application.ProductName,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (response != DialogResult.Yes)
            {
                return;
            }

            // The indexes and source are captured before the removal changes the list.
            var selectedProfile = this.treeWelds.SelectedNode.Parent.Index;
            var selectedWeld = this.treeWelds.SelectedNode.Index;
            var weldSource = ((ProductionMonitoringTrainingWeld)this.treeWelds.SelectedNode.Tag).WeldSource;
            // Only the list changes here. The child nodes keep the old weld until UpdateWeldTree
            // at the end sees the count mismatch and rebuilds them.
            this.trainingWelds[selectedProfile].RemoveAt(selectedWeld);

            // when there are no more welds in the profile, revert to the profile 
            // training limits from the machine
            if (this.trainingWelds[selectedProfile].Count == 0)
            {
                // The machine's limits are re-read only for profiles that exist on it at present.
                int numberOfProfiles = CommonHelpers.MachineNumberOfProfilesCurrently(this.prodMonObject);
                if (selectedProfile < numberOfProfiles)
                {
                    this.profileLimits[selectedProfile].Read(this.prodMonObject, this.prodMonRev);
                }
            }

            try
            {
                // The node's Tag still holds the removed weld, because the tree has not yet been
                // rebuilt.
                var weldToReject = (ProductionMonitoringTrainingWeld)this.treeWelds.SelectedNode.Tag;
                this.controller.RemoveWeldLinkInXmlFile(weldToReject);
            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // handle the check box - if no welds uncheck the profile
            if (this.treeWelds.Nodes[selectedProfile].Checked)
            {
                // For a checked profile, the check is dropped once it has no welds left. Otherwise
                // the profile node is selected. For an unchecked profile, deleting a file-sourced
                // weld while others remain checks it, which fires AfterCheck and selects it.
                // Otherwise the profile node is just selected.
                if (this.trainingWelds[selectedProfile].Count == 0)
                {
                    this.treeWelds.Nodes[selectedProfile].Checked = false;
                }
                else
                {
                    this.treeWelds.SelectedNode = this.treeWelds.Nodes[selectedProfile];
                }
            }
            else
            {
                if (!(weldSource == TrainingWeldDataSource.Machine) && this.trainingWelds[selectedProfile].Count > 0)
                {
                    this.treeWelds.Nodes[selectedProfile].Checked = true;
                }
                else
                {
                    this.treeWelds.SelectedNode = this.treeWelds.Nodes[selectedProfile];
                }
            }

            this.UpdateWeldTree();
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With nothing selected, only Delete is disabled. The other items keep whatever state
            // they had.
            if (this.treeWelds.SelectedNode == null)
            {
                this.mnuDelete.Enabled = false;
                return;
            }
            // Delete, copy and rename apply to weld nodes. Load and remove-all apply to profile
            // nodes.
            this.mnuDelete.Enabled = this.copyWeldToolStripMenuItem.Enabled = this.renameWeldToolStripMenuItem.Enabled = (this.treeWelds.SelectedNode.Level == 1);
            this.loadWeldToolStripMenuItem.Enabled = removeAllWeldsToolStripMenuItem.Enabled = (this.treeWelds.SelectedNode.Level == 0);
            if(this.treeWelds.SelectedNode.Level == 1)
            {
                // Copy reloads the weld from its file, so it is disabled when that file no longer
                // exists.
                if(!((ProductionMonitoringTrainingWeld)this.treeWelds.SelectedNode.Tag).Exists)
                {
                    this.copyWeldToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Also called directly with null arguments after data changes. It reads only SelectedNode,
        /// so the arguments are never used.
        /// </summary>
        private void treeWelds_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.treeWelds.SelectedNode == null)
            {
                // With no selection, the whole chart and limits group is disabled.
                this.gbSettings.Enabled = false;
                return;
            }

            this.gbSettings.Enabled = true;

            // The profile is the node itself for level 0, or its parent for a weld node.
            var profileNumber = (this.treeWelds.SelectedNode.Level == 0) ? this.treeWelds.SelectedNode.Index : this.treeWelds.SelectedNode.Parent.Index;
            // The prev* fields change only when the matching last* value changes. The comparison
            // below then resets the zoom flags.
            if (profileNumber != lastSelectedProfile)
            {
                prevSelectedProfile = lastSelectedProfile;
            }
            lastSelectedProfile = profileNumber;
            var weldNumber = (this.treeWelds.SelectedNode.Level == 0) ? -1 : this.treeWelds.SelectedNode.Index;
            if (weldNumber != lastSelectedWeldIndex)
            {
                prevSelectedWeldIndex = lastSelectedWeldIndex;
            }
            lastSelectedWeldIndex = weldNumber;
            this.gbSettings.Text = String.Format(Localizer.GetLocalizedUIString("pmtrain_profileSettings"), (profileNumber + 1).ToString());
            
            // A different profile or weld clears the zoom and drag flags, so the charts go back to
            // full range.
            if(lastSelectedProfile != prevSelectedProfile || lastSelectedWeldIndex != prevSelectedWeldIndex)
            {
                isZoomed = false;
                isMouseEventOccured = false;
            }

            try
            {
                // Passing 0 is ignored unless isClicked is set. Normally updateChart recomputes
                // the full range from the welds.
                var maxT = 0.0;
                updateChart(profileNumber, weldNumber, maxT);
                this.SetTrainingLabels();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Plots every weld of the profile on the three charts, then the limit lines, then the
        /// limits list. Unless isClicked is set, it also resets all zoom state to the full range.
        /// </summary>
        void updateChart(int selectedProfile, int selectedWeldIndex, double maxT)
        {
            try
            {
                var requestedMaxT = maxT;
                // All series are rebuilt from scratch. Weld i becomes series i on each chart until
                // the selected one is moved to the end.
                chartA.Series.Clear();
                chartV.Series.Clear();
                chartW.Series.Clear();
                // Every minimum and maximum starts at 0, so each y range always includes zero.
                // minT stays 0, which makes the full view start at 0 s.
                double minA = 0.0, maxA = 0.0, minV = 0.0, maxV = 0.0, minW = 0.0, maxW = 0.0, minT = 0.0;
                maxT = 0;
                for (int i = 0; i < trainingWelds[selectedProfile].Count; i++)
                {                    
                    // Each sample is 1/50 of an axis unit, and the axis is labelled in seconds.
                    // Example: 100 points is 2.0 s, which is where the cyan colors end and green
                    // begins.
                    float second = trainingWelds[selectedProfile][i].numPoints / 50.0f;
                    var darker = (second < 2.0f) ? Color.DarkCyan : Color.Green;
                    var lighter = (second < 2.0f) ? Color.Cyan : Color.Lime;
                    chartA.Series.Add(new ChartDataSeries());
                    chartA.Series[i].SeriesPen.Width = 1.0f;
                    // All traces are light when a profile is selected. When a weld is selected
                    // they are dark, and the selected one is made light again below.
                    chartA.Series[i].SeriesPen.Color = (selectedWeldIndex == -1) ? lighter : darker;
                    chartV.Series.Add(new ChartDataSeries());
                    chartV.Series[i].SeriesPen.Width = 1.0f;
                    chartV.Series[i].SeriesPen.Color = (selectedWeldIndex == -1) ? lighter : darker;
                    chartW.Series.Add(new ChartDataSeries());
                    chartW.Series[i].SeriesPen.Width = 1.0f;
                    chartW.Series[i].SeriesPen.Color = (selectedWeldIndex == -1) ? lighter : darker;

                    ProductionMonitoringTrainingWeld weld = trainingWelds[selectedProfile][i];
                    for (int j = 0; j < weld.numPoints; j++)
                    {
                        // X is the sample index divided by 50, so each of the three charts shares
                        // the same time axis.
                        chartA.Series[i].points.Add(new PointF(j / (float)50.0, (float)weld.amperage[j]));
                        chartV.Series[i].points.Add(new PointF(j / (float)50.0, (float)weld.voltage[j]));                        
                        chartW.Series[i].points.Add(new PointF(j / (float)50.0, (float)weld.wfs[j]));                        

                        if (weld.amperage[j] < minA)
                            minA = weld.amperage[j];
                        if (weld.amperage[j] > maxA)
                            maxA = weld.amperage[j];
                        if (weld.voltage[j] < minV)
                            minV = weld.voltage[j];
                        if (weld.voltage[j] > maxV)
                            maxV = weld.voltage[j];
                        if (weld.wfs[j] < minW)
                            minW = weld.wfs[j];
                        if (weld.wfs[j] > maxW)
                            maxW = weld.wfs[j];
                    }
                    // maxT ends as the longest weld's duration. Example: 250 points gives 5.0 s.
                    if (weld.numPoints / 50.0 > maxT)
                        maxT = weld.numPoints / 50.0;
                }

                // A zoom button asked for this maxT, so the zoom fields keep their values. The
                // flag is used up here.
                if (isClicked == true)
                {
                    maxT = requestedMaxT;
                    isClicked = false;
                }
                else
                {
                    // Full-range zoom state. Example: maxT 5.0 gives a right edge and ceiling of
                    // 5.0, a max-zoom floor of 1.0 and a step of 0.25.
                    maxNumChartPoint = maxT;
                    maxNumChartPointZoomOut = maxT;
                    var minConsideringValue = 0.8 * maxT;
                    minNumChartPoint = maxT - minConsideringValue;
                    originalXmin = minT;
                    offset = 0.05 * maxT;
                }

                // A flat trace gets a y range. The minimum drops by 0.1 only when it equals the
                // maximum, and the maximum always gains 0.1. Example: all amperage 0 gives -0.1 to
                // 0.1.
                if (Math.Abs(minA - maxA) < double.Epsilon)
                    minA = minA - 0.1;
                maxA = maxA + 0.1;
                if (Math.Abs(minV - maxV) < double.Epsilon)
                    minV = minV - 0.1;
                maxV = maxV + 0.1;
                if (Math.Abs(minW - maxW) < double.Epsilon)
                    minW = minW - 0.1;
                maxW = maxW + 0.1;
                // All three charts share the same x range.
                chartA.BottomMin = chartV.BottomMin = chartW.BottomMin = minT;
                chartA.BottomMax = chartV.BottomMax = chartW.BottomMax = maxT;
                // Records the plotted range for the pan and zoom buttons.
                lastminT = minT;
                lastmaxT = maxT;

                ChartDataSeries series = null;
                ProductionMonitoringProfileLimits profile;
                // For a weld node, limits are computed from that weld alone into a temporary
                // object, so profileLimits is not touched. For a profile node, profileLimits for
                // the profile is regenerated from all its welds on every redraw.
                if (selectedWeldIndex != -1)
                {
                    series = chartA.Series[selectedWeldIndex];
                    ProductionMonitoringProfileLimits tempLimits = 
                        new ProductionMonitoringProfileLimits(selectedProfile);
                    var list = new List<ProductionMonitoringTrainingWeld>
                            {
                                this.trainingWelds[selectedProfile][selectedWeldIndex]
                            };
                    WeldScoreAlgorithms.GenerateProfileLimits(list, ref tempLimits);
                    if (this.weldScoreSupported)
                    {
                        WeldScoreAlgorithms.CalculateStartEndDelay(list, ref tempLimits);
                    }
                    tempLimits.NormalizeValues();
                    profile = tempLimits;
                }
                else
                {
                    WeldScoreAlgorithms.GenerateProfileLimits(this.trainingWelds[selectedProfile], ref this.profileLimits[selectedProfile]);
                    if (this.weldScoreSupported)
                    {
                        WeldScoreAlgorithms.CalculateStartEndDelay(this.trainingWelds[selectedProfile], ref this.profileLimits[selectedProfile]);
                    }
                    this.profileLimits[selectedProfile].NormalizeValues();
                    profile = this.profileLimits[selectedProfile];
                }

                // red lines for regular limits                                                    
                var ll = new ChartDataSeries();
                // Each limit is a horizontal line from minT to maxT, drawn as a half-transparent
                // red pen 3 px wide. A limit outside the data widens the y range to 0.5 beyond it.
                // Example: data peaking at 120 with a high limit of 130 gives a maximum of 130.5.
                chartA.Series.Add(ll);
                ll.points.Add(new PointF((float)minT, (float)profile.amperageLow));
                ll.points.Add(new PointF((float)maxT, (float)profile.amperageLow));
                ll.SeriesPen = new Pen(Color.FromArgb(128, Color.Red), 3);
                if (profile.amperageLow < minA)
                    minA = profile.amperageLow - 0.5;
                if (profile.amperageLow > maxA)
                    maxA = profile.amperageLow + 0.5;
                var hl = new ChartDataSeries();
                chartA.Series.Add(hl);
                hl.points.Add(new PointF((float)minT, (float)profile.amperageHigh));
                hl.points.Add(new PointF((float)maxT, (float)profile.amperageHigh));
                hl.SeriesPen = new Pen(Color.FromArgb(128, Color.Red), 3);
                if (profile.amperageHigh < minA)
                    minA = profile.amperageHigh - 0.5;
                if (profile.amperageHigh > maxA)
                    maxA = profile.amperageHigh + 0.5;

                // Voltage limits follow the same pattern on chartV.
                ll = new ChartDataSeries();
                chartV.Series.Add(ll);
                ll.points.Add(new PointF((float)minT, (float)profile.voltageLow));
                ll.points.Add(new PointF((float)maxT, (float)profile.voltageLow));
                ll.SeriesPen = new Pen(Color.FromArgb(128, Color.Red), 3);
                if (profile.voltageLow < minV)
                    minV = profile.voltageLow - 0.5;
                if (profile.voltageLow > maxV)
                    maxV = profile.voltageLow + 0.5;
                hl = new ChartDataSeries();
                chartV.Series.Add(hl);
                hl.points.Add(new PointF((float)minT, (float)profile.voltageHigh));
                hl.points.Add(new PointF((float)maxT, (float)profile.voltageHigh));
                hl.SeriesPen = new Pen(Color.FromArgb(128, Color.Red), 3);
                if (profile.voltageHigh < minV)
                    minV = profile.voltageHigh - 0.5;
                if (profile.voltageHigh > maxV)
                    maxV = profile.voltageHigh + 0.5;                

                // Wire-feed-speed limits follow the same pattern on chartW.
                ll = new ChartDataSeries();
                chartW.Series.Add(ll);
                ll.points.Add(new PointF((float)minT, (float)profile.wfsLow));
                ll.points.Add(new PointF((float)maxT, (float)profile.wfsLow));
                ll.SeriesPen = new Pen(Color.FromArgb(128, Color.Red), 3);
                if (profile.wfsLow < minW)
                    minW = profile.wfsLow - 0.5;
                if (profile.wfsLow > maxW)
                    maxW = profile.wfsLow + 0.5;
                hl = new ChartDataSeries();
                chartW.Series.Add(hl);
                hl.points.Add(new PointF((float)minT, (float)profile.wfsHigh));
                hl.points.Add(new PointF((float)maxT, (float)profile.wfsHigh));
                hl.SeriesPen = new Pen(Color.FromArgb(128, Color.Red), 3);
                if (profile.wfsHigh < minW)
                    minW = profile.wfsHigh - 0.5;
                if (profile.wfsHigh > maxW)
                    maxW = profile.wfsHigh + 0.5;                

                // orange lines for start/end delays
                var ol = new ChartDataSeries();
                // A vertical orange line at the start delay spans each chart's final y range, so
                // it must be added after all the range widening above.
                chartA.Series.Add(ol);
                ol.points.Add(new PointF((float)profile.startDelay, (float)minA));
                ol.points.Add(new PointF((float)profile.startDelay, (float)maxA));
                ol.SeriesPen = new Pen(Color.FromArgb(128, Color.Orange), 3f);
                ol = new ChartDataSeries();
                chartV.Series.Add(ol);
                ol.points.Add(new PointF((float)profile.startDelay, (float)minV));
                ol.points.Add(new PointF((float)profile.startDelay, (float)maxV));
                ol.SeriesPen = new Pen(Color.FromArgb(128, Color.Orange), 3f);
                ol = new ChartDataSeries();
                chartW.Series.Add(ol);
                ol.points.Add(new PointF((float)profile.startDelay, (float)minW));
                ol.points.Add(new PointF((float)profile.startDelay, (float)maxW));
                ol.SeriesPen = new Pen(Color.FromArgb(128, Color.Orange), 3f);
                // The end-delay line is drawn only for a single weld, measured back from that
                // weld's last sample. Example: 250 points ends at x 4.98, and an end delay of 0.5
                // puts the line at 4.48.
                if (selectedWeldIndex != -1 && series != null)
                {
                    double last = series.points[series.points.Count - 1].X;
                    ol = new ChartDataSeries();
                    chartA.Series.Add(ol);
                    ol.points.Add(new PointF((float)(last - profile.endDelay), (float)minA));
                    ol.points.Add(new PointF((float)(last - profile.endDelay), (float)maxA));
                    ol.SeriesPen = new Pen(Color.FromArgb(128, Color.Orange), 3f);
                    ol = new ChartDataSeries();
                    chartV.Series.Add(ol);
                    ol.points.Add(new PointF((float)(last - profile.endDelay), (float)minV));
                    ol.points.Add(new PointF((float)(last - profile.endDelay), (float)maxV));
                    ol.SeriesPen = new Pen(Color.FromArgb(128, Color.Orange), 3f);
                    ol = new ChartDataSeries();
                    chartW.Series.Add(ol);
                    ol.points.Add(new PointF((float)(last - profile.endDelay), (float)minW));
                    ol.points.Add(new PointF((float)(last - profile.endDelay), (float)maxW));
                    ol.SeriesPen = new Pen(Color.FromArgb(128, Color.Orange), 3f);
                }

                // The selected weld's series is removed and added again, so it is drawn last, on
                // top. Its index is still selectedWeldIndex, because the limit series were
                // appended after the weld series.
                if (selectedWeldIndex != -1)
                {
                    // move the selected weld to the foreground and highlight it
                    Color color = (trainingWelds[selectedProfile][selectedWeldIndex].numPoints / 50.0f < 2.0f) ? Color.Cyan : Color.Lime;
                    ChartDataSeries ser = chartA.Series[selectedWeldIndex];
                    chartA.Series.Remove(ser);
                    chartA.Series.Add(ser);
                    ser.SeriesPen.Color = color;
                    ser = chartV.Series[selectedWeldIndex];
                    chartV.Series.Remove(ser);
                    chartV.Series.Add(ser);
                    ser.SeriesPen.Color = color;
                    ser = chartW.Series[selectedWeldIndex];
                    chartW.Series.Remove(ser);
                    chartW.Series.Add(ser);
                    ser.SeriesPen.Color = color;
                }

                // The y ranges are applied only after all widening, so the limit and delay lines
                // fit on the charts.
                chartA.LeftMin = minA;
                chartA.LeftMax = maxA;
                chartV.LeftMin = minV;
                chartV.LeftMax = maxV;
                chartW.LeftMin = minW;
                chartW.LeftMax = maxW;

                // The rows are added in a fixed order: 0 and 1 duration high and low, 2 start
                // delay, 3 end delay, 4 and 5 amperage, 6 and 7 voltage, 8 and 9 wire feed speed.
                // lstTrainParams_AfterLabelEdit maps edits by these row indexes.
                this.lstTrainParams.BeginUpdate();
                this.lstTrainParams.Items.Clear();
                this.lstTrainParams.Items.Add(profile.durationHighText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_highLimT"));
                this.lstTrainParams.Items.Add(profile.durationLowText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_lowLimT"));
                this.lstTrainParams.Items.Add(profile.startDelayText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmcfg_lblStartDelay"));
                this.lstTrainParams.Items.Add(profile.endDelayText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmcfg_lblEndDelay"));
                this.lstTrainParams.Items.Add(profile.amperageHighText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_highLimA"));
                this.lstTrainParams.Items.Add(profile.amperageLowText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_lowLimA"));
                this.lstTrainParams.Items.Add(profile.voltageHighText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_highLimV"));
                this.lstTrainParams.Items.Add(profile.voltageLowText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_lowLimV"));
                this.lstTrainParams.Items.Add(profile.wfsHighText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_highLimW"));
                this.lstTrainParams.Items.Add(profile.wfsLowText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_lowLimW"));
                this.lstTrainParams.EndUpdate();
            }
            catch { }
        }


        /// <summary>
        /// Plots the same content for an explicit x window. The zoom, pan and drag handlers use it.
        /// It never resets the zoom fields, except for the right edge, and the callers update
        /// lastminT and lastmaxT themselves.
        /// </summary>
        void updateChart(int selectedProfile, int selectedWeldIndex, double minT, double maxT)
        {
            try
            {
                chartA.Series.Clear();
                chartV.Series.Clear();
                chartW.Series.Clear();                
                double minA = 0.0, maxA = 0.0, minV = 0.0, maxV = 0.0, minW = 0.0, maxW = 0.0;
                // The y ranges come from every sample of every weld, not only the samples inside
                // the window, so zooming in time does not rescale the y axes.
                for (int i = 0; i < trainingWelds[selectedProfile].Count; i++)
                {
                    float second = trainingWelds[selectedProfile][i].numPoints / 50.0f;
                    var darker = (second < 2.0f) ? Color.DarkCyan : Color.Green;
                    var lighter = (second < 2.0f) ? Color.Cyan : Color.Lime;
                    chartA.Series.Add(new ChartDataSeries());
                    chartA.Series[i].SeriesPen.Width = 1.0f;
                    chartA.Series[i].SeriesPen.Color = (selectedWeldIndex == -1) ? lighter : darker;
                    chartV.Series.Add(new ChartDataSeries());
                    chartV.Series[i].SeriesPen.Width = 1.0f;
                    chartV.Series[i].SeriesPen.Color = (selectedWeldIndex == -1) ? lighter : darker;
                    chartW.Series.Add(new ChartDataSeries());
                    chartW.Series[i].SeriesPen.Width = 1.0f;
                    chartW.Series[i].SeriesPen.Color = (selectedWeldIndex == -1) ? lighter : darker;                    

                    ProductionMonitoringTrainingWeld weld = trainingWelds[selectedProfile][i];
                    for (int j = 0; j < weld.numPoints; j++)
                    {
                        chartA.Series[i].points.Add(new PointF(j / 50.0f, (float)weld.amperage[j]));
                        chartV.Series[i].points.Add(new PointF(j / 50.0f, (float)weld.voltage[j]));                        
                        chartW.Series[i].points.Add(new PointF(j / 50.0f, (float)weld.wfs[j]));                        

                        if (weld.amperage[j] < minA)
                            minA = weld.amperage[j];
                        if (weld.amperage[j] > maxA)
                            maxA = weld.amperage[j];
                        if (weld.voltage[j] < minV)
                            minV = weld.voltage[j];
                        if (weld.voltage[j] > maxV)
                            maxV = weld.voltage[j];
                        if (weld.wfs[j] < minW)
                            minW = weld.wfs[j];
                        if (weld.wfs[j] > maxW)
                            maxW = weld.wfs[j];
                    }
                }
                // The right edge of the window becomes the current zoom edge.
                maxNumChartPoint = maxT;
                if (Math.Abs(minA - maxA) < double.Epsilon)
                    minA = minA - 0.1;
                maxA = maxA + 0.1;
                if (Math.Abs(minV - maxV) < double.Epsilon)
                    minV = minV - 0.1;
                maxV = maxV + 0.1;
                if (Math.Abs(minW - maxW) < double.Epsilon)
                    minW = minW - 0.1;
                maxW = maxW + 0.1;

                // The window comes directly from the caller, without clamping.
                chartA.BottomMin = chartV.BottomMin = chartW.BottomMin = minT;
                chartA.BottomMax = chartV.BottomMax = chartW.BottomMax = maxT;

                ChartDataSeries series = null;
                ProductionMonitoringProfileLimits profile;
                // The limit choice matches the three-argument overload. A profile view regenerates
                // profileLimits here as well.
                if (selectedWeldIndex != -1)
                {
                    series = chartA.Series[selectedWeldIndex];
                    ProductionMonitoringProfileLimits tempLimits =
                        new ProductionMonitoringProfileLimits(selectedProfile);
                    var list = new List<ProductionMonitoringTrainingWeld>
                            {
                                this.trainingWelds[selectedProfile][selectedWeldIndex]
                            };
                    WeldScoreAlgorithms.GenerateProfileLimits(list, ref tempLimits);
                    if (this.weldScoreSupported)
                    {
                        WeldScoreAlgorithms.CalculateStartEndDelay(list, ref tempLimits);
                    }
                    tempLimits.NormalizeValues();
                    profile = tempLimits;
                }
                else
                {
                    WeldScoreAlgorithms.GenerateProfileLimits(this.trainingWelds[selectedProfile], ref this.profileLimits[selectedProfile]);
                    if (this.weldScoreSupported)
                    {
                        WeldScoreAlgorithms.CalculateStartEndDelay(this.trainingWelds[selectedProfile], ref this.profileLimits[selectedProfile]);
                    }
                    this.profileLimits[selectedProfile].NormalizeValues();
                    profile = this.profileLimits[selectedProfile];
                }

                // red lines for regular limits                                                    
                var ll = new ChartDataSeries();
                // The limit lines span only the requested window, from minT to maxT.
                chartA.Series.Add(ll);
                ll.points.Add(new PointF((float)minT, (float)profile.amperageLow));
                ll.points.Add(new PointF((float)maxT, (float)profile.amperageLow));
                ll.SeriesPen = new Pen(Color.FromArgb(128, Color.Red), 3);
                if (profile.amperageLow < minA)
                    minA = profile.amperageLow - 0.5;
                if (profile.amperageLow > maxA)
                    maxA = profile.amperageLow + 0.5;
                var hl = new ChartDataSeries();
                chartA.Series.Add(hl);
                hl.points.Add(new PointF((float)minT, (float)profile.amperageHigh));
                hl.points.Add(new PointF((float)maxT, (float)profile.amperageHigh));
                hl.SeriesPen = new Pen(Color.FromArgb(128, Color.Red), 3);
                if (profile.amperageHigh < minA)
                    minA = profile.amperageHigh - 0.5;
                if (profile.amperageHigh > maxA)
                    maxA = profile.amperageHigh + 0.5;

                ll = new ChartDataSeries();
                chartV.Series.Add(ll);
                ll.points.Add(new PointF((float)minT, (float)profile.voltageLow));
                ll.points.Add(new PointF((float)maxT, (float)profile.voltageLow));
                ll.SeriesPen = new Pen(Color.FromArgb(128, Color.Red), 3);
                if (profile.voltageLow < minV)
                    minV = profile.voltageLow - 0.5;
                if (profile.voltageLow > maxV)
                    maxV = profile.voltageLow + 0.5;
                hl = new ChartDataSeries();
                chartV.Series.Add(hl);
                hl.points.Add(new PointF((float)minT, (float)profile.voltageHigh));
                hl.points.Add(new PointF((float)maxT, (float)profile.voltageHigh));
                hl.SeriesPen = new Pen(Color.FromArgb(128, Color.Red), 3);
                if (profile.voltageHigh < minV)
                    minV = profile.voltageHigh - 0.5;
                if (profile.voltageHigh > maxV)
                    maxV = profile.voltageHigh + 0.5;

                ll = new ChartDataSeries();
                chartW.Series.Add(ll);
                ll.points.Add(new PointF((float)minT, (float)profile.wfsLow));
                ll.points.Add(new PointF((float)maxT, (float)profile.wfsLow));
                ll.SeriesPen = new Pen(Color.FromArgb(128, Color.Red), 3);
                if (profile.wfsLow < minW)
                    minW = profile.wfsLow - 0.5;
                if (profile.wfsLow > maxW)
                    maxW = profile.wfsLow + 0.5;
                hl = new ChartDataSeries();
                chartW.Series.Add(hl);
                hl.points.Add(new PointF((float)minT, (float)profile.wfsHigh));
                hl.points.Add(new PointF((float)maxT, (float)profile.wfsHigh));
                hl.SeriesPen = new Pen(Color.FromArgb(128, Color.Red), 3);
                if (profile.wfsHigh < minW)
                    minW = profile.wfsHigh - 0.5;
                if (profile.wfsHigh > maxW)
                    maxW = profile.wfsHigh + 0.5;                

                // orange lines for start/end delays
                var ol = new ChartDataSeries();
                // The start-delay line is placed at its absolute time, so it drops out of view
                // when the window starts after it.
                chartA.Series.Add(ol);
                ol.points.Add(new PointF((float)profile.startDelay, (float)minA));
                ol.points.Add(new PointF((float)profile.startDelay, (float)maxA));
                ol.SeriesPen = new Pen(Color.FromArgb(128, Color.Orange), 3f);
                ol = new ChartDataSeries();
                chartV.Series.Add(ol);
                ol.points.Add(new PointF((float)profile.startDelay, (float)minV));
                ol.points.Add(new PointF((float)profile.startDelay, (float)maxV));
                ol.SeriesPen = new Pen(Color.FromArgb(128, Color.Orange), 3f);

                ol = new ChartDataSeries();
                chartW.Series.Add(ol);
                ol.points.Add(new PointF((float)profile.startDelay, (float)minW));
                ol.points.Add(new PointF((float)profile.startDelay, (float)maxW));
                ol.SeriesPen = new Pen(Color.FromArgb(128, Color.Orange), 3f);

                // The end-delay line is again drawn only for a single weld, from that weld's last
                // sample.
                if (selectedWeldIndex != -1 && series != null)
                {
                    double last = series.points[series.points.Count - 1].X;
                    ol = new ChartDataSeries();
                    chartA.Series.Add(ol);
                    ol.points.Add(new PointF((float)(last - profile.endDelay), (float)minA));
                    ol.points.Add(new PointF((float)(last - profile.endDelay), (float)maxA));
                    ol.SeriesPen = new Pen(Color.FromArgb(128, Color.Orange), 3f);
                    ol = new ChartDataSeries();
                    chartV.Series.Add(ol);
                    ol.points.Add(new PointF((float)(last - profile.endDelay), (float)minV));
                    ol.points.Add(new PointF((float)(last - profile.endDelay), (float)maxV));
                    ol.SeriesPen = new Pen(Color.FromArgb(128, Color.Orange), 3f);
                    ol = new ChartDataSeries();
                    chartW.Series.Add(ol);
                    ol.points.Add(new PointF((float)(last - profile.endDelay), (float)minW));
                    ol.points.Add(new PointF((float)(last - profile.endDelay), (float)maxW));
                    ol.SeriesPen = new Pen(Color.FromArgb(128, Color.Orange), 3f);
                }

                // The selected weld is moved to the end and brightened, as in the three-argument
                // overload.
                if (selectedWeldIndex != -1)
                {
                    // move the selected weld to the foreground and highlight it
                    Color color = (trainingWelds[selectedProfile][selectedWeldIndex].numPoints / 50.0f < 2.0f) ? Color.Cyan : Color.Lime;
                    ChartDataSeries ser = chartA.Series[selectedWeldIndex];
                    chartA.Series.Remove(ser);
                    chartA.Series.Add(ser);
                    ser.SeriesPen.Color = color;
                    ser = chartV.Series[selectedWeldIndex];
                    chartV.Series.Remove(ser);
                    chartV.Series.Add(ser);
                    ser.SeriesPen.Color = color;
                    ser = chartW.Series[selectedWeldIndex];
                    chartW.Series.Remove(ser);
                    chartW.Series.Add(ser);
                    ser.SeriesPen.Color = color;                    
                }

                chartA.LeftMin = minA;
                chartA.LeftMax = maxA;
                chartV.LeftMin = minV;
                chartV.LeftMax = maxV;
                chartW.LeftMin = minW;
                chartW.LeftMax = maxW;

                // Same row order as the three-argument overload, which
                // lstTrainParams_AfterLabelEdit relies on.
                this.lstTrainParams.BeginUpdate();
                this.lstTrainParams.Items.Clear();
                this.lstTrainParams.Items.Add(profile.durationHighText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_highLimT"));
                this.lstTrainParams.Items.Add(profile.durationLowText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_lowLimT"));
                this.lstTrainParams.Items.Add(profile.startDelayText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmcfg_lblStartDelay"));
                this.lstTrainParams.Items.Add(profile.endDelayText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmcfg_lblEndDelay"));
                this.lstTrainParams.Items.Add(profile.amperageHighText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_highLimA"));
                this.lstTrainParams.Items.Add(profile.amperageLowText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_lowLimA"));
                this.lstTrainParams.Items.Add(profile.voltageHighText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_highLimV"));
                this.lstTrainParams.Items.Add(profile.voltageLowText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_lowLimV"));
                this.lstTrainParams.Items.Add(profile.wfsHighText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_highLimW"));
                this.lstTrainParams.Items.Add(profile.wfsLowText, "docprops").SubItems.Add(Localizer.GetLocalizedUIString("pmtrain_lowLimW"));
                this.lstTrainParams.EndUpdate();
            }
            catch { }
        }        

        /// <summary>
        /// A non-null Tag marks the cascade from treeWelds_AfterCheck, which is let through.
        /// Otherwise weld nodes cannot be checked directly.
        /// </summary>
        private void treeWelds_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (this.treeWelds.Tag != null)
            {
                return;
            }

            if (e.Node.Level == 1)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Weld-node checks, including the ones this handler cascades, return here at once.
        /// </summary>
        private void treeWelds_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level != 0)
            {
                return;
            }

            // Checking a profile also selects it, which replots that profile.
            if (e.Node.Checked)
            {
                this.treeWelds.SelectedNode = e.Node;
            }

            // hack to avoid recursive calls here
            this.treeWelds.Tag = 1;
            // The Tag set just above lets BeforeCheck accept these child checks. Each child takes
            // the profile's state.
            for (int i = 0; i < e.Node.Nodes.Count; ++i)
            {
                e.Node.Nodes[i].Checked = e.Node.Checked;
            }

            this.treeWelds.Tag = null;

            // Every tracked edit for this profile follows the checkbox, and btnApplySettings_Click
            // saves only edits marked true.
            var changes = this.trainingChanges.FindAll(c => c.WeldProfileNumber == e.Node.Index);
            foreach (TrainingModelChange change in changes)
            {
                change.WillBeSaved = e.Node.Checked;
            }
        }

        /// <summary>
        /// Limits can be edited only while a profile node is selected. A weld node's view shows
        /// temporary limits that are never stored.
        /// </summary>
        private void lstTrainParams_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (this.treeWelds.SelectedNode == null)
            {
                return;
            }

            if (this.treeWelds.SelectedNode.Level != 0)
            {
                e.CancelEdit = true;
            }
        }

        private void lstTrainParams_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (this.treeWelds.SelectedNode == null)
            {
                return;
            }

            // A null label means the edit was cancelled, so nothing changes.
            if (e.Label == null)
            {
                return;
            }

            // The profile is the node itself for level 0, or its parent for a weld node.
            var profileNumber = (this.treeWelds.SelectedNode.Level == 0) ? this.treeWelds.SelectedNode.Index : this.treeWelds.SelectedNode.Parent.Index;
            try
            {
                // Parsed with the current culture. Text that does not parse throws, and the catch
                // below logs it, leaving the limits unchanged.
                var newValue = Convert.ToDouble(e.Label);
                TrainingModelChange change = null;
                // The row index comes from the fixed order in updateChart. Each case records the
                // old value with the raw new value, then stores the new value rounded to one
                // decimal away from zero. Example: 12.25 is stored as 12.3.
                switch (e.Item)
                {
                    case 0:
                        change = this.controller.GetNewTrainingModelChange(profileNumber, e.Item, this.profileLimits[profileNumber].durationHigh, newValue);
                        this.profileLimits[profileNumber].durationHigh = Math.Round(newValue, 1, MidpointRounding.AwayFromZero);
                        break;
                    case 1:
                        change = this.controller.GetNewTrainingModelChange(profileNumber, e.Item, this.profileLimits[profileNumber].durationLow, newValue);
                        this.profileLimits[profileNumber].durationLow = Math.Round(newValue, 1, MidpointRounding.AwayFromZero);
                        break;
                    case 2:
                        change = this.controller.GetNewTrainingModelChange(profileNumber, e.Item, this.profileLimits[profileNumber].startDelay, newValue);
                        this.profileLimits[profileNumber].startDelay = Math.Round(newValue, 1, MidpointRounding.AwayFromZero);
                        // The start delay is passed by ref to MakeSureWithin with bounds 0.1 and
                        // 10.0.
                        Functions.MakeSureWithin(ref this.profileLimits[profileNumber].startDelay, 0.1, 10.0);
                        break;
                    case 3:
                        change = this.controller.GetNewTrainingModelChange(profileNumber, e.Item, this.profileLimits[profileNumber].endDelay, newValue);
                        this.profileLimits[profileNumber].endDelay = Math.Round(newValue, 1, MidpointRounding.AwayFromZero);
                        // The end delay is passed by ref to MakeSureWithin with bounds 0 and 10.0.
                        Functions.MakeSureWithin(ref this.profileLimits[profileNumber].endDelay, 0, 10.0);
                        break;
                    case 4:
                        change = this.controller.GetNewTrainingModelChange(profileNumber, e.Item, this.profileLimits[profileNumber].amperageHigh, newValue);
                        this.profileLimits[profileNumber].amperageHigh = Math.Round(newValue, 1, MidpointRounding.AwayFromZero);
                        break;
                    case 5:
                        change = this.controller.GetNewTrainingModelChange(profileNumber, e.Item, this.profileLimits[profileNumber].amperageLow, newValue);
                        this.profileLimits[profileNumber].amperageLow = Math.Round(newValue, 1, MidpointRounding.AwayFromZero);
                        break;
                    case 6:
                        change = this.controller.GetNewTrainingModelChange(profileNumber, e.Item, this.profileLimits[profileNumber].voltageHigh, newValue);
                        this.profileLimits[profileNumber].voltageHigh = Math.Round(newValue, 1, MidpointRounding.AwayFromZero);
                        break;
                    case 7:
                        change = this.controller.GetNewTrainingModelChange(profileNumber, e.Item, this.profileLimits[profileNumber].voltageLow, newValue);
                        this.profileLimits[profileNumber].voltageLow = Math.Round(newValue, 1, MidpointRounding.AwayFromZero);
                        break;
                    case 8:
                        change = this.controller.GetNewTrainingModelChange(profileNumber, e.Item, this.profileLimits[profileNumber].wfsHigh, newValue);
                        // Wire feed speed is rounded to a whole number. Example: 150.5 becomes
                        // 151.
                        this.profileLimits[profileNumber].wfsHigh = Math.Round(newValue, MidpointRounding.AwayFromZero);
                        break;
                    case 9:
                        change = this.controller.GetNewTrainingModelChange(profileNumber, e.Item, this.profileLimits[profileNumber].wfsLow, newValue);
                        this.profileLimits[profileNumber].wfsLow = Math.Round(newValue, MidpointRounding.AwayFromZero);
                        break;
                }

                // The change is added before the profile is checked, so the FindAll in
                // treeWelds_AfterCheck can see it and mark it to be saved.
                if (change != null)
                {
                    this.trainingChanges.Add(change);
                    this.treeWelds.SelectedNode.Checked = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            // Redraws from the edited limits.
            this.treeWelds_AfterSelect(null, null);
        }

        private void lstTrainParams_Click(object sender, EventArgs e)
        {
            if (this.lstTrainParams.SelectedIndices.Count == 0)
            {
                return;
            }

            this.lstTrainParams.SelectedItems[0].BeginEdit();
        }

        private void SetTrainingLabels()
        {
            // Only the WeldScore label's icon changes. It follows weldScoreSupported.
            this.lblTrainWeldScore.Image = this.weldScoreSupported ? Resources.Enabled : Resources.Disabled;
        }

        private void WeldScoreTrainForm_Resize(object sender, EventArgs e)
        {
            // Centers the icon row horizontally on the form's width.
            iconsFlowLayoutPanel.Left = (this.Width - iconsFlowLayoutPanel.Width) / 2;

            UpdateHorizontalSplitPosition();
        }

        /// <summary>
        /// Keeps at least MinExtra pixels, 36 in the designer, for the charts above the splitter.
        /// Example: a 425 px group box allows a split position of at most 389.
        /// </summary>
        private void UpdateHorizontalSplitPosition()
        {
            int maxHeight = gbSettings.Size.Height - splitterHorizontal.MinExtra;

            if (splitterHorizontal.SplitPosition > maxHeight)
            {
                splitterHorizontal.SplitPosition = maxHeight;
            }
        }

        private void loadWeldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the selected node's index as the profile. The menu enables this item only for
            // profile nodes.
            var profileNum = this.treeWelds.SelectedNode.Index;
            // Null when the dialog was cancelled. Otherwise it holds every selected path.
            var paths = this.PromptForWeldFileName();
            if (paths == null)
            {
                return;
            }

            try
            {
                foreach (string path in paths)
                {
                    // The weld is read from the chosen file, and the machine's UTC setting is
                    // passed along.
                    var weld = new ProductionMonitoringTrainingWeld(path,GARSAREXHelper.IsMachineOnUtcTime(this.prodMonModules[this.controller.GetControlModuleSelectedIndex()].enObj));
                    // This first name, built from the weld's own name, is used only for the
                    // duplicate check below.
                    weld.weldFileName = this.controller.GetWeldFileName(profileNum + 1, weld.weldName);

                    var machineName = this.controller.GetMachineName(this.prodMonModules[this.controller.GetControlModuleSelectedIndex()].enObj);
                    var fileInfo = new FileInfo(weld.weldFileName);

                    // A duplicate stops the whole method. Files loaded before it stay loaded, and
                    // the tree refresh at the end is skipped.
                    if ((this.controller.DoesWeldFileExist(this.treeWelds.SelectedNode.Index + 1, fileInfo, machineName)))
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("train_fileAlreadyExists"),
                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    this.treeWelds.SelectedNode.Checked = true;

                    // The final name is the chosen file's name minus its last five characters,
                    // which is the length of ".weld". Example: "run1.weld" becomes "run1".
                    weld.weldFileName = this.controller.GetWeldFileName(profileNum + 1, fileInfo.Name
                        .Substring(0, fileInfo.Name.Length - 5));
                    weld.weldProfileNumber = profileNum + 1;
                    weld.weldMachineName = machineName;
                    // Saved under this program's own file name, then registered in the XML under
                    // its 1-based profile.
                    this.controller.SaveWeldToFile(weld, false, this.prodMonObject, this.prodMonObjControlBoard);

                    this.controller.WriteTrainingWeldToXml(machineName, weld.weldFileName, profileNum + 1);

                    this.trainingWelds[profileNum].Add(weld);

                    // Only the start and end delays are recalculated here. The full limits are
                    // regenerated when the profile is next plotted.
                    if (this.weldScoreSupported)
                    {
                        WeldScoreAlgorithms.CalculateStartEndDelay(this.trainingWelds[profileNum],
                            ref this.profileLimits[profileNum]);
                    }

                }
            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // Other exceptions are logged and end the loop. Files already added are kept.
                logger.Error(ex);
            }
            this.UpdateWeldTree();
            this.treeWelds_AfterSelect(null, null);
        }

        private string[] PromptForWeldFileName()
        {
            // Multi-select dialog starting in the preferences save directory, filtered to .weld
            // files by default.
            var dlg = new OpenFileDialog
            {
                DefaultExt = ".weld",
                Title = "Load weld...",
                Filter = "Training weld data files (*.weld)|*.weld|All Files (*.*)|*.*",
                InitialDirectory = PreferencesForm.GetSaveDirectory(),
                FilterIndex = 1,
                ShowHelp = true,
                Multiselect = true
            };

            // Any result except Cancel returns the selected paths.
            return (dlg.ShowDialog(this) != DialogResult.Cancel) ? dlg.FileNames : null;
        }

        private async void btnApplySettings_Click(object sender, EventArgs e)
        {
            logger.Debug("Apply Weld Training data");

            // Only edits marked to be saved, which means their profile is checked. This local
            // hides the modified field.
            var modified = this.trainingChanges.FindAll(c => c.WillBeSaved == true);

            try
            {
                // With no tracked edits, this behaves the same as the Apply button.
                if (modified.Count == 0)
                {
                    this.btnApplyData_Click(null, null);
                }
                else
                {
                    using (var form = new ChangeTrackingForm(modified))
                    {
                        // The change-tracking dialog lists the edits. Anything except OK cancels
                        // without writing.
                        DialogResult response = form.ShowDialog(this);
                        if (response != DialogResult.OK)
                        {
                            return;
                        }

                        // Reset so that the check below reflects only this apply.
                        this.profileWritesSucceeded = false;
                        await this.ApplyDataAsync();
                        // Saved edits are dropped from tracking after a successful apply;
                        // unchecked profiles keep theirs.
                        if (this.profileWritesSucceeded)
                        {
                            // Removes the saved edits, then unchecks all profiles.
                            this.trainingChanges.RemoveAll(c => c.WillBeSaved == true);
                            this.ClearTreeViewCheckBoxes();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        private void LoadTrainingWeldFiles(string machineName)
        {
            try
            {
                List<string> filesNotLoaded;
                // Replaces every weld list with the result read from XML for this machine. The
                // rest of the form indexes the result as one list per profile.
                this.trainingWelds = this.controller.LoadWeldsFromXML(
                    machineName, NumberOfProfiles, out filesNotLoaded);
                // Each skipped entry is "profile|text", and ShowFilesNotLoaded groups them by
                // profile.
                if (filesNotLoaded.Count > 0)
                {
                    ShowFilesNotLoaded(filesNotLoaded);
                }
            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// The button's parent is the dialog form created in ShowFilesNotLoaded.
        /// </summary>
        private void CloseForm(object sender, EventArgs e)
        {
            ((Form)((Button)sender).Parent).Close();
        }

        /// <summary>
        /// A plain modal dialog listing skipped files under profile headers. It is disposed by the
        /// using block after it closes.
        /// </summary>
        private void ShowFilesNotLoaded(List<string> filesNotLoaded)
        {
            using (Form form = new Form())
            {
                form.BackColor = Color.White;
                form.Size = new Size(500, 300);
                form.Text = Localizer.GetLocalizedUIString("filesNotLoaded_Title");
                form.ShowInTaskbar = false;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.ControlBox = false;
                form.StartPosition = FormStartPosition.CenterParent;

                Button button = new Button();
                button.Text = Localizer.GetLocalizedUIString("filesNotLoaded_closeButton");
                // Placed from the form's size before it is shown. The bottom-right anchor then
                // keeps it in that corner when the dialog is resized.
                button.Location = new Point(form.Right - (button.Width + 22), form.Bottom - (button.Height + 47));

                button.Click += CloseForm;
                button.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);

                ListBox listBox = new ListBox();
                listBox.Height = form.Height - 100;
                listBox.Width = form.Width - 33;
                listBox.Location = new Point(10, 10);
                listBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

                int previous = -1;
                var keys = new List<int>();
                var values = new List<string>();
                filesNotLoaded.ForEach(itm =>
                {
                    // The part before '|' is a 0-based profile index and the part after it is the
                    // text shown. A missing '|' or a non-numeric key throws.
                    keys.Add(Convert.ToInt32(itm.Split('|')[0]));
                    values.Add(itm.Split('|')[1]);
                });

                // A header is written whenever the key differs from the previous one, so only
                // consecutive entries are grouped. Example: "0|a", "0|b", "2|c" gives the Profile
                // 1 header, a, b, then the Profile 3 header, c.
                for (int i = 0; i < keys.Count; i++)
                {
                    if (previous != keys[i])
                    {
                        previous = keys[i];
                        listBox.Items.Add(String.Format(Localizer.GetLocalizedUIString("msg_ProfileNo"), (previous + 1).ToString()));
                    }
                    listBox.Items.Add("\t" + values[i]);
                }

                form.Controls.Add(listBox);
                form.Controls.Add(button);
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Completes the rename started by renameWeldToolStripMenuItem_Click. Every exit calls
        /// OnResumeKeepAlive to undo that pause.
        /// </summary>
        private void treeWelds_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            var selectedWeld = (ProductionMonitoringTrainingWeld)e.Node.Tag;
            var fileInfo = new FileInfo(selectedWeld.weldFileName);
            // Without the weld's file on disk, nothing is renamed.
            if(!fileInfo.Exists)
            {
                OnResumeKeepAlive();
                return;
            }

            // A cancelled edit has a null label, so the current node text is used. The duplicate
            // check below is skipped, and the file is rewritten under that same name.
            var newWeldName = e.Label ?? e.Node.Text;
            var oldWeldFileName = selectedWeld.weldFileName;

            if (fileInfo.Directory != null)
            {
                var newWeldFileName = Path.Combine(fileInfo.Directory.FullName,newWeldName + ".weld");

                // The new name is rejected when a file with that name already exists in the same
                // folder. The message appears only when the label actually differs from the
                // current text.
                if (fileInfo.DirectoryName != null &&
                    Directory.GetFiles(fileInfo.DirectoryName,
                        new FileInfo(newWeldFileName).Name).Length != 0 &&
                    e.Label != null)
                {
                    if (e.Label != e.Node.Text)
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("train_fileAlreadyExists"),
                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    OnResumeKeepAlive();
                    return;
                }

                // The weld object is updated first, so that SaveWeldToFile writes it under the new
                // path.
                selectedWeld.weldFileName = newWeldFileName;
                selectedWeld.weldName = newWeldName;

                try
                {
                    // The old file is deleted, the weld is saved under the new name, and the XML
                    // entry is repointed from the old path to the new one.
                    fileInfo.Delete();
                    this.controller.SaveWeldToFile(selectedWeld, false, this.prodMonObject, this.prodMonObjControlBoard);
                    this.controller.UpdateWeldFileNameInXML(oldWeldFileName, newWeldFileName);
                }
                catch (FileNotFoundException ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Checks the parent profile, which fires AfterCheck and selects it.
            this.treeWelds.SelectedNode.Parent.Checked = true;
            this.UpdateWeldTree();

            OnResumeKeepAlive();
        }

        private void treeWelds_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Profile names cannot be edited. Only weld nodes can be renamed.
            if(e.Node.Level == 0)
                e.CancelEdit = true;
        }

        private void copyWeldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var profileLabel = Localizer.GetLocalizedUIString("msg_ProfileNo");
            var profileList = new List<AttributeEnumeration>();
            for (int i = 0; i < NumberOfProfiles; i++)
            {
                // The list holds profiles 0 to N-1, labelled 1-based, so the combo box's selected
                // index is the target profile index.
                profileList.Add(new AttributeEnumeration(i, string.Format(profileLabel, (i+1))));
            }
            int selectedIndex;
            using (var form = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.DropDown, string.Empty, profileList, string.Empty, false))
            {
                DialogResult response = form.ShowDialog();
                if (response != DialogResult.OK)
                {
                    return;
                }
                selectedIndex = form.cbItems.SelectedIndex;
            }

            try
            {
                // The copy is reloaded from the source weld's file, giving a separate object for
                // the target profile.
                var sourceWeld = (ProductionMonitoringTrainingWeld) this.treeWelds.SelectedNode.Tag;
                var weld = new ProductionMonitoringTrainingWeld(sourceWeld.weldFileName, GARSAREXHelper.IsMachineOnUtcTime(this.prodMonModules[this.controller.GetControlModuleSelectedIndex()].enObj));
                weld.weldProfileNumber = selectedIndex+1;
                weld.weldFileName = this.controller.GetWeldFileName(selectedIndex + 1, weld.weldName);
                weld.weldMachineName =
                    this.controller.GetMachineName(
                        this.prodMonModules[this.controller.GetControlModuleSelectedIndex()].enObj);
                var fileInfo = new FileInfo(weld.weldFileName);

                // A file already registered under the target profile stops the copy with a
                // warning.
                if (this.controller.DoesWeldFileExist(selectedIndex + 1, fileInfo, weld.weldMachineName))
                {
                    MessageBox.Show(Localizer.GetLocalizedUIString("train_fileAlreadyExists"),
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                this.controller.SaveWeldToFile(weld, true, this.prodMonObject, this.prodMonObjControlBoard);
                this.trainingWelds[selectedIndex].Add(weld);
                // Checking the target profile fires AfterCheck, which selects it and replots.
                this.treeWelds.Nodes[selectedIndex].Checked = true;
                this.UpdateWeldTree();
            }

            catch (FileNotFoundException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        async private void removeAllWeldsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The warning text is shown before any weld is removed. No clears the warning and
            // leaves everything unchanged.
            DialogResult response = MessageBox.Show(this,
                Localizer.GetLocalizedUIString("warning_MachineReset"),
                Application.ProductName,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (response != DialogResult.Yes)
            {
                return;
            }
            // The selected node is a profile node. The menu enables this item only at level 0.
            var selectedProfile = this.treeWelds.SelectedNode.Index;
            try
            {
                this.controller.GetWeldXmlDocument();

                // The count is taken first. Each weld is read from the tree node at index i, which
                // still holds the old welds, and removed from the list by reference, because the
                // list shrinks during the loop.
                int weldCount = trainingWelds[selectedProfile].Count;

                // remove all welds (*.weld files on disk and weld links in XML file)
                for (int i = 0; i < weldCount; i++)
                {
                    var node = (ProductionMonitoringTrainingWeld) treeWelds.Nodes[selectedProfile].Nodes[i].Tag;
                    this.controller.RemoveWeldLinkInXmlFile(node);
                    this.trainingWelds[selectedProfile].Remove(node);
                }
            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            // After the local removal, cleared limits are written to each module. needsToExtend is
            // read before any write.
            var numberOfProfilesChanged = false;
            bool needsToExtend = CommonHelpers.MachineNeedsToExtendProfiles(this.prodMonObject);            
            this.profileWritesSucceeded = false;
            try
            {
                this.Enabled = false;
                this.btnStartTrain.Enabled = false;
                this.OnDisableControls();
                this.Cursor = Cursors.WaitCursor;

                foreach (var module in prodMonModules)
                {
                    int curCID = module.pmObj;
                    if (curCID >= 0)
                    {
                        var buffer = new GARSAREX_Connection.FlashFileSendBuffer(GARSAREXHelper.BLConnection, curCID);
                        // The controller puts this profile's cleared limits into the buffer. Its
                        // WeldScore sector entry is marked invalid, so the S icons go away once
                        // the tree is invalidated.
                        this.controller.ClearLimitsForSingleProfile(selectedProfile, this.prodMonObject, this.prodMonRev, this.profileLimits, buffer);                        
                        this.weldScoreSector.profiles[selectedProfile].valid = false;
                        this.treeWelds.Invalidate();
                        this.treeWelds_AfterSelect(null, null);

                        this.profileLimits[selectedProfile].NormalizeValues();
                        // The WeldScore training is regenerated from the profile's remaining
                        // welds, which is none unless a removal above failed.
                        WeldScoreAlgorithms.GenerateWeldScoreTraining(
                            this.controller.GetWeldScoreTrainingPoints(this.trainingWelds[selectedProfile], this.profileLimits[selectedProfile]),
                            ref this.weldScoreSector.profiles[selectedProfile]);
                        // The WeldScore sector goes only into the control board module's buffer.
                        if (this.weldScoreSupported && curCID == prodMonObjControlBoard)
                        {
                            this.weldScoreSector.BufferWrites(buffer);
                        }

                        if (buffer.Count > 0)
                        {
                            this.Enabled = false;
                            this.btnStartTrain.Enabled = false;
                            this.OnDisableControls();
                            // Keep-alive and normal error handling stay paused until the finally
                            // block.
                            this.PauseKeepAliveThreadAndNormalErrorHandling();

                            // The UI thread sleeps for the EEPROM update interval before the send.
                            Thread.Sleep(PWMConstants.EEPROMUpdateTimeInterval);
                            

                            try
                            {
                                InitProgress(Localizer.GetLocalizedUIString("msg_writePercentComplete"));
                                // The progress handler is attached only for this send and always
                                // removed in the finally block.
                                GARSAREXHelper.BLConnection.OnSendFileProgress += ProgressCallback;
                                this.profileWritesSucceeded = await FlashFileWriter.FlashWriteWithTimeoutAsync(curCID, buffer);
                            }
                            finally
                            {
                                GARSAREXHelper.BLConnection.OnSendFileProgress -= ProgressCallback;
                                ClearProgress();
                            }

                            if (this.profileWritesSucceeded)
                            {
                                await Task.Run(() => CommonHelpers.WaitForSystemIsReady(10000));
                            }
                        }
                        // On machines that extend profiles, every processed module leads to the
                        // reset prompt at the end.
                        if(needsToExtend)
                            numberOfProfilesChanged = true;

                    }                    

                }
            }
            catch (GARSAREX.ArcLinkError)
            {
                // An ArcLink error ends the module loop. Welds already removed locally stay
                // removed.
                UserMessage.Display(
                Localizer.GetLocalizedUIString("msg_200ProfilesAddressNotFound"),
                string.Empty, FormStartPosition.CenterScreen, SystemIcons.Error);
            }
            finally
            {
                ResumeKeepAliveThreadAndNormalErrorHandling();
                this.OnEnableControls();
                this.Enabled = true;
                this.btnStartTrain.Enabled = true;
            }
            this.UpdateWeldTree();
            // The reset message appears only when the last flash write succeeded.
            if (this.profileWritesSucceeded)
            {
                MessageBox.Show(Localizer.GetLocalizedUIString("train_machineIsReset"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (numberOfProfilesChanged)
            {
                DisplayNumberOfWeldProfilesChangedAndWaitForReset("nodeSysInfo");
            }
            else
            {
                this.Invalidate();
            }

        }

        private void renameWeldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only weld nodes can be renamed. BeforeLabelEdit also cancels edits on profile nodes.
            if(this.treeWelds.SelectedNode.Level != 1)
                return;
            // Keep-alive stays paused for the whole label edit. treeWelds_AfterLabelEdit resumes
            // it.
            OnPauseKeepAlive();
            this.treeWelds.SelectedNode.BeginEdit();
        }

        private void ClearTreeViewCheckBoxes()
        {
            // Each uncheck fires treeWelds_AfterCheck, which unchecks the weld nodes and marks
            // that profile's tracked edits as not to be saved.
            foreach (TreeNode node in this.treeWelds.Nodes)
            {
                node.Checked = false;
            }
        }

        /// <summary>
        /// May be called from a thread other than the UI thread, so the update is queued with
        /// BeginInvoke. It always returns true.
        /// </summary>
        private bool ProgressCallback(double percent)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    UpdateProgress(percent);
                }));
            }
            else
            {
                UpdateProgress(percent);
            }
            return true;
        }

        private void InitProgress(string format)
        {
            // A format without a {0} slot turns progress text off.
            localizedProgressFormat = (format.Contains("{0}") ? format : null);
        }

        private void UpdateProgress(double percent)
        {
            if (localizedProgressFormat != null)
            {
                // The percentage is truncated to a whole number. Example: 42.9 is shown as "42".
                OnSetStatusLabel(string.Format(localizedProgressFormat, ((int)percent).ToString()));
            }

            // Pumps UI messages, so the status label repaints during the send.
            Application.DoEvents();
        }

        private void ClearProgress()
        {
            OnSetStatusLabel(string.Empty);
            localizedProgressFormat = null;
        }
       

        /// <summary>
        /// Marshals synchronously onto the UI thread when needed. One series with a single point at
        /// (t, 0) is shared by all three charts as their end-of-data marker, and their divider and
        /// eraser pens get the two colors.
        /// </summary>
        private void DrawHorizontalBoundary(float t, Color dividerLeadingEdgeColor, Color dividerTrailingEdgeColor)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate
                {
                    DrawHorizontalBoundary(t, dividerLeadingEdgeColor, dividerTrailingEdgeColor);
                }));
                return;
            }

            var dataSeries = new ChartDataSeries();
            dataSeries.points.Add(new PointF(t, 0.0f));


            this.chartA.ChartDividerPen.Color = dividerLeadingEdgeColor;
            this.chartA.ChartEraserPen.Color = dividerTrailingEdgeColor;
            this.chartA.EndOfDataMarkers.Add(dataSeries);

            this.chartV.ChartDividerPen.Color = dividerLeadingEdgeColor;
            this.chartV.ChartEraserPen.Color = dividerTrailingEdgeColor;
            this.chartV.EndOfDataMarkers.Add(dataSeries);

            this.chartW.EndOfDataMarkers.Add(dataSeries);
            this.chartW.ChartDividerPen.Color = dividerLeadingEdgeColor;
            this.chartW.ChartEraserPen.Color = dividerTrailingEdgeColor;            
        }

        #endregion

        /// <summary>
        /// Moves the right edge left by one step, with the left edge fixed. No change is made once
        /// the edge is at or below the max-zoom floor.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            isClicked = true;            
            
            if(maxNumChartPoint <= minNumChartPoint)
            {
                return;
            }
            else 
            {
                if (isMouseEventOccured == true)
                {                    
                    // After a drag, the edge may not pass the window's left edge. The step is
                    // undone and nothing is replotted.
                    maxNumChartPoint = maxNumChartPoint - offset;
                    
                    if(maxNumChartPoint <= lastminT)
                    {
                        maxNumChartPoint = maxNumChartPoint + offset;                        
                        return;
                    }

                    updateChart(lastSelectedProfile, lastSelectedWeldIndex, lastminT, maxNumChartPoint);
                }
                else
                {
                    // Without a drag, the edge is capped at the full range before plotting. Zoomed
                    // mode is then entered, which blocks further mouse drags.
                    maxNumChartPoint = maxNumChartPoint - offset;
                    if(maxNumChartPoint >= maxNumChartPointZoomOut)
                    {
                        maxNumChartPoint = maxNumChartPointZoomOut; 
                    }
                    updateChart(lastSelectedProfile, lastSelectedWeldIndex, lastminT, maxNumChartPoint); 
                    if (isZoomed == false)
                        isZoomed = true;
                }
                isClicked = false;
            }
        }

        /// <summary>
        /// Moves the right edge right by one step. At full range this does nothing unless a drag
        /// has happened.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            isClicked = true;
            if (maxNumChartPoint >= maxNumChartPointZoomOut && !isMouseEventOccured)
            {                
                isClicked = false;
                return;
            }
            else
            {
                if (isMouseEventOccured == true)
                {
                    // After a drag, the edge is first capped at the full range and then widened by
                    // one step.
                    if(maxNumChartPoint > maxNumChartPointZoomOut)
                    {                        
                        maxNumChartPoint = maxNumChartPointZoomOut;
                    }
                    maxNumChartPoint = maxNumChartPoint + offset;
                    lastmaxT = maxNumChartPoint;
                    updateChart(lastSelectedProfile, lastSelectedWeldIndex, lastminT, maxNumChartPoint);                    
                }
                else
                {
                    maxNumChartPoint = maxNumChartPoint + offset;
                    updateChart(lastSelectedProfile, lastSelectedWeldIndex, lastminT, maxNumChartPoint);                    
                }
                isClicked = false;                
            }            
        }

        /// <summary>
        /// Returns to the full width. The three-argument updateChart keeps the zoom fields because
        /// isClicked is set, then the drag and zoom flags are cleared.
        /// </summary>
        private void btnMinZoom_Click(object sender, EventArgs e)
        {
            isClicked = true;

            if (maxNumChartPoint >= maxNumChartPointZoomOut && !isMouseEventOccured)
            {                
                isClicked = false;
                return;
            }
            else
            {
                // The full right edge, with minT at 0 in the three-argument overload, gives the
                // window [0, full].
                maxNumChartPoint = maxNumChartPointZoomOut;
                updateChart(lastSelectedProfile, lastSelectedWeldIndex, maxNumChartPoint);                
                isClicked = false;                
                // default values
                this.isMouseEventOccured = false;                
                this.isZoomed = false;
            }
        }

        /// <summary>
        /// Shows the narrowest window, [0, floor]. Example: a 5.0 s weld set gives [0, 1.0].
        /// isZoomed is set first, so mouse drags are ignored from now on.
        /// </summary>
        private void btnMaxZoom_Click(object sender, EventArgs e)
        {
            isClicked = true;
            
            isZoomed = true;
            if (maxNumChartPoint > minNumChartPoint)
            {
                maxNumChartPoint = minNumChartPoint;
                updateChart(lastSelectedProfile, lastSelectedWeldIndex, maxNumChartPoint);                
                isClicked = false;
                if (isMouseEventOccured == true)
                {
                    // After a drag, the stored selection start returns to the original left edge.
                    xStart = originalXmin;
                }
            }
            else
            {
                isClicked = false;
                return;
            }
        }

        private void btnEndExpansion_Click(object sender, EventArgs e)
        {
            // Default view of graph
            isMouseEventOccured = false;
            isZoomed = false;
            // isClicked is normally false here, so the argument is ignored and updateChart
            // recomputes the full range and resets every zoom field.
            updateChart(lastSelectedProfile, lastSelectedWeldIndex, maxNumChartPoint);
        }

        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            // Panning left needs either a drag or a button zoom to have happened first.
            if (isMouseEventOccured == false)
            {
                if (isZoomed == false)
                {
                    return;
                }
            }

            // Stops once the chart's left edge reaches the original left edge.
            if (chartA.BottomMin <= originalXmin)
                return;
            else
            {
                // Both edges move left by one step. Only the left edge is clamped, so the window
                // narrows near the start. Example: [0.1, 2.1] with step 0.25 becomes [0, 1.85].
                lastminT = lastminT - offset;
                maxNumChartPoint = maxNumChartPoint - offset;

                if (lastminT < originalXmin)
                    lastminT = originalXmin;
                    
                updateChart(lastSelectedProfile, lastSelectedWeldIndex, lastminT, maxNumChartPoint);
                lastmaxT = maxNumChartPoint;                        
            }
        }
        
        private void btnRightMove_Click(object sender, EventArgs e)
        {
            // Panning right needs isZoomed, which drag zooms also set.
            if (isZoomed == false)
                return;

            if (isMouseEventOccured == true)
            {
               
                // Stops once the right edge reaches the full range.
                if (maxNumChartPoint >= maxNumChartPointZoomOut)
                    return;

                // After a drag, the selection start follows the new left edge.
                xStart = lastminT;
                xStart = xStart + offset;


                maxNumChartPoint = maxNumChartPoint + offset;
                lastminT = xStart;
                updateChart(lastSelectedProfile, lastSelectedWeldIndex, xStart, maxNumChartPoint);
                return;
            }

            if (maxNumChartPoint >= maxNumChartPointZoomOut)
                return;

            // Both edges move right by one step, so the window width stays the same.
            lastminT = lastminT + offset;
            maxNumChartPoint = maxNumChartPoint + offset;
            updateChart(lastSelectedProfile, lastSelectedWeldIndex, lastminT, maxNumChartPoint);
        }

        /// <summary>
        /// Fills a profile's weld nodes on demand when their count differs from its weld list. It
        /// works like UpdateWeldTree without the source switch.
        /// </summary>
        private void treeWelds_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            var profileNumber = e.Node.Index;
            TreeNode node = treeWelds.Nodes[profileNumber];
            bool isCheckedNode = treeWelds.Nodes[profileNumber].Checked;

            if (node.Nodes.Count != trainingWelds[profileNumber].Count)
            {
                // update the nodes for the profile                
                node.Nodes.Clear();
                for (int j = 0; j < trainingWelds[profileNumber].Count; j++)
                {
                    TreeNode newNode = CreateWeldNode(trainingWelds[profileNumber][j], false, isCheckedNode);
                    node.Nodes.Add(newNode);
                }
            }
            treeWelds.Nodes[profileNumber].ImageKey = treeWelds.Nodes[profileNumber].SelectedImageKey = trainingWelds[profileNumber].Count > 0 ? "update" : "graydot";
        }

        #region Handling of Mouse Events
        private void chart_MouseDown(object sender, MouseEventArgs e)
        {
            // While zoomed, drags do nothing until the zoom is reset.
            if (isZoomed)
                return;

            // A left press starts a selection in chart client pixels. Any other press clears the
            // selection.
            if (e.Button == MouseButtons.Left && !isMousepressed)
            {
                beginSelectionPoint.X = e.X;
                beginSelectionPoint.Y = e.Y;
                isMousepressed = true;
            }
            else
            {
                beginSelectionPoint = Point.Empty;
                endSelectionPoint = Point.Empty;
            }
        }

        private void chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (isZoomed)
                return;

            // Draws the rubber band in screen coordinates with XOR frames. Drawing the previous
            // frame again erases it before the new one is drawn.
            if (e.Button == MouseButtons.Left && beginSelectionPoint != Point.Empty)
            {
                var leftTopPoint = ((ChartControl)sender).PointToScreen(beginSelectionPoint);
                if (endSelectionPoint != Point.Empty)
                {
                    //erase last drawn rectangle (xor the same color!)
                    var rightBottomPoint = ((ChartControl)sender).PointToScreen(endSelectionPoint);

                    // The frame rectangle is built by chartA for whichever chart is being dragged.
                    // The designer gives all three charts the same size.
                    ControlPaint.DrawReversibleFrame(chartA.getRectangleForPoints(leftTopPoint, rightBottomPoint), Color.Black, FrameStyle.Dashed);

                }
                endSelectionPoint.X = e.X;
                endSelectionPoint.Y = e.Y;

                // The end corner is clamped to chartA's client area.
                if (e.X < 0)
                    endSelectionPoint.X = 0;
                if (e.X > chartA.Width)
                    endSelectionPoint.X = chartA.Width;
                if (e.Y < 0)
                    endSelectionPoint.Y = 0;
                if (e.Y > chartA.Height)
                    endSelectionPoint.Y = chartA.Height;

                //draw another one, with new co-ordinates
                var thisRightBottomPoint = ((ChartControl)sender).PointToScreen(endSelectionPoint);

                ControlPaint.DrawReversibleFrame(chartA.getRectangleForPoints(leftTopPoint, thisRightBottomPoint), Color.Black, FrameStyle.Dashed);
            }
            else
            {
                // Moving without the left button, or with no selection started, clears the
                // selection.
                beginSelectionPoint = Point.Empty;
                endSelectionPoint = Point.Empty;
            }
        }

        private void chart_MouseUp(object sender, MouseEventArgs e)
        {
            // While zoomed, no zoom is applied. Only the cursor is restored.
            if (isZoomed)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            if (!isMousepressed)
                return;
            isMousepressed = false;

            // Set before any check, so even a drag that is rejected below switches the zoom
            // buttons to their drag-aware branches.
            isMouseEventOccured = true;

            // Plot area in pixels, taken from chartA: x is the left edge of the axis area, width
            // is its width, and y is the bottom edge.
            int x = chartA.GetLeftDistToXaxis;
            int width = chartA.chartWidth;
            int y = chartA.yTopPadding + chartA.chartHeight;

            if (endSelectionPoint == Point.Empty || beginSelectionPoint == Point.Empty)
                return;

            // Zero-width or zero-height drags only repaint the charts, which removes the XOR
            // frame.
            if (endSelectionPoint.X == beginSelectionPoint.X)
            {
                refreshAllCharts();
                return;
            }

            if (endSelectionPoint.Y == beginSelectionPoint.Y)
            {
                refreshAllCharts();
                return;
            }

            // Drags lying entirely left of, below, or right of the plot area are cleared and
            // discarded.
            if (beginSelectionPoint.X < x && endSelectionPoint.X < x)
            {
                beginSelectionPoint = endSelectionPoint = Point.Empty;
                refreshAllCharts();
                return;
            }

            if (beginSelectionPoint.Y > y && endSelectionPoint.Y > y)
            {
                beginSelectionPoint = endSelectionPoint = Point.Empty;
                refreshAllCharts();
                return;
            }

            int xw = x + width;

            if (beginSelectionPoint.X > xw && endSelectionPoint.X > xw)
            {
                beginSelectionPoint = endSelectionPoint = Point.Empty;
                refreshAllCharts();
                return;
            }

            // The end corner is taken from the release position without the clamping that
            // MouseMove applies.
            endSelectionPoint.X = e.X;
            endSelectionPoint.Y = e.Y;

            //erase last drawn rectangle (xor the same color!)
            var leftTopPoint = ((ChartControl)sender).PointToScreen(beginSelectionPoint);
            var rightBottomPoint = ((ChartControl)sender).PointToScreen(endSelectionPoint);

            // Erases the last frame before the zoom is applied.
            ControlPaint.DrawReversibleFrame(chartA.getRectangleForPoints(leftTopPoint, rightBottomPoint), Color.Black, FrameStyle.Dashed);

            // Both x corners are clamped into the plot area.
            if (beginSelectionPoint.X < x)
                beginSelectionPoint.X = x;

            if (beginSelectionPoint.X > x + width)
                beginSelectionPoint.X = x + width;

            if (beginSelectionPoint.X >= x + width)
                beginSelectionPoint.X = x + width;

            if (endSelectionPoint.X > x + width)
                endSelectionPoint.X = x + width;

            if (endSelectionPoint.X < x)
                endSelectionPoint.X = x;

            // Pixels are converted to axis units as BottomMin plus the visible range times the
            // proportion from chartA. Example: range 0 to 5 s at proportion 0.2 gives 1.0 s.
            xStart = chartA.BottomMin + (chartA.BottomMax - chartA.BottomMin) * chartA.MouseToXProportion(beginSelectionPoint.X);
            yStart = chartA.MouseToYProportion(beginSelectionPoint.Y);

            xEnd = chartA.BottomMin + (chartA.BottomMax - chartA.BottomMin) * chartA.MouseToXProportion(endSelectionPoint.X);
            yEnd = chartA.MouseToYProportion(endSelectionPoint.Y);

            // Right-to-left drags are swapped, so that xStart is always the smaller value.
            if (xStart > xEnd)
            {
                var tmpX = xEnd;
                xEnd = xStart;
                xStart = tmpX;

            }

            // A selection that collapses to zero width after clamping is ignored.
            if (Math.Abs(xStart - xEnd) < double.Epsilon)
                return;

            // Zoomed mode blocks further drags until EndExpansion, MinZoom or a selection change
            // clears it.
            if (isZoomed == false)
                isZoomed = true;

            // Plots the selected window, then stores it as the current left edge, right edge and
            // last range for the pan and zoom buttons.
            updateChart(lastSelectedProfile, lastSelectedWeldIndex, xStart, xEnd);
            lastminT = xStart;
            maxNumChartPoint = lastmaxT = xEnd;

            beginSelectionPoint = endSelectionPoint = Point.Empty;
        }

        /// <summary>
        /// A full repaint of the three charts, which also clears any leftover XOR frames.
        /// </summary>
        private void refreshAllCharts()
        {
            chartA.Refresh();
            chartV.Refresh();
            chartW.Refresh();
        }
        #endregion Handling of Mouse Events
    }
}
