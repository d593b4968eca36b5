/*
 * Windows Forms tab that lists the user memories of a user interface module and lets the user view
 * and edit each memory's parameters, limits, automatic settings, name and weld mode. The memories
 * come either from a connected machine or from backup settings, both held by the controller.
 * Choosing a module rebuilds the memory tree, and choosing a tree node reads that memory into the
 * controller and fills the parameter list through a MemoryParameterManager. Double-clicking a
 * parameter row opens an edit dialog; with process memories the change is only recorded until
 * Apply Settings sends it, while standard memories write parameter edits at once with
 * SetMemoryState. The form and controller share the selection state (module, memory number, bank
 * and feed head), so handlers set it before any read or write, and long reads and writes disable
 * the form and report progress in the status label.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using GarroRix;
using Microsoft.Win32;
using NLog;
using PowerWaveManager;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.UserMemoryClasses;
using PowerWaveManager.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PowerWaveManager.Feedhead
{
    /// <summary>
    /// User Interface tab form
    /// </summary>
    public class UserInterfaceForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Group number passed to the controller; ConfigureScreenNormal uses it to pick the header
        /// layout: negative shows the module selector, positive shows the fixed model label, and
        /// zero treats the form as a feeder whose layout depends on the module count.
        /// </summary>
        private int groupID;
        /// <summary>
        /// Feeder number passed with groupID to the controller and to GetUIModule when edit
        /// handlers resolve the target module.
        /// </summary>
        private int feederID;

        /// <summary>
        /// Optional process type handed to the controller at construction; it stays null when the
        /// first constructor is used.
        /// </summary>
        private WeldProcessType? weldProcessType;
        /// <summary>
        /// Row under the mouse at the last MouseDown in the parameter list, possibly null; the
        /// auto-setting helpers read its columns by Index to get the current Auto column text.
        /// </summary>
        private ListViewItem lstParametersSelectedItem;
        /// <summary>
        /// Tag value of a row that does not stand for a parameter; the double-click handler returns
        /// when the selected row's tag equals it.
        /// </summary>
        private int lstParametersSpaceNum = -2;
        /// <summary>
        /// Column offset of the last clicked cell: the name column gives -1, value 0, user limits 1
        /// and the auto-settings column 2, matching the cases of the switch in
        /// OnParameterSelectDoubleClick.
        /// </summary>
        private int selectedParameterSubItem = -1;

        /// <summary>
        /// Whether the selected memory may be edited, refreshed from the controller on each memory
        /// selection; parameter editing and Select Weld return early while it is false.
        /// </summary>
        private bool allowEditing = true;
        /// <summary>
        /// Holds all machine or backup state behind the form; it is created in Initialize.
        /// </summary>
        private UserInterfaceController uiController;
        /// <summary>
        /// Rebuilt for each successfully read memory in OnTreeViewMemoriesAfterSelect and then used
        /// by the list refresh, the process description labels and the wire weld mode search.
        /// </summary>
        private MemoryParameterManager memoryParameterManager;
        /// <summary>
        /// Progress text with a {0} placeholder while a read or write is being reported, null
        /// otherwise; UpdateProgress writes no progress text while it is null.
        /// </summary>
        private string localizedProgressFormat;
        /// <summary>
        /// Set by any edit that has not yet been sent to the machine and cleared after a successful
        /// write; Refresh asks for confirmation while it is set, and so does closing when process
        /// memories are present.
        /// </summary>
        private bool settingsModified;

        // define Logging for this class
        private Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// True when ReadUserInterface.CheckForGUIDisplay returns a value; it switches the form
        /// between process memories (per-parameter limits, Apply and Refresh buttons, changes held
        /// until applied) and standard memories (memory-wide limits check box, immediate parameter
        /// writes).
        /// </summary>
        private bool HasWeldProcessMemories;
        /// <summary>
        /// Export button built at run time by CreateExportToCSVButton when debug logging is on and
        /// process memories are absent.
        /// </summary>
        private Button btnExportUserMemory;
        #region UI Controls

        /// <summary>
        /// Creates a UI object with no initial weld process type.
        /// </summary>
        /// <param name="userInterfaceSettings">UI settings backup file data</param>
        /// <param name="groupNum"></param>
        /// <param name="feederNum"></param>
        public UserInterfaceForm(IUserInterface userInterfaceSettings, int groupNum = 0, int feederNum = 0)
        {
            // Group and feeder are stored before Initialize runs because Initialize passes them to
            // the controller it creates.
            this.feederID = feederNum;
            this.groupID = groupNum;
            this.Initialize(userInterfaceSettings);
        }

        /// <summary>
        /// Creates a UI object and sets initial weld process type.
        /// </summary>
        /// <param name="userInterfaceSettings">UI settings backup file data</param>
        /// <param name="weldProcessType">Initial weld process type used to configure UI when no machine connected.</param>
        /// <param name="groupNum"></param>
        /// <param name="feederNum"></param>
        public UserInterfaceForm(IUserInterface userInterfaceSettings, WeldProcessType weldProcessType, int groupNum = 0, int feederNum = 0)
        {
            // Same as the other constructor except that the process type is stored as well, so the
            // controller built in Initialize starts with it.
            this.feederID = feederNum;
            this.groupID = groupNum;
            this.weldProcessType = weldProcessType;
            this.Initialize(userInterfaceSettings);
        }
        /// <summary>
        /// Reconfigures an already initialized form for another process type, group and feeder by
        /// updating the controller and rerunning ConfigureScreenNormal; it does nothing while the
        /// controller does not yet exist.
        /// </summary>
        public void SetWeldProcessType(WeldProcessType weldProcessType, int group = 0, int feeder = 0)
        {
            if (uiController != null)
            {
                uiController.CurrentMemoryBankProcessType = weldProcessType;
                uiController.GroupID =  group;
                uiController.FeederID = feeder;
                
                ConfigureScreenNormal();
            }
        }
        /// <summary>
        /// Shared constructor body: builds the controls, creates the controller from the stored
        /// group, feeder and process type, localizes static text, and for a live machine sets up
        /// the export, Apply and Refresh controls. With backup settings it returns before that
        /// machine-only setup.
        /// </summary>
        private void Initialize(IUserInterface settingsFromBackup)
        {
            logger.Debug("Initialize");
            this.InitializeComponent();
            // The memory file tab starts hidden and is added back only by the Ctrl+Alt+Shift+F1
            // chord in UserInterfaceForm_KeyDown.
            this.tabControlSettings.TabPages.Remove(this.tabVerifyMemory);

            if (HasWeldProcessMemories)
            {
                this.treeViewMemories.ContextMenuStrip = this.contextMenuMemoryTreeView;
            }
            // The controller is created after the designer controls exist and before anything
            // reads module or memory data.
            this.uiController = new UserInterfaceController(this.groupID, this.feederID, settingsFromBackup, this.weldProcessType);
            // This result decides process versus standard memory behavior for every later handler
            // of the form.
            HasWeldProcessMemories = ReadUserInterface.CheckForGUIDisplay().HasValue;

            // Adjust for font and screen resolution differences
            GARSAREXFunctions.FixDialogFont(this);
            

            GARSAREXFunctions.FixWindowTheme(this.treeViewMemories);            
            GARSAREXFunctions.FixWindowTheme(this.listViewParameters);

            // This has to be here, to allow the layout options to resize correctly.
            // The tab order is maintained if it hasn't shown at least once.
            this.toolstripFeedhead.Visible = false;
            this.tableLayoutPanel_ProcessMemoryHeader.Visible = false;

            // Localize static strings.
            this.btnBlinkLight.Text = Localizer.GetLocalizedUIString("msg_blinkLight");
            this.lblModuleSelect.Text = Localizer.GetLocalizedUIString("ui_lblModuleSelect");
            this.txtUIModel.Text = Localizer.GetLocalizedUIString("ui_txtUIModel");
            this.lblMemoryName.Text = Localizer.GetLocalizedUIString("ui_lblMemoryName");
            this.chkEnableLimits.Text = Localizer.GetLocalizedUIString("ui_chkEnableLimits");
            
            // The same format string labels both feed head buttons, with 1 and 2 filled into its
            // placeholder.
            this.btnFeedhead1.Text = string.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"), 1.ToString());
            this.btnFeedhead2.Text = string.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"), 2.ToString());
            this.buttonSelectWeld.Text = Localizer.GetLocalizedUIString("ui_SelectWeld");

            // Tab - Memory Settings
            this.tabMemory.Text = Localizer.GetLocalizedUIString("ui_tabMemory");
            this.columnHeader_MemParam_Name.Text = Localizer.GetLocalizedUIString("msg_Parameter");
            this.columnHeader_MemParam_Value.Text = Localizer.GetLocalizedUIString("msg_Value");
            // localize control elements
            this.columnHeader_MemParam_UserLimits.Text = Localizer.GetLocalizedUIString("ui_UserLimits");
            this.columnHeader_MemParam_AutoManual.Text = Localizer.GetLocalizedUIString("ui_AutoSettings");

            // Initialize member variables.
            this.lstParametersSelectedItem = null;
            this.selectedParameterSubItem = -1;
            // Apply stays disabled until an edit marks a memory changed.
            this.buttonApplyMemoryChanges.Enabled = false;

            // If looking at backup file, no Machine connection, skip the rest.
            if (settingsFromBackup != null) { return; }

            // Setup export to readable file for logging needs.
            if (logger.IsDebugEnabled)
            {
                // With debug logging, process memories reuse the designer's export button while
                // standard memories get a button created in code; without debug logging the
                // designer's button is hidden for process memories.
                if (HasWeldProcessMemories)
                {
                    buttonExportMemory.Visible=true;
                }else
                { this.CreateExportToCSVButton(); }
            }
            else
            {
                if (HasWeldProcessMemories)
                {
                    buttonExportMemory.Visible=false;
                }
            }
            // Process memories show the Apply and Refresh row, hide the memory-wide limits check
            // box because limits are kept per parameter, and attach the add/delete context menu.
            if (HasWeldProcessMemories)
            {
                tableLayoutPanelApplyRefreshButtons.Visible = true;
                this.chkEnableLimits.Visible = false;
                this.treeViewMemories.ContextMenuStrip = this.contextMenuMemoryTreeView;
                // A TreeView does not move its selection on a right-click by itself, so the
                // clicked node is selected first and the context menu and its Opening handler then
                // act on the node under the mouse.
                this.treeViewMemories.NodeMouseClick += (sender,args) => {
                    this.treeViewMemories.SelectedNode = args.Node; };                
            }
        }        
        /// <summary>
        /// Chooses the live or backup layout when the form loads; server and ArcLink errors go to
        /// the base form's handlers, and finally resets the wait cursor that ConfigureScreenNormal
        /// sets.
        /// </summary>
        private void UserInterfaceForm_Load(object sender, EventArgs e)
        {
            logger.Debug("UserInterfaceForm_Load");

            try
            {
                if (!this.uiController.LookingAtBackup)
                {
                    this.ConfigureScreenNormal();
                }
                else
                {
                    // Configure screen for use with backup file.
                    this.ConfigureScreenFromBackupFile(e);
                }
            }
            catch (ServerException ex)
            {
                this.OnServerException(ex);
                return;
            }
            catch (ArcLinkError ex)
            {
                this.OnArclinkError(ex, false);
                return;
            }
            finally
            {
                // Restore form before return
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Sets up the header for a live machine: hides the selector and model label, refreshes the
        /// module list from the controller, selects the current module, then shows either the
        /// selector or the model label. Returns true when there is no connection and an information
        /// message was shown instead, false once the list was loaded.
        /// </summary>
        private bool ConfigureScreenNormal()
        {
            logger.Debug("ConfigureScreenNormal");

            this.Cursor = Cursors.WaitCursor;

            // Turn off the UI model module select combo box ,since it
            // will automatically turn on if the UI module list has
            // more than one UI module on it.
            this.comboModuleSelect.Enabled = this.comboModuleSelect.Visible =
                this.lblModuleSelect.Visible = this.lblModuleSelect.Enabled = false;
            this.lblUIModel.Visible = this.txtUIModel.Visible =
            this.lblUIModel.Enabled = this.txtUIModel.Enabled = false;

            this.buttonSelectWeld.Visible = true;

            // To identify readonly nodes
            treeViewMemories.ShowLines = true;
            // Forces screen to update so next statement is applied to nodes upon display.
            this.Update();
            // Show the normal display if connected to a machine.
            if (GARSAREXHelper.BLConnection == null)
            {
                // Without a connection the module list cannot be read, so the method stops after
                // the message with the selector and model label still hidden.
                this.OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                return true;
            }

            // Refresh the UI Module List from the machine.
            this.uiController.Initialize();
            // The combo is refilled from UIModuleList in the same order, so a combo index is also
            // an index into that list and into the controller's module lookups.
            this.comboModuleSelect.Items.Clear();
            // Load the UI module combo box with the UI modules found in the list of UI modules.
            foreach (UserInterfaceModule item in this.uiController.UIModuleList)
            {
                this.comboModuleSelect.Items.Add(item.moduleName);
            }
            // Clearing the items resets the index, so this assignment raises SelectedIndexChanged,
            // which loads the memories of the chosen module through LoadUIMemoriesAndParameters.
            this.comboModuleSelect.SelectedIndex = this.uiController.GetCurrentUIModule();

            // Examples: groupID -1 shows the selector and blink button; groupID 2 shows the model
            // label; groupID 0 with process memories and three modules shows the selector; groupID
            // 0 with a single module shows the model label and hides the selector.
            if (groupID < 0 ||
               (HasWeldProcessMemories && uiController.UIModuleList.Count > 1))
            {
                // multi-module select from user interface module, this group, or from other groups in the machine.
                this.comboModuleSelect.Enabled = this.comboModuleSelect.Visible =
                    this.lblModuleSelect.Visible = this.lblModuleSelect.Enabled = this.btnBlinkLight.Enabled = this.btnBlinkLight.Visible = true;
                this.lblUIModel.Visible = this.txtUIModel.Visible =
                this.lblUIModel.Enabled = this.txtUIModel.Enabled = false;
            }
            else if (groupID > 0)
            {
                //group box
                this.comboModuleSelect.Enabled = this.comboModuleSelect.Visible =
                    this.lblModuleSelect.Visible = this.lblModuleSelect.Enabled = false;
                this.lblUIModel.Visible = this.txtUIModel.Visible =
                this.lblUIModel.Enabled = this.txtUIModel.Enabled = true;
            }
            else
            {
                // Feeder with no connection to Control Box-able device, show the module select.
                this.comboModuleSelect.Enabled = this.comboModuleSelect.Visible =
                    this.lblModuleSelect.Visible = this.lblModuleSelect.Enabled = uiController.UIModuleList.Count > 1 ;
                this.lblUIModel.Visible = this.txtUIModel.Visible =
                this.lblUIModel.Enabled = this.txtUIModel.Enabled = uiController.UIModuleList.Count == 1;

                // This later assignment sets the selector's final state and also shows the blink
                // button only when there is more than one module to tell apart.
                this.comboModuleSelect.Enabled = this.comboModuleSelect.Visible =
                    this.lblModuleSelect.Visible = this.lblModuleSelect.Enabled = this.btnBlinkLight.Enabled = this.btnBlinkLight.Visible = uiController.UIModuleList.Count > 1;
            }

            return false;
        }
        /// <summary>
        /// Backup layout: the selector and blink button stay hidden, the model label is shown,
        /// Select Weld is hidden and the memory name cannot be edited.
        /// </summary>
        private void ConfigureScreenFromBackupFile(EventArgs e)
        {
            // This is configured this way so that the module select and blink
            // control can eventually get re-enabled to identify which UI module
            // the backup data should be copied into.
            this.comboModuleSelect.Enabled = this.comboModuleSelect.Visible =
                this.lblModuleSelect.Visible = this.lblModuleSelect.Enabled = this.btnBlinkLight.Enabled = this.btnBlinkLight.Visible = false;
            this.lblUIModel.Visible = this.txtUIModel.Visible =
            this.lblUIModel.Enabled = this.txtUIModel.Enabled = true;

            this.buttonSelectWeld.Visible = false;
            this.txtMemoryName.Enabled = false;

            // Build the selected module memory list to allow viewing the backup file.
            this.OnComboModuleSelectIndexChanged(this.comboModuleSelect, e);
            // The memory tree is built from the backup by calling the combo handler directly, and
            // only then is the controller initialized.
            this.uiController.Initialize();
        }

        /// <summary>
        /// Blink the List to User identify which list user interface is being configured
        /// </summary>
        /// <param name="sender"> object raising the event calling this method</param>
        /// <param name="e">Parameters sent by sender object</param>
        private void OnButtonBlinkLightClick(object sender, EventArgs e)
        {
            // The indicator of the module chosen in the combo blinks while the modal message box
            // is open and is stopped once the user dismisses it.
            this.uiController.StartBlinkingIndicator(comboModuleSelect.SelectedIndex);
            MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_StatusBlinking"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.uiController.StopBlinkingIndicator(comboModuleSelect.SelectedIndex);
        }

        /// <summary>
        /// Refresh user memory and parameter display when another memory bank is selected from
        /// the module list before allowing a memory to be selected to configure.
        /// </summary>
        /// <param name="sender"> object raising the event calling this method</param>
        /// <param name="e">Parameters sent by sender object</param>
        private void OnComboModuleSelectIndexChanged(object sender, EventArgs e)
        {
            logger.Debug(string.Format("OnComboModuleSelectIndexChanged index = {0} UI={1}",
                                        this.comboModuleSelect.SelectedIndex, this.comboModuleSelect.Text));
            // Any change of module reloads the memory tree and, for a machine, rereads setup
            // parameter values.
            LoadUIMemoriesAndParameters();
        }

        private void tabControlSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only backups reload on a tab change; live data is reloaded by module selection,
            // Refresh or Apply.
            if (uiController.LookingAtBackup)
            {
                LoadUIMemoriesAndParameters();
            }
        }
        /// <summary>
        /// Makes the combo selection the controller's selected module and rebuilds the memory tree
        /// for it. For a machine it rereads setup parameter values and, with process memories,
        /// reads the memories when none are loaded yet or the module object differs from the one
        /// selected before. For a backup it shows the feed head buttons and selects feed head 1,
        /// which builds the tree.
        /// </summary>
        private void LoadUIMemoriesAndParameters()
        {
            logger.Debug("LoadUIMemoriesAndParameters");
            // The previous module is captured before switching so the check below can tell whether
            // the newly selected module's memories must be read.
            UserInterfaceModule previousModule = this.uiController.SelectedUIModule;
            this.uiController.SetSelectedUIModule(this.comboModuleSelect.SelectedIndex);
            if (HasWeldProcessMemories)
            {
                logger.Debug($"Switch from UI object: {previousModule?.uiObj} to {this.uiController.SelectedUIModule?.uiObj}");
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                // Show the module model name in the label.
                this.lblUIModel.Text = this.uiController.GetUIModelName(this.comboModuleSelect.SelectedIndex);
                // Read errors are reported here but do not stop the tree from being rebuilt below.
                try
                {
                    if (!this.uiController.LookingAtBackup)
                    {
                        // This reads the setup parameters used by the feedhead 
                        // to store them in the SetupParameters list.
                        this.uiController.ReadSetupParameterPValues();
                        if (HasWeldProcessMemories)
                        {
                            // Rereading every memory is skipped when the same module's memories
                            // are already loaded.
                            if (!uiController.MemoriesLoaded || (previousModule.uiObj != uiController.SelectedUIModule.uiObj))
                            {
                                this.ReadMemories();
                            }
                        }
                    }
                }
                catch (ServerException ex)
                {
                    this.OnServerException(ex);
                }
                catch (ArcLinkError ex)
                {
                    this.OnArclinkError(ex, false);
                }
                catch (Exception ex)
                {
                    this.OnException(ex);
                }
                finally
                {
                    // Restore form before return
                    Cursor = Cursors.Default;
                }

                // For a backup, going through the feed head 1 click handler rebuilds the tree; the
                // second button appears only when the backup has two feed heads.
                if (this.uiController.LookingAtBackup)
                {
                    // Is feed head 2 memory specified?
                    btnFeedhead2.Visible = this.uiController.UISettings.NumFeedHeads == 2;
                    // Select Feed head 1
                    this.btnFeedhead1_Click(btnFeedhead1, new EventArgs());
                }
                else
                {
                    this.btnFeedhead2.Visible = false;
                    this.btnFeedhead1.Visible = false;
                    // On a machine the feed head buttons stay hidden and the first node is
                    // selected, which reads and shows that memory through AfterSelect.
                    this.UpdateMemoryList();
                    if (this.treeViewMemories.Nodes.Count > 0)
                    {
                        this.treeViewMemories.SelectedNode = treeViewMemories.Nodes[0];
                    }
                }
                // An empty tree gets a gray placeholder node so the user sees that no memories
                // exist.
                if (this.treeViewMemories.Nodes.Count == 0)
                {
                    ShowNoMemories();
                }
            }
            finally
            {
                // Restore form before return
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Disables and clears the name box, parameter list and limits check box, then adds a
        /// placeholder node; the node has no Name, so the before- and after-select handlers treat
        /// it as having nothing to show.
        /// </summary>
        private void ShowNoMemories()
        {
            this.lblMemoryName.Enabled = this.txtMemoryName.Enabled = this.listViewParameters.Enabled = this.chkEnableLimits.Enabled = this.chkEnableLimits.Visible = false;
            txtMemoryName.Clear();
            this.listViewParameters.Items.Clear();
            var noMemoryNode = new TreeNode()
            {
                Text = Localizer.GetLocalizedUIString("ui_No_memory"),
                ForeColor = Color.Gray,
            };
            this.treeViewMemories.Nodes.Add(noMemoryNode);
        }
        /// <summary>
        /// The two toolbar buttons act as a pair: checking one unchecks the other, and the second
        /// button's checked state is later read as feed head designation 1, otherwise 0.
        /// </summary>
        private void btnFeedhead1_Click(object sender, EventArgs e)
        {
            this.btnFeedhead1.Checked = true;
            this.btnFeedhead2.Checked = !this.btnFeedhead1.Checked;
            this.UpdateMemoryList();
        }

        private void btnFeedhead2_Click(object sender, EventArgs e)
        {
            this.btnFeedhead2.Checked = true;
            this.btnFeedhead1.Checked = !this.btnFeedhead2.Checked;
            this.UpdateMemoryList();
        }
        /// <summary>
        /// Rebuilds the memory tree from scratch, either from the backup settings (grouped by
        /// process for GUIDisplay settings, numbered per feed head otherwise) or from the machine's
        /// user memory index list. Errors go to the base form's handlers and finally restores the
        /// cursor.
        /// </summary>
        private void UpdateMemoryList()
        {
            logger.Debug("UpdateMemoryList");

            try
            {
                // The selected position is taken before Clear, which drops the selection; no
                // selection counts as position 0.
                int parentSelectedIndex = this.treeViewMemories.SelectedNode?.Index ?? 0;

                this.Cursor = Cursors.WaitCursor;
                // After this the saved position is the only record of what was selected.
                this.treeViewMemories.Nodes.Clear();
                if (this.uiController.LookingAtBackup)
                {
                    // Build from backup file
                    if (this.uiController.UISettings is GUIDisplay)
                    {
                        // GUIDisplay settings hold process memory banks, so the tree is grouped by
                        // process and feed head.
                        BuildHMIMemoryBackupRestoreTree();
                    }
                    else
                    {
                        // Standard backups use one fixed memory count for each feed head.
                        BuildStandardMemoryBackupRestoreTree((int)this.uiController.UISettings.NumUserMemories);
                    }
                }
                else
                {
                    // Built from machine memory list.
                    List<int> memoryIndexList = uiController.GetUserMemoryIndexList();
                    var nodeList = BuildMemoryNodes(memoryIndexList);

                    foreach (TreeNode node in nodeList)
                    {                        
                        treeViewMemories.Nodes.Add(node);
                    }
                    // The previous selection is restored by position, not by memory number, when
                    // the module still has that many memories (it may have none).
                    if (parentSelectedIndex < treeViewMemories.Nodes.Count)
                        this.treeViewMemories.SelectedNode=treeViewMemories.Nodes[parentSelectedIndex];

                }
                // With no memory nodes there is nothing to export, so the export button is
                // disabled and hidden.
                if (treeViewMemories.Nodes.Count<=0)
                {
                    buttonExportMemory.Enabled= buttonExportMemory.Visible= false; 
                }
            }
            catch (ServerException ex)
            {
                this.OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                this.OnArclinkError(ex, false);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the backup tree for process memories: MIG and FCAW groups placed under one node
        /// per feed head when the backup has more than one head and at the root otherwise, followed
        /// by Stick and TIG groups at the root. Groups with no memories are left out. The node
        /// Names nodeMig, nodeFCAW, nodeStick, nodeTig and nodeFeedHead2 are matched in
        /// OnTreeViewMemoriesAfterSelect to pick the bank and feed head, so they must stay in step
        /// with that switch.
        /// </summary>
        private void BuildHMIMemoryBackupRestoreTree()
        {
            // Create Nodes to group Weld and Trim Memory Banks

            var migRoot = new TreeNode("Mig User Memories")
            {
                ImageKey = "ui_fresh.png",
                Name = "nodeMig",
                SelectedImageKey = "ui_fresh.png",
                Text = Localizer.GetLocalizedUIString("form1_nodeGMAWUserMemories")
            };

            // Each bank's index list is turned into memory and empty nodes by BuildMemoryNodes.
            List<int> memoryIndexList = this.uiController.GetMemoryBankIndexList(MemoryBankID.GmawMemoryBank);
            List<TreeNode> nodeList = this.BuildMemoryNodes(memoryIndexList);

            foreach (TreeNode node in nodeList)
            {
                migRoot.Nodes.Add(node);
            }

            var fcawRoot = new TreeNode("Fcaw User Memories")
            {
                ImageKey = "ui_fresh.png",
                Name = "nodeFCAW",
                SelectedImageKey = "ui_fresh.png",
                Text = Localizer.GetLocalizedUIString("form1_nodeFCAWUserMemories")
            };

            memoryIndexList = this.uiController.GetMemoryBankIndexList(MemoryBankID.FcawMemoryBank);
            nodeList = this.BuildMemoryNodes(memoryIndexList);

            foreach (TreeNode node in nodeList)
            {
                fcawRoot.Nodes.Add(node);
            }
            // Dual feeder is 1 or 2, Dual control is 1 and 2
            if (this.uiController.UISettings.NumFeedHeads > 1)
            {
                //=====================
                // Add Root Node for Primary
                TreeNode fhNode = new TreeNode("Feed head 1")
                {
                    ImageKey = "feeder1.bmp",
                    Name = "nodeFeedHead1",
                    SelectedImageKey = "feeder1.bmp",
                    Text = string.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"), 1),
                    NodeFont = new Font(treeViewMemories.Font.FontFamily.Name, this.treeViewMemories.Font.Size, FontStyle.Regular),
                };
                // A feed head node is added only when at least one of its groups has memories.
                if (migRoot.Nodes.Count > 0) { fhNode.Nodes.Add(migRoot); }
                if (fcawRoot.Nodes.Count > 0) { fhNode.Nodes.Add(fcawRoot); }
                if (fhNode.Nodes.Count > 0) { treeViewMemories.Nodes.Add(fhNode); }

                //=====================
                // Add Root Node for Secondary
                // Create Nodes to group Weld and Trim Memory Banks
                migRoot = new TreeNode("Mig User Memories")
                {
                    ImageKey = "ui_fresh.png",
                    Name = "nodeMig",
                    SelectedImageKey = "ui_fresh.png",
                    Text = Localizer.GetLocalizedUIString("form1_nodeGMAWUserMemories")
                };

                // The second head reads its own MIG and FCAW banks, and fresh group nodes are
                // created because a TreeNode can belong to only one parent.
                memoryIndexList = this.uiController.GetMemoryBankIndexList(MemoryBankID.Gmaw2Memory_Bank);
                nodeList = this.BuildMemoryNodes(memoryIndexList);

                foreach (TreeNode node in nodeList)
                {
                    migRoot.Nodes.Add(node);
                }

                fcawRoot = new TreeNode("Fcaw User Memories")
                {
                    ImageKey = "ui_fresh.png",
                    Name = "nodeFCAW",
                    SelectedImageKey = "ui_fresh.png",
                    Text = Localizer.GetLocalizedUIString("form1_nodeFCAWUserMemories")
                };

                memoryIndexList = this.uiController.GetMemoryBankIndexList(MemoryBankID.Fcaw2MemoryBank);
                nodeList = this.BuildMemoryNodes(memoryIndexList);

                foreach (TreeNode node in nodeList)
                {
                    fcawRoot.Nodes.Add(node);
                }

                fhNode = new TreeNode("Feed head 2")
                {
                    ImageKey = "feeder1.bmp",
                    Name = "nodeFeedHead2",
                    SelectedImageKey = "feeder1.bmp",
                    Text = string.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"), 2),
                    NodeFont = new Font(treeViewMemories.Font.FontFamily.Name, this.treeViewMemories.Font.Size, FontStyle.Regular)
                };
                if (migRoot.Nodes.Count > 0) { fhNode.Nodes.Add(migRoot); }
                if (fcawRoot.Nodes.Count > 0) { fhNode.Nodes.Add(fcawRoot); }
                if (fhNode.Nodes.Count > 0) { treeViewMemories.Nodes.Add(fhNode); }
            }
            else
            {
                // With a single feed head the MIG and FCAW groups go straight to the root.
                if (migRoot.Nodes.Count > 0) { this.treeViewMemories.Nodes.Add(migRoot); }
                if (fcawRoot.Nodes.Count > 0) { this.treeViewMemories.Nodes.Add(fcawRoot); }
            }

            // Always on Root Level
            var smawRoot = new TreeNode("Stick User Memories")
            {
                ImageKey = "membutton",
                Name = "nodeStick",
                SelectedImageKey = "membutton",
                Text = Localizer.GetLocalizedUIString("form1_nodeSMAWUserMemories")
            };
            memoryIndexList = this.uiController.GetMemoryBankIndexList(MemoryBankID.SmawMemoryBank);
            nodeList = this.BuildMemoryNodes(memoryIndexList);

            foreach (TreeNode node in nodeList)
            {
                smawRoot.Nodes.Add(node);
            }

            // Always on Root Level
            var tigRoot = new TreeNode("Tig User Memories")
            {
                ImageKey = "membutton",
                Name = "nodeTig",
                SelectedImageKey = "membutton",
                Text = Localizer.GetLocalizedUIString("form1_nodeGTAWUserMemories")

            };
            memoryIndexList = this.uiController.GetMemoryBankIndexList(MemoryBankID.GtawMemoryBank);
            nodeList = this.BuildMemoryNodes(memoryIndexList);

            foreach (TreeNode node in nodeList)
            {
                tigRoot.Nodes.Add(node);
            }

            if (smawRoot.Nodes.Count > 0) { this.treeViewMemories.Nodes.Add(smawRoot); }
            if (tigRoot.Nodes.Count > 0) { this.treeViewMemories.Nodes.Add(tigRoot); }

            // All groups are expanded so every memory is visible at once.
            this.treeViewMemories.ExpandAll();

        }
        /// <summary>
        /// Builds numbered memory nodes 0 to numMemories-1 under a feed head 1 node, and the same
        /// count under a feed head 2 node when the backup has two heads. These memory nodes have a
        /// feed head node as parent, which AfterSelect reads as the designation.
        /// </summary>
        private void BuildStandardMemoryBackupRestoreTree(int numMemories)
        {
            // Create Root Node for Primary
            var fhNode = new TreeNode("Feed head 1")
            {
                ImageKey = "feeder1.bmp",
                Name = "nodeFeedHead1",
                SelectedImageKey = "feeder1.bmp",
                Text = string.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"),1),
                NodeFont = new Font(treeViewMemories.Font.FontFamily.Name, this.treeViewMemories.Font.Size, FontStyle.Regular)
            };
            var nodeList = this.BuildMemoryNodes(numMemories);
            foreach (TreeNode node in nodeList)
            {
                fhNode.Nodes.Add(node);
            }
            this.treeViewMemories.Nodes.Add(fhNode);

            if (this.uiController.UISettings.NumFeedHeads == 2)
            {
                // Create Root Node for Secondary
                fhNode = new TreeNode("Feed head 2")
                {
                    ImageKey = "feeder1.bmp",
                    Name = "nodeFeedHead2",
                    SelectedImageKey = "feeder1.bmp",
                    Text = string.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"),2),
                    NodeFont = new Font(treeViewMemories.Font.FontFamily.Name, this.treeViewMemories.Font.Size, FontStyle.Regular)
                };
                nodeList = this.BuildMemoryNodes(numMemories);

                foreach (TreeNode node in nodeList)
                {
                    fhNode.Nodes.Add(node);
                }
                this.treeViewMemories.Nodes.Add(fhNode);

                this.treeViewMemories.ExpandAll();
                this.treeViewMemories.SelectedNode = this.treeViewMemories.Nodes["nodeFeedHead1"].Nodes["nodeFH1Memory1"];
            }
        }

        /// <summary>
        /// Makes one named memory node for each index from 0 to numMemories-1; a count of zero or
        /// less gives an empty list.
        /// </summary>
        private List<TreeNode> BuildMemoryNodes(int numMemories)
        {
            List<TreeNode> nodeList = new List<TreeNode>();
            for (int i = 0; i < numMemories; i++)
            {
                nodeList.Add(MakeMemoryTreeNode(i));
            }

            return nodeList;
        }
        /// <summary>
        /// Fills the gaps of a sparse index list so that each position in the result equals its
        /// memory index. Example: indexes {0, 2} give a named node for 0, an Empty node tagged 1
        /// and a named node for 2; with process memories and MaxNumUIMemoryPresets 5, Empty nodes
        /// tagged 3 and 4 are appended, and every position the controller reports as changed gets
        /// the edit icon.
        /// </summary>
        private List<TreeNode> BuildMemoryNodes(List<int> memIndexList)
        {
            var memoryNodeList = new List<TreeNode>();
            if (memIndexList.Count > 0)
            {
                int maxIndex = memIndexList.Max();
                for (int index = 0; index <= maxIndex; index++)
                {
                    if (memIndexList.Contains(index))
                    {
                        // Weld user computation memory.
                        memoryNodeList.Add(this.MakeMemoryTreeNode(index));
                    }
                    else
                    {
                        // Add an empty node.
                        memoryNodeList.Add(MakeEmptyMemoryTreeNode(index));
                    }
                }
            }
            if (HasWeldProcessMemories)
            {
                // Requires UISettings to be a GUIDisplay whenever process memories are present;
                // padding stops at its MaxNumUIMemoryPresets.
                for (int i = memoryNodeList.Count; i < ((GUIDisplay)this.uiController.UISettings).MaxNumUIMemoryPresets; i++)
                {
                    memoryNodeList.Add(MakeEmptyMemoryTreeNode(i));
                }
                for (int i = 0; i < memoryNodeList.Count; i++)
                {
                    // Change marks are looked up by list position, which equals the memory index
                    // because of the gap filling above.
                    if (uiController.MemoryHasChanged(i))
                    {
                        // Mark it as changed
                        MarkMemoryNodeChanged(memoryNodeList[i]);
                    }

                }
            }
            return memoryNodeList;
        }

        /// <summary>
        /// Puts the edit icon on both the normal and selected image; the mark stays until the node
        /// is rebuilt.
        /// </summary>
        private static void MarkMemoryNodeChanged(TreeNode memoryNode)
        {
            memoryNode.ImageKey = "page_edit";
            memoryNode.SelectedImageKey = "page_edit";
        }

        /// <summary>
        /// Empty slots carry their index in Tag but have no Name, so the select handlers skip them
        /// while the context menu can still add a memory at that index.
        /// </summary>
        private static TreeNode MakeEmptyMemoryTreeNode(int nodeNum)
        {
            return new TreeNode()
            {
                Text = Localizer.GetLocalizedUIString("msg_Empty"),
                ForeColor = Color.Gray,
                ImageKey = "membutton.bmp",
                SelectedImageKey = "membutton.bmp",
                Tag = nodeNum,
            };
        }

        /// <summary>
        /// Makes a user computation memory tree node 
        /// </summary>
        /// <param name="nodeNum">the int index of a user computation memory</param>
        /// <returns>a tree node.</returns>
        private TreeNode MakeMemoryTreeNode(int nodeNum)
        {
            // The Name marks the node as a real memory for the select handlers; Tag holds the
            // zero-based index and the shown number is one higher, so index 0 is displayed as
            // memory 1.
            return new TreeNode()
            {
                Name = "nodeMemory" + nodeNum.ToString(),
                NodeFont = new Font(this.treeViewMemories.Font.FontFamily.Name, this.treeViewMemories.Font.Size, FontStyle.Regular),
                Text = string.Format(Localizer.GetLocalizedUIString("ui_memoryX"), (nodeNum + 1).ToString()),
                ImageKey = "membutton.bmp",
                SelectedImageKey = "membutton.bmp",
                Tag = nodeNum
            };
        }

        /// <summary>
        /// Updates the listViewParameters list view whenever a user memory node is selected.
        /// </summary>
        /// <param name="sender"> object raising the event calling this method</param>
        /// <param name="e">Parameters sent by sender object</param>
        private void OnTreeViewMemoriesBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {

            // Group nodes and unnamed placeholder or empty nodes have no parameters to show, so
            // the list is cleared before they become selected.
            if ((e.Node.Nodes.Count > 0) || string.IsNullOrEmpty(e.Node.Name))
            {
                this.listViewParameters.Items.Clear();
            }

            // The process description labels are blanked so their text does not remain while the
            // next memory loads.
            if (tableLayoutPanel_ProcessMemoryHeader.Visible)
            {
                labelProcessType.Text = labelProcessSubType.Text = labelWireType.Text =
                labelWireSize.Text = labelGasType.Text = string.Empty;
            }
        }
        /// <summary>
        /// Main path for showing a memory, used by the TreeView and by edit handlers that call it
        /// with a null sender to redisplay. It records the memory number, active module, bank and
        /// feed head in the controller, reads the memory, stops after a warning if the memory is
        /// invalid or unknown, and otherwise builds a MemoryParameterManager and fills the
        /// parameter list.
        /// </summary>
        private void OnTreeViewMemoriesAfterSelect(object sender, TreeViewEventArgs eventArgs)
        {
            logger.Debug("treeViewMemories_AfterSelect");

            // Unnamed nodes are placeholders or empty slots, so Select Weld and the name box are
            // disabled for them.
            if (this.treeViewMemories.SelectedNode == null || string.IsNullOrEmpty(eventArgs.Node.Name))
            {
                if (this.buttonSelectWeld.Visible)
                {
                    this.buttonSelectWeld.Enabled = false;
                    this.txtMemoryName.Enabled = false;
                }
                return;
            }

            // Make sure the active UI module matches the user selection in case
            // this is called before the memory list is updated.
            if (treeViewMemories.SelectedNode.Tag == null)
            {
                uiController.SelectedMemoryNumber = 0; // no paraeterized nodes identified, root node(s).
            }
            else
            {
                // Tag holds the memory index stored when the node was built.
                uiController.SelectedMemoryNumber = (int)this.treeViewMemories.SelectedNode.Tag;
            }
            uiController.SetActiveUIModule(this.comboModuleSelect.SelectedIndex);

            if (this.uiController.LookingAtBackup)
            {
                // Memory Index was parameterized on the node.
                int feedheadDesignation = 0; // direct from root
                // Nodes without a parent or a Tag carry no memory bank, so nothing more is set for
                // them.
                if (eventArgs.Node.Parent == null || eventArgs.Node.Tag == null) { return; }

                // The parent's Name decides the bank; for MIG and FCAW the grandparent also
                // decides between the first and second head's bank. Example: a memory under
                // nodeFCAW under nodeFeedHead2 selects Fcaw2MemoryBank and designation 1.
                switch (eventArgs.Node.Parent.Name)
                {
                    case "nodeStick":
                        this.uiController.SelectedMemoryBankID = MemoryBankID.SmawMemoryBank;
                        break;

                    case "nodeTig":
                        this.uiController.SelectedMemoryBankID = MemoryBankID.GtawMemoryBank;
                        break;

                    case "nodeMig":
                        // Get fh designation for use in selecting mem bank parameters
                        // from the global semantic table.
                        if (eventArgs.Node.Parent.Parent != null)
                        {
                            // Only a nodeFeedHead2 grandparent gives designation 1; a group placed
                            // at the root keeps 0.
                            feedheadDesignation = eventArgs.Node.Parent.Parent.Name == "nodeFeedHead2" ? 1 : 0;
                        }

                        this.uiController.SelectedMemoryBankID =
                                                    feedheadDesignation == 0 ? MemoryBankID.GmawMemoryBank
                                                                              : MemoryBankID.Gmaw2Memory_Bank;

                        break;

                    case "nodeFCAW":
                        if (eventArgs.Node.Parent.Parent != null)
                        {
                            feedheadDesignation = eventArgs.Node.Parent.Parent.Name == "nodeFeedHead2" ? 1 : 0;
                        }

                        this.uiController.SelectedMemoryBankID =
                                                    feedheadDesignation == 0 ? MemoryBankID.FcawMemoryBank
                                                                              : MemoryBankID.Fcaw2MemoryBank;

                        break;

                    // Memories of standard backups sit directly under a feed head node.
                    case "nodeFeedHead1":
                        feedheadDesignation = 0; // relies on treeview structure.

                        break;

                    case "nodeFeedHead2":
                        feedheadDesignation = 1; // relies on treeview structure.
                        break;
                }
                // Designation 0 means feed head 1 and 1 means feed head 2.
                uiController.SetActiveFeedhead(feedheadDesignation);
            }
            else
            {
                // Running from machine, do not setup local backup indexes.
                uiController.SetActiveFeedhead(this.btnFeedhead2.Checked ? 1 : 0);
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                // The localized read message is kept only if it has a {0} placeholder; see
                // InitProgress.
                InitProgress(Localizer.GetLocalizedUIString("msg_readPercentComplete"));

                // The progress handler is attached only for this read and detached in finally, so
                // repeated selections do not stack handlers. A backup viewed with no connection
                // reads from the file and has no handler to attach.
                if (GARSAREXHelper.BLConnection != null) { GARSAREXHelper.BLConnection.OnReadMemoryProgress += this.ProgressCallback; }
                // Reads the memory into uiController.SelectedMemory; the name, editing permission
                // and limits flag set below all come from that memory.
                this.uiController.SetSelectedUserMemory((int)this.treeViewMemories.SelectedNode.Tag);

                this.txtMemoryName.Text = this.uiController.SelectedMemory.name;
                // This flag gates later double-click and Select Weld edits until the next
                // selection.
                allowEditing = this.uiController.IsEditingAllowed();
                this.chkEnableLimits.Checked = this.uiController.SelectedMemory.userLimitsEnabled;
                this.chkEnableLimits.Enabled = this.allowEditing;

                this.listViewParameters.Items.Clear();
                // Either check ends with the list left empty and the manager unchanged;
                // IsMemoryInvalid always warns, IsMemoryUnknown warns except when the parameter
                // list is null.
                if (this.IsMemoryInvalid()) { return; }
                if (this.IsMemoryUnknown()) { return; }

                this.memoryParameterManager = new MemoryParameterManager(
                                                  this.uiController.SelectedMemory,
                                                  this.uiController.UISettings.WireFeedSpeedUnitsMetric);

                RefreshMemoryParameterList();
            }
            catch (ServerException ex)
            {
                this.OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                this.OnArclinkError(ex, false);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Detached with the same null check as the attach, so a handler attached above is
                // removed even when the read throws.
                if (GARSAREXHelper.BLConnection != null) { GARSAREXHelper.BLConnection.OnReadMemoryProgress -= this.ProgressCallback; }
                ClearProgress();
            }
        }

        /// <summary>
        /// Returns true when the memory has no parameter list (without a message) or its parameter
        /// 0 is marked not relevant (with a warning). A memory without a parameter 0 counts as
        /// known, because the null-conditional chain falls back to true.
        /// </summary>
        private bool IsMemoryUnknown()
        {
            if (this.uiController.SelectedMemory?.parameters == null) { return true; }

            if (this.uiController.SelectedMemory.parameters.FirstOrDefault(p => p.paramID == 0)?.isRelevant ?? true)
            {
                return false;
            }

            MessageBox.Show(Localizer.GetLocalizedUIString("ui_memoryUnknown"),
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return true;
        }

        /// <summary>
        /// Returns true, after a warning, when no memory is selected or the selected one is flagged
        /// invalid.
        /// </summary>
        private bool IsMemoryInvalid()
        {
            if (this.uiController.SelectedMemory != null && this.uiController.SelectedMemory.valid)
            {
                return false;
            }

            MessageBox.Show(Localizer.GetLocalizedUIString("ui_memoryInvalid"),
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return true;
        }

        /// <summary>
        /// Re-enables the controls that ShowNoMemories may have disabled, clears the list and fills
        /// it by the process or the standard path.
        /// </summary>
        private void RefreshMemoryParameterList()
        {
            // Adjust form values from possible invalid memory
            this.treeViewMemories.Enabled = this.lblMemoryName.Enabled = this.txtMemoryName.Enabled = this.listViewParameters.Enabled = this.chkEnableLimits.Enabled = true;
            // The memory-wide limits check box is shown only for standard memories.
            this.chkEnableLimits.Visible = !HasWeldProcessMemories;
            this.txtMemoryName.Enabled = true;
            this.listViewParameters.Items.Clear();
            if (this.HasWeldProcessMemories)
            {
                this.RefreshProcessMemoryParameterList();
                return;
            }

            this.RefreshStandardMemoryParameterList();
        }

        /// <summary>
        /// Fills the header labels and then one row per entry of the manager's parameter list,
        /// using the same index i into the manager's list, the controller's modified flags and the
        /// memory's parameters. Any failure is rethrown wrapped in a new exception, which
        /// OnTreeViewMemoriesAfterSelect reports.
        /// </summary>
        private void RefreshProcessMemoryParameterList()
        {
            try
            {
                this.SetProcessDescriptionLabels(this.uiController.SelectedMemory);
                this.memoryParameterManager.CreateParameterInfoListForProcessMemory();
                MemoryState selectedMemory = this.uiController.SelectedMemory;

                // Add parameter information to listviewParameters list view
                for (int i = 0; i < memoryParameterManager.Parameters.Count; i++)
                {
                    ListViewItem li = this.CreateParameterListViewItem(this.memoryParameterManager.Parameters[i]);
                    this.listViewParameters.Items.Add(li);
                    // Odd rows get a shaded background and even rows the window color; a parameter
                    // the controller reports as modified overrides this with light blue and the
                    // pencil icon.
                    li.BackColor = li.Index % 2 != 0 ? Color.FromArgb(0xEAEAEA) : SystemColors.Window;
                    if (uiController.GetMemoryParameterModified(i))
                    {
                        li.BackColor = Color.LightBlue;
                        li.ImageKey = "pencil.png";
                    }
                    if (this.logger.IsTraceEnabled)
                    {
                        this.LogParameterData(selectedMemory.parameters[i]);
                    }
                };

                // Process memories always show the auto-settings column and size the name and
                // value columns to their content.
                this.DisplayAutoSettingsColumn();

                // Size the displayed memory parameter columns to fit the data display
                this.AdjustParameterColumnWidths(true, true);
                this.buttonSelectWeld.Enabled = true;
            }
            catch (Exception e)
            {
                throw new Exception("Error in memory parameters.", e);
            }
        }

        private static void SetAutoSettingDisplayValue(MemoryParameter parameter, ListViewItem item)
        {
            switch (parameter.OperatingStatus)
            {
                case HMIParameterOperatingStatus.Off:
                    item.SubItems.Add(parameter.offSupported ? Localizer.GetLocalizedUIString("msg_Off")
                                                               : Localizer.GetLocalizedUIString("msg_NA"));
                    break;

                case HMIParameterOperatingStatus.Manual:
                    item.SubItems.Add(!parameter.offSupported && !parameter.automaticSupported ?
                           Localizer.GetLocalizedUIString("msg_NA") :
                           Localizer.GetLocalizedUIString("msg_Manual"));
                    break;

                case HMIParameterOperatingStatus.Automatic:
                    item.SubItems.Add(Localizer.GetLocalizedUIString("msg_Automatic"));
                    break;

                default:
                    item.SubItems.Add(Localizer.GetLocalizedUIString("msg_NA"));
                    break;
            }
        }
        /// <summary>
        /// Looks up the category for the selected node and asks the manager for the process
        /// description texts of that category, process type and weld controller object, then shows
        /// them in the header panel.
        /// </summary>
        private void SetProcessDescriptionLabels(MemoryState memoryState)
        {
            // Index is the node's position among its siblings, which in the flat machine tree
            // equals the memory index.
            string categoryType = this.uiController.GetCategoryType(this.treeViewMemories.SelectedNode.Index);
            ProcessDescriptionText pd = this.memoryParameterManager.GetProcessDescriptionText(categoryType, this.uiController.CurrentMemoryBankProcessType, this.uiController.SelectedUIModule.wcObj);

            // The manual gas-shielded FCAW combination is shown with fixed wording instead of its
            // placeholder texts.
            if (this.IsManualGasShieldedFCAW(pd))
            {
                this.labelProcessType.Text = pd.Type;
                this.labelProcessSubType.Text = "Manual Gas-Shielded";
                this.labelWireType.Text = "Any Wire Type";
                this.labelWireSize.Text = string.Empty;
                this.labelGasType.Text = "Any Shielding Gas";
            }
            else
            {
                this.labelProcessType.Text = pd.Type;
                this.labelProcessSubType.Text = pd.SubType;
                this.labelWireType.Text = pd.WireType;
                this.labelWireSize.Text = pd.WireSize;
                this.labelGasType.Text = pd.GasType;
            }

            this.tableLayoutPanel_ProcessMemoryHeader.Visible = true;
        }
        /// <summary>
        /// True only for the exact text combination FCAW, Gas-Shielded, Unspecified gas, wire size
        /// None and wire type Other.
        /// </summary>
        private bool IsManualGasShieldedFCAW(ProcessDescriptionText pd)
        {
            return pd.Type == "FCAW" && pd.SubType == "Gas-Shielded"
                        && pd.GasType == "Unspecified" && pd.WireSize == "None" && pd.WireType == "Other";
        }

        /// <summary>
        /// Builds the manager's standard list for the selected module and adds a row for each
        /// parameter not hidden for that module; because hidden ones are skipped, row shading
        /// follows row position rather than parameter index. The auto column and column widths
        /// follow the manager's flags.
        /// </summary>
        private void RefreshStandardMemoryParameterList()
        {
            try
            {
                memoryParameterManager.CreateParameterInfoListForStandardMemory(uiController.SelectedUIModule);

                for (int i = 0; i < memoryParameterManager.Parameters.Count; i++)
                {
                    if (!memoryParameterManager.IsHiddenParameter(uiController.SelectedUIModule, i))
                    {
                        ListViewItem li = this.CreateParameterListViewItem(memoryParameterManager.Parameters[i]);
                        this.listViewParameters.Items.Add(li);
                        li.BackColor = li.Index % 2 != 0 ? Color.FromArgb(0xEAEAEA) : SystemColors.Window;
                    }
                }

                // The auto column is shown only when the manager reports auto settings; otherwise
                // its width is handed to the limits column.
                if (memoryParameterManager.AutoSettingsEnabled)
                {
                    this.DisplayAutoSettingsColumn();
                }
                else
                {
                    this.HideAutoSettingsColumn();
                }
                // Size the displayed memory parameter columns to fit the data display
                this.AdjustParameterColumnWidths(memoryParameterManager.ManualEnableParamExists,
                                                memoryParameterManager.AutoSettingsEnabled);

                if (logger.IsTraceEnabled)
                {
                    foreach (MemoryParameter param in this.uiController.SelectedMemory.parameters)
                    {
                        this.LogParameterData(param);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error in memory parameters.", e);
            }
        }
        /// <summary>
        /// Writes one trace line per parameter: identity text padded with dots to 68 characters,
        /// then the value, user limits and absolute limits in invariant culture, so the value parts
        /// line up across lines.
        /// </summary>
        private void LogParameterData(MemoryParameter parameter)
        {
            string parameterText = string.Format("{0}: head{1:d} mem{2} param={4}", "selected memory changed", this.uiController.FeederID,
                this.uiController.SelectedMemory.name, ((int)this.treeViewMemories.SelectedNode.Tag), parameter.name);
            string valuesText = string.Format("{0} v={1} ulo={2} uhi={3} alo={4} ahi={5}", "display",
                parameter.value.ToString(CultureInfo.InvariantCulture), parameter.lowLimit.ToString(CultureInfo.InvariantCulture), parameter.highLimit.ToString(CultureInfo.InvariantCulture),
                parameter.absoluteLowLimit.ToString(CultureInfo.InvariantCulture), parameter.absoluteHighLimit.ToString(CultureInfo.InvariantCulture));
            logger.Trace(parameterText.PadRight(68, '.') + valuesText + ".");
        }

        /// <summary>
        /// Resizes all the columns in the displayed list so that
        /// A) parameter infromation is readable, and
        /// B) the un-needed columns are not displayed.
        /// </summary>   
        /// <param name="p59Enabled">Indicates collar weld setup #59 supported.</param>
        /// <param name="autoSettingsEnabled">
        /// Indicates process memories are loaded (p59Enabled can be set false by user)
        /// or the UI supports the parameter P59.
        /// </param>
        private void AdjustParameterColumnWidths(bool p59Enabled, bool autoSettingsEnabled)
        {

            // With the first flag set, name and value fit their contents and the limits and auto
            // columns fit their headers. Otherwise no resize is done, and if auto settings are
            // also off the auto column is collapsed to width 0.
            if (p59Enabled)
            {
                this.columnHeader_MemParam_Name.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                this.columnHeader_MemParam_Value.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                this.columnHeader_MemParam_UserLimits.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                this.columnHeader_MemParam_AutoManual.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            else
            {
                this.columnHeader_MemParam_Name.AutoResize(ColumnHeaderAutoResizeStyle.None);
                this.columnHeader_MemParam_Value.AutoResize(ColumnHeaderAutoResizeStyle.None);
                this.columnHeader_MemParam_UserLimits.AutoResize(ColumnHeaderAutoResizeStyle.None);
                if (autoSettingsEnabled)
                {
                    this.columnHeader_MemParam_AutoManual.AutoResize(ColumnHeaderAutoResizeStyle.None);
                }
                else
                {
                    columnHeader_MemParam_AutoManual.Width = 0;
                }
            }
        }

        /// <summary>
        /// Does nothing while the column is in the list; otherwise inserts the header, creating it
        /// if the field is null, as the fourth column after user limits.
        /// </summary>
        private void DisplayAutoSettingsColumn()
        {
            if (this.listViewParameters.Columns.Contains(this.columnHeader_MemParam_AutoManual))
            {
                return;
            }

            if (columnHeader_MemParam_AutoManual == null)
            {
                this.columnHeader_MemParam_AutoManual = new ColumnHeader()
                {
                    Text = Localizer.GetLocalizedUIString("ui_AutoSettings"),
                    Width = 120,

                };
            }
            this.listViewParameters.Columns.Insert(3, this.columnHeader_MemParam_AutoManual);
        }

        /// <summary>
        /// Adds the auto column's width to the limits column before the header is disposed, so the
        /// columns together keep the same total width.
        /// </summary>
        private void HideAutoSettingsColumn()
        {
            this.columnHeader_MemParam_UserLimits.Width += this.columnHeader_MemParam_AutoManual.Width;
            this.columnHeader_MemParam_AutoManual.Dispose();
        }

        /// <summary>
        /// Makes the list view item from parameter values passed in.
        /// </summary>
        /// <param name="paramInfo">ParameterInfo for display</param>
        /// <returns></returns>
        private ListViewItem CreateParameterListViewItem(ParameterInfo paramInfo)
        {
            // Tag holds the parameter ID, which the double-click handler uses directly as an index
            // into the selected memory's parameters. Both branches give every row four columns:
            // name, value, limits and auto setting.
            ListViewItem item = new ListViewItem()
            {
                Tag = paramInfo.ID,
                Text = paramInfo.Name
            };
            item.SubItems.Add(paramInfo.Value);

            if (HasWeldProcessMemories)
            {
                item.SubItems.Add(paramInfo.Limits);
                item.SubItems.Add(paramInfo.AutoSetting);
                item.ImageKey = paramInfo.ImageKey;
            }
            else
            {
                // For standard memories the limits column shows N/A with the information icon
                // while the memory-wide limits check box is cleared.
                if (this.chkEnableLimits.Checked)
                {
                    item.SubItems.Add(paramInfo.Limits);
                    item.ImageKey = paramInfo.ImageKey;
                }
                else
                {
                    item.SubItems.Add(Localizer.GetLocalizedUIString("msg_NA"));
                    item.ImageKey = "information";
                }
                item.SubItems.Add(paramInfo.AutoSetting);

            }

            return item;
        }

        /// <summary>
        /// Standard memories keep one limits flag for the whole memory; process memories keep one
        /// per parameter.
        /// </summary>
        private bool UserLimitsEnabled(MemoryParameter param)
        {
            bool isEnabled;
            if (!HasWeldProcessMemories)
            {
                isEnabled = this.uiController.SelectedMemory.userLimitsEnabled;
            }
            else
            {
                isEnabled = param.userLimitsEnabled;
            }
            return isEnabled;
        }
        /// <summary>
        /// The same split for the dialog result: standard memories read the form's check box,
        /// process memories the dialog's per-parameter check box.
        /// </summary>
        private bool UserLimitsChecked(SelectDropdownForm form)
        {
            bool isChecked;
            if (!HasWeldProcessMemories)
            {
                isChecked = this.chkEnableLimits.Checked;
            }
            else
            {
                isChecked = form.chkParamUserLimitsEnabled.Checked;
            }
            return isChecked;
        }


        /// <summary>
        /// Wired to double-click on the read-only name box. Opens a text dialog limited to 16
        /// characters and stores the name through the controller for the current module, feed head
        /// and memory index, then marks the node changed, enables Apply and redisplays the memory.
        /// </summary>
        private void btnChangeName_Click(object sender, EventArgs e)
        {
            if (this.uiController.LookingAtBackup || this.treeViewMemories.SelectedNode == null)
            {
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                UserInterfaceModule uiModule =
                    this.uiController.GetUIModule(this.groupID, this.feederID, this.comboModuleSelect.SelectedIndex);

                // The value returned by SetActiveFeedhead is passed as the feed head to
                // SetMemoryName below.
                int feedheadDesignation = this.uiController.SetActiveFeedhead(this.btnFeedhead2.Checked ? 1 : 0);

                int nodeIndex = (int)this.treeViewMemories.SelectedNode.Tag;
                using (SelectDropdownForm form = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.TextNoLimits, this.txtMemoryName.Text)
                {
                    Text = string.Format(Localizer.GetLocalizedUIString("ui_memoryX"), nodeIndex + 1)
                })
                {
                    form.txtValue.MaxLength = 16;
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    this.uiController.SetMemoryName(uiModule.uiObj, feedheadDesignation, nodeIndex, form.txtValue.Text);
                }
                // The rename counts as an unsent change, so Refresh will ask before rereading.
                this.settingsModified = true;
                this.buttonApplyMemoryChanges.Enabled = true;
                MarkMemoryNodeChanged(this.treeViewMemories.SelectedNode);

                // Rerunning the select handler rereads the memory so the new name is shown.
                this.OnTreeViewMemoriesAfterSelect(null, new TreeViewEventArgs(this.treeViewMemories.SelectedNode));
            }
            catch (ServerException ex)
            {
                this.OnServerException(ex);
                return;

            }
            catch (ArcLinkError ex)
            {
                this.OnArclinkError(ex, false);
                return;
            }
            catch (Exception ex)
            {

                this.OnException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Enables and disables the user limits value.
        /// </summary>
        private void chkEnableLimits_Click(object sender, EventArgs e)
        {
            //ignore the event if we already have it clicked
            if (this.uiController.LookingAtBackup || this.chkEnableLimits.UseWaitCursor || this.treeViewMemories.SelectedNode == null)
            {
                return;
            }

            // The new check box state is written through UpdateMemoryEnableLimits for the selected
            // memory, then the module's memories are refreshed and the memory is redisplayed so
            // the limits column matches.
            UserInterfaceModule uiModule =
                this.uiController.GetUIModule(this.groupID, this.feederID, this.comboModuleSelect.SelectedIndex);

            this.uiController.SetActiveFeedhead(this.btnFeedhead2.Checked ? 1 : 0);

            int nodeMemIndex = (int)this.treeViewMemories.SelectedNode.Tag;
            try
            {
                Cursor = Cursors.WaitCursor;
                // UseWaitCursor doubles as a busy flag: a click arriving while it is set is
                // ignored by the guard above, and finally clears it.
                this.chkEnableLimits.UseWaitCursor = true;
                this.uiController.SetSelectedUserMemory(nodeMemIndex);
                // Returning here skips the write; finally still clears the busy flag and cursor.
                if (!this.uiController.MemoryValidAndEditingAllowed()) { return; }

                this.uiController.UpdateMemoryEnableLimits(this.chkEnableLimits.Checked, nodeMemIndex);

                this.uiController.RefreshMemories(uiModule.uiObj);
                this.OnTreeViewMemoriesAfterSelect(null, new TreeViewEventArgs(this.treeViewMemories.SelectedNode));
            }
            catch (ServerException ex)
            {
                this.OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                this.OnArclinkError(ex, false);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
                this.chkEnableLimits.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Launches the form to edit the user memory parameters and their limits.
        /// </summary>
        /// <param name="sender"> object raising the event calling this method</param>
        /// <param name="e">Parameters sent by sender object</param>
        private void OnParameterSelectDoubleClick(object sender, EventArgs e)
        {
            // Resolves module, feed head and memory, rereads the memory, edits according to the
            // clicked column, then either records the change (process memories) or writes it at
            // once (standard memories), and redisplays through AfterSelect.
            bool modified = false;
            MemoryParameter selectedParameter = new MemoryParameter();

            // Only allow editing if not looking at a backup, allowed by machine, and a memory is selected
            if (this.uiController.LookingAtBackup
                || !allowEditing
                || this.treeViewMemories.SelectedNode == null
                || this.listViewParameters.SelectedIndices.Count == 0)
            {
                return;
            }

            UserInterfaceModule uiModule =
                this.uiController.GetUIModule(this.groupID, this.feederID, this.comboModuleSelect.SelectedIndex);

            int feedheadDesignation = this.uiController.SetActiveFeedhead(this.btnFeedhead2.Checked ? 1 : 0);

            int nodeMemIndex = (int)this.treeViewMemories.SelectedNode.Tag;

            // The row's Tag, the parameter ID, is used as the index into the memory's parameter
            // list.
            int selectedParameterIndex = (int)this.listViewParameters.SelectedItems[0].Tag;
            // Kept in a local so that the remap below does not change the field that MouseDown
            // recorded.
            int subItemIndex = this.selectedParameterSubItem;

            // Return if space character was selected since it does not represent parameter modification
            if (selectedParameterIndex == this.lstParametersSpaceNum)
            {
                return;
            }
            try
            {
                // Tell user interface form about UI change, allow time for screen refresh
                if (this.logger.IsTraceEnabled)
                {
                    this.logger.Trace(string.Format("{0}: head{1:d} mem{2:d} - read memory state. ", "lstParameters_DoubleClick", feedheadDesignation, nodeMemIndex));
                }

                this.Cursor = Cursors.WaitCursor;
                this.uiController.SetSelectedUserMemory(nodeMemIndex);

                // An invalid memory is left alone without a message.
                if (!this.uiController.SelectedMemory.valid) { return; }

                // For standard memories a click on the auto column of a row whose auto text is N/A
                // is treated as a click on the name, so the value editor opens instead.
                if (!HasWeldProcessMemories && subItemIndex == 2
                    && this.listViewParameters.Items[this.lstParametersSelectedItem.Index].SubItems[3].Text == Localizer.GetLocalizedUIString("msg_NA"))
                {
                    subItemIndex = -1;
                }

                bool writeParam = false;
                // Example: a click in the value column gives 0 and opens a value editor; a click
                // in the auto column gives 2 and changes the automatic/manual setting; any other
                // offset writes nothing but still redisplays.
                switch (subItemIndex)
                {
                    case -1:
                    case 0:
                    case 1:
                        // When the metric flag is set the parameter is converted before editing,
                        // and after editing the result is converted back into the stored parameter
                        // if its units differ.
                        bool wfsUnitsInchesPerMin = this.uiController.UISettings.WireFeedSpeedUnitsMetric;

                        // Convert metric values to US Code Prior to form operation.
                        selectedParameter = wfsUnitsInchesPerMin ?
                                             this.uiController.SelectedMemory.parameters[selectedParameterIndex].ConvertInchesPerMinToMetersPerMin()
                                             : this.uiController.SelectedMemory.parameters[selectedParameterIndex];

                        if (!selectedParameter.allowEdit) { return; }

                        // The editor depends on the parameter: limits first, then enumerations,
                        // then a plain value; a cancelled dialog or unchanged values return
                        // without a write.
                        if (selectedParameter.hasLimits)
                        {
                            this.EditParameterWithLimits(selectedParameter, this.uiController.SelectedMemory, out modified);
                            if (!modified) { return; }
                        }
                        else if (selectedParameter.hasEnumerations)
                        {
                            this.EditParameterEnumValue(uiModule, ref selectedParameter, out modified);
                            if (!modified) { return; }
                        }
                        else
                        {
                            this.EditParameter(selectedParameter, out modified);
                            if (!modified) { return; }
                        }

                        // Process memories adjust time parameters for manual or off and update the
                        // related parameters' auto settings before the change is recorded.
                        if (HasWeldProcessMemories)
                        {
                            // Check time parameter values before sending to ensure we write values that are supported.
                            if (this.uiController.IsTimeParameter(selectedParameter))
                            {
                                this.uiController.CheckTimeParamForManualOrOff(selectedParameter);
                            }

                            this.uiController.ModifyRelatedParameterAutoSettings(this.uiController.SelectedMemory, selectedParameterIndex);

                        }
                        // Update Weld Mode for MLA feeders since it is a sub-mode and requires additional settings.
                        if (selectedParameter.paramID == 0)
                        {
                            // Parameter ID 0 is the weld mode; the controller applies its related
                            // settings for the module, feed head and memory.
                            this.uiController.ProcessWeldModeChange(selectedParameter, selectedParameterIndex, uiModule.uiObj,
                                                                    feedheadDesignation, nodeMemIndex);
                        }
                        // Inches v Meters check is chosen wire feed speed units in inch or meters.
                        if (wfsUnitsInchesPerMin && selectedParameter.units != this.uiController.SelectedMemory.parameters[selectedParameterIndex].units)
                        {
                            this.uiController.SelectedMemory.parameters[selectedParameterIndex].ConvertMetersPerMinToInchesPerMin(selectedParameter);
                        }

                        writeParam = true;
                        break;
                    case 2:
                        // A true result from either helper means nothing was chosen, so the
                        // handler exits without a write or a redisplay.
                        if (HasWeldProcessMemories)
                        {
                            if (ChangeAutoSettings(this.uiController.SelectedMemory, selectedParameterIndex, ref writeParam))
                            {
                                return;
                            }
                            break;
                        }

                        if (ChangeAutoSettingsP59(this.uiController.SelectedMemory, selectedParameterIndex, ref writeParam))
                        {
                            return;
                        }
                        break;
                    default:
                        writeParam = false;
                        break;
                }
                // Write the selected parameter to the machine and capture
                // so that the display is updated with the latest settings.
                if (writeParam)
                {
                    // Process memories only record the change and enable Apply; standard memories
                    // are written to the machine here.
                    if (HasWeldProcessMemories)
                    {
                        uiController.SetMemoryParamModified(selectedParameterIndex);
                        // Mark it as changed
                        UpdateMemoryList();
                        this.buttonApplyMemoryChanges.Enabled = true;
                    }
                    else
                    {
                        this.uiController.SetMemoryState(uiModule.uiObj, feedheadDesignation, nodeMemIndex, selectedParameterIndex);
                    }
                    // The module is refreshed after either path so the redisplay below reads its
                    // current state.
                    this.uiController.RefreshUI(uiModule.uiObj);

                    this.settingsModified = true;
                }

                if (this.logger.IsTraceEnabled)
                {
                    this.logger.Trace(string.Format("{0}:: head{1:d} mem{2:d} - write all params.",
                                    "lstParameters_DoubleClick", feedheadDesignation, nodeMemIndex));
                }

                // Update the displayed parameter list.
                this.OnTreeViewMemoriesAfterSelect(null, new TreeViewEventArgs(this.treeViewMemories.SelectedNode));
            }
            catch (ServerException ex)
            {
                this.OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                this.OnArclinkError(ex, false);
            }
            catch (ApplicationException ax)
            {
                // An ApplicationException message is shown as a warning; when it wraps an ArcLink
                // remote-type error a second warning names the parameter that failed.
                if (!string.IsNullOrEmpty(ax.Message))
                {
                    MessageBox.Show(ax.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (ax.InnerException is ArcLinkError ale
                    && ale.error == ErrorCode.ERROR_MEMORYSETUP_REMOTETYPE)
                {
                    string name = selectedParameter.name;

                    MessageBox.Show(
                            string.Format(Localizer.GetLocalizedUIString("msg_uiMemoryWeldModeFailed"),
                                            name),
                            Application.ProductName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.OnSetCursor(Cursors.Default);
            }
        }

        /// <summary>
        /// Offers the automatic/manual choices the controller supports for the parameter and
        /// applies the chosen status and related auto settings in memory. Returns true when there
        /// is nothing to choose or the dialog is cancelled, false after a choice with writeParam
        /// set.
        /// </summary>
        private bool ChangeAutoSettings(MemoryState mem, int selectedParamIndex, ref bool writeParam)
        {
            MemoryParameter selectedParameter = mem.parameters[selectedParamIndex];

            bool p59Enable = false;

            string paramName = this.listViewParameters.Items[this.lstParametersSelectedItem.Index].SubItems[3].Text;

            // Get supported values.
            List<AttributeEnumeration> attributeEnums = this.uiController.GetParameterOperatingStatusOptions(selectedParameter);

            // One option or none leaves nothing to change.
            if (attributeEnums.Count <= 1)
            {
                // nothing to change or select.
                return true;
            }

            // p59Enable is false here, so Convert.ToInt16 gives 0 and the first option is
            // preselected.
            using (SelectDropdownForm form = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.DropDown, null, attributeEnums, attributeEnums[Convert.ToInt16(p59Enable)].EnumString))
            {
                form.Text = Localizer.GetLocalizedUIString("ui_AutoSettings") + " - " + selectedParameter.name;

                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return true;
                }
                writeParam = true;
                UpdateParameterAutoSettings(selectedParameter, (HMIParameterOperatingStatus)attributeEnums[form.cbItems.SelectedIndex].EnumValue);
                this.uiController.ModifyRelatedParameterAutoSettings(mem, selectedParamIndex);
            }

            // The wait cursor is set for the redisplay the caller runs next.
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();
            this.OnSetCursor(Cursors.WaitCursor);

            return false;
        }
        /// <summary>
        /// manualEnabled follows the new status, so Off and Automatic both clear it and only Manual
        /// sets it.
        /// </summary>
        private static void UpdateParameterAutoSettings(MemoryParameter selectedParameter, HMIParameterOperatingStatus opStatus)
        {
            // Update OpStatus
            selectedParameter.OperatingStatus = opStatus;

            // Update Manual Enabled boolean to indicate operation mode.
            selectedParameter.manualEnabled = (selectedParameter.OperatingStatus == HMIParameterOperatingStatus.Manual);

        }
        private static void SetTimeParamToDefaultIfManualAndValueIsZero(MemoryParameter param)
        {
            // Feedhead expects a minimum value of 0.1 for time parameters to perform well. A value of zero
            // corresponds to Automatic mode. Since the param is manual if we fall through to writing a zero value,
            // set the param to a UI acceptable value.
            if (param.manualEnabled)
            {
                // Ensure time value is valid since manual is selected
                if (param.value == 0.0d)
                {
                    param.value = 0.1; // use first portion of range as a reasonable default to obtain operation and trigger user away from zero value.
                }
            }
        }
        /// <summary>
        /// For standard memories the automatic/manual state of several parameters is held as bits
        /// in the value of parameter 59. The selected parameter's entry in P59's enumerations gives
        /// its bit position, and the Automatic or Manual choice clears or sets that bit. Returns
        /// true when the parameter or P59 may not be edited, the auto column shows N/A or the
        /// dialog is cancelled.
        /// </summary>
        private bool ChangeAutoSettingsP59(MemoryState mem, int selectedParamIndex, ref bool writeParam)
        {
            MemoryParameter selectedParameter = mem.parameters[selectedParamIndex];
            // Both the selected parameter and P59 must allow editing.
            if (!selectedParameter.allowEdit)
            {
                return true;
            }
            // The memory must contain a parameter with ID 59; otherwise FindIndex returns -1 and
            // the indexer throws.
            MemoryParameter p59 = mem.parameters[mem.parameters.FindIndex(p => p.paramID == 59)];
            if (!p59.allowEdit)
            {
                return true;
            }
            bool p59Enable = false;

            string paramName = this.listViewParameters.Items[this.lstParametersSelectedItem.Index].SubItems[3].Text;

            if (this.logger.IsTraceEnabled)
            {
                string column0 = this.listViewParameters.Items[this.lstParametersSelectedItem.Index].SubItems[0].Text;
                string column1 = this.listViewParameters.Items[this.lstParametersSelectedItem.Index].SubItems[1].Text;
                string column2 = this.listViewParameters.Items[this.lstParametersSelectedItem.Index].SubItems[2].Text;
                string column3 = this.listViewParameters.Items[this.lstParametersSelectedItem.Index].SubItems[3].Text;
                this.logger.Trace(string.Format("{0}: Parameter-{1} Value-{2} User Limits-{3} Auto-Setting-{4}  - Selected Auto-Setting.",
                                       "lstParameters_DoubleClick", column0, column1, column2, column3));
            }

            bool originalP59Bit = false;
            // The current state is read from the row's auto column text: Manual or any
            // unrecognized text counts as manual, Automatic as automatic, and N/A ends the method.
            if (paramName == Localizer.GetLocalizedUIString("msg_Manual"))
            {
                originalP59Bit = true;
            }
            else if (paramName == Localizer.GetLocalizedUIString("msg_Automatic"))
            {
                originalP59Bit = false;
            }
            else
            {
                if (paramName == Localizer.GetLocalizedUIString("msg_NA"))
                {
                    // no change to process, return.
                    return true;
                }
                originalP59Bit = true;
            }

            p59Enable = originalP59Bit;

            // Option 0 is Automatic and option 1 is Manual, so the current state converted with
            // Convert.ToInt16 preselects the matching option.
            List<AttributeEnumeration> attributeEnums = new List<AttributeEnumeration>();

            AttributeEnumeration attribute1 = new AttributeEnumeration(0, Localizer.GetLocalizedUIString("msg_Automatic"));
            attributeEnums.Add(attribute1);

            AttributeEnumeration attribute2 = new AttributeEnumeration(1, Localizer.GetLocalizedUIString("msg_Manual"));
            attributeEnums.Add(attribute2);

            using (SelectDropdownForm form = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.DropDown, null, attributeEnums, attributeEnums[Convert.ToInt16(p59Enable)].EnumString))
            {

                form.Text = Localizer.GetLocalizedUIString("ui_AutoSettings") + " - " + p59.enumerations[selectedParameter.paramID].EnumString;

                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return true;
                }
                writeParam = true;
                // Any selection after the first option means Manual.
                p59Enable = form.cbItems.SelectedIndex > 0;

                {
                    // Worked example: bit position 2 with a P59 value of 1 and Manual chosen gives
                    // 1 | 0x0004 = 5; Automatic with a value of 7 gives 7 & 0xFFFB = 3. Positions
                    // above 5 leave the value unchanged and clear writeParam.
                    short param = Convert.ToInt16(p59.enumerations[selectedParameter.paramID].EnumValue);
                    short compositeSetting = Convert.ToInt16(p59.value);

                    if (p59Enable) // set bit value to 1
                    {
                        switch (param)
                        {
                            case 0: // TB 10ms
                                compositeSetting = (short)(compositeSetting | 0x0001);
                                break;
                            case 1:
                                compositeSetting = (short)(compositeSetting | 0x0002);
                                break;
                            case 2: // END Weld time		
                                compositeSetting = (short)(compositeSetting | 0x0004);
                                break;
                            case 3: // WD Down		
                                compositeSetting = (short)(compositeSetting | 0x0008);
                                break;
                            case 4: // WD Up			
                                compositeSetting = (short)(compositeSetting | 0x0010);
                                break;
                            case 5: // Crater Time
                                compositeSetting = (short)(compositeSetting | 0x0020);
                                break;
                            default:
                                writeParam = false;
                                break;
                        }
                    }
                    else // set bit to 0
                    {
                        switch (param)
                        {
                            case 0: // TB 10ms		
                                compositeSetting = (short)(compositeSetting & 0xFFFE);
                                break;
                            case 1:
                                compositeSetting = (short)(compositeSetting & 0xFFFD);
                                break;
                            case 2: // END Weld time		
                                compositeSetting = (short)(compositeSetting & 0xFFFB);
                                break;
                            case 3: // WD Down
                                compositeSetting = (short)(compositeSetting & 0xFFF7);
                                break;
                            case 4: // WD Up			
                                compositeSetting = (short)(compositeSetting & 0xFFEF);
                                break;
                            case 5: // Crater Time
                                compositeSetting = (short)(compositeSetting & 0xFFDF);
                                break;
                            default:
                                writeParam = false;
                                break;
                        }
                    }

                    // The composite is stored back into P59's value as a double.
                    p59.value = Convert.ToDouble(compositeSetting);
                }
            }

            this.Cursor = Cursors.WaitCursor;
            this.Refresh();
            this.OnSetCursor(Cursors.WaitCursor);

            return false;
        }
        /// <summary>
        /// Edits a parameter that has neither limits nor enumerations in a text dialog showing the
        /// machine range. The entry is taken only under manual control, clamped into the absolute
        /// range when that range is non-empty, and modified reports whether the value differs from
        /// before.
        /// </summary>
        private void EditParameter(MemoryParameter selectedParameter, out bool modified)
        {
            double savedValue = selectedParameter.value;

            modified = false;
            using (SelectDropdownForm form = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.TextMachineLimits, selectedParameter.value.ToString(CultureInfo.InvariantCulture)))
            {
                // Parameter 0 shows a fixed range of 1 to 1023 instead of its absolute limits.
                if (selectedParameter.paramID == 0)
                {
                    form.lblMachineLow.Text = (1.0d).ToString(CultureInfo.InvariantCulture);
                    form.lblMachineHigh.Text = (1023.0d).ToString(CultureInfo.InvariantCulture);
                }
                else if (!selectedParameter.manualEnabled)
                {
                    // Under automatic control the dialog is read-only and says why; pressing OK
                    // then changes nothing.
                    form.lblDescription.Text = Localizer.GetLocalizedUIString("msg_ParameterUnderAutoMaticControl");
                    form.lblError.Visible = form.lblError.Enabled = form.lblErrorIcon.Visible = form.lblErrorIcon.Enabled = false;
                    form.txtValue.Enabled = form.txtUserLowLimit.Enabled = form.txtUserHighLimit.Enabled = false;

                    form.lblMachineLow.Text = string.Format("{0:f" + selectedParameter.decimalPlaces + "}", selectedParameter.absoluteLowLimit);
                    form.lblMachineHigh.Text = string.Format("{0:f" + selectedParameter.decimalPlaces + "}", selectedParameter.absoluteHighLimit);
                }
                else
                {
                    form.lblMachineLow.Text = string.Format("{0:f" + selectedParameter.decimalPlaces + "}", selectedParameter.absoluteLowLimit);
                    form.lblMachineHigh.Text = string.Format("{0:f" + selectedParameter.decimalPlaces + "}", selectedParameter.absoluteHighLimit);
                }

                // The value is shown with the parameter's decimal places, so 3.5 with two places
                // appears as 3.50.
                form.txtValue.Text = string.Format("{0:f" + selectedParameter.decimalPlaces + "}", selectedParameter.value);
                form.Text = selectedParameter.name + " (" + selectedParameter.units.GetLocalizedEnumString() + ")";

                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    // user cancelled exit
                    return;
                }

                if (!selectedParameter.manualEnabled)
                {
                    // Automatic operation selected by selectedParameter.manualEnabled
                    // so no action needed for user input.
                    return;
                }

                // Always use the data from what the user entered.
                selectedParameter.value = Convert.ToDouble(form.txtValue.Text);

                // Each clamp runs only when the absolute range is non-empty: with 0 to 10 an entry
                // of 15 becomes 10 and -2 becomes 0, while equal limits leave the entry as typed.
                if (selectedParameter.absoluteHighLimit > selectedParameter.absoluteLowLimit)
                {
                    if (selectedParameter.value > selectedParameter.absoluteHighLimit)
                    {
                        selectedParameter.value = selectedParameter.absoluteHighLimit;
                    }
                }

                if (selectedParameter.absoluteLowLimit < selectedParameter.absoluteHighLimit)
                {
                    if (selectedParameter.value < selectedParameter.absoluteLowLimit)
                    {
                        selectedParameter.value = selectedParameter.absoluteLowLimit;
                    }
                }
                // Trace output only, logging the clamped value together with its limits.
                if (this.logger.IsTraceEnabled)
                {
                    UserInterfaceModule uiModule =
                        this.uiController.GetUIModule(this.groupID, this.feederID, this.comboModuleSelect.SelectedIndex);

                    int feedheadDesignation = this.uiController.SetActiveFeedhead(this.btnFeedhead2.Checked ? 1 : 0);

                    string parameterText = string.Format("{0}: head{1:d} mem{2:d} param{3:d2}={4}", "listParameters_DoubleClick",
                        feedheadDesignation, ((int)this.treeViewMemories.SelectedNode.Tag), selectedParameter.paramID, selectedParameter.name);
                    string valuesText = string.Format("{0} v={1} ulo={2} uhi={3} alo={4} ahi={5}", "display",
                        selectedParameter.value.ToString(CultureInfo.InvariantCulture), selectedParameter.lowLimit.ToString(CultureInfo.InvariantCulture), selectedParameter.highLimit.ToString(CultureInfo.InvariantCulture),
                        selectedParameter.absoluteLowLimit.ToString(CultureInfo.InvariantCulture), selectedParameter.absoluteHighLimit.ToString(CultureInfo.InvariantCulture));
                    this.logger.Trace(parameterText.PadRight(68, '.') + valuesText + ".");
                }
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();
                this.OnSetCursor(Cursors.WaitCursor);

                // Compare value to see if modification to weld mode is needed
                modified = savedValue != selectedParameter.value;
            }
        }

        /// <summary>
        /// Edits a parameter with enumerations. Process memories use a drop-down of the
        /// enumerations; for standard memories parameter 0 opens the weld mode list, decimal-valued
        /// enumerations use a text entry mapped back to an enumeration, and the rest use a
        /// drop-down guarded by the trigger support check. modified compares the value before and
        /// after.
        /// </summary>
        private void EditParameterEnumValue(UserInterfaceModule uiModule, ref MemoryParameter selectedParameter, out bool modified)
        {
            double savedValue = selectedParameter.value;
            modified = false;
            if (HasWeldProcessMemories)
            {
                // A single option leaves nothing to choose.
                if (selectedParameter.enumerations.Count <= 1)
                {
                    return;
                }
                using (SelectDropdownForm form = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.DropDown, selectedParameter.name, selectedParameter.enumerations, selectedParameter.value.ToString(CultureInfo.InvariantCulture))
                { txtValue = { Text = selectedParameter.value.ToString(CultureInfo.InvariantCulture) } })
                {
                    form.Text = selectedParameter.name + " (" + selectedParameter.units.GetLocalizedEnumString() + ")";

                    if (form.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    // The selected index is turned into text and back into a number; -1, meaning
                    // nothing chosen, falls back to the first enumeration's value.
                    int index = Convert.ToInt16(form.cbItems.GetItemText(form.cbItems.SelectedIndex));
                    selectedParameter.value = Convert.ToDouble(index >= 0 ? selectedParameter.enumerations[index].EnumValue
                                                                                  : selectedParameter.enumerations[0].EnumValue);
                    this.Cursor = Cursors.WaitCursor;
                    this.Refresh();
                    this.OnSetCursor(Cursors.WaitCursor);
                }
            }
            else
            {
                // This parameter can only be shown in text form, ArcLink returns no associated
                // string for this value.
                if (selectedParameter.paramID == 0)
                {
                    
                    // The weld mode list gets the current mode and, as its filter, only the
                    // non-zero enumeration values; its events are routed to this form's handlers
                    // while it is open and detached after it closes.
                    using (var form = new WeldModeListForm(true, Convert.ToUInt16(selectedParameter.value.ToString(CultureInfo.InvariantCulture)), false, true, false, null))
                    {
                        form.SetCursor += this.WeldModeForm_SetCursor;
                        form.ArclinkError += this.WeldModeForm_ArclinkError;
                        form.ServerException += this.WeldModeForm_ServerException;
                        form.Exception += this.WeldModeForm_Exception;
                        form.ThreadException += this.WeldModeForm_ThreadException;
                        form.ResetSystem += this.WeldModeFormResetSystem;
                        List<ushort> modeFilterList = new List<ushort>();
                        foreach (AttributeEnumeration item in selectedParameter.enumerations)
                        {
                            ushort newValue = Convert.ToUInt16(item.EnumValue);
                            if (newValue != 0)
                            {
                                modeFilterList.Add(newValue);
                            }
                        }
                        form.PopulateModes(uiController.WeldControllerObject,true, modeFilterList);
                        DialogResult result = form.ShowDialog(this);
                        form.SetCursor -= this.WeldModeForm_SetCursor;
                        form.ArclinkError -= this.WeldModeForm_ArclinkError;
                        form.ServerException -= this.WeldModeForm_ServerException;
                        form.Exception -= this.WeldModeForm_Exception;
                        form.ThreadException -= this.WeldModeForm_ThreadException;
                        form.ResetSystem -= this.WeldModeFormResetSystem;
                        if (result != DialogResult.OK) { return; }

                        // The chosen mode is clamped in the same way as in EditParameter, only
                        // when the absolute range is non-empty.
                        selectedParameter.value = Convert.ToDouble(form.SelectedMode.ToString());
                        if (selectedParameter.absoluteHighLimit > selectedParameter.absoluteLowLimit)
                        {
                            if (selectedParameter.value > selectedParameter.absoluteHighLimit)
                            {
                                selectedParameter.value = selectedParameter.absoluteHighLimit;
                            }
                        }
                        if (selectedParameter.absoluteLowLimit < selectedParameter.absoluteHighLimit)
                        {
                            if (selectedParameter.value < selectedParameter.absoluteLowLimit)
                            {
                                selectedParameter.value = selectedParameter.absoluteLowLimit;
                            }
                        }

                        this.Cursor = Cursors.WaitCursor;
                        this.Refresh();
                        this.OnSetCursor(Cursors.WaitCursor);
                    }

                }
                else
                {
                    // DecimalValue parameters store an index into the enumerations; the dialog
                    // shows the enumeration text at that index and a machine range taken from the
                    // first and last entries.
                    if (selectedParameter.enumerationType == UIFunctions.ParamEnumType.DecimalValue)
                    {
                        using (SelectDropdownForm form = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.TextMachineLimits, selectedParameter.name, selectedParameter.enumerations, selectedParameter.value.ToString(CultureInfo.InvariantCulture)))
                        {
                            int baseValue = (int)selectedParameter.value;
                            double val = Convert.ToDouble(selectedParameter.enumerations[baseValue].EnumString);

                            form.txtValue.Text = string.Format("{0:f" + selectedParameter.decimalPlaces + "}", val);
                            double min = Convert.ToDouble(selectedParameter.enumerations[0].ToString());
                            double max = Convert.ToDouble(selectedParameter.enumerations[selectedParameter.enumerations.Count - 1].ToString());
                            form.lblMachineHigh.Text = string.Format("{0:f" + selectedParameter.decimalPlaces + "}", max);
                            form.lblMachineLow.Text = string.Format("{0:f" + selectedParameter.decimalPlaces + "}", min);

                            form.Text = selectedParameter.name + " (" + selectedParameter.units.GetLocalizedEnumString() + ")";

                            if (form.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }

                            try
                            {
                                val = Convert.ToDouble(form.txtValue.Text);
                                if (val < min) { val = min; }
                                if (val > max) { val = max; }
                                // The entered number is clamped to that range and matched against
                                // enumeration texts in invariant culture; a match stores its
                                // EnumValue, otherwise the entry at the number used as an index is
                                // taken. A conversion error is reported and leaves the value as it
                                // was.
                                int index = selectedParameter.enumerations.FindIndex(p => val.ToString(CultureInfo.InvariantCulture) == p.EnumString);
                                baseValue = index >= 0 ? selectedParameter.enumerations[index].EnumValue
                                                        : Convert.ToInt16(selectedParameter.enumerations[(int)val].ToString());
                                selectedParameter.value = baseValue;
                            }
                            catch (Exception e) { this.OnException(e); }
                        }
                    }
                    else
                    {
                        List<AttributeEnumeration> workingArrayForEmbeddedArrays = null;
                        // Only parameter 58 with a matching feed head identifier can set this
                        // flag, so any other parameter that reaches this branch ends at the
                        // message below.
                        bool triggerIsSupportedForFeederSettings = false;
                        bool wwvImageIsGreaterThanWWV = false;
                        try
                        {
                            workingArrayForEmbeddedArrays = selectedParameter.enumerations;
                            if (selectedParameter.paramID == 58) // Special case for P58
                            {
                                if (uiModule.feedHeadIdentifier1 == 1)
                                {
                                    triggerIsSupportedForFeederSettings =
                                        this.uiController.P58_Pulse_Trigger_Setup_Supported_Enums(ref selectedParameter, uiModule.wd1Obj);

                                }
                                else
                                {
                                    if (uiModule.feedHeadIdentifier2 == 2)
                                    {
                                        triggerIsSupportedForFeederSettings =
                                            this.uiController.P58_Pulse_Trigger_Setup_Supported_Enums(ref selectedParameter, uiModule.wd2Obj);
                                    }
                                }
                            }
                            // Reached only when the support check threw no ArcLink error; this
                            // flag picks a drop-down over a plain text entry below.
                            wwvImageIsGreaterThanWWV = true;
                        }
                        catch (ArcLinkError)
                        {
                            wwvImageIsGreaterThanWWV = false;
                        }

                        if (triggerIsSupportedForFeederSettings)
                        {
                            using (var form = wwvImageIsGreaterThanWWV ?
                               new SelectDropdownForm(SelectDropdownForm.SelectEntryType.DropDown, selectedParameter.name, workingArrayForEmbeddedArrays, selectedParameter.value.ToString(CultureInfo.InvariantCulture))
                             : new SelectDropdownForm(SelectDropdownForm.SelectEntryType.TextMachineLimits, selectedParameter.name, null, selectedParameter.value.ToString(CultureInfo.InvariantCulture)))
                            {
                                form.txtValue.Text = selectedParameter.value.ToString(CultureInfo.InvariantCulture);
                                form.Text = selectedParameter.name + " (" + selectedParameter.units.GetLocalizedEnumString() + ")";

                                if (form.ShowDialog(this) != DialogResult.OK)
                                {
                                    return;
                                }

                                int index = Convert.ToInt16(form.cbItems.GetItemText(form.cbItems.SelectedIndex));
                                selectedParameter.value = Convert.ToDouble(index >= 0 ? selectedParameter.enumerations[index].EnumValue
                                                                                              : selectedParameter.enumerations[0].EnumValue);

                                this.Cursor = Cursors.WaitCursor;
                                this.Refresh();
                                this.OnSetCursor(Cursors.WaitCursor);
                            }
                        }
                        else
                        {
                            // Shown instead of an editor when trigger changes are not supported
                            // for the module's feeders.
                            UserMessage.Display(string.Format(
                                Localizer.GetLocalizedUIString("msg_uiMemoryP58TriggerModeChangesNotAllowedonAutomaticFeeders")), string.Empty, FormStartPosition.CenterParent);
                        }
                    }
                }
            }
            modified = savedValue != selectedParameter.value;
        }

        /// <summary>
        /// This handler and the four after it relay the weld mode list's events to the base form's
        /// matching handlers.
        /// </summary>
        private void WeldModeFormResetSystem(object sender, EventArgs e)
        {
            this.OnResetConnection();
        }

        private void WeldModeForm_ThreadException(object sender, Exception e)
        {
            this.OnThreadException(e);
        }

        private void WeldModeForm_Exception(object sender, Exception e)
        {
            this.OnException(e);
        }

        private void WeldModeForm_ServerException(object sender, ServerException e)
        {
            this.OnServerException(e);
        }

        private void WeldModeForm_ArclinkError(object sender, ArclinkErrorEventArgs e)
        {
            this.OnArclinkError(e.Error, false);
        }

        private void WeldModeForm_SetCursor(object sender, Cursor e)
        {
            this.OnSetCursor(e);
        }
        /// <summary>
        /// Opens the weld mode search for wire processes with the category of the selected node's
        /// position; a match is checked for compatibility and stored into the memory with its wire
        /// type, size, gas, category and process choices, and modeChanged is set. Cancel leaves
        /// modeChanged false, and OK without a match shows a warning.
        /// </summary>
        private void SearchAndUpdateWireWeldMode(out bool modeChanged)
        {
            string category = null;
            category = this.uiController.GetCategoryType(this.treeViewMemories.SelectedNode.Index);
            var weldModeSearchForm = new WeldModeSearchForm(this.uiController.WeldControllerObject, this.memoryParameterManager, this.uiController.CurrentMemoryBankProcessType, category, false);

            modeChanged = false;

            if (weldModeSearchForm.ShowDialog(this) == DialogResult.OK)
            {
                if (weldModeSearchForm.MatchingWeldMode != null)
                {
                    // Compatibility is checked before the memory is changed.
                    this.uiController.VerifyProcessMemoryCompatability(weldModeSearchForm.MatchingWeldMode);

                    this.uiController.UpdateMemoryStateProcessParams(weldModeSearchForm.MatchingWeldMode,
                                                                      this.treeViewMemories.SelectedNode.Index,
                                                                      weldModeSearchForm.SelectedWireType,
                                                                      weldModeSearchForm.SelectedWireSize,
                                                                      weldModeSearchForm.SelectedGasMix,
                                                                      weldModeSearchForm.SelectedCategoryType,
                                                                      weldModeSearchForm.SelectedProcessType);
                    modeChanged = true;
                }
                else
                {
                    // Specified parameters did not find an applicable weld mode
                    MessageBox.Show(string.Format(Localizer.GetLocalizedUIString("msg_uiMemoryWeldSearchFailed"), string.Empty),
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            weldModeSearchForm.Dispose();
        }
        /// <summary>
        /// The same search limited to the Smaw and Gouge process types; it does nothing when the
        /// controller has no current process type, and on a match it also marks the weld mode
        /// parameter modified.
        /// </summary>
        private void SearchAndUpdateSMAWOrGougeWeldMode(string category, out bool modified)
        {
            modified = false;
            if (this.uiController.CurrentMemoryBankProcessType != null)
            {
                List<WeldProcessType> workingEnums = new List<WeldProcessType>()
                {WeldProcessType.Smaw,WeldProcessType.Gouge
                };
                using (WeldModeSearchForm weldModeSearchForm = new WeldModeSearchForm(this.uiController.WeldControllerObject, workingEnums,category))
                {
                    if (weldModeSearchForm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (weldModeSearchForm.MatchingWeldMode != null)
                        {
                            this.uiController.VerifyProcessMemoryCompatability(weldModeSearchForm.MatchingWeldMode);

                            this.uiController.UpdateMemoryStateProcessParams(weldModeSearchForm.MatchingWeldMode,
                                                                              this.treeViewMemories.SelectedNode.Index,
                                                weldModeSearchForm.SelectedCategoryType, weldModeSearchForm.SelectedProcessType);

                            this.uiController.SetMemoryParamModified(HMIMemoryParameters.Weld_mode);

                            modified = true;
                        }
                        else
                        {
                            // Specified parameters did not find an applicable weld mode
                            MessageBox.Show(string.Format(Localizer.GetLocalizedUIString("msg_uiMemoryWeldSearchFailed"), string.Empty),
                                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The same search limited to the Gtaw and Pgmig process types, with the same null check
        /// and weld mode mark.
        /// </summary>
        private void SearchAndUpdateTIGWeldMode(string category, out bool modified)
        {
            modified = false;
            if (this.uiController.CurrentMemoryBankProcessType == null) { return; }

            List<WeldProcessType> workingEnums= new List<WeldProcessType>()
            {WeldProcessType.Gtaw,WeldProcessType.Pgmig
            };
            using (WeldModeSearchForm weldModeSearchForm = new WeldModeSearchForm(this.uiController.WeldControllerObject,  workingEnums, category))
            {
                if (weldModeSearchForm.ShowDialog(this) == DialogResult.OK)
                {
                    if (weldModeSearchForm.MatchingWeldMode != null)
                    {
                        this.uiController.VerifyProcessMemoryCompatability(weldModeSearchForm.MatchingWeldMode);

                        this.uiController.UpdateMemoryStateProcessParams(weldModeSearchForm.MatchingWeldMode,
                                                                          this.treeViewMemories.SelectedNode.Index);

                        this.uiController.SetMemoryParamModified(HMIMemoryParameters.Weld_mode);

                        modified = true;
                    }
                    else
                    {
                        // Specified parameters did not find an applicable weld mode
                        MessageBox.Show(string.Format(Localizer.GetLocalizedUIString("msg_uiMemoryWeldSearchFailed"), string.Empty),
                                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
        /// <summary>
        /// Edits value, user limits, per-parameter limits flag and operating status in one dialog.
        /// Parameters the controller says need synergic limits are bounded by those limits, all
        /// others by their absolute range. modified compares the five fields with a snapshot taken
        /// before the dialog.
        /// </summary>
        private void EditParameterWithLimits(MemoryParameter selectedParameter, MemoryState memoryState, out bool modified)
        {
            //Stops bug where PW350s won't update the UI correctly
            MemoryParameter originalParameter = new MemoryParameter()
            {
                value = selectedParameter.value,
                lowLimit = selectedParameter.lowLimit,
                highLimit = selectedParameter.highLimit,
                userLimitsEnabled = selectedParameter.userLimitsEnabled,
                OperatingStatus = selectedParameter.OperatingStatus
            };

            modified = false;

            using (SelectDropdownForm form = this.CreateParameterEditForm(selectedParameter, memoryState.userLimitsEnabled))
            {
                if (this.uiController.AreSynergicLimitsRequiredForParameter(selectedParameter.paramID))
                {
                    this.uiController.GetTrimParameterSynergicLimits(selectedParameter.paramID, out double minSyn, out double maxSyn);
                    // The stored limits are narrowed to the synergic range before the dialog
                    // opens; limits 0 to 800 with a synergic range of 50 to 700 become 50 to 700.
                    selectedParameter.lowLimit = Math.Max(selectedParameter.lowLimit, minSyn);
                    selectedParameter.highLimit = Math.Min(selectedParameter.highLimit, maxSyn);

                    form.InitializeEditFields(selectedParameter, this.UserLimitsEnabled(selectedParameter), HasWeldProcessMemories, minSyn, maxSyn);

                    // True for standard memories whose parameter is not under manual control.
                    bool manualOperatingStatus = !selectedParameter.manualEnabled && !HasWeldProcessMemories;

                    // The occupying feeder hint applies only to wire feed speed in a synergic mode
                    // of a process memory.
                    bool showOccupyingFeederInfo = HasWeldProcessMemories
                                                      && this.uiController.IsWFSParameter(selectedParameter.paramID)
                                                      && this.uiController.IsModeSynergicForSelectedMemory();

                    form.SetEditErrorInformation(selectedParameter,
                                                 this.chkEnableLimits.Checked,
                                                 manualOperatingStatus,
                                                 showOccupyingFeederInfo);

                    if (form.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    selectedParameter.userLimitsEnabled = form.chkParamUserLimitsEnabled.Checked;
                    // User limits entered with the flag on are pulled into the synergic range, and
                    // a low above the high raises the high to match; low 30 and high 900 with a
                    // synergic range of 50 to 700 become 50 and 700.
                    if (selectedParameter.userLimitsEnabled)
                    {
                        // MLA requires limits like synergic values.
                        if (Convert.ToDouble(form.txtUserHighLimit.Text) > maxSyn) { form.txtUserHighLimit.Text = maxSyn.ToString(CultureInfo.CurrentCulture); }
                        if (Convert.ToDouble(form.txtUserLowLimit.Text) < minSyn) { form.txtUserLowLimit.Text = minSyn.ToString(CultureInfo.CurrentCulture); }

                        // must ensure low doesn't match or exceed this high, no action for (likely) invalid entry.
                        // however, setting low to high, use the smaller value if entered.
                        if (Convert.ToDouble(form.txtUserLowLimit.Text) > Convert.ToDouble(form.txtUserHighLimit.Text))
                        {
                            // use low if we flop on high.
                            form.txtUserHighLimit.Text = form.txtUserLowLimit.Text;
                        }

                        selectedParameter.lowLimit = Convert.ToDouble(form.txtUserLowLimit.Text);
                        selectedParameter.highLimit = Convert.ToDouble(form.txtUserHighLimit.Text);
                    }

                    // update value from form for synergic limits
                    selectedParameter.value = Convert.ToDouble(form.txtValue.Text);
                    // Coerce the value into the active limits for display.
                    if (this.UserLimitsChecked(form))
                    {
                        // With limits active the value is clamped into the user limits, otherwise
                        // into the synergic range; 750 with a user high of 700 becomes 700.
                        if (selectedParameter.value > selectedParameter.highLimit) { selectedParameter.value = selectedParameter.highLimit; }
                        if (selectedParameter.value < selectedParameter.lowLimit) { selectedParameter.value = selectedParameter.lowLimit; }
                    }
                    else
                    {
                        if (selectedParameter.value > maxSyn) { selectedParameter.value = maxSyn; }
                        if (selectedParameter.value < minSyn) { selectedParameter.value = minSyn; }

                    }
                }
                else
                {
                    // Parameters without synergic limits: each limit entry is pulled back into the
                    // absolute range, then a low above the high raises the high. With an absolute
                    // range of 0 to 10, low 8 and high 12 become 8 and 10, and low 8 and high 5
                    // become 8 and 8.
                    form.InitializeEditFields(selectedParameter, this.UserLimitsEnabled(selectedParameter), HasWeldProcessMemories);
                    if (form.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    // must ensure high doesn't exceed this absolute high, no action for (likely) invalid entry.
                    if (Convert.ToDouble(form.txtUserHighLimit.Text) > selectedParameter.absoluteHighLimit) { form.txtUserHighLimit.Text = selectedParameter.absoluteHighLimit.ToString(CultureInfo.CurrentCulture); }

                    // must ensure low doesn't exceed this absolute low, no action for (likely) invalid entry.
                    if (Convert.ToDouble(form.txtUserLowLimit.Text) < selectedParameter.absoluteLowLimit) { form.txtUserLowLimit.Text = selectedParameter.absoluteLowLimit.ToString(CultureInfo.CurrentCulture); }

                    // must ensure high doesn't preceed its absolute low.
                    if (Convert.ToDouble(form.txtUserHighLimit.Text) < selectedParameter.absoluteLowLimit) { form.txtUserHighLimit.Text = selectedParameter.absoluteHighLimit.ToString(CultureInfo.CurrentCulture); }

                    // must ensure low doesn't fall after its absolute high.
                    if (Convert.ToDouble(form.txtUserLowLimit.Text) > selectedParameter.absoluteHighLimit) { form.txtUserLowLimit.Text = selectedParameter.absoluteLowLimit.ToString(CultureInfo.CurrentCulture); }

                    // must ensure low doesn't match or exceed this high, no action for (likely) invalid entry.
                    // however, setting low to high, use the smaller value if entered.
                    if (Convert.ToDouble(form.txtUserLowLimit.Text) > Convert.ToDouble(form.txtUserHighLimit.Text))
                    {
                        // use low if we flop on high.
                        form.txtUserHighLimit.Text = form.txtUserLowLimit.Text;
                    }
                    // update limits from form
                    selectedParameter.lowLimit = Convert.ToDouble(form.txtUserLowLimit.Text);
                    selectedParameter.highLimit = Convert.ToDouble(form.txtUserHighLimit.Text);

                    // update checkbox from the form.
                    if (HasWeldProcessMemories)
                    {
                        // Standard memories keep the parameter's own flag; their limits follow the
                        // memory-wide check box instead.
                        selectedParameter.userLimitsEnabled = form.chkParamUserLimitsEnabled.Checked;
                    }

                    // User change of limit value requires user limits are re-enabled on selected parameter.
                    // If the user limits are not enabled, we use the absolute values on the user memory as the limits.
                    selectedParameter.value = Convert.ToDouble(form.txtValue.Text);
                    // The value is clamped to the absolute range first and then, with limits
                    // active, to the user limits: absolute 0 to 10 and user 2 to 6 turn an entry
                    // of 12 into 10 and then 6.
                    if (selectedParameter.value > selectedParameter.absoluteHighLimit) { selectedParameter.value = selectedParameter.absoluteHighLimit; }
                    if (selectedParameter.value < selectedParameter.absoluteLowLimit) { selectedParameter.value = selectedParameter.absoluteLowLimit; }
                    if (this.UserLimitsChecked(form))
                    {
                        if (selectedParameter.value > selectedParameter.highLimit) { selectedParameter.value = selectedParameter.highLimit; }
                        if (selectedParameter.value < selectedParameter.lowLimit) { selectedParameter.value = selectedParameter.lowLimit; }
                    }
                }
                // A status chosen in the dialog also updates manualEnabled through
                // UpdateParameterAutoSettings.
                if (form.ParameterOperatingStatus != null)
                {
                    UpdateParameterAutoSettings(selectedParameter, (HMIParameterOperatingStatus)form.ParameterOperatingStatus);
                }
                if (logger.IsTraceEnabled)
                {
                    this.LogParameterLimits(selectedParameter);
                }
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();
                this.OnSetCursor(Cursors.WaitCursor);

                // Compare points to see if modification to user memories is needed
                modified = (originalParameter.value != selectedParameter.value
                            || originalParameter.lowLimit != selectedParameter.lowLimit
                            || originalParameter.highLimit != selectedParameter.highLimit
                            || originalParameter.userLimitsEnabled != selectedParameter.userLimitsEnabled
                            || originalParameter.OperatingStatus != selectedParameter.OperatingStatus);
            }
        }
        /// <summary>
        /// Trace line for an edited parameter in the same padded layout as LogParameterData but
        /// formatted in the installed UI culture; it also sets the active feed head from the
        /// toolbar button.
        /// </summary>
        private void LogParameterLimits(MemoryParameter selectedParameter)
        {
            int feedheadDesignation = this.uiController.SetActiveFeedhead(this.btnFeedhead2.Checked ? 1 : 0);

            string parameterText = string.Format("{0}: head{1:d} mem{2:d} param{3:d2}={4}", "listParameters_DoubleClick",
                feedheadDesignation, ((int)this.treeViewMemories.SelectedNode.Tag), selectedParameter.paramID, selectedParameter.name);
            string valuesText = string.Format("{0} v={1} ulo={2} uhi={3} alo={4} ahi={5}", "display",
                selectedParameter.value.ToString(CultureInfo.InstalledUICulture), selectedParameter.lowLimit.ToString(CultureInfo.InstalledUICulture), selectedParameter.highLimit.ToString(CultureInfo.InstalledUICulture),
                selectedParameter.absoluteLowLimit.ToString(CultureInfo.InstalledUICulture), selectedParameter.absoluteHighLimit.ToString(CultureInfo.InstalledUICulture));
            this.logger.Trace(parameterText.PadRight(68, '.') + valuesText + ".");
        }

        /// <summary>
        /// Creates the parameter edit form.
        /// </summary>
        /// <param name="selectedParameter">The selected parameter memory.</param>
        /// <param name="userLimitsEnabled">if set to <c>true</c> user limits are enabled on selected memory.</param>
        /// <returns>SelectDropdownForm for used in user input</returns>
        private SelectDropdownForm CreateParameterEditForm(MemoryParameter selectedParameter, bool userLimitsEnabled)
        {
            // Enumerated parameters get a drop-down preset to the current value; others get a text
            // entry that includes user limits only when the memory has limits enabled, and process
            // memories also get the operating status options. The caller owns the form and
            // disposes it.
            SelectDropdownForm form;

            // If the selected parameter has enumerations, show the list of enumerations.
            if (selectedParameter.hasEnumerations)
            {
                form = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.DropDown, null,
                                            selectedParameter.enumerations,
                                            selectedParameter.value.ToString(CultureInfo.InvariantCulture));

            }
            else
            {
                SelectDropdownForm.SelectEntryType selectEntryType = userLimitsEnabled ? SelectDropdownForm.SelectEntryType.TextAllLimits : SelectDropdownForm.SelectEntryType.TextMachineLimits;

                // get the parameter values and limits.
                if (HasWeldProcessMemories)
                {
                    form = new SelectDropdownForm(selectEntryType,
                                                selectedParameter.value.ToString(CultureInfo.InvariantCulture),
                                                this.uiController.GetParameterOperatingStatusOptions(selectedParameter), null, false, selectedParameter);
                }
                else
                {
                    form = new SelectDropdownForm(selectEntryType, selectedParameter.value.ToString(CultureInfo.InvariantCulture));
                }
            }

            return form;
        }

        /// <summary>
        /// Launches the weld parameter selection form when the
        /// enter key is pressed on one of the displayed user memory parameters.
        /// </summary>
        /// <param name="sender">object generating this event</param>
        /// <param name="e">Parameters sent by sender object</param>
        private void lstParameters_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reuses the double-click path, so the column last clicked with the mouse still
            // decides which editor opens.
            if (e.KeyCode == Keys.Return)
            {
                this.OnParameterSelectDoubleClick(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Determines which subitem was selected when a listViewParameters item is clicked with the left mouse button
        /// the selected item's parameter value is modified.
        /// </summary>
        /// <param name="sender">object generating this event</param>
        /// <param name="e">Parameters sent by sender object</param>
        private void lstParameters_MouseDown(object sender, MouseEventArgs e)
        {
            // The hit row is stored even when the click missed every row; the column offset
            // changes only when a cell was hit.
            ListViewHitTestInfo info = listViewParameters.HitTest(e.X, e.Y);
            lstParametersSelectedItem = info.Item;
            if (info.Item != null && info.SubItem != null)
            {
                // SubItems index 0 is the row's own text in the name column, so subtracting 1 maps
                // name, value, limits and auto to -1, 0, 1 and 2.
                int testForP59 = info.Item.SubItems.IndexOf(info.SubItem) - 1;
                this.selectedParameterSubItem = testForP59;
                listViewParameters.Refresh();
            }
        }

        /// <summary>
        /// Exports the user memory parameters to csv file.
        /// </summary>
        /// <param name="sender"> object raising the event calling this method</param>
        /// <param name="e">Parameters sent by sender object</param>
        private void OnExportUserMemoryClick(object sender, EventArgs e)
        {
            // Asks for confirmation and writes the selected memory to a CSV file named by
            // GetCsvFileName; failures are only passed to Program.Log.
            try
            {
                Cursor = Cursors.WaitCursor;

                if (this.treeViewMemories.SelectedNode == null ||
                        this.uiController.UIModuleList[this.comboModuleSelect.SelectedIndex] == null)
                {
                    return;
                }

                // 1:1 with WD1 used in feeders 1, 2, and 4 for single schedule exports.
                String filename = GetCsvFileName();

                // Declining the prompt ends without writing.
                if (MessageBox.Show(this, $"Export the selected weld parameters to {filename}?",
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                uiController.UISettings.WriteToCSVFile(filename, uiController.SelectedMemory);

                MessageBox.Show(this, $"Weld listViewParameters were exported to {filename}.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Program.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The preferred save folder, or C:\ when none is set, is joined to the name without adding
        /// a separator, so it needs a trailing one. Example: folder D:\Export\, machine name M1,
        /// feeder 2 and weld mode 31 give D:\Export\M1_WD2_WeldMode31_Parameters.csv. First throws
        /// when no parameter is named Weld Mode.
        /// </summary>
        private string GetCsvFileName()
        {
            string baseDir = PreferencesForm.GetSaveDirectory();

            if (string.IsNullOrEmpty(baseDir)) { baseDir = "C:\\"; }
            var machineName = GARSAREXHelper.GetMachineName();
            if (string.IsNullOrEmpty(machineName))
            {
                machineName = "default";
            }
            var weldMode = uiController.SelectedMemory.parameters.First(p => p.name == "Weld Mode").value;
            return $@"{baseDir}{machineName}_WD{uiController.FeederID}_WeldMode{weldMode}_Parameters.csv";
        }

        /// <summary>
        /// Builds the export button in code, sized like the blink button, placed at column 3, row 2
        /// of the module select panel and wired to the same export handler as the designer's
        /// button.
        /// </summary>
        private void CreateExportToCSVButton()
        {
            this.btnExportUserMemory = new Button()
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Font = this.buttonApplyMemoryChanges.Font,
                Dock = DockStyle.None,
                Anchor = AnchorStyles.Right,
                ImeMode = ImeMode.NoControl,
                Location = new Point(2, 2),
                Margin = new Padding(2),
                Name = "btnExportUserMemory",
                Size = this.btnBlinkLight.Size,
                TabIndex = 2,
                Text = "Export memory",
                UseVisualStyleBackColor = true,
            };
            this.btnExportUserMemory.Click += new System.EventHandler(this.OnExportUserMemoryClick);

            this.tableLayoutPanelModuleSelect.Controls.Add(this.btnExportUserMemory, 3, 2);
        }

        /// <summary>
        /// Rereads the user memory list from the machine to ensure the form state matches.
        /// </summary>
        /// <param name="sender">object generating this event</param>
        /// <param name="e">Parameters sent by sender object</param>
        private void OnRefreshMemoriesClick(object sender, EventArgs e)
        {
            // Rereading drops unsent changes, so the user must confirm; answering No keeps them.
            if (settingsModified)
            {
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_UserMemoryChangesNotApplied"),
                                            Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            int parentSelectedIndex = this.treeViewMemories.SelectedNode.Index;
            // With no selection, UpdateMemoryList falls back to position 0; the saved position is
            // restored at the end, which raises AfterSelect and shows the reread memory.
            this.treeViewMemories.SelectedNode = null;
            this.ReadMemories();
            this.UpdateMemoryList();
            this.treeViewMemories.Focus();
            this.treeViewMemories.SelectedNode = this.treeViewMemories.Nodes[parentSelectedIndex];

        }

        /// <summary>
        /// Reads the memories from UI
        /// </summary>
        private void ReadMemories()
        {
            try
            {
                // The form stays disabled with keep-alive paused until finally re-enables it; read
                // errors go to OnException.
                this.DisableForm();
                this.InitProgress(Localizer.GetLocalizedUIString("msg_readPercentComplete"));
                // ShowReadingMemory pumps messages so the status text is painted before the
                // blocking read.
                this.ShowReadingMemory();
                this.uiController.ReadMemories();
            }
            catch (Exception e)
            {
                OnException(e);
            }
            finally
            {
                EnableForm();
                ClearProgress();
            }
        }

        /// <summary>
        /// An async void method is the form an event handler must take; errors are handled inside
        /// UpdateAndRefreshMemories.
        /// </summary>
        private async void OnApplyMemoryChangesClick(object sender, EventArgs e)
        {
            await UpdateAndRefreshMemories();
        }

        /// <summary>
        /// Writes all changed memories with send progress shown, then rereads and redisplays them.
        /// settingsModified is cleared before the refresh so OnRefreshMemoriesClick does not ask
        /// about unsent changes, and Apply is disabled only after a successful write.
        /// </summary>
        private async Task UpdateAndRefreshMemories()
        {
            try
            {
                this.InitProgress(Localizer.GetLocalizedUIString("msg_writePercentComplete"));
                // Progress 0 shows the text before the first colon followed by an ellipsis until
                // real progress arrives.
                this.UpdateProgress(0);

                // Attached just before the write and removed in finally, so send progress reaches
                // the status label only during this write.
                GARSAREXHelper.BLConnection.OnSendFileProgress += this.ProgressCallback;
                this.DisableForm();

                await uiController.WriteMemories();
                this.settingsModified = false;
                this.OnRefreshMemoriesClick(null, new EventArgs());
                this.buttonApplyMemoryChanges.Enabled = false;
            }
            catch (ServerException ex)
            {
                this.OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                this.OnArclinkError(ex, false);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {
                EnableForm();
                GARSAREXHelper.BLConnection.OnSendFileProgress -= this.ProgressCallback;
                ClearProgress();
            }
        }

        /// <summary>
        /// Called by the connection with a percentage; off the UI thread it posts the update with
        /// BeginInvoke, on the UI thread it updates directly, and it returns true in both cases.
        /// </summary>
        private bool ProgressCallback(double percent)
        {
            if (this.InvokeRequired)
            {
                // invoke screen updates on MainForm thread
                this.BeginInvoke(new MethodInvoker(() => this.UpdateProgress(percent)));
            }
            else
            {
                this.UpdateProgress(percent);
            }

            return true;
        }

        /// <summary>
        /// Keeps the format only if it has a {0} placeholder, so a localized text without one turns
        /// off the progress text.
        /// </summary>
        private void InitProgress(string format)
        {
            this.localizedProgressFormat = format.Contains("{0}") ? format : null;
        }

        private void ShowReadingMemory()
        {
            this.OnSetStatusLabel(Localizer.GetLocalizedUIString("msg_ReadingUI"));
            Application.DoEvents();
        }
        /// <summary>
        /// Positive values are truncated to whole percent, so 42.7 shows 42; zero or negative
        /// values show the text before the first colon plus an ellipsis. DoEvents lets the form
        /// repaint during long operations even when no text is set.
        /// </summary>
        private void UpdateProgress(double percent)
        {
            if (this.localizedProgressFormat != null)
            {
                if (percent > 0)
                {
                    this.OnSetStatusLabel(string.Format(this.localizedProgressFormat, ((int)percent).ToString()));
                }
                else
                    this.OnSetStatusLabel(this.localizedProgressFormat.Split(':')[0] + "...");
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Clears the status text and drops the format so later callbacks show no progress.
        /// </summary>
        private void ClearProgress()
        {
            this.OnSetStatusLabel(string.Empty);
            this.localizedProgressFormat = null;
        }

        /// <summary>
        /// Paired with EnableForm, which undoes these steps in reverse order; while the form is
        /// disabled, FormClosing refuses to close it.
        /// </summary>
        private void DisableForm()
        {
            this.Enabled = false;
            this.OnDisableControls();
            this.Cursor = Cursors.WaitCursor;
            this.OnPauseKeepAlive();
        }

        private void EnableForm()
        {
            this.OnResumeKeepAlive();
            this.OnEnableControls();
            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Closing is refused while a read or write has the form disabled. With process memories, a
        /// live connection and unsent changes, any answer except No to the warning keeps the form
        /// open.
        /// </summary>
        private void UserInterfaceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            logger.Trace("UserInterfaceForm_FormClosing");

            if (this.Enabled == false) { e.Cancel = true; return; }

            if (HasWeldProcessMemories
                && GARSAREXHelper.BLConnection != null
                && GARSAREXHelper.BLConnection.Connected)
            {
                if (this.settingsModified == true)
                {
                    if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_NotApplied"),
                                                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
                    {
                        e.Cancel = true;
                    }

                }
            }
        }

        private void listViewParameters_Resize(object sender, EventArgs e)
        {
            this.listViewParameters.ExtendLastColumn();
        }

        private void listViewParameters_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Double-clicking an invalid process memory on a live machine marks it valid, as Add
        /// Memory does; valid memories and backups are ignored.
        /// </summary>
        private void OnMemoryListTreeDoubleClick(object sender, EventArgs e)
        {
            if (this.uiController.LookingAtBackup
                || !HasWeldProcessMemories
                || this.uiController.SelectedMemory == null
                || this.uiController.SelectedMemory.valid) { return; }

            this.SetMemoryValidStateAndUpdateTree(true);
        }

        /// <summary>
        /// Sets the selected memory's valid flag in the controller, rebuilds the tree, reselects
        /// the same position, marks it changed and enables Apply; nothing reaches the machine until
        /// Apply.
        /// </summary>
        private void SetMemoryValidStateAndUpdateTree(bool isValid)
        {
            this.uiController.SetSelectedUserMemory((int)this.treeViewMemories.SelectedNode.Tag);
            // Nothing changes when the controller leaves SelectedMemory null for that index.
            if (this.uiController.SelectedMemory == null) { return; }

            this.uiController.SelectedMemory.valid = isValid;

            var nodeIndex = this.treeViewMemories.SelectedNode.Index;
            this.UpdateMemoryList();
            this.treeViewMemories.SelectedNode = this.treeViewMemories.Nodes[nodeIndex];
            this.buttonApplyMemoryChanges.Enabled = true;
            MarkMemoryNodeChanged(this.treeViewMemories.SelectedNode);
            this.settingsModified = true;
        }

        /// <summary>
        /// Add Memory and Delete Memory only set or clear the valid flag of the selected memory.
        /// </summary>
        private void OnSetMemoryToolStripMenu(object sender, EventArgs e)
        {
            this.SetMemoryValidStateAndUpdateTree(true);
        }

        private void OnDeleteMemoryToolStripMenu(object sender, EventArgs e)
        {
            this.SetMemoryValidStateAndUpdateTree(false);
        }

        /// <summary>
        /// Add is enabled only for nodes showing the localized Empty text and Delete for all
        /// others, judged on the node the right-click handler selected.
        /// </summary>
        private void contextMenuMemoryTreeView_Opening(object sender, CancelEventArgs e)
        {
            this.setMemoryToolStripMenuItem.Enabled = this.treeViewMemories.SelectedNode.Text == Localizer.GetLocalizedUIString("msg_Empty");
            this.deleteMemoryToolStripMenuItem.Enabled = !this.setMemoryToolStripMenuItem.Enabled;
        }

        /// <summary>
        /// Opens the weld mode search suited to the selected memory's bank and stores the match in
        /// the memory. When the controller supports the compatibility check the result is kept as
        /// an unsent change, with an immediate write only when
        /// LoadSampleProcessMemoryIntoUserMemories returns false; otherwise it is written at once.
        /// The memory is then redisplayed.
        /// </summary>
        private async void OnSelectWeld(object sender, EventArgs e)
        {
            // Only allow editing if not looking at a backup, allowed by machine, and a memory is selected
            if (this.uiController.LookingAtBackup
                    || !allowEditing
                    || this.treeViewMemories.SelectedNode == null)
            {
                return;
            }

            UserInterfaceModule uiModule =
                this.uiController.GetUIModule(this.groupID, this.feederID, this.comboModuleSelect.SelectedIndex);

            int feedheadDesignation = this.uiController.SetActiveFeedhead(this.btnFeedhead2.Checked ? 1 : 0);

            int nodeMemIndex = (int)this.treeViewMemories.SelectedNode.Tag;

            try
            {
                // Tell user interface form about UI change, allow time for screen refresh
                if (this.logger.IsTraceEnabled)
                {
                    this.logger.Trace(string.Format("{0}: head{1:d} mem{2:d} - read memory state. ", "lstParameters_DoubleClick", feedheadDesignation, nodeMemIndex));
                }

                this.Cursor = Cursors.WaitCursor;
                this.uiController.SetSelectedUserMemory(nodeMemIndex);

                if (!this.uiController.SelectedMemory.valid) { return; }

                bool modeChanged = false;
                // Stick and TIG banks have their own searches; every other bank, including
                // unlisted values, uses the wire search.
                switch (this.uiController.SelectedMemoryBankID)
                {
                    case MemoryBankID.SmawMemoryBank:
                        // The current sub-type label text is passed as the category, so
                        // SetProcessDescriptionLabels must have filled it beforehand.
                        this.SearchAndUpdateSMAWOrGougeWeldMode(this.labelProcessSubType.Text, out modeChanged);
                        break;

                    case MemoryBankID.GtawMemoryBank:
                        this.SearchAndUpdateTIGWeldMode(this.labelProcessSubType.Text, out modeChanged);
                        break;

                    default:
                    case MemoryBankID.FcawMemoryBank:
                    case MemoryBankID.GmawMemoryBank:
                    case MemoryBankID.Fcaw2MemoryBank:
                    case MemoryBankID.Gmaw2Memory_Bank:
                        this.SearchAndUpdateWireWeldMode(out modeChanged);
                        break;
                }

                if (modeChanged)
                {
                    // For MLA feeders, check for compatability and load default values if needed.
                    if (uiController.MemoryCompatibilityCheckSupported)
                    {
                        // Either way the memory is then marked changed and Apply enabled, so later
                        // edits can still be sent together.
                        if (!uiController.LoadSampleProcessMemoryIntoUserMemories())
                        {
                            // Write only if we loaded backup memory contents.
                            await UpdateAndRefreshMemories();
                        }
                        this.buttonApplyMemoryChanges.Enabled = true;
                        MarkMemoryNodeChanged(this.treeViewMemories.SelectedNode);
                        this.settingsModified = true;
                    }
                    else
                    {
                        // All others updated at creation write step.
                        await UpdateAndRefreshMemories();
                    }
                }
                // Restore the cursor before the mode refresh begins that may change it
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();
                this.OnSetCursor(Cursors.WaitCursor);

                this.OnTreeViewMemoriesAfterSelect(null, new TreeViewEventArgs(this.treeViewMemories.SelectedNode));
            }
            catch (InvalidOperationException ex) when (ex.InnerException is ArcLinkError ale)
            {
                // Memory setup errors wrapped in an InvalidOperationException are shown as
                // localized warnings instead of going to OnException.
                string info = GetMemoryErrorText(ale.error);

                MessageBox.Show(info,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {
                // Restore the cursor if exception occurs.
                this.Cursor = Cursors.Default;
                this.OnSetCursor(Cursors.Default);
            }
        }

        /// <summary>
        /// Maps the four memory setup error codes to localized text; any other code keeps the fixed
        /// English fallback.
        /// </summary>
        private string GetMemoryErrorText(ErrorCode error)
        {
            string text = "Unable to load memory";

            switch ((int)error)
            {
                case (int)ErrorCode.ERROR_MEMORYSETUP_WELDMODE:
                    text = Localizer.GetLocalizedUIString("ui_error_memorysetup_weldmode");
                    break;
                case (int)ErrorCode.ERROR_MEMORYSETUP_REMOTETYPE:
                    text = Localizer.GetLocalizedUIString("ui_error_memorysetup_remotetype");
                    break;
                case (int)ErrorCode.ERROR_MEMORYSETUP_LOADMEMORY:
                    text = Localizer.GetLocalizedUIString("ui_error_memorysetup_loadmemory");
                    break;
                case (int)ErrorCode.ERROR_MEMORYSETUP_TRIGGERMODE:
                    text = Localizer.GetLocalizedUIString("ui_error_memorysetup_triggermode");
                    break;
                default:
                    break;
            }

            return text;
        }

        /// <summary>
        /// Opens the selected memory data file
        /// </summary>
        /// <param name="sender">object raising the event calling this method</param>
        /// <param name="e">Parameters sent by sender object</param>
        private void btnBrowseMemoryFile_Click(object sender, EventArgs e)
        {
            // The process current directory is switched to the save folder while the dialog is
            // open and restored in finally, with restore errors ignored.
            string pickerStartupDirectory = null;
            string extension = ".bin";
            string InitialDirectory = null;
            UserMemorySector userMemory = new UserMemorySector(FirmwareFileType.Weld_Memory__30);
            try
            {
                // Save current path and change directory to usr memory files or the last selected directory
                pickerStartupDirectory = PreferencesForm.GetSaveDirectory();
                // An invalid save folder leaves both the dialog's start folder and the current
                // directory unchanged.
                if (CommonHelpers.IsValidSaveDirectory(pickerStartupDirectory))
                {
                    InitialDirectory = Directory.GetCurrentDirectory();
                    Directory.SetCurrentDirectory(pickerStartupDirectory);
                }
                else
                {
                    pickerStartupDirectory = null;
                }

                OpenFileDialog dialog = new OpenFileDialog()
                {
                    DefaultExt = extension,
                    CheckFileExists = true,
                    Title = "Open file...",
                    Filter = "All Files (*.*)|*.*"
                };

                if (pickerStartupDirectory != null) { dialog.InitialDirectory = pickerStartupDirectory; }

                if (dialog.ShowDialog(this) == DialogResult.Cancel) { return; }
                this.txtMemoryFileName.Text = dialog.FileName;

                // Reading the file into a local sector object only checks that it can be read; the
                // Load button is enabled when this succeeds and disabled after any failure.
                userMemory.ReadFromFile(dialog.FileName);

                this.buttonLoadMemoryFromFile.Enabled = true;
            }
            catch (Exception ex)
            {
                this.buttonLoadMemoryFromFile.Enabled = false;
                this.OnException(ex);
            }
            finally
            {
                try
                {
                    if (InitialDirectory != null)
                    {
                        Directory.SetCurrentDirectory(InitialDirectory);
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Hides the status label when the memory file tab is the selected tab at the time this
        /// event fires.
        /// </summary>
        private void tabControlSettings_TabIndexChanged(object sender, EventArgs e)
        {
            if (tabControlSettings.SelectedTab == tabVerifyMemory)
            {
                labelMemoryFileStatus.Visible = false;
            }
        }
        // Easter Egg
        private void UserInterfaceForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Alt+Shift+F1 adds the memory file tab once, and only when process memories are
            // present.
            if (HasWeldProcessMemories
                && e.Control && e.Alt && e.Shift && e.KeyCode == Keys.F1
                && !tabControlSettings.TabPages.Contains(tabVerifyMemory))
            {
                tabControlSettings.TabPages.Add(tabVerifyMemory);
            }
        }

        /// <summary>
        /// Replaces the controller's memories with those read from the chosen file, rebuilds the
        /// tree and reselects the saved position; as in Refresh, clearing the selection first lets
        /// the final assignment raise AfterSelect.
        /// </summary>
        private void buttonLoadMemoryFromFile_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtMemoryFileName.Text)) { return; }

            try
            {
                var nodeIndex = this.treeViewMemories.SelectedNode.Index;
                this.treeViewMemories.SelectedNode = null;
                this.uiController.ReadMemoriesFromDiskFile(txtMemoryFileName.Text);
                this.UpdateMemoryList();
                this.treeViewMemories.Focus();
                this.treeViewMemories.SelectedNode = this.treeViewMemories.Nodes[nodeIndex];
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                EnableForm();
                ClearProgress();
            }
        }

        #endregion // UI Controls

        #region Designer Code

        /// <summary>
        /// Container for designer components such as the image lists and the context menu; Dispose
        /// releases it.
        /// </summary>
        private IContainer components;
        private Button btnBlinkLight;
        private Label lblModuleSelect;
        private ComboBox comboModuleSelect;
        /// <summary>
        /// Small images for parameter rows; code sets keys such as pencil.png and information as
        /// row ImageKey values.
        /// </summary>
        private ImageList imageList1;
        private Label txtUIModel;
        private Label lblUIModel;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelModuleSelect;
        private TabControl tabControlSettings;
        private TabPage tabMemory;
        private TableLayoutPanel tableLayoutPanel_tabMemory;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tableLayoutPanel_MemoryControl;
        private Label lblMemoryName;
        private CheckBox chkEnableLimits;
        /// <summary>
        /// Read-only box; double-clicking it opens the rename dialog.
        /// </summary>
        private TextBox txtMemoryName;
        /// <summary>
        /// Parameter table with name, value, user limits and auto columns; its MouseDown,
        /// DoubleClick and KeyDown handlers drive editing.
        /// </summary>
        private ListViewDblBuf listViewParameters;
        private ColumnHeader columnHeader_MemParam_Name;
        private ColumnHeader columnHeader_MemParam_Value;
        private ColumnHeader columnHeader_MemParam_UserLimits;
        private ToolStrip toolstripFeedhead;
        /// <summary>
        /// Feed head toggle pair; the checked state of the second button gives designation 1 to the
        /// edit handlers.
        /// </summary>
        private ToolStripButton btnFeedhead1;
        private ToolStripButton btnFeedhead2;
        private ToolStrip miniToolStrip;
        /// <summary>
        /// The display and hide helpers insert it at position 3 or dispose it.
        /// </summary>
        private ColumnHeader columnHeader_MemParam_AutoManual;
        /// <summary>
        /// Memory tree: node Name marks real memories, Tag holds the memory index, and group and
        /// feed head Names choose the bank in AfterSelect.
        /// </summary>
        private TreeView treeViewMemories;
        /// <summary>
        /// Tree images; node code uses its keys ui_fresh.png, feeder1.bmp, membutton.bmp and
        /// page_edit.
        /// </summary>
        public ImageList imageList2;
        /// <summary>
        /// Attached to the tree only when process memories are present; its items add or delete the
        /// selected memory.
        /// </summary>
        private ContextMenuStrip contextMenuMemoryTreeView;
        private ToolStripMenuItem setMemoryToolStripMenuItem;
        private ToolStripMenuItem deleteMemoryToolStripMenuItem;
        /// <summary>
        /// Hidden until a process memory is shown; it holds the description labels and Select Weld.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel_ProcessMemoryHeader;
        private Label labelGasType;
        private Label labelWireSize;
        private Label labelWireType;
        private Label labelProcessSubType;
        private Label labelProcessType;
        private Button buttonSelectWeld;
        private TableLayoutPanel tableLayoutPanelApplyRefreshButtons;
        private Button buttonRefreshMemories;
        /// <summary>
        /// Enabled by edits and disabled after a successful write; a click sends all changed
        /// memories.
        /// </summary>
        private Button buttonApplyMemoryChanges;
        private Button buttonExportMemory;
        /// <summary>
        /// Built here but removed in Initialize until the key chord adds it back.
        /// </summary>
        private TabPage tabVerifyMemory;
        private TableLayoutPanel tableLayoutPanelUIMemoryFile;
        private Label lblFileName;
        private TextBox txtMemoryFileName;
        private Button btnBrowseMemoryFile;
        private Label labelMemoryFileStatus;
        /// <summary>
        /// Starts disabled and is enabled by a successful file read in the browse handler.
        /// </summary>
        private Button buttonLoadMemoryFromFile;

        /// <summary>
        /// Releases the designer container before the base form disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the main panel stacks the module select row above the tab control, the
        /// memory tab splits the tree from the parameter panel, and event handlers are wired here,
        /// such as the name box's DoubleClick to rename and the combo's SelectedIndexChanged to
        /// reload memories. Other methods rely on the control names, image keys and column order
        /// set here, so those references must stay in step when this changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserInterfaceForm));
            this.imageList1 = new ImageList(this.components);
            this.miniToolStrip = new ToolStrip();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.tableLayoutPanelModuleSelect = new TableLayoutPanel();
            this.lblUIModel = new Label();
            this.txtUIModel = new Label();
            this.btnBlinkLight = new Button();
            this.comboModuleSelect = new ComboBox();
            this.lblModuleSelect = new Label();
            this.tabControlSettings = new TabControl();
            this.tabMemory = new TabPage();
            this.tableLayoutPanel_tabMemory = new TableLayoutPanel();
            this.splitContainer1 = new SplitContainer();
            this.treeViewMemories = new TreeView();
            this.imageList2 = new ImageList(this.components);
            this.tableLayoutPanel_MemoryControl = new TableLayoutPanel();
            this.lblMemoryName = new Label();
            this.txtMemoryName = new TextBox();
            this.chkEnableLimits = new CheckBox();
            this.listViewParameters = new ListViewDblBuf();
            this.columnHeader_MemParam_Name = new ColumnHeader();
            this.columnHeader_MemParam_Value = new ColumnHeader();
            this.columnHeader_MemParam_UserLimits = new ColumnHeader();
            this.columnHeader_MemParam_AutoManual = new ColumnHeader();
            this.tableLayoutPanel_ProcessMemoryHeader = new TableLayoutPanel();
            this.buttonSelectWeld = new Button();
            this.labelGasType = new Label();
            this.labelWireSize = new Label();
            this.labelWireType = new Label();
            this.labelProcessSubType = new Label();
            this.labelProcessType = new Label();
            this.tableLayoutPanelApplyRefreshButtons = new TableLayoutPanel();
            this.buttonExportMemory = new Button();
            this.buttonRefreshMemories = new Button();
            this.buttonApplyMemoryChanges = new Button();
            this.toolstripFeedhead = new ToolStrip();
            this.btnFeedhead1 = new ToolStripButton();
            this.btnFeedhead2 = new ToolStripButton();
            this.tabVerifyMemory = new TabPage();
            this.tableLayoutPanelUIMemoryFile = new TableLayoutPanel();
            this.buttonLoadMemoryFromFile = new Button();
            this.labelMemoryFileStatus = new Label();
            this.btnBrowseMemoryFile = new Button();
            this.txtMemoryFileName = new TextBox();
            this.lblFileName = new Label();
            this.contextMenuMemoryTreeView = new ContextMenuStrip(this.components);
            this.setMemoryToolStripMenuItem = new ToolStripMenuItem();
            this.deleteMemoryToolStripMenuItem = new ToolStripMenuItem();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelModuleSelect.SuspendLayout();
            this.tabControlSettings.SuspendLayout();
            this.tabMemory.SuspendLayout();
            this.tableLayoutPanel_tabMemory.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel_MemoryControl.SuspendLayout();
            this.tableLayoutPanel_ProcessMemoryHeader.SuspendLayout();
            this.tableLayoutPanelApplyRefreshButtons.SuspendLayout();
            this.toolstripFeedhead.SuspendLayout();
            this.tabVerifyMemory.SuspendLayout();
            this.tableLayoutPanelUIMemoryFile.SuspendLayout();
            this.contextMenuMemoryTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "disk.png");
            this.imageList1.Images.SetKeyName(1, "application_edit.png");
            this.imageList1.Images.SetKeyName(2, "pencil.png");
            this.imageList1.Images.SetKeyName(3, "wrench");
            this.imageList1.Images.SetKeyName(4, "wrench_orange");
            this.imageList1.Images.SetKeyName(5, "membutton");
            this.imageList1.Images.SetKeyName(6, "information");
            this.imageList1.Images.SetKeyName(7, "emblem-important.png");
            this.imageList1.Images.SetKeyName(8, "system-search.png");
            this.imageList1.Images.SetKeyName(9, "greendot.png");
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.BackgroundImage = Resources.toolbarback;
            this.miniToolStrip.BackgroundImageLayout = ImageLayout.Stretch;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = DockStyle.None;
            this.miniToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(189, 3);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(830, 25);
            this.miniToolStrip.TabIndex = 4;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelModuleSelect, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tabControlSettings, 0, 1);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new Padding(2);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 13F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(772, 515);
            this.tableLayoutPanelMain.TabIndex = 21;
            // 
            // tableLayoutPanelModuleSelect
            // 
            this.tableLayoutPanelModuleSelect.AutoSize = true;
            this.tableLayoutPanelModuleSelect.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelModuleSelect.ColumnCount = 3;
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelModuleSelect.Controls.Add(this.lblUIModel, 1, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.txtUIModel, 0, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.btnBlinkLight, 2, 0);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.comboModuleSelect, 1, 0);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.lblModuleSelect, 0, 0);
            this.tableLayoutPanelModuleSelect.Dock = DockStyle.Fill;
            this.tableLayoutPanelModuleSelect.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelModuleSelect.Margin = new Padding(0);
            this.tableLayoutPanelModuleSelect.Name = "tableLayoutPanelModuleSelect";
            this.tableLayoutPanelModuleSelect.RowCount = 2;
            this.tableLayoutPanelModuleSelect.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelModuleSelect.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelModuleSelect.Size = new System.Drawing.Size(772, 47);
            this.tableLayoutPanelModuleSelect.TabIndex = 21;
            // 
            // lblUIModel
            // 
            this.lblUIModel.Anchor = AnchorStyles.Left;
            this.lblUIModel.AutoEllipsis = true;
            this.lblUIModel.AutoSize = true;
            this.lblUIModel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblUIModel.ImeMode = ImeMode.NoControl;
            this.lblUIModel.Location = new System.Drawing.Point(122, 32);
            this.lblUIModel.Margin = new Padding(2);
            this.lblUIModel.Name = "lblUIModel";
            this.lblUIModel.Size = new System.Drawing.Size(27, 13);
            this.lblUIModel.TabIndex = 20;
            this.lblUIModel.Text = "n/a";
            // 
            // txtUIModel
            // 
            this.txtUIModel.Anchor = AnchorStyles.Right;
            this.txtUIModel.AutoEllipsis = true;
            this.txtUIModel.AutoSize = true;
            this.txtUIModel.Location = new System.Drawing.Point(10, 32);
            this.txtUIModel.Margin = new Padding(2);
            this.txtUIModel.Name = "txtUIModel";
            this.txtUIModel.Size = new System.Drawing.Size(108, 13);
            this.txtUIModel.TabIndex = 19;
            this.txtUIModel.Text = "User Interface model:";
            // 
            // btnBlinkLight
            // 
            this.btnBlinkLight.AutoSize = true;
            this.btnBlinkLight.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnBlinkLight.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBlinkLight.ImeMode = ImeMode.NoControl;
            this.btnBlinkLight.Location = new System.Drawing.Point(659, 2);
            this.btnBlinkLight.Margin = new Padding(2);
            this.btnBlinkLight.Name = "btnBlinkLight";
            this.tableLayoutPanelModuleSelect.SetRowSpan(this.btnBlinkLight, 2);
            this.btnBlinkLight.Size = new System.Drawing.Size(111, 23);
            this.btnBlinkLight.TabIndex = 1;
            this.btnBlinkLight.Text = "Blink status light";
            this.btnBlinkLight.UseVisualStyleBackColor = true;
            this.btnBlinkLight.Click += new System.EventHandler(this.OnButtonBlinkLightClick);
            // 
            // comboModuleSelect
            // 
            this.comboModuleSelect.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.comboModuleSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboModuleSelect.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.comboModuleSelect.FormattingEnabled = true;
            this.comboModuleSelect.Location = new System.Drawing.Point(122, 4);
            this.comboModuleSelect.Margin = new Padding(2);
            this.comboModuleSelect.Name = "comboModuleSelect";
            this.comboModuleSelect.Size = new System.Drawing.Size(533, 21);
            this.comboModuleSelect.TabIndex = 0;
            this.comboModuleSelect.SelectedIndexChanged += new System.EventHandler(this.OnComboModuleSelectIndexChanged);
            // 
            // lblModuleSelect
            // 
            this.lblModuleSelect.Anchor = AnchorStyles.Right;
            this.lblModuleSelect.AutoEllipsis = true;
            this.lblModuleSelect.AutoSize = true;
            this.lblModuleSelect.ImeMode = ImeMode.NoControl;
            this.lblModuleSelect.Location = new System.Drawing.Point(2, 2);
            this.lblModuleSelect.Margin = new Padding(2);
            this.lblModuleSelect.MaximumSize = new System.Drawing.Size(120, 0);
            this.lblModuleSelect.Name = "lblModuleSelect";
            this.lblModuleSelect.RightToLeft = RightToLeft.No;
            this.lblModuleSelect.Size = new System.Drawing.Size(116, 26);
            this.lblModuleSelect.TabIndex = 10;
            this.lblModuleSelect.Text = "Selected user interface module:";
            this.lblModuleSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControlSettings
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.tabControlSettings, 3);
            this.tabControlSettings.Controls.Add(this.tabMemory);
            this.tabControlSettings.Controls.Add(this.tabVerifyMemory);
            this.tabControlSettings.Dock = DockStyle.Fill;
            this.tabControlSettings.Location = new System.Drawing.Point(2, 49);
            this.tabControlSettings.Margin = new Padding(2);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(768, 464);
            this.tabControlSettings.TabIndex = 2;
            this.tabControlSettings.SelectedIndexChanged += new System.EventHandler(this.tabControlSettings_SelectedIndexChanged);
            this.tabControlSettings.TabIndexChanged += new System.EventHandler(this.tabControlSettings_TabIndexChanged);
            // 
            // tabMemory
            // 
            this.tabMemory.Controls.Add(this.tableLayoutPanel_tabMemory);
            this.tabMemory.Location = new System.Drawing.Point(4, 22);
            this.tabMemory.Margin = new Padding(2);
            this.tabMemory.Name = "tabMemory";
            this.tabMemory.Padding = new Padding(2);
            this.tabMemory.Size = new System.Drawing.Size(760, 438);
            this.tabMemory.TabIndex = 0;
            this.tabMemory.Text = "Memory Settings";
            this.tabMemory.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabMemory
            // 
            this.tableLayoutPanel_tabMemory.AutoSize = true;
            this.tableLayoutPanel_tabMemory.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabMemory.ColumnCount = 1;
            this.tableLayoutPanel_tabMemory.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_tabMemory.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel_tabMemory.Controls.Add(this.toolstripFeedhead, 0, 0);
            this.tableLayoutPanel_tabMemory.Dock = DockStyle.Fill;
            this.tableLayoutPanel_tabMemory.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel_tabMemory.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel_tabMemory.Margin = new Padding(2);
            this.tableLayoutPanel_tabMemory.Name = "tableLayoutPanel_tabMemory";
            this.tableLayoutPanel_tabMemory.RowCount = 2;
            this.tableLayoutPanel_tabMemory.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabMemory.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_tabMemory.Size = new System.Drawing.Size(756, 434);
            this.tableLayoutPanel_tabMemory.TabIndex = 15;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer1.Location = new System.Drawing.Point(2, 27);
            this.splitContainer1.Margin = new Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewMemories);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel_MemoryControl);
            this.splitContainer1.Size = new System.Drawing.Size(752, 405);
            this.splitContainer1.SplitterDistance = 189;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 17;
            // 
            // treeViewMemories
            // 
            this.treeViewMemories.Dock = DockStyle.Fill;
            this.treeViewMemories.HideSelection = false;
            this.treeViewMemories.ImageIndex = 0;
            this.treeViewMemories.ImageList = this.imageList2;
            this.treeViewMemories.Location = new System.Drawing.Point(0, 0);
            this.treeViewMemories.Margin = new Padding(2);
            this.treeViewMemories.Name = "treeViewMemories";
            this.treeViewMemories.SelectedImageIndex = 0;
            this.treeViewMemories.Size = new System.Drawing.Size(189, 405);
            this.treeViewMemories.TabIndex = 0;
            this.treeViewMemories.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnTreeViewMemoriesBeforeSelect);
            this.treeViewMemories.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeViewMemoriesAfterSelect);
            this.treeViewMemories.DoubleClick += new System.EventHandler(this.OnMemoryListTreeDoubleClick);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "PW455M.bmp");
            this.imageList2.Images.SetKeyName(1, "PW455Mdev.bmp");
            this.imageList2.Images.SetKeyName(2, "feeder1.bmp");
            this.imageList2.Images.SetKeyName(3, "feeder2.bmp");
            this.imageList2.Images.SetKeyName(4, "drive1.bmp");
            this.imageList2.Images.SetKeyName(5, "stop16.png");
            this.imageList2.Images.SetKeyName(6, "arrowleft_green16.png");
            this.imageList2.Images.SetKeyName(7, "arrowright_green16.png");
            this.imageList2.Images.SetKeyName(8, "folder_open16.png");
            this.imageList2.Images.SetKeyName(9, "play_blue16.png");
            this.imageList2.Images.SetKeyName(10, "search16.png");
            this.imageList2.Images.SetKeyName(11, "active_network_connection16.png");
            this.imageList2.Images.SetKeyName(12, "calibrate");
            this.imageList2.Images.SetKeyName(13, "weldview.bmp");
            this.imageList2.Images.SetKeyName(14, "wrench_orange");
            this.imageList2.Images.SetKeyName(15, "page_edit");
            this.imageList2.Images.SetKeyName(16, "table_edit");
            this.imageList2.Images.SetKeyName(17, "time");
            this.imageList2.Images.SetKeyName(18, "chart_line.png");
            this.imageList2.Images.SetKeyName(19, "weldscore");
            this.imageList2.Images.SetKeyName(20, "save16.png");
            this.imageList2.Images.SetKeyName(21, "connect16.png");
            this.imageList2.Images.SetKeyName(22, "disconnect16.png");
            this.imageList2.Images.SetKeyName(23, "snapshot");
            this.imageList2.Images.SetKeyName(24, "ui_fresh.png");
            this.imageList2.Images.SetKeyName(25, "cables");
            this.imageList2.Images.SetKeyName(26, "arclink");
            this.imageList2.Images.SetKeyName(27, "dnet.png");
            this.imageList2.Images.SetKeyName(28, "enet.png");
            this.imageList2.Images.SetKeyName(29, "tools1");
            this.imageList2.Images.SetKeyName(30, "prefs1");
            this.imageList2.Images.SetKeyName(31, "gear1");
            this.imageList2.Images.SetKeyName(32, "S350_16.png");
            this.imageList2.Images.SetKeyName(33, "ps01.png");
            this.imageList2.Images.SetKeyName(34, "reddot");
            this.imageList2.Images.SetKeyName(35, "bluedot");
            this.imageList2.Images.SetKeyName(36, "graydot");
            this.imageList2.Images.SetKeyName(37, "greendot");
            this.imageList2.Images.SetKeyName(38, "update");
            this.imageList2.Images.SetKeyName(39, "email");
            this.imageList2.Images.SetKeyName(40, "certificate");
            this.imageList2.Images.SetKeyName(41, "yellowdot");
            this.imageList2.Images.SetKeyName(42, "docprops");
            this.imageList2.Images.SetKeyName(43, "newdoc");
            this.imageList2.Images.SetKeyName(44, "internet-web-browser.png");
            this.imageList2.Images.SetKeyName(45, "utilities-system-monitor.png");
            this.imageList2.Images.SetKeyName(46, "drive-optical.png");
            this.imageList2.Images.SetKeyName(47, "x-office-spreadsheet.png");
            this.imageList2.Images.SetKeyName(48, "vrd16.png");
            this.imageList2.Images.SetKeyName(49, "h20.png");
            this.imageList2.Images.SetKeyName(50, "SineWave.png");
            this.imageList2.Images.SetKeyName(51, "Accessory.jpg");
            this.imageList2.Images.SetKeyName(52, "Anybus.bmp");
            this.imageList2.Images.SetKeyName(53, "wifi.png");
            this.imageList2.Images.SetKeyName(54, "bluetooth.png");
            this.imageList2.Images.SetKeyName(55, "USB_Flash_Drive_Icon.png");
            this.imageList2.Images.SetKeyName(56, "usb_key.png");
            this.imageList2.Images.SetKeyName(57, "mqtt.png");
            this.imageList2.Images.SetKeyName(58, "UI_16x.png");
            this.imageList2.Images.SetKeyName(59, "membutton.bmp");
            // 
            // tableLayoutPanel_MemoryControl
            // 
            this.tableLayoutPanel_MemoryControl.AutoSize = true;
            this.tableLayoutPanel_MemoryControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_MemoryControl.ColumnCount = 4;
            this.tableLayoutPanel_MemoryControl.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_MemoryControl.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_MemoryControl.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_MemoryControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_MemoryControl.Controls.Add(this.lblMemoryName, 0, 0);
            this.tableLayoutPanel_MemoryControl.Controls.Add(this.txtMemoryName, 1, 0);
            this.tableLayoutPanel_MemoryControl.Controls.Add(this.chkEnableLimits, 2, 0);
            this.tableLayoutPanel_MemoryControl.Controls.Add(this.listViewParameters, 0, 2);
            this.tableLayoutPanel_MemoryControl.Controls.Add(this.tableLayoutPanel_ProcessMemoryHeader, 0, 1);
            this.tableLayoutPanel_MemoryControl.Controls.Add(this.tableLayoutPanelApplyRefreshButtons, 0, 3);
            this.tableLayoutPanel_MemoryControl.Dock = DockStyle.Fill;
            this.tableLayoutPanel_MemoryControl.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_MemoryControl.Margin = new Padding(2);
            this.tableLayoutPanel_MemoryControl.Name = "tableLayoutPanel_MemoryControl";
            this.tableLayoutPanel_MemoryControl.RowCount = 4;
            this.tableLayoutPanel_MemoryControl.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_MemoryControl.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_MemoryControl.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_MemoryControl.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_MemoryControl.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel_MemoryControl.Size = new System.Drawing.Size(561, 405);
            this.tableLayoutPanel_MemoryControl.TabIndex = 14;
            // 
            // lblMemoryName
            // 
            this.lblMemoryName.Anchor = AnchorStyles.Left;
            this.lblMemoryName.AutoEllipsis = true;
            this.lblMemoryName.AutoSize = true;
            this.lblMemoryName.ImeMode = ImeMode.NoControl;
            this.lblMemoryName.Location = new System.Drawing.Point(2, 6);
            this.lblMemoryName.Margin = new Padding(2);
            this.lblMemoryName.Name = "lblMemoryName";
            this.lblMemoryName.Size = new System.Drawing.Size(76, 13);
            this.lblMemoryName.TabIndex = 13;
            this.lblMemoryName.Text = "Memory name:";
            // 
            // txtMemoryName
            // 
            this.txtMemoryName.Anchor = AnchorStyles.Left;
            this.txtMemoryName.BackColor = System.Drawing.Color.Black;
            this.txtMemoryName.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtMemoryName.ForeColor = System.Drawing.Color.Red;
            this.txtMemoryName.Location = new System.Drawing.Point(82, 2);
            this.txtMemoryName.Margin = new Padding(2);
            this.txtMemoryName.Name = "txtMemoryName";
            this.txtMemoryName.ReadOnly = true;
            this.txtMemoryName.Size = new System.Drawing.Size(122, 21);
            this.txtMemoryName.TabIndex = 6;
            this.txtMemoryName.DoubleClick += new System.EventHandler(this.btnChangeName_Click);
            // 
            // chkEnableLimits
            // 
            this.chkEnableLimits.Anchor = AnchorStyles.Right;
            this.chkEnableLimits.AutoSize = true;
            this.tableLayoutPanel_MemoryControl.SetColumnSpan(this.chkEnableLimits, 2);
            this.chkEnableLimits.ImeMode = ImeMode.NoControl;
            this.chkEnableLimits.Location = new System.Drawing.Point(452, 4);
            this.chkEnableLimits.Margin = new Padding(2);
            this.chkEnableLimits.Name = "chkEnableLimits";
            this.chkEnableLimits.Size = new System.Drawing.Size(107, 17);
            this.chkEnableLimits.TabIndex = 8;
            this.chkEnableLimits.Text = "Enable user limits";
            this.chkEnableLimits.UseVisualStyleBackColor = true;
            this.chkEnableLimits.Click += new System.EventHandler(this.chkEnableLimits_Click);
            // 
            // listViewParameters
            // 
            this.listViewParameters.AllowColumnReorder = true;
            this.listViewParameters.Columns.AddRange(new ColumnHeader[] { this.columnHeader_MemParam_Name, this.columnHeader_MemParam_Value, this.columnHeader_MemParam_UserLimits, this.columnHeader_MemParam_AutoManual});
            this.tableLayoutPanel_MemoryControl.SetColumnSpan(this.listViewParameters, 4);
            this.listViewParameters.Dock = DockStyle.Fill;
            this.listViewParameters.FullRowSelect = true;
            this.listViewParameters.HideSelection = false;
            this.listViewParameters.Location = new System.Drawing.Point(2, 77);
            this.listViewParameters.Margin = new Padding(2);
            this.listViewParameters.Name = "listViewParameters";
            this.listViewParameters.Size = new System.Drawing.Size(557, 283);
            this.listViewParameters.SmallImageList = this.imageList1;
            this.listViewParameters.TabIndex = 9;
            this.listViewParameters.UseCompatibleStateImageBehavior = false;
            this.listViewParameters.View = System.Windows.Forms.View.Details;
            this.listViewParameters.SelectedIndexChanged += new System.EventHandler(this.listViewParameters_SelectedIndexChanged);
            this.listViewParameters.DoubleClick += new System.EventHandler(this.OnParameterSelectDoubleClick);
            this.listViewParameters.KeyDown += new KeyEventHandler(this.lstParameters_KeyDown);
            this.listViewParameters.MouseDown += new MouseEventHandler(this.lstParameters_MouseDown);
            this.listViewParameters.Resize += new System.EventHandler(this.listViewParameters_Resize);
            // 
            // columnHeader_MemParam_Name
            // 
            this.columnHeader_MemParam_Name.Text = "Parameter";
            this.columnHeader_MemParam_Name.Width = 121;
            // 
            // columnHeader_MemParam_Value
            // 
            this.columnHeader_MemParam_Value.Text = "Value";
            this.columnHeader_MemParam_Value.Width = 126;
            // 
            // columnHeader_MemParam_UserLimits
            // 
            this.columnHeader_MemParam_UserLimits.Text = "User Limits";
            this.columnHeader_MemParam_UserLimits.Width = 75;
            // 
            // columnHeader_MemParam_AutoManual
            // 
            this.columnHeader_MemParam_AutoManual.Text = "Auto";
            this.columnHeader_MemParam_AutoManual.Width = 120;
            // 
            // tableLayoutPanel_ProcessMemoryHeader
            // 
            this.tableLayoutPanel_ProcessMemoryHeader.AutoSize = true;
            this.tableLayoutPanel_ProcessMemoryHeader.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_ProcessMemoryHeader.ColumnCount = 5;
            this.tableLayoutPanel_MemoryControl.SetColumnSpan(this.tableLayoutPanel_ProcessMemoryHeader, 4);
            this.tableLayoutPanel_ProcessMemoryHeader.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_ProcessMemoryHeader.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_ProcessMemoryHeader.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_ProcessMemoryHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_ProcessMemoryHeader.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_ProcessMemoryHeader.Controls.Add(this.buttonSelectWeld, 4, 0);
            this.tableLayoutPanel_ProcessMemoryHeader.Controls.Add(this.labelGasType, 2, 1);
            this.tableLayoutPanel_ProcessMemoryHeader.Controls.Add(this.labelWireSize, 1, 1);
            this.tableLayoutPanel_ProcessMemoryHeader.Controls.Add(this.labelWireType, 0, 1);
            this.tableLayoutPanel_ProcessMemoryHeader.Controls.Add(this.labelProcessSubType, 1, 0);
            this.tableLayoutPanel_ProcessMemoryHeader.Controls.Add(this.labelProcessType, 0, 0);
            this.tableLayoutPanel_ProcessMemoryHeader.Dock = DockStyle.Fill;
            this.tableLayoutPanel_ProcessMemoryHeader.Location = new System.Drawing.Point(2, 35);
            this.tableLayoutPanel_ProcessMemoryHeader.Margin = new Padding(2, 10, 2, 2);
            this.tableLayoutPanel_ProcessMemoryHeader.Name = "tableLayoutPanel_ProcessMemoryHeader";
            this.tableLayoutPanel_ProcessMemoryHeader.RowCount = 2;
            this.tableLayoutPanel_ProcessMemoryHeader.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_ProcessMemoryHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_ProcessMemoryHeader.Size = new System.Drawing.Size(557, 38);
            this.tableLayoutPanel_ProcessMemoryHeader.TabIndex = 14;
            // 
            // buttonSelectWeld
            // 
            this.buttonSelectWeld.AutoSize = true;
            this.buttonSelectWeld.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonSelectWeld.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonSelectWeld.Dock = DockStyle.Fill;
            this.buttonSelectWeld.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelectWeld.Image = Resources.system_search;
            this.buttonSelectWeld.ImeMode = ImeMode.NoControl;
            this.buttonSelectWeld.Location = new System.Drawing.Point(446, 2);
            this.buttonSelectWeld.Margin = new Padding(2);
            this.buttonSelectWeld.Name = "buttonSelectWeld";
            this.buttonSelectWeld.Padding = new Padding(5);
            this.tableLayoutPanel_ProcessMemoryHeader.SetRowSpan(this.buttonSelectWeld, 2);
            this.buttonSelectWeld.Size = new System.Drawing.Size(109, 34);
            this.buttonSelectWeld.TabIndex = 8;
            this.buttonSelectWeld.Text = "Select Weld";
            this.buttonSelectWeld.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonSelectWeld.UseVisualStyleBackColor = true;
            this.buttonSelectWeld.Click += new System.EventHandler(this.OnSelectWeld);
            // 
            // labelGasType
            // 
            this.labelGasType.Anchor = AnchorStyles.Left;
            this.labelGasType.AutoSize = true;
            this.labelGasType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelGasType.Location = new System.Drawing.Point(141, 22);
            this.labelGasType.Margin = new Padding(3);
            this.labelGasType.Name = "labelGasType";
            this.labelGasType.Size = new System.Drawing.Size(61, 13);
            this.labelGasType.TabIndex = 4;
            this.labelGasType.Text = "Gas Type";
            // 
            // labelWireSize
            // 
            this.labelWireSize.Anchor = AnchorStyles.Left;
            this.labelWireSize.AutoSize = true;
            this.labelWireSize.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelWireSize.Location = new System.Drawing.Point(74, 22);
            this.labelWireSize.Margin = new Padding(3);
            this.labelWireSize.Name = "labelWireSize";
            this.labelWireSize.Size = new System.Drawing.Size(61, 13);
            this.labelWireSize.TabIndex = 3;
            this.labelWireSize.Text = "Wire Size";
            // 
            // labelWireType
            // 
            this.labelWireType.Anchor = AnchorStyles.Left;
            this.labelWireType.AutoSize = true;
            this.labelWireType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelWireType.Location = new System.Drawing.Point(3, 22);
            this.labelWireType.Margin = new Padding(3);
            this.labelWireType.Name = "labelWireType";
            this.labelWireType.Size = new System.Drawing.Size(65, 13);
            this.labelWireType.TabIndex = 2;
            this.labelWireType.Text = "Wire Type";
            // 
            // labelProcessSubType
            // 
            this.labelProcessSubType.Anchor = AnchorStyles.Left;
            this.labelProcessSubType.AutoSize = true;
            this.tableLayoutPanel_ProcessMemoryHeader.SetColumnSpan(this.labelProcessSubType, 2);
            this.labelProcessSubType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelProcessSubType.Location = new System.Drawing.Point(74, 3);
            this.labelProcessSubType.Margin = new Padding(3);
            this.labelProcessSubType.Name = "labelProcessSubType";
            this.labelProcessSubType.Size = new System.Drawing.Size(35, 13);
            this.labelProcessSubType.TabIndex = 1;
            this.labelProcessSubType.Text = "Type";
            // 
            // labelProcessType
            // 
            this.labelProcessType.Anchor = AnchorStyles.Left;
            this.labelProcessType.AutoSize = true;
            this.labelProcessType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelProcessType.Location = new System.Drawing.Point(3, 3);
            this.labelProcessType.Margin = new Padding(3);
            this.labelProcessType.Name = "labelProcessType";
            this.labelProcessType.Size = new System.Drawing.Size(52, 13);
            this.labelProcessType.TabIndex = 0;
            this.labelProcessType.Text = "Process";
            // 
            // tableLayoutPanelApplyRefreshButtons
            // 
            this.tableLayoutPanelApplyRefreshButtons.AutoSize = true;
            this.tableLayoutPanelApplyRefreshButtons.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelApplyRefreshButtons.ColumnCount = 3;
            this.tableLayoutPanel_MemoryControl.SetColumnSpan(this.tableLayoutPanelApplyRefreshButtons, 2);
            this.tableLayoutPanelApplyRefreshButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanelApplyRefreshButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanelApplyRefreshButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanelApplyRefreshButtons.Controls.Add(this.buttonExportMemory, 2, 0);
            this.tableLayoutPanelApplyRefreshButtons.Controls.Add(this.buttonRefreshMemories, 0, 0);
            this.tableLayoutPanelApplyRefreshButtons.Controls.Add(this.buttonApplyMemoryChanges, 1, 0);
            this.tableLayoutPanelApplyRefreshButtons.Dock = DockStyle.Right;
            this.tableLayoutPanelApplyRefreshButtons.Location = new System.Drawing.Point(3, 365);
            this.tableLayoutPanelApplyRefreshButtons.Name = "tableLayoutPanelApplyRefreshButtons";
            this.tableLayoutPanelApplyRefreshButtons.RowCount = 1;
            this.tableLayoutPanelApplyRefreshButtons.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelApplyRefreshButtons.Size = new System.Drawing.Size(390, 37);
            this.tableLayoutPanelApplyRefreshButtons.TabIndex = 15;
            this.tableLayoutPanelApplyRefreshButtons.Visible = false;
            // 
            // buttonExportMemory
            // 
            this.buttonExportMemory.AutoSize = true;
            this.buttonExportMemory.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonExportMemory.Dock = DockStyle.Fill;
            this.buttonExportMemory.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonExportMemory.Image = Resources.media_floppy;
            this.buttonExportMemory.Location = new System.Drawing.Point(262, 2);
            this.buttonExportMemory.Margin = new Padding(2);
            this.buttonExportMemory.Name = "buttonExportMemory";
            this.buttonExportMemory.Padding = new Padding(5);
            this.buttonExportMemory.Size = new System.Drawing.Size(126, 33);
            this.buttonExportMemory.TabIndex = 2;
            this.buttonExportMemory.Text = "Export Memory";
            this.buttonExportMemory.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonExportMemory.UseVisualStyleBackColor = true;
            this.buttonExportMemory.Click += new System.EventHandler(OnExportUserMemoryClick);
           
            // 
            // buttonRefreshMemories
            // 
            this.buttonRefreshMemories.AutoSize = true;
            this.buttonRefreshMemories.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonRefreshMemories.Dock = DockStyle.Fill;
            this.buttonRefreshMemories.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonRefreshMemories.Image = Resources.view_refresh;
            this.buttonRefreshMemories.Location = new System.Drawing.Point(2, 2);
            this.buttonRefreshMemories.Margin = new Padding(2);
            this.buttonRefreshMemories.Name = "buttonRefreshMemories";
            this.buttonRefreshMemories.Padding = new Padding(5);
            this.buttonRefreshMemories.Size = new System.Drawing.Size(126, 33);
            this.buttonRefreshMemories.TabIndex = 1;
            this.buttonRefreshMemories.Text = "Refresh";
            this.buttonRefreshMemories.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonRefreshMemories.UseVisualStyleBackColor = true;
            this.buttonRefreshMemories.Click += new System.EventHandler(this.OnRefreshMemoriesClick);
            // 
            // buttonApplyMemoryChanges
            // 
            this.buttonApplyMemoryChanges.AutoSize = true;
            this.buttonApplyMemoryChanges.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonApplyMemoryChanges.Dock = DockStyle.Fill;
            this.buttonApplyMemoryChanges.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonApplyMemoryChanges.Image = Resources.go_next;
            this.buttonApplyMemoryChanges.Location = new System.Drawing.Point(132, 2);
            this.buttonApplyMemoryChanges.Margin = new Padding(2);
            this.buttonApplyMemoryChanges.Name = "buttonApplyMemoryChanges";
            this.buttonApplyMemoryChanges.Padding = new Padding(5);
            this.buttonApplyMemoryChanges.Size = new System.Drawing.Size(126, 33);
            this.buttonApplyMemoryChanges.TabIndex = 0;
            this.buttonApplyMemoryChanges.Text = "Apply Settings";
            this.buttonApplyMemoryChanges.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonApplyMemoryChanges.UseVisualStyleBackColor = true;
            this.buttonApplyMemoryChanges.Click += new System.EventHandler(this.OnApplyMemoryChangesClick);
            // 
            // toolstripFeedhead
            // 
            this.toolstripFeedhead.BackgroundImage = Resources.toolbarback;
            this.toolstripFeedhead.BackgroundImageLayout = ImageLayout.Stretch;
            this.toolstripFeedhead.Items.AddRange(new ToolStripItem[] {
            this.btnFeedhead1,
            this.btnFeedhead2});
            this.toolstripFeedhead.Location = new System.Drawing.Point(0, 0);
            this.toolstripFeedhead.Name = "toolstripFeedhead";
            this.toolstripFeedhead.Size = new System.Drawing.Size(756, 25);
            this.toolstripFeedhead.TabIndex = 4;
            this.toolstripFeedhead.Text = "toolStrip1";
            // 
            // btnFeedhead1
            // 
            this.btnFeedhead1.AutoToolTip = false;
            this.btnFeedhead1.Image = (System.Drawing.Image)(resources.GetObject("btnFeedhead1.Image"));
            this.btnFeedhead1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFeedhead1.Name = "btnFeedhead1";
            this.btnFeedhead1.Size = new System.Drawing.Size(90, 22);
            this.btnFeedhead1.Text = "Feed head 1";
            this.btnFeedhead1.Click += new System.EventHandler(this.btnFeedhead1_Click);
            // 
            // btnFeedhead2
            // 
            this.btnFeedhead2.AutoToolTip = false;
            this.btnFeedhead2.Image = (System.Drawing.Image)(resources.GetObject("btnFeedhead2.Image"));
            this.btnFeedhead2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFeedhead2.Name = "btnFeedhead2";
            this.btnFeedhead2.Size = new System.Drawing.Size(90, 22);
            this.btnFeedhead2.Text = "Feed head 2";
            this.btnFeedhead2.Click += new System.EventHandler(this.btnFeedhead2_Click);
            // 
            // tabVerifyMemory
            // 
            this.tabVerifyMemory.Controls.Add(this.tableLayoutPanelUIMemoryFile);
            this.tabVerifyMemory.Location = new System.Drawing.Point(4, 22);
            this.tabVerifyMemory.Name = "tabVerifyMemory";
            this.tabVerifyMemory.Padding = new Padding(3);
            this.tabVerifyMemory.Size = new System.Drawing.Size(760, 438);
            this.tabVerifyMemory.TabIndex = 1;
            this.tabVerifyMemory.Text = "Memory File";
            this.tabVerifyMemory.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelUIMemoryFile
            // 
            this.tableLayoutPanelUIMemoryFile.ColumnCount = 4;
            this.tableLayoutPanelUIMemoryFile.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelUIMemoryFile.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelUIMemoryFile.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelUIMemoryFile.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelUIMemoryFile.Controls.Add(this.buttonLoadMemoryFromFile, 0, 1);
            this.tableLayoutPanelUIMemoryFile.Controls.Add(this.labelMemoryFileStatus, 2, 1);
            this.tableLayoutPanelUIMemoryFile.Controls.Add(this.btnBrowseMemoryFile, 2, 0);
            this.tableLayoutPanelUIMemoryFile.Controls.Add(this.txtMemoryFileName, 1, 0);
            this.tableLayoutPanelUIMemoryFile.Controls.Add(this.lblFileName, 0, 0);
            this.tableLayoutPanelUIMemoryFile.Dock = DockStyle.Top;
            this.tableLayoutPanelUIMemoryFile.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelUIMemoryFile.Name = "tableLayoutPanelUIMemoryFile";
            this.tableLayoutPanelUIMemoryFile.RowCount = 2;
            this.tableLayoutPanelUIMemoryFile.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelUIMemoryFile.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelUIMemoryFile.Size = new System.Drawing.Size(754, 99);
            this.tableLayoutPanelUIMemoryFile.TabIndex = 0;
            // 
            // buttonLoadMemoryFromFile
            // 
            this.buttonLoadMemoryFromFile.AutoSize = true;
            this.buttonLoadMemoryFromFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonLoadMemoryFromFile.Dock = DockStyle.Fill;
            this.buttonLoadMemoryFromFile.Enabled = false;
            this.buttonLoadMemoryFromFile.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonLoadMemoryFromFile.Image = Resources.media_floppy;
            this.buttonLoadMemoryFromFile.Location = new System.Drawing.Point(5, 48);
            this.buttonLoadMemoryFromFile.Margin = new Padding(5);
            this.buttonLoadMemoryFromFile.Name = "buttonLoadMemoryFromFile";
            this.buttonLoadMemoryFromFile.Padding = new Padding(5);
            this.buttonLoadMemoryFromFile.Size = new System.Drawing.Size(88, 46);
            this.buttonLoadMemoryFromFile.TabIndex = 44;
            this.buttonLoadMemoryFromFile.Text = "Load";
            this.buttonLoadMemoryFromFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonLoadMemoryFromFile.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonLoadMemoryFromFile.UseVisualStyleBackColor = true;
            this.buttonLoadMemoryFromFile.Click += new System.EventHandler(this.buttonLoadMemoryFromFile_Click);
            // 
            // labelMemoryFileStatus
            // 
            this.labelMemoryFileStatus.Anchor = AnchorStyles.None;
            this.labelMemoryFileStatus.AutoSize = true;
            this.labelMemoryFileStatus.BackColor = System.Drawing.Color.LimeGreen;
            this.labelMemoryFileStatus.BorderStyle = BorderStyle.Fixed3D;
            this.tableLayoutPanelUIMemoryFile.SetColumnSpan(this.labelMemoryFileStatus, 2);
            this.labelMemoryFileStatus.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelMemoryFileStatus.ForeColor = System.Drawing.Color.Black;
            this.labelMemoryFileStatus.Location = new System.Drawing.Point(666, 53);
            this.labelMemoryFileStatus.Name = "labelMemoryFileStatus";
            this.labelMemoryFileStatus.Padding = new Padding(10, 5, 10, 5);
            this.labelMemoryFileStatus.Size = new System.Drawing.Size(85, 36);
            this.labelMemoryFileStatus.TabIndex = 43;
            this.labelMemoryFileStatus.Text = "PASS";
            this.labelMemoryFileStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMemoryFileStatus.Visible = false;
            // 
            // btnBrowseMemoryFile
            // 
            this.btnBrowseMemoryFile.Anchor = AnchorStyles.Left;
            this.btnBrowseMemoryFile.AutoSize = true;
            this.btnBrowseMemoryFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnBrowseMemoryFile.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseMemoryFile.Image = Resources.folder;
            this.btnBrowseMemoryFile.Location = new System.Drawing.Point(668, 5);
            this.btnBrowseMemoryFile.Margin = new Padding(5);
            this.btnBrowseMemoryFile.Name = "btnBrowseMemoryFile";
            this.btnBrowseMemoryFile.Padding = new Padding(5);
            this.btnBrowseMemoryFile.Size = new System.Drawing.Size(36, 33);
            this.btnBrowseMemoryFile.TabIndex = 42;
            this.btnBrowseMemoryFile.Text = "...";
            this.btnBrowseMemoryFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowseMemoryFile.UseVisualStyleBackColor = true;
            this.btnBrowseMemoryFile.Click += new System.EventHandler(this.btnBrowseMemoryFile_Click);
            // 
            // txtMemoryFileName
            // 
            this.txtMemoryFileName.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtMemoryFileName.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMemoryFileName.Location = new System.Drawing.Point(103, 11);
            this.txtMemoryFileName.Margin = new Padding(5);
            this.txtMemoryFileName.MinimumSize = new System.Drawing.Size(352, 20);
            this.txtMemoryFileName.Name = "txtMemoryFileName";
            this.txtMemoryFileName.ReadOnly = true;
            this.txtMemoryFileName.Size = new System.Drawing.Size(555, 21);
            this.txtMemoryFileName.TabIndex = 3;
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = AnchorStyles.Left;
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(5, 15);
            this.lblFileName.Margin = new Padding(5);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(88, 13);
            this.lblFileName.TabIndex = 2;
            this.lblFileName.Text = "User Memory File";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // contextMenuMemoryTreeView
            // 
            this.contextMenuMemoryTreeView.Items.AddRange(new ToolStripItem[] {
            this.setMemoryToolStripMenuItem,
            this.deleteMemoryToolStripMenuItem});
            this.contextMenuMemoryTreeView.Name = "contextMenuMemoryTreeView";
            this.contextMenuMemoryTreeView.Size = new System.Drawing.Size(156, 48);
            this.contextMenuMemoryTreeView.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuMemoryTreeView_Opening);
            // 
            // setMemoryToolStripMenuItem
            // 
            this.setMemoryToolStripMenuItem.Image = Resources.go_next;
            this.setMemoryToolStripMenuItem.Name = "setMemoryToolStripMenuItem";
            this.setMemoryToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.setMemoryToolStripMenuItem.Text = "Add Memory";
            this.setMemoryToolStripMenuItem.Click += new System.EventHandler(this.OnSetMemoryToolStripMenu);
            // 
            // deleteMemoryToolStripMenuItem
            // 
            this.deleteMemoryToolStripMenuItem.Image = Resources.process_stop;
            this.deleteMemoryToolStripMenuItem.Name = "deleteMemoryToolStripMenuItem";
            this.deleteMemoryToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.deleteMemoryToolStripMenuItem.Text = "Delete Memory";
            this.deleteMemoryToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteMemoryToolStripMenu);
            // 
            // UserInterfaceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(772, 515);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(2);
            this.Name = "UserInterfaceForm";
            this.Text = "UserInterfaceForm";
            this.FormClosing += new FormClosingEventHandler(this.UserInterfaceForm_FormClosing);
            this.Load += new System.EventHandler(this.UserInterfaceForm_Load);
            this.KeyDown += new KeyEventHandler(this.UserInterfaceForm_KeyDown);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelModuleSelect.ResumeLayout(false);
            this.tableLayoutPanelModuleSelect.PerformLayout();
            this.tabControlSettings.ResumeLayout(false);
            this.tabMemory.ResumeLayout(false);
            this.tabMemory.PerformLayout();
            this.tableLayoutPanel_tabMemory.ResumeLayout(false);
            this.tableLayoutPanel_tabMemory.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel_MemoryControl.ResumeLayout(false);
            this.tableLayoutPanel_MemoryControl.PerformLayout();
            this.tableLayoutPanel_ProcessMemoryHeader.ResumeLayout(false);
            this.tableLayoutPanel_ProcessMemoryHeader.PerformLayout();
            this.tableLayoutPanelApplyRefreshButtons.ResumeLayout(false);
            this.tableLayoutPanelApplyRefreshButtons.PerformLayout();
            this.toolstripFeedhead.ResumeLayout(false);
            this.toolstripFeedhead.PerformLayout();
            this.tabVerifyMemory.ResumeLayout(false);
            this.tableLayoutPanelUIMemoryFile.ResumeLayout(false);
            this.tableLayoutPanelUIMemoryFile.PerformLayout();
            this.contextMenuMemoryTreeView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion // Designer Code
    }
}
