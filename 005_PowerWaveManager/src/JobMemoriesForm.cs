/*
 * Shows and edits the job memories of one or more job-mode controllers, read live from a connected
 * machine or shown from backup settings. The constructor passes the group and feeder numbers to a
 * JobMemoriesClass controller, which holds the controllers, the selected memory and the selected
 * job number; every handler reads and changes that shared state instead of keeping copies.
 * Selecting a tree node loads that memory into a MemoryParameterManager, which fills the parameter
 * list. Double-clicking a row opens a SelectDropdownForm editor and writes the result into the
 * selected memory. The settingsModified flag then drives the unsaved-changes prompts until
 * memories are written to the machine, a file or a USB drive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using GarroRix;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager
{
    public class JobMemoriesForm : PowerWaveManagerForm
    {
        #region members

        /// <summary>
        /// Passed to the controller and to GetJobControllerModule. In ConfigureScreenNormal a
        /// negative value forces the module selector to show, and a positive value with one
        /// controller shows the model label instead.
        /// </summary>
        private int groupID;
        /// <summary>
        /// Feeder number handed to the controller at construction and to GetJobControllerModule
        /// when editing or selecting a weld.
        /// </summary>
        private int feederID;
        /// <summary>
        /// Row under the last mouse-down in the parameter list, set by lstParameters_MouseDown. It
        /// is null when the click landed outside any row, and ChangeAutoSettings reads its Index.
        /// </summary>
        private ListViewItem lstParametersSelectedItem;
        /// <summary>
        /// Single source of memory data and selection state for the form. Tree selection, edits,
        /// file and machine transfers all go through it, so its SelectedMemory must be refreshed
        /// with SetSelectedJobMemory before it is read.
        /// </summary>
        private JobMemoriesClass formController;
        /// <summary>
        /// Rebuilt on each successful tree selection from the selected memory and the controller's
        /// wire-feed-speed unit flag. SetProcessDescriptionLabels and the weld search form use it,
        /// so they depend on a memory having been selected first.
        /// </summary>
        private MemoryParameterManager memoryParameterManager;
        /// <summary>
        /// Status-bar format for transfer progress. InitProgress keeps it only when it contains
        /// "{0}", UpdateProgress shows nothing while it is null, and ClearProgress resets it to
        /// null.
        /// </summary>
        private string localizedProgressFormat;
        /// <summary>
        /// True after a local edit that has not been written to the machine, a file or a USB drive.
        /// It gates the confirm prompts in refresh, open, read and closing, and lets
        /// RefreshJobStatusIndicators keep page_edit icons. LoadMemories and each successful write
        /// clear it.
        /// </summary>
        private bool settingsModified;
        private Button btnExportUserMemory;
        /// <summary>
        /// Column of the last mouse-down in the parameter list, shifted down by one. The name
        /// column gives -1, value 0, limits 1 and auto setting 2. The start value -1 makes a
        /// keyboard edit behave like a click on the name column.
        /// </summary>
        private int selectedParameterSubItem = -1;
        /// <summary>
        /// True while the shown jobs came from a disk file. OnSelectWeld then only relabels the
        /// process header instead of writing all memories to the machine and reading them back.
        /// </summary>
        private bool loadedFromFile;
        /// <summary>
        /// Drives from USBDriveList whose root directory exists, rebuilt by UpdateUSBInfo. Their
        /// names fill comboBoxUSBSelect in the same order, so the combo's selected item is a drive
        /// root name.
        /// </summary>
        private List<DriveInfo> usbDrives;
        /// <summary>
        /// Tag value that marks a group separator row in the parameter list.
        /// OnParameterSelectDoubleClick returns without editing when the selected row's Tag equals
        /// it.
        /// </summary>
        private int lstParametersSpaceNum = -2;
        /// <summary>
        /// Result of IsEditingAllowed for the last memory loaded by AfterSelect. While false,
        /// parameter double-click and weld selection return at once.
        /// </summary>
        private bool allowEditing = true;
        /// <summary>
        /// Hides the base class logger with one named for this class, so every log line from this
        /// form carries this class's name.
        /// </summary>
        private new Logger logger = LogManager.GetCurrentClassLogger();

        #endregion members

        #region constructor
        /// <summary>
        /// Stores the feeder and group numbers before Initialize, because Initialize builds the
        /// controller from them. The defaults (null, 0, 0) give normal machine operation with group
        /// 0.
        /// </summary>
        public JobMemoriesForm(IUserInterface userInterfaceSettings = null, int groupNum = 0, int feederNum = 0)
        {
            feederID = feederNum;
            groupID = groupNum;
            Initialize(userInterfaceSettings);
        }
        #endregion constructor
        
        #region initialization
        /// <summary>
        /// InitializeComponent must come first, since every later line touches designer controls.
        /// The metric preference goes onto a static of JobMemoriesClass, so it holds for every
        /// instance, and it is set before this form's controller is built.
        /// </summary>
        private void Initialize(IUserInterface settingsFromBackup)
        {
            logger.Debug("Initialize");
            
            InitializeComponent();

            JobMemoriesClass.DisplayMetricUnits = PreferencesForm.UserPreferenceIsConvertToMetric;
            formController = new JobMemoriesClass(groupID, feederID, settingsFromBackup);
            
            this.FixDialogFont();
            treeViewJobs.FixWindowTheme();
            listViewParameters.FixWindowTheme();

            // disable menu items for now until implemented
            getJobFromWelderToolStripMenuItem.Visible = false;
            sendJobToWelderToolStripMenuItem.Visible = false;

            loadJobFromFileToolStripMenuItem1.Visible = true;
            saveJobToFileToolStripMenuItem.Visible = false;

            // Designer texts are replaced by localized strings looked up by key. A key missing
            // from the localizer shows whatever Localizer returns for it.
            btnBlinkLight.Text = Localizer.GetLocalizedUIString("msg_blinkLight");
            lblModuleSelect.Text = Localizer.GetLocalizedUIString("ui_lblModuleSelect");
            txtJMCModel.Visible = false;

            lblJobName.Text = Localizer.GetLocalizedUIString("jobmode_lblJobName");
            buttonSelectWeld.Text = Localizer.GetLocalizedUIString("ui_SelectWeld");
            btnReadJobsFromMachine.Text = Localizer.GetLocalizedUIString("jobmode_ImportFromMachine");
            btnWriteJobsToMachine.Text = Localizer.GetLocalizedUIString("jobmode_ExportToMachine");

            btnReadFromFile.Text = Localizer.GetLocalizedUIString("jobmode_ImportFromFile");
            btnWriteToFile.Text = Localizer.GetLocalizedUIString("jobmode_ExportToFile");
            btnExportJobsCSV.Text = Localizer.GetLocalizedUIString("jobmode_ExportToCSVFile");
            btnSaveToUSB.Text = Localizer.GetLocalizedUIString("usb_btnSaveToLEM");

            tabJobs.Text = Localizer.GetLocalizedUIString("ui_tabMemory");
            // Paramater Column headers
            columnHeader_MemParam_Name.Text = Localizer.GetLocalizedUIString("msg_Parameter");
            columnHeader_MemParam_Value.Text = Localizer.GetLocalizedUIString("msg_Value");
            columnHeader_MemParam_UserLimits.Text = Localizer.GetLocalizedUIString("ui_UserLimits");
            columnHeader_MemParam_AutoManual.Text = Localizer.GetLocalizedUIString("ui_AutoSettings");

            // Resets the last clicked row and column, so an Enter-key edit before any mouse click
            // behaves as a click on the name column.
            lstParametersSelectedItem = null;
            selectedParameterSubItem = -1;

            // Backup-settings mode returns here. The job button panel then stays hidden as the
            // designer left it, the tree gets no context menu, and the fixed 1000-node job tree is
            // never built.
            if (settingsFromBackup != null)
            {
                return; ///////////// RETURN FOR RESTORE FROM SETTINGS BACKUP //////////
            }

            // The following setup runs only in normal machine mode: CSV export and job buttons are
            // shown and the tree context menu is attached.
            this.btnExportJobsCSV.Visible = true;
            tableLayoutPanelJobButtons.Visible = true;
            treeViewJobs.ContextMenuStrip = menuJobTreeView;

            // Select the clicked tree node, also on right click for the context menu
            treeViewJobs.NodeMouseClick += (sender, args) =>
            {
                TreeNode clickedNode = args.Node;
                treeViewJobs.SelectedNode = clickedNode;
            };
            AddButtonTooltips(); 
            CreateJobTree();
        }

        /// <summary>
        /// Starts USB drive detection before configuring the screen, so UpdateUSBInfo can set the
        /// Save To USB button from the drives present at load. The detector's three events are
        /// unsubscribed again in Dispose.
        /// </summary>
        private void JobModeInterfaceForm_Load(object sender, EventArgs e)
        {
            logger.Debug("JobModeInterfaceForm_Load");

            driveDetector = new DriveDetector(this);
            driveDetector.DeviceArrived += this.OnDriveArrived;
            driveDetector.DeviceAdded += this.OnDriveAdded;
            driveDetector.DeviceRemoved += this.OnDriveRemoved;
            UpdateUSBInfo();

            // Chooses live or backup layout from the controller's LookingAtBackup flag. Server and
            // ArcLink errors are reported through the base handlers, and the finally block resets
            // the wait cursor that ConfigureScreenNormal sets even when it throws.
            try
            {
                if (formController.LookingAtBackup == false)
                {
                    ConfigureScreenNormal(); // normal app operation
                }
                else
                {
                    ConfigureScreenFromBackupFile(e);   // alternate operation
                }

            }
            catch (ServerException ex)
            {
                this.OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                this.OnArclinkError(ex, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Adds exactly 1000 job nodes in order, so node i has Tag i and is shown as job i+1.
        /// RefreshJobStatusIndicators and SetMemoryValidStateAndUpdateTree index Nodes by position
        /// and rely on this layout. BeginUpdate/EndUpdate stop the tree repainting after each of
        /// the 1000 adds.
        /// </summary>
        private void CreateJobTree()
        {
            treeViewJobs.BeginUpdate();
            for (int i = 0; i < 1000; ++i)
            {
                treeViewJobs.Nodes.Add(this.MakeJobNode(i));
            }
            treeViewJobs.EndUpdate();
        }

        /// <summary>
        /// The label is the localized "JobX" format with the one-based number padded to four
        /// digits, so nodeNum 7 shows "0008". The icon is gray when MemoryStates is null or its
        /// entry is null, and green otherwise. Tag holds the zero-based number that selection and
        /// edit handlers cast back to int.
        /// </summary>
        private TreeNode MakeJobNode(int nodeNum)
        {
            TreeNode node = new TreeNode
            {
                Name = "nodeJob" + nodeNum.ToString(),
                NodeFont = new Font(treeViewJobs.Font.FontFamily.Name, treeViewJobs.Font.Size, FontStyle.Regular),
                Text = String.Format(Localizer.GetLocalizedUIString("JobX"), (nodeNum + 1).ToString("D4")),
                ImageKey = formController.SelectedJobModeController.MemoryStates?[nodeNum] == null ? "graydot" : "greendot",
                Tag = nodeNum
            };
            return node;
        }

        /// <summary>
        /// Re-derives every node's icon from MemoryStates as in MakeJobNode, and sets
        /// SelectedImageKey too so selection does not change the icon. A page_edit icon is kept
        /// only while settingsModified is true. After a save clears the flag and calls this method,
        /// an edited used job returns to greendot.
        /// </summary>
        private void RefreshJobStatusIndicators()
        {
            // First reset all the job status icons
            treeViewJobs.BeginUpdate();
            for (int i = 0; i < 1000; ++i)
            {
                // The test reads: skip only nodes that show page_edit while changes are pending.
                // In every other case the icon is recomputed.
                if (!(treeViewJobs.Nodes[i].ImageKey == "page_edit" && settingsModified))  // don't override page_edit icons
                {
                    treeViewJobs.Nodes[i].ImageKey = treeViewJobs.Nodes[i].SelectedImageKey =
                        formController.SelectedJobModeController.MemoryStates?[i] == null ? "graydot" : "greendot";
                }
            }
            treeViewJobs.EndUpdate();
        }

        /// <summary>
        /// Returns true only when there is no connection, after showing the connection-required
        /// message. Otherwise it initializes the controller and lays out the module controls from
        /// the number of controllers and groupID, returning false, including when no controllers
        /// exist.
        /// </summary>
        private bool ConfigureScreenNormal()
        {
            logger.Debug("ConfigureScreenNormal");

            this.Cursor = Cursors.WaitCursor;
            
            // Chained assignment gives every listed property the last value. The selector and
            // model label start hidden and disabled, and the branches below reveal what fits.
            comboModuleSelect.Visible =
            lblModuleSelect.Visible =
            comboModuleSelect.Enabled =
            lblModuleSelect.Enabled = false;

            labelJMCModel.Visible =
            txtJMCModel.Visible =
            labelJMCModel.Enabled =
            txtJMCModel.Enabled = false;

            buttonSelectWeld.Visible = true;
            // The settings tab is removed in normal operation and stays only in backup mode.
            tabControlSettings.TabPages.Remove(tabSettings);
            treeViewJobs.ShowLines = true;

            // Forces the pending repaint before the controller initialization, so the hidden
            // controls and wait cursor show while it runs.
            Update();
            if (GARSAREXHelper.BLConnection == null)
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                return true;
            }

            formController.Initialize();
            //////////////////////////////////////////////////////////////////////
            comboModuleSelect.Items.Clear();
            // With no controllers the combo stays empty, no memories are loaded, and the tree
            // keeps its gray 1000 job nodes.
            if (formController.JobModeControllers.Count == 0)
                return false;

            foreach (JobModeController jmc in formController.JobModeControllers)
            {
                comboModuleSelect.Items.Add(jmc.ModuleInfo.modelName);
            }
            // Moving SelectedIndex from -1 to 0 raises SelectedIndexChanged, which runs
            // LoadMemories and reads the first module's memories. This line is what triggers the
            // first machine read.
            comboModuleSelect.SelectedIndex = 0;

            // Three layouts follow. A negative group or several controllers show the combo and
            // blink button. A positive group with one controller shows only the model caption and
            // name. Group 0 with one controller reaches the last branch, where Count > 1 is false,
            // so only labelJMCModel is made visible.
            if (groupID < 0 || formController.JobModeControllers.Count > 1)
            {
                comboModuleSelect.Visible =
                lblModuleSelect.Visible =
                btnBlinkLight.Visible =

                lblModuleSelect.Enabled =
                comboModuleSelect.Enabled =
                btnBlinkLight.Enabled = true;

                labelJMCModel.Visible =
                txtJMCModel.Visible =
                labelJMCModel.Enabled =
                txtJMCModel.Enabled = false;
            }
            else if (groupID > 0)
            {
                comboModuleSelect.Visible =
                lblModuleSelect.Visible =
                comboModuleSelect.Enabled =
                lblModuleSelect.Enabled = false;

                labelJMCModel.Visible =
                txtJMCModel.Visible =
                labelJMCModel.Enabled =
                txtJMCModel.Enabled = true;
            }
            else
            {
                comboModuleSelect.Visible =
                lblModuleSelect.Visible =
                btnBlinkLight.Visible =
                comboModuleSelect.Enabled =

                lblModuleSelect.Enabled =
                btnBlinkLight.Enabled = formController.JobModeControllers.Count > 1;

                labelJMCModel.Visible =
                labelJMCModel.Enabled = formController.JobModeControllers.Count == 1;
            }
            return false;
        }

        /// <summary>
        /// Backup layout: module choice and blinking are hidden, the model caption and name are
        /// shown, and weld selection and name editing are blocked. The combo holds no items in this
        /// path, so the direct call to the index-changed handler runs LoadMemories with
        /// SelectedIndex -1, before the controller's Initialize.
        /// </summary>
        private void ConfigureScreenFromBackupFile(EventArgs e)
        {
            comboModuleSelect.Visible =
            lblModuleSelect.Visible =
            btnBlinkLight.Visible =
            comboModuleSelect.Enabled =

            lblModuleSelect.Enabled =
            btnBlinkLight.Enabled = false;

            labelJMCModel.Visible =
            txtJMCModel.Visible =
            labelJMCModel.Enabled =
            txtJMCModel.Enabled = true;


            buttonSelectWeld.Visible = false;
            txtJobMemoryName.Enabled = false;

            OnComboModuleSelectIndexChanged(comboModuleSelect, e);
            formController.Initialize();
        }

        /// <summary>
        /// The modal message box keeps the status light blinking until the user closes it. Only
        /// then is StopBlinkingIndicator called for the same combo index.
        /// </summary>
        private void OnButtonBlinkLightClick(object sender, EventArgs e)
        {
            formController.StartBlinkingIndicator(comboModuleSelect.SelectedIndex);
            MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_StatusBlinking"), Application.ProductName,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            formController.StopBlinkingIndicator(comboModuleSelect.SelectedIndex);              
        }


        /// <summary>
        /// Each module change reloads memories for the newly selected controller index.
        /// </summary>
        private void OnComboModuleSelectIndexChanged(object sender, EventArgs e)
        {
            logger.Debug($"OnComboModuleSelectIndexChanged index = {comboModuleSelect.SelectedIndex} JMC Module={comboModuleSelect.Text}");
            LoadMemories();
        }

        /// <summary>
        /// Switching tabs reloads memories only in backup mode. In live mode tab changes keep the
        /// current data.
        /// </summary>
        private void tabControlSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formController.LookingAtBackup)
            {
                LoadMemories();
            }
        }

        /// <summary>
        /// Switches the controller to the module at the combo index before anything else, then in
        /// live mode reads every memory from the machine, refreshes icons and selects the first job
        /// node. Read errors are caught in the inner block, so the list is still refreshed. An
        /// empty tree shows a single "no memory" placeholder.
        /// </summary>
        private void LoadMemories()
        {
            logger.Debug($"LoadMemories");
            
            var selectedJobModeController = formController.SelectedJobModeController;
            formController.SetSelectedJobModeControllerModule(comboModuleSelect.SelectedIndex);

            try
            {
                this.Cursor = Cursors.WaitCursor;

                labelJMCModel.Text = formController.GetJobModeControllerModelName(comboModuleSelect.SelectedIndex);

                try
                {
                    if (!formController.LookingAtBackup)
                    {
                        ReadMemories();
                        // ReadMemories catches its own exceptions, so the modified flag is cleared
                        // here even after a failed read.
                        settingsModified = false;
                    }
                }

                catch (ServerException ex)
                {
                    this.OnServerException(ex);
                }
                catch (ArcLinkError ex)
                {
                    this.OnArclinkError(ex, false, false);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }

                if (!formController.LookingAtBackup)
                {
                    UpdateMemoryList();
                    if (treeViewJobs.Nodes.Count > 0)
                    {
                        // Assigning a different node raises BeforeSelect and AfterSelect, which
                        // load that memory's parameters into the list.
                        treeViewJobs.SelectedNode = treeViewJobs.Nodes[0];
                    }
                }

                if (treeViewJobs != null && treeViewJobs.Nodes.Count == 0)
                {
                    // jobs not supported
                    ShowNoMemories();
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The placeholder node has no Name and no Tag. BeforeSelect clears the list for an empty
        /// Name, and AfterSelect maps a null Tag to job 0. Name, parameters and name label are
        /// disabled and emptied.
        /// </summary>
        private void ShowNoMemories()
        {
            txtJobMemoryName.Enabled = listViewParameters.Enabled = lblJobName.Enabled = false;
            txtJobMemoryName.Clear();
            listViewParameters.Items.Clear();
            TreeNode node = new TreeNode();
            node.Text = Localizer.GetLocalizedUIString("ui_No_memory");
            node.ForeColor = Color.Gray;
            treeViewJobs.Nodes.Add(node);
        }

        /// <summary>
        /// Backup mode builds the grouped backup tree, and live mode only recomputes icons on the
        /// existing 1000 nodes. An empty tree hides and disables CSV export. Errors are reported
        /// through the base handlers, and the cursor is always reset.
        /// </summary>
        private void UpdateMemoryList()
        {
            logger.Debug("UpdateMemoryList");
            try
            {
                int? selectedNodeIndex = treeViewJobs.SelectedNode?.Index;

                this.Cursor = Cursors.WaitCursor;
                if (formController.LookingAtBackup)
                {
                    BuildJobMemoryBackupRestoreTree();
                }
                else
                {
                   RefreshJobStatusIndicators();
                }
                
                if(treeViewJobs.Nodes.Count <= 0)
                {
                    btnExportJobsCSV.Enabled = btnExportJobsCSV.Visible = false;
                }
            }
            catch (ServerException ex)
            {
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex, false, false);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Set up the treeview so the user can see all the user memories that have been backed up
        /// or "restored".
        /// Levels: feed head nodes (multi-head feeders only),
        ///         process type group nodes,
        ///         individual memory nodes.
        /// </summary>
        private void BuildJobMemoryBackupRestoreTree()
        {
            // Node Names set here ("nodeMig", "nodeFCAW", "nodeStick", "nodeTig", "nodeFeedHead1",
            // "nodeFeedHead2") are the keys OnTreeViewMemoriesAfterSelect switches on to pick a
            // memory bank, so renaming them breaks bank selection. BuildMemoryNodes pads each
            // group to MaxJobMemories, so a group stays empty and is left out only when
            // MaxJobMemories is 0 and the bank has no memories.
            TreeNode migGrouping = new TreeNode("Mig User Memories")
            {
                ImageKey = "ui_fresh.png",
                Name = "nodeMig",
                SelectedImageKey = "ui_fresh.png",
                Text = Localizer.GetLocalizedUIString("form1_nodeGMAWUserMemories"),
            };
            foreach (var migNode in BuildMemoryNodes(formController.GetMemoryBankIndexList(MemoryBankID.GMAW)))
            {
                migGrouping.Nodes.Add(migNode);
            }

            TreeNode fcawGrouping = new TreeNode("Fcaw User Memories")
            {
                ImageKey = "ui_fresh.png",
                Name = "nodeFCAW",
                SelectedImageKey = "ui_fresh.png",
                Text = Localizer.GetLocalizedUIString("form1_nodeFCAWUserMemories")
            };
            foreach (var fcawNode in BuildMemoryNodes(formController.GetMemoryBankIndexList(MemoryBankID.FCAW)))
            {
                fcawGrouping.Nodes.Add(fcawNode);
            }

            // With more than one feed head, the MIG and FCAW groups sit under a per-head node, and
            // head 2 reads the GMAW_Head2 and FCAW_Head2 banks. A head node is added only when at
            // least one of its groups is non-empty.
            if (formController.SelectedJobModeController.NumFeedHeads > 1)
            {
                TreeNode fh1Node = new TreeNode("Feed head 1")
                {
                    ImageKey = "feeder1.bmp",
                    Name = "nodeFeedHead1",
                    SelectedImageKey = "feeder1.bmp",
                    Text = String.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"), 1),
                    NodeFont = new Font(treeViewJobs.Font.FontFamily.Name, treeViewJobs.Font.Size, FontStyle.Regular)
                };

                if (migGrouping.Nodes.Count > 0)
                {
                    fh1Node.Nodes.Add(migGrouping);
                }

                if (fcawGrouping.Nodes.Count > 0)
                {
                    fh1Node.Nodes.Add(fcawGrouping);
                }

                if (fh1Node.Nodes.Count > 0)
                {
                    treeViewJobs.Nodes.Add(fh1Node);
                }

                //   now fh2
                migGrouping = new TreeNode("Mig User Memories")
                {
                    ImageKey = "ui_fresh.png",
                    Name = "nodeMig",
                    SelectedImageKey = "ui_fresh.png",
                    Text = Localizer.GetLocalizedUIString("form1_nodeGMAWUserMemories")
                };
                foreach (var migNode in BuildMemoryNodes(formController.GetMemoryBankIndexList(MemoryBankID.GMAW_Head2)))
                {
                    migGrouping.Nodes.Add(migNode);
                }

                fcawGrouping = new TreeNode("Fcaw User Memories")
                {
                    ImageKey = "ui_fresh.png",
                    Name = "nodeFCAW",
                    SelectedImageKey = "ui_fresh.png",
                    Text = Localizer.GetLocalizedUIString("form1_nodeFCAWUserMemories")
                };

                foreach (var fcawNode in BuildMemoryNodes(formController.GetMemoryBankIndexList(MemoryBankID.FCAW_Head2)))
                {
                    fcawGrouping.Nodes.Add(fcawNode);
                }

                TreeNode fh2Node = new TreeNode("Feed head 2")
                {
                    ImageKey = "feeder1.bmp",
                    Name = "nodeFeedHead2",
                    SelectedImageKey = "feeder1.bmp",
                    Text = String.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"), 2),
                    NodeFont = new Font(treeViewJobs.Font.FontFamily.Name, treeViewJobs.Font.Size, FontStyle.Regular)
                };

                if (migGrouping.Nodes.Count > 0)
                {
                    fh2Node.Nodes.Add(migGrouping);
                }

                if (fcawGrouping.Nodes.Count > 0)
                {
                    fh2Node.Nodes.Add(fcawGrouping);
                }

                if (fh2Node.Nodes.Count > 0)
                {
                    treeViewJobs.Nodes.Add(fh2Node);
                }
            }
            else // for single head feeders, don't add the feedhead node
            {
                if (migGrouping.Nodes.Count > 0)
                {
                    treeViewJobs.Nodes.Add(migGrouping);
                }
                if (fcawGrouping.Nodes.Count > 0)
                {
                    treeViewJobs.Nodes.Add(fcawGrouping);
                }
            }

            TreeNode smaGrouping = new TreeNode("Stick User Memories")
            {
                ImageKey = "membutton",
                Name = "nodeStick",
                SelectedImageKey = "membutton",
                Text = Localizer.GetLocalizedUIString("form1_nodeSMAWUserMemories")
            };
            foreach (var smaNode in BuildMemoryNodes(formController.GetMemoryBankIndexList(MemoryBankID.SMAW)))
            {
                smaGrouping.Nodes.Add(smaNode);
            }

            TreeNode gtaGrouping = new TreeNode("Tig User Memories")
            {
                ImageKey = "membutton",
                Name = "nodeTig",
                SelectedImageKey = "membutton",
                Text = Localizer.GetLocalizedUIString("form1_nodeGTAWUserMemories")
            };
            foreach (var gtaNode in BuildMemoryNodes(formController.GetMemoryBankIndexList(MemoryBankID.GTAW)))
            {
                gtaGrouping.Nodes.Add(gtaNode);
            }

            if (smaGrouping.Nodes.Count > 0)
            {
                treeViewJobs.Nodes.Add(smaGrouping);
            }

            if (gtaGrouping.Nodes.Count > 0)
            {
                treeViewJobs.Nodes.Add(gtaGrouping);
            }
            treeViewJobs.ExpandAll();
        }

        /// <summary>
        /// Adds a feed head 1 node, and a head 2 node when the controller reports exactly two feed
        /// heads. The tree is then expanded and the named memory child under head 1 is selected.
        /// </summary>
        private void BuildStandardMemoryBackupRestoreTree(int numMemories)
        {
            // make a parent to hold lots of children
            var feedHead1Node = new TreeNode("Feed head 1")
            {
                ImageKey = "feeder1.bmp",
                Name = "nodeFeedHead1",
                SelectedImageKey = "feeder1.bmp",
                Text = String.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"), 1),
                NodeFont = new Font(treeViewJobs.Font.FontFamily.Name, treeViewJobs.Font.Size, FontStyle.Regular)
            };
            treeViewJobs.Nodes.Add(feedHead1Node);

            if (formController.SelectedJobModeController.NumFeedHeads == 2)
            {
                var feedHead2Node = new TreeNode("Feed head 2")
                {
                    ImageKey = "feeder1.bmp",
                    Name = "nodeFeedHead2",
                    SelectedImageKey = "feeder1.bmp",
                    Text = String.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"), 2),
                    NodeFont = new Font(treeViewJobs.Font.FontFamily.Name, treeViewJobs.Font.Size, FontStyle.Regular),
                };
                treeViewJobs.Nodes.Add(feedHead2Node);
                treeViewJobs.ExpandAll();
                treeViewJobs.SelectedNode = treeViewJobs.Nodes["nodeFeedHead1"].Nodes["nodeFH1Memory1"];
            }
        }

        /// <summary>
        /// Returns a dense list where position i is memory i. Indices up to the largest in
        /// memIndexList get a real node when listed and an "Empty" placeholder otherwise, then
        /// placeholders pad the list to MaxJobMemories. For example, list {0, 2} with
        /// MaxJobMemories 5 gives memory 0, empty, memory 2, empty, empty.
        /// </summary>
        private List<TreeNode> BuildMemoryNodes(List<int> memIndexList)
        {
            List<TreeNode> nodes = new List<TreeNode>();

            if (memIndexList.Count > 0)
            {
                // x holds the largest listed index, computed once, so the loop covers 0 through
                // that index inclusive.
                for (int x = memIndexList.Max(), i = 0; i <= x; i++)
                {
                    if (memIndexList.Contains(i))
                    {
                        nodes.Add(MakeMemoryTreeNode(i));
                    }
                    else
                    {
                        nodes.Add(MakeEmptyMemoryTreeNode(i));
                    }
                }
            }

            // add rest of the array as empty
            for (int i = nodes.Count; i < formController.SelectedJobModeController.MaxJobMemories; i++)
            {
                nodes.Add(MakeEmptyMemoryTreeNode(i));
            }

            // then mark the modified memories
            for (int i = 0; i < nodes.Count; i++)
            {
                if (formController.MemoryHasChanged(i))
                {
                    MarkJobNodeUsed(nodes[i]);
                }
            }
            return nodes;
        }


        /// <summary>
        /// Each marker sets ImageKey and SelectedImageKey together, so a selected node keeps its
        /// state icon. The keys page_edit, greendot and graydot are in imageList2, the tree's image
        /// list.
        /// </summary>
        private static void MarkJobNodeChanged(TreeNode memoryNode)
        {
            memoryNode.ImageKey =
            memoryNode.SelectedImageKey = "page_edit";
        }

        private static void MarkJobNodeUsed(TreeNode memoryNode)
        {
            memoryNode.ImageKey =
            memoryNode.SelectedImageKey = "greendot";
        }

        private static void MarkJobNodeEmpty(TreeNode memoryNode)
        {
            memoryNode.ImageKey =
            memoryNode.SelectedImageKey = "graydot";
        }

        /// <summary>
        /// Placeholders carry the memory number in Tag but have no Name. BeforeSelect therefore
        /// clears the parameter list for them, while AfterSelect still selects that memory number.
        /// </summary>
        private static TreeNode MakeEmptyMemoryTreeNode(int nodeNum)
        {
            TreeNode node = new TreeNode
            {
                Text = Localizer.GetLocalizedUIString("msg_Empty"),
                ForeColor = Color.Gray,
                ImageKey = "membutton.bmp",
                SelectedImageKey = "membutton.bmp",
                Tag = nodeNum
            };
            return node;
        }

        /// <summary>
        /// Named "nodeMemory" plus the zero-based number. The label is the localized "ui_memoryX"
        /// format with the one-based number, so nodeNum 0 shows memory 1.
        /// </summary>
        private TreeNode MakeMemoryTreeNode(int nodeNum)
        {
            TreeNode node = new TreeNode
            {
                Name = "nodeMemory" + nodeNum.ToString(),
                NodeFont = new Font(treeViewJobs.Font.FontFamily.Name, treeViewJobs.Font.Size, FontStyle.Regular),
                Text = String.Format(Localizer.GetLocalizedUIString("ui_memoryX"), (nodeNum + 1)),
                ImageKey = "membutton.bmp",
                SelectedImageKey = "membutton.bmp",
                Tag = nodeNum
            };
            return node;
        }

        #region tree selection events

        /// <summary>
        /// Runs for the node about to be selected. Group nodes (with children) and unnamed nodes
        /// clear the parameter list at once. Named leaves, such as live job nodes, keep the old
        /// rows until AfterSelect rebuilds them. Process labels are blanked whenever their header
        /// panel is visible.
        /// </summary>
        private void OnTreeViewMemoriesBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Nodes.Count > 0 || string.IsNullOrEmpty(e.Node.Name))
            {
                listViewParameters.Items.Clear();
            }

            if (tableLayoutPanel_ProcessMemoryHeader.Visible)
            {
                labelProcessType.Text = labelProcessSubType.Text = labelWireType.Text = labelWireSize.Text = labelGasType.Text = string.Empty;
            }
        }

        /// <summary>
        /// Also called directly, with a null sender, after edits, file loads and name changes, to
        /// reload the current node. A null Tag, on group nodes and the "no memory" placeholder,
        /// selects job 0.
        /// </summary>
        private void OnTreeViewMemoriesAfterSelect(object sender, TreeViewEventArgs eventArgs)
        {
            logger.Debug("treeViewMemories_AfterSelect");

            if (treeViewJobs.SelectedNode.Tag == null)
            {
                // Tags are only assigned to memory numbers, and the treeview also includes parents and
                // placeholders (Empty)
                formController.SelectedJobNumber = 0;
            }
            else
            {
                formController.SelectedJobNumber = (int)(treeViewJobs.SelectedNode.Tag);
            }

            // Backup mode works out the bank from the node's parent Name. Top-level nodes return
            // before any memory is loaded, although SelectedJobNumber is already set. For MIG or
            // FCAW, a grandparent named nodeFeedHead2 picks the head-2 bank, so a memory under
            // head 2 then FCAW selects FCAW_Head2.
            if (formController.LookingAtBackup)
            {
                int feeder = 0;
                if (eventArgs.Node.Parent == null)
                {
                    // Clicked on a top level node. Can't do anything with that for display.
                    return;
                }

                // figure out what we have selected based on the node names
                switch (eventArgs.Node.Parent.Name)
                {
                    case "nodeStick":  // sma only
                        formController.SelectedMemoryBankID = MemoryBankID.SMAW;
                        break;
                    case "nodeTig":
                        formController.SelectedMemoryBankID = MemoryBankID.GTAW;
                        break;
                    case "nodeMig":
                        if (eventArgs.Node.Parent.Parent != null)
                        {
                            feeder = eventArgs.Node.Parent.Parent.Name == "nodeFeedHead2" ? 1 : 0;
                        }

                        formController.SelectedMemoryBankID = (feeder == 0 ? MemoryBankID.GMAW : MemoryBankID.GMAW_Head2);
                        break;
                    case "nodeFCAW":
                        if (eventArgs.Node.Parent.Parent != null)
                        {
                            feeder = eventArgs.Node.Parent.Parent.Name == "nodeFeedHead2" ? 1 : 0;
                        }

                        formController.SelectedMemoryBankID = (feeder == 0 ? MemoryBankID.FCAW : MemoryBankID.FCAW_Head2);
                        break;
                    // Feed-head parent cases only set the local feeder number and leave
                    // SelectedMemoryBankID unchanged.
                    case "nodeFeedHead1":
                        feeder = 0;
                        break;
                    case "nodeFeedHead2":
                        feeder = 1;
                        break;
                }
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Loads the selected job into SelectedMemory. A null result shows N/A, clears the
                // list and disables weld selection and naming. An invalid or unknown memory
                // returns with the list already cleared, so only valid, known memories reach the
                // parameter manager.
                formController.SetSelectedJobMemory(formController.SelectedJobNumber);
                if (formController.SelectedMemory == null)
                {
                    txtJobMemoryName.Text = Localizer.GetLocalizedUIString("msg_NA");
                    listViewParameters.Items.Clear();
                    buttonSelectWeld.Enabled = false;
                    txtJobMemoryName.Enabled = false;
                    return;
                }

                txtJobMemoryName.Text = formController.SelectedMemory.name;
                // Editing permission is read again on each selection and then gates double-click
                // editing and weld selection.
                allowEditing = formController.IsEditingAllowed();
                listViewParameters.Items.Clear();

                if (IsMemoryInvalid())
                    return;

                if (IsMemoryUnknown())
                    return;

                // Load ParamInfo structures based on the mem state
                memoryParameterManager = new MemoryParameterManager(
                    formController.SelectedMemory,
                    formController.SelectedJobModeController.WireFeedSpeedUnitsMetric);

                RefreshMemoryParameterList();
            }
            catch (ServerException ex)
            {
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex, false, false);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // ClearProgress runs after each selection so a progress message left by a transfer
                // does not stay in the status bar.
                this.ClearProgress();
            }
        }

        /// <summary>
        /// Returns true, without a message, when the memory has no parameter list. It returns false
        /// when no parameter has paramID 0 or when that parameter is relevant (the ?? true). Only a
        /// present but irrelevant paramID 0 shows the unknown-memory warning and returns true.
        /// </summary>
        private bool IsMemoryUnknown()
        {
            if (formController.SelectedMemory?.parameters == null)
            {
                return true;
            }

            if (formController.SelectedMemory.parameters.FirstOrDefault(p => p.paramID == 0)?.isRelevant ?? true)
            { 
                return false;
            }
            MessageBox.Show(Localizer.GetLocalizedUIString("ui_memoryUnknown"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }

        /// <summary>
        /// A null or not-valid memory shows the invalid-memory warning and returns true. A message
        /// box appears each time such a memory is selected.
        /// </summary>
        private bool IsMemoryInvalid()
        {
            if (formController.SelectedMemory != null && formController.SelectedMemory.valid)
                return false;

            MessageBox.Show(Localizer.GetLocalizedUIString("ui_memoryInvalid"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }

        /// <summary>
        /// Enables the tree, the name label and box, and the list before rebuilding the rows from
        /// the current memoryParameterManager. That manager must already match SelectedMemory.
        /// </summary>
        private void RefreshMemoryParameterList()
        {
            treeViewJobs.Enabled = 
            lblJobName.Enabled = 
            txtJobMemoryName.Enabled =
            listViewParameters.Enabled = true;

            txtJobMemoryName.Enabled = true;

            listViewParameters.Items.Clear();
            RefreshProcessMemoryParameterList();
        }

        /// <summary>
        /// Rows are added in order, so row i comes from memoryParameterManager.Parameters[i], while
        /// GetMemoryParameterModified(i) and memoryState.parameters[i] use the same i. This
        /// requires the built list to line up one to one with the memory's parameters. Any failure
        /// is rethrown as "Job memory is not valid." with the cause as inner exception.
        /// </summary>
        private void RefreshProcessMemoryParameterList()
        {
            try
            {
                SetProcessDescriptionLabels(formController.SelectedMemory);
                memoryParameterManager.CreateParameterInfoListForProcessMemory();
                MemoryState memoryState = formController.SelectedMemory;

                for (int i = 0; i < memoryParameterManager.Parameters.Count; i++)
                {
                    var newItem = CreateParameterListViewItem(memoryParameterManager.Parameters[i]);
                    listViewParameters.Items.Add(newItem);
                    
                    // alternate bg color
                    newItem.BackColor = newItem.Index % 2 != 0 ? Color.FromArgb(15395562) : SystemColors.Window;
                    
                    // mark parameters in list change indicator colors
                    if (formController.GetMemoryParameterModified(i))
                    {
                        newItem.BackColor = Color.LightBlue;
                        newItem.ImageKey = "pencil.png";
                    }

                    // Per-parameter trace output is built only when trace logging is on, since
                    // each line formats five numbers.
                    if (logger.IsTraceEnabled)
                    {
                        LogParameterData(memoryState.parameters[i]);
                    }
                }

                // Ensures the auto-setting column is present before widths are computed. With both
                // flags true, name and value fit their content and limits and auto fit their
                // headers.
                DisplayAutoSettingsColumn();

                AdjustParameterColumnWidths(true, true);

                // Weld selection becomes available only after the list has been filled without
                // error.
                buttonSelectWeld.Enabled = true;
            }
            catch (Exception ex)
            {
                throw new Exception("Job memory is not valid.", ex);
            }
        }

        /// <summary>
        /// Maps the operating status to the text appended as a sub-item. Off shows "Off" only when
        /// off is supported. Manual shows "Manual" only when off or automatic is supported, so a
        /// manual-only parameter shows N/A. Automatic always shows its text, and any other status
        /// shows N/A.
        /// </summary>
        private static void SetAutoSettingDisplayValue(MemoryParameter parameter, ListViewItem item)
        {
            switch (parameter.OperatingStatus)
            {
                case HMIParameterOperatingStatus.off:
                    if (parameter.offSupported)
                    {
                        item.SubItems.Add(Localizer.GetLocalizedUIString("msg_Off"));
                    }
                    else
                    {
                        item.SubItems.Add(Localizer.GetLocalizedUIString("msg_NA"));
                    }
                    break;
                case HMIParameterOperatingStatus.manual:
                    if (parameter.offSupported || parameter.automaticSupported)
                    {
                        item.SubItems.Add(Localizer.GetLocalizedUIString("msg_Manual"));
                    }
                    else
                    {
                        item.SubItems.Add(Localizer.GetLocalizedUIString("msg_NA"));
                    }

                    break;
                case HMIParameterOperatingStatus.automatic:
                    item.SubItems.Add(Localizer.GetLocalizedUIString("msg_Automatic"));
                    break;
                default:
                    item.SubItems.Add(Localizer.GetLocalizedUIString("msg_NA"));
                    break;
            }          
        }

        /// <summary>
        /// The category comes from the selected node's Index, its position among siblings, and the
        /// description is fetched for the current process type. With no current process type the
        /// labels keep their previous text, which BeforeSelect may already have blanked.
        /// </summary>
        private void SetProcessDescriptionLabels(MemoryState memoryState)
        {
            string selectedCategoryType = formController.GetCategoryType(treeViewJobs.SelectedNode.Index);

            if (formController.CurrentJobProcessType.HasValue)
            {
                var processDescription = this.memoryParameterManager.GetProcessDescriptionText(selectedCategoryType,
                                                                                               formController
                                                                                                   .CurrentJobProcessType,
                                                                                               1);
                labelProcessType.Text = processDescription.Type;
                labelProcessSubType.Text = processDescription.SubType;
                labelWireType.Text = processDescription.WireType;
                labelWireSize.Text = processDescription.WireSize;
                // A "Self-Shielded" subtype blanks the wire type and size labels even when the
                // description supplied them.
                if (processDescription.SubType == "Self-Shielded")
                {
                    labelWireType.Text = string.Empty;
                    labelWireSize.Text = string.Empty;
                }
                // A "Legacy" gas type takes the gas from the value of parameter paramID 0, looked
                // up with GetWeldProcedureData(1, value). This needs a paramID 0 parameter to
                // exist. A null gas type shows an empty label.
                if (processDescription.GasType == "Legacy")
                {
                    int gasMixValue =
                        (int)
                        memoryState.parameters.FirstOrDefault(x => x.paramID == 0).value;
                    var weldProcedureDataExtended = ReadWeldController.GetWeldProcedureData(1, gasMixValue);
                    labelGasType.Text = WeldSetHelper.GetGasBitmapDescription(weldProcedureDataExtended.gasType);
                }
                else
                {
                    if (processDescription.GasType == null)
                    {
                        labelGasType.Text = string.Empty;
                    }
                    else
                    {
                        labelGasType.Text = processDescription.GasType;
                    }
                }
            }
        }

        /// <summary>
        /// The prefix is padded with dots to 68 characters so the value fields line up in the trace
        /// file. Numbers use the invariant culture, so the decimal separator does not follow the
        /// machine's locale.
        /// </summary>
        private void LogParameterData(MemoryParameter parameter)
        {
            string s = $"{"selected memory changed"}: head{formController.FeederID:d} mem{formController.SelectedMemory.name}" +
                       $" param={parameter.name}";
            string t = $"{"display"} v={parameter.value.ToString(CultureInfo.InvariantCulture)}" +
                       $" ulo={parameter.lowLimit.ToString(CultureInfo.InvariantCulture)}" +
                       $" uhi={parameter.highLimit.ToString(CultureInfo.InvariantCulture)}" +
                       $" alo={parameter.absoluteLowLimit.ToString(CultureInfo.InvariantCulture)}" +
                       $" ahi={parameter.absoluteHighLimit.ToString(CultureInfo.InvariantCulture)}";
            logger.Trace($"{s.PadRight(68, '.')}{t}.");
        }

        /// <summary>
        /// True for p59Enabled sizes name and value to their content and the other two columns to
        /// their headers. False leaves widths as they are, and sets the auto column to width 0 when
        /// autoSettingsEnabled is false.
        /// </summary>
        private void AdjustParameterColumnWidths(bool p59Enabled, bool autoSettingsEnabled)
        {
            if(p59Enabled)
            {
                columnHeader_MemParam_Name.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                columnHeader_MemParam_Value.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                columnHeader_MemParam_UserLimits.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                columnHeader_MemParam_AutoManual.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            else
            {
                columnHeader_MemParam_Name.AutoResize(ColumnHeaderAutoResizeStyle.None);
                columnHeader_MemParam_Value.AutoResize(ColumnHeaderAutoResizeStyle.None);
                columnHeader_MemParam_UserLimits.AutoResize(ColumnHeaderAutoResizeStyle.None);
                if(autoSettingsEnabled)
                {
                    columnHeader_MemParam_AutoManual.AutoResize(ColumnHeaderAutoResizeStyle.None);
                }
                else
                {
                    columnHeader_MemParam_AutoManual.Width = 0;
                }
            }
        }

        /// <summary>
        /// Returns when the column is already in the list, as it is after the designer adds it.
        /// Otherwise a missing header is created at width 120, and it is inserted at position 3,
        /// after name, value and limits, so it lines up with the fourth sub-item.
        /// </summary>
        private void DisplayAutoSettingsColumn()
        {
            // need a paramater with (off,man,auto) supported settings to trigger having the auto/manual column
            if (listViewParameters.Columns.Contains(columnHeader_MemParam_AutoManual))
            {
                // Auto already displayed
                return;
            }

            if (columnHeader_MemParam_AutoManual == null)
            {
                columnHeader_MemParam_AutoManual = new ColumnHeader
                {
                    Text = Localizer.GetLocalizedUIString("ui_AutoSettings"),
                    Width = 120
                };
            }

            listViewParameters.Columns.Insert(3, columnHeader_MemParam_AutoManual);
        }

        /// <summary>
        /// Gives the auto column's width to the limits column so the list keeps its total width,
        /// then disposes the header.
        /// </summary>
        private void HideAutoSettingsColumn()
        {
            columnHeader_MemParam_UserLimits.Width += columnHeader_MemParam_AutoManual.Width;
            columnHeader_MemParam_AutoManual.Dispose();
        }

        /// <summary>
        /// Tag holds the parameter ID, which the double-click handler uses as an index into
        /// SelectedMemory.parameters and compares with the separator value. Sub-items follow the
        /// column order: value, limits, auto setting.
        /// </summary>
        private ListViewItem CreateParameterListViewItem(ParameterInfo paramInfo)
        {
            ListViewItem item = new ListViewItem()
            {
                Tag = paramInfo.ID,
                Text = paramInfo.Name,
                SubItems =
                {
                    paramInfo.Value,
                    paramInfo.Limits,
                    paramInfo.AutoSetting
                },
                ImageKey = paramInfo.ImageKey
            };

            return item;
        }

        private bool UserLimitsEnabled(MemoryParameter param)
        {
            return param.userLimitsEnabled;
        }

        private bool UserLimitsChecked(SelectDropdownForm form)
        {
            return form.chkParamUserLimitsEnabled.Checked;
        }
        #endregion tree selection events

        #region edit parameter listview

        // Fires when a var is selected in the ListView
        private void OnParameterSelectDoubleClick(object sender, EventArgs e)
        {
            // Starts as a fresh parameter so the weld-mode failure message in the
            // ApplicationException catch has a name to show even if the failure comes before param
            // is assigned.
            MemoryParameter param = new MemoryParameter();

            if (formController.LookingAtBackup)
                return;

            if (!allowEditing)
                return;

            // any memory select in the TreeView and parameter select in lstParameters must both be valid
            if (treeViewJobs.SelectedNode == null || listViewParameters.SelectedIndices.Count == 0)
                return;

            // The controller module is resolved before the try because it is needed when paramID 0
            // triggers a weld mode change.
            JobModeController jmc = formController.GetJobControllerModule(groupID, feederID, comboModuleSelect.SelectedIndex);
            // grab selected feeder, memory, and parameter from GUI
            int selectedMemory = (int)(treeViewJobs.SelectedNode.Tag);
            int selectedParamIndex = (int)(listViewParameters.SelectedItems[0].Tag);
            int subItem = selectedParameterSubItem;

            if (selectedParamIndex == lstParametersSpaceNum)
            {
                return; //  no editing group separators
            }

            try
            {   
                this.Cursor = Cursors.WaitCursor;

                // before editing, re-read memory to ensure the ui is using the latest data
                formController.SetSelectedJobMemory(selectedMemory);
                logger.Trace($"lstParameters_DoubleClick: head{0:d} mem{selectedMemory:d} - read memory state. ");
                if (!formController.SelectedMemory.valid)
                {
                    return;
                }

                bool writeParam = false;
                // Columns name (-1), value (0) and limits (1) open the value and limits editors.
                // Column 2 changes the operating status, and anything else writes nothing but
                // still reloads the view.
                if (subItem == -1 || subItem == 0 || subItem == 1)   // parameter name, value or limits column
                {
                    bool displayInMetric = formController.SelectedJobModeController.WireFeedSpeedUnitsMetric;

                    // need all this query overhead b/c can't be assigning params to copies or we loose the "check" info on the mem state class
                    param = displayInMetric
                        ? formController.SelectedMemory.parameters[selectedParamIndex].ConvertInchesPerMinToMetersPerMin()
                        : formController.SelectedMemory.parameters[selectedParamIndex];

                    if (!param.allowEdit)
                    {
                        // no changing this parameter
                        return;
                    }

                    // The limits editor takes priority, so a parameter with limits and
                    // enumerations goes to EditParameterWithLimits, where CreateParameterEditForm
                    // then uses a dropdown. Each editor reports through modified, and no change
                    // returns before anything is marked.
                    if (param.hasLimits)
                    {
                        bool modified;
                        EditParameterWithLimits(param, formController.SelectedMemory, out modified);
                        if (!modified)
                        {
                            return;
                        }
                    }
                    else if (param.hasEnumerations)
                    {
                        bool modified;
                        EditParameterEnumValue(ref param, out modified);
                        if (!modified)
                        {
                            return;
                        }
                    }
                    else
                    {
                        bool modified;
                        EditParameter(param, out modified);
                        if (!modified)
                        {
                            return;
                        }
                    }

                    // After any real change, time parameters get their manual/off check and
                    // related parameters' auto settings are recomputed from the edited one.
                    if (formController.IsTimeParameter(param))
                    {
                        formController.CheckTimeParamForManualOrOff(param);
                    }
                    formController.ModifyRelatedParameterAutoSettings(formController.SelectedMemory, selectedParamIndex);

                    // A change to paramID 0 runs the weld mode change on head 0 through the
                    // module's job manager. An ArcLink error 129 wrapped in an
                    // ApplicationException shows the weld-mode-failed message below.
                    if (param.paramID == 0)
                    {
                        int head = 0;
                        formController.ProcessWeldModeChange(param, selectedParamIndex, jmc.JobManagerObject, head, selectedMemory);
                    }

                    if(displayInMetric && param.units != formController.SelectedMemory.parameters[selectedParamIndex].units)
                    {
                        formController.SelectedMemory.parameters[selectedParamIndex].ConvertMetersPerMinToInchesPerMin(param);
                    }
                    writeParam = true;
                }
                else if (subItem == 2)   // Auto/Manual Operating status setting
                {
                    // Ask user for new operating status
                    var cancelled = ChangeAutoSettings(formController.SelectedMemory, selectedParamIndex, ref writeParam);
                    if (cancelled)
                    {
                        return;
                    }
                }
                else
                {
                    writeParam = false;
                }

                // A write marks the parameter modified, recomputes tree icons and sets the unsaved
                // flag. The direct AfterSelect call then rebuilds the list, so the pencil marker
                // appears.
                if (writeParam)
                {
                    formController.SetMemoryParamModified(selectedParamIndex);
                    this.UpdateMemoryList();
                    settingsModified = true;                    
                }

                this.OnTreeViewMemoriesAfterSelect(null, new TreeViewEventArgs(treeViewJobs.SelectedNode));
            }
            catch (ServerException serverEx)
            {
                this.OnServerException(serverEx);
            }
            catch (ArcLinkError arcEx)
            {
                this.OnArclinkError(arcEx, false, false);
            }
            catch (ApplicationException appEx)
            {
                if (!string.IsNullOrEmpty(appEx.Message))
                {
                    MessageBox.Show(appEx.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (appEx.InnerException is ArcLinkError arcError && (int)arcError.error == 129)
                {
                    MessageBox.Show(
                                String.Format(Localizer.GetLocalizedUIString("msg_uiMemoryWeldModeFailed"), param.name),
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);                    
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.OnSetCursor(Cursors.Default);
            }
        }

        /// <summary>
        /// Returns true when cancelled or when fewer than two statuses are offered, leaving
        /// writeParam untouched so nothing is written. On OK, the combo index picks from the same
        /// options list, the status and manual flag are set, and related parameters are updated.
        /// </summary>
        private bool ChangeAutoSettings(MemoryState mem, int selectedParamIndex, ref bool writeParam)
        {
            MemoryParameter parameter = mem.parameters[selectedParamIndex];
            _ = this.listViewParameters.Items[this.lstParametersSelectedItem.Index].SubItems[3].Text;

            List<AttributeEnumeration> operatingStatusOptions = formController.GetParameterOperatingStatusOptions(parameter);

            if (operatingStatusOptions.Count <= 1)
            {
                return true;
            }

            SelectDropdownForm form1 = new SelectDropdownForm(
                SelectDropdownForm.SelectEntryType.DropDown,
                null,
                operatingStatusOptions,
                operatingStatusOptions[0].EnumString)
                                       {Text = Localizer.GetLocalizedUIString("ui_AutoSettings") + " - " + $"{parameter.name}"};
            using (SelectDropdownForm form = form1)
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return true;
                }

                writeParam = true;
                UpdateParameterAutoSettings(parameter, (HMIParameterOperatingStatus) operatingStatusOptions[form.cbItems.SelectedIndex].EnumValue);
                formController.ModifyRelatedParameterAutoSettings(mem, selectedParamIndex);
            }

            // The modal dialog resets the cursor, so the wait cursor is set again and the form
            // repainted before the caller continues.
            this.Cursor = Cursors.WaitCursor; // reset cursor after leaving modal form
            this.Refresh();
            this.OnSetCursor(Cursors.WaitCursor);
            return false;
        }

        /// <summary>
        /// Keeps manualEnabled in step with the status: true only for manual. EditParameter reads
        /// that flag to decide whether a typed value is accepted.
        /// </summary>
        private static void UpdateParameterAutoSettings(MemoryParameter selectedParameter, HMIParameterOperatingStatus opStatus)
        {
            selectedParameter.OperatingStatus = opStatus;
            selectedParameter.manualEnabled = (selectedParameter.OperatingStatus == HMIParameterOperatingStatus.manual);
        }

        // NO LIMITS
        private void EditParameter(MemoryParameter selectedParameter, out bool modified)
        {
            double savedValue = selectedParameter.value;
            modified = false;

            using (SelectDropdownForm formParameterEdit =
                new SelectDropdownForm(
                    SelectDropdownForm.SelectEntryType.TextMachineLimits,
                    String.Format(CultureInfo.InvariantCulture, "{0}", selectedParameter.value)))
            {
                if (selectedParameter.paramID == 0)
                {
                    formParameterEdit.lblMachineLow.Text = 1.0.ToString(CultureInfo.InvariantCulture);
                    formParameterEdit.lblMachineHigh.Text = 1023.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    if (!selectedParameter.manualEnabled)
                    {
                        formParameterEdit.lblDescription.Text = Localizer.GetLocalizedUIString("msg_ParameterUnderAutoMaticControl");
                        formParameterEdit.lblError.Visible = formParameterEdit.lblError.Enabled =
                         formParameterEdit.lblErrorIcon.Visible = formParameterEdit.lblErrorIcon.Enabled = false;
                        formParameterEdit.txtValue.Enabled = formParameterEdit.txtUserLowLimit.Enabled = formParameterEdit.txtUserHighLimit.Enabled = false;
                        formParameterEdit.lblMachineLow.Text = String.Format(("{0:f" + selectedParameter.decimalPlaces + "}"), selectedParameter.absoluteLowLimit);
                        formParameterEdit.lblMachineHigh.Text = String.Format(("{0:f" + selectedParameter.decimalPlaces + "}"), selectedParameter.absoluteHighLimit);
                    }
                    else
                    {
                        formParameterEdit.lblMachineLow.Text = String.Format(("{0:f" + selectedParameter.decimalPlaces + "}"), selectedParameter.absoluteLowLimit);
                        formParameterEdit.lblMachineHigh.Text = String.Format(("{0:f" + selectedParameter.decimalPlaces + "}"), selectedParameter.absoluteHighLimit);
                    }
                }
                
                // Replaces the invariant-culture text given to the constructor with the value
                // formatted to the parameter's decimal places in the current culture.
                formParameterEdit.txtValue.Text = String.Format(("{0:f" + selectedParameter.decimalPlaces + "}"), selectedParameter.value);
                formParameterEdit.Text = selectedParameter.name + " (" + GARSAREX.Localizer.GetLocalizedEnumString(selectedParameter.units) + ")";

                if (formParameterEdit.ShowDialog(this) != DialogResult.OK)
                    return;

                if (!selectedParameter.manualEnabled)   // nothing more to do when in auto mode
                    return;

                selectedParameter.value = Convert.ToDouble(formParameterEdit.txtValue.Text);

                // user may not have actually changed a value on screen but making sure we are in range
                // shouldn't hurt anything. In actual use, this code shouldn't do much if anything anyway, but will
                // prevent crazy values from landing in the machine
                if (selectedParameter.absoluteHighLimit > selectedParameter.absoluteLowLimit &&
                    selectedParameter.value > selectedParameter.absoluteHighLimit)
                {
                    selectedParameter.value = selectedParameter.absoluteHighLimit;
                }

                if (selectedParameter.absoluteLowLimit < selectedParameter.absoluteHighLimit &&
                    selectedParameter.value < selectedParameter.absoluteLowLimit)
                {
                    selectedParameter.value = selectedParameter.absoluteLowLimit;
                }

                if (logger.IsTraceEnabled)
                {
                    formController.GetJobControllerModule(groupID, feederID, comboModuleSelect.SelectedIndex);
                    int head =  0;
                    string s = $"listParameters_DoubleClick: head{head:d} mem{(int)treeViewJobs.SelectedNode.Tag:d} param{selectedParameter.paramID:d2}={selectedParameter.name}";
                    string t = $"{"display"} v={selectedParameter.value.ToString(CultureInfo.InvariantCulture)}" +
                               $" ulo={selectedParameter.lowLimit.ToString(CultureInfo.InvariantCulture)}" +
                               $" uhi={selectedParameter.highLimit.ToString(CultureInfo.InvariantCulture)}" +
                               $" alo={selectedParameter.absoluteLowLimit.ToString(CultureInfo.InvariantCulture)}" +
                               $" ahi={selectedParameter.absoluteHighLimit.ToString(CultureInfo.InvariantCulture)}";
                    logger.Trace($"{s.PadRight(68, '.')}{t}.");
                }
                
                this.Cursor = Cursors.WaitCursor; // reset cursor after leaving modal form
                this.Refresh();
                this.OnSetCursor(Cursors.WaitCursor);
                // Modified only when the final value differs from the one before the dialog. An
                // entry clamped back to the old value counts as no change.
                modified = (savedValue != selectedParameter.value);
                return;
            }
        }

        /// <summary>
        /// Fewer than two enumerations opens no dialog and reports no change. The chosen combo
        /// index is read back as text and converted to a number, so index 2 picks
        /// enumerations[2].EnumValue, and -1 (nothing chosen) falls back to the first enumeration.
        /// </summary>
        private void EditParameterEnumValue(ref MemoryParameter selectedParameter, out bool modified)
        {
            double savedValue = selectedParameter.value;
            modified = false;

            if (selectedParameter.enumerations.Count <= 1)
                return;

            using (SelectDropdownForm form =
                new SelectDropdownForm(
                    SelectDropdownForm.SelectEntryType.DropDown, 
                    selectedParameter.name, 
                    selectedParameter.enumerations, 
                    selectedParameter.value.ToString(CultureInfo.InvariantCulture)))
            {
                form.txtValue.Text = selectedParameter.value.ToString(CultureInfo.InvariantCulture);
                form.Text = $"{selectedParameter.name} ({GARSAREX.Localizer.GetLocalizedEnumString(selectedParameter.units)})";

                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                int selEnum = Convert.ToInt16(form.cbItems.GetItemText(form.cbItems.SelectedIndex));
                selectedParameter.value =
                    Convert.ToDouble(selEnum >= 0 ? selectedParameter.enumerations[selEnum].EnumValue : selectedParameter.enumerations[0].EnumValue);
                
                this.Cursor = Cursors.WaitCursor; // reset cursor after leaving modal form
                this.Refresh();
                this.OnSetCursor(Cursors.WaitCursor);
                modified = (savedValue != selectedParameter.value);
                return;
            }
        }

        /// <summary>
        /// Opens the weld search for the selected node's category and current process type. A match
        /// writes every chosen process setting into the memory at the node's index, updates the
        /// controller's process type and legacy-gas flag and relabels the header. OK without a
        /// match shows a warning, and Cancel changes nothing.
        /// </summary>
        private void SearchAndUpdateWireWeldMode(out bool modeChanged)
        {
            int selectedFeeder = 1;
            string selectedCategoryType = null;
            selectedCategoryType = formController.GetCategoryType(treeViewJobs.SelectedNode.Index);
            WeldModeSearchForm wmsForm = new WeldModeSearchForm(
                selectedFeeder, 
                memoryParameterManager, formController.CurrentJobProcessType,
                selectedCategoryType,
                true);
            modeChanged = false;
            if (wmsForm.ShowDialog(this) == DialogResult.OK)
            {
                if (wmsForm.MatchingWeldMode != null)
                {
                    formController.UpdateMemoryStateProcessParams(wmsForm.MatchingWeldMode,
                                                      treeViewJobs.SelectedNode.Index,
                                                      wmsForm.SelectedWireType, 
                                                      wmsForm.SelectedWireSize,
                                                      wmsForm.SelectedCategoryType, 
                                                      wmsForm.SelectedProcessType,
                                                      wmsForm.SelectedGasMix,
                                                      wmsForm.UsesLegacyGasType,
                                                      wmsForm.SelectedLegacyGasType);
                    formController.CurrentJobProcessType = wmsForm.SelectedProcessType;
                    formController.UsesLegacyGasTypes = wmsForm.UsesLegacyGasType;
                    SetProcessDescriptionLabels(formController.SelectedMemory);
                    modeChanged = true;
                }
                else
                {
                    MessageBox.Show(
                        String.Format(Localizer.GetLocalizedUIString("msg_uiMemoryWeldSearchFailed"), string.Empty),
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            wmsForm.Dispose();
        }


        // LIMITS
        private void EditParameterWithLimits(MemoryParameter selectedParameter, MemoryState memoryState, out bool modified)
        {
            MemoryParameter savedParam = new MemoryParameter
            {
                value = selectedParameter.value,
                lowLimit = selectedParameter.lowLimit,
                highLimit = selectedParameter.highLimit,
                userLimitsEnabled = selectedParameter.userLimitsEnabled,
                OperatingStatus = selectedParameter.OperatingStatus
            };

            modified = false;

            using (SelectDropdownForm formParameterEdit = CreateParameterEditForm(selectedParameter, memoryState.userLimitsEnabled))
            {
                if (formController.AreSynergicLimitsRequiredForParameter(selectedParameter.paramID))
                {
                    double synergicLowLimit, synergicHighLimit;
                    formController.GetTrimParameterSynergicLimits(selectedParameter.paramID, out synergicLowLimit, out synergicHighLimit);
                    // The stored user limits are narrowed into the synergic window before the
                    // dialog opens: user limits 0 to 100 with synergic 20 to 80 become 20 to 80.
                    selectedParameter.lowLimit = Math.Max(selectedParameter.lowLimit, synergicLowLimit);
                    selectedParameter.highLimit = Math.Min(selectedParameter.highLimit, synergicHighLimit);
                    formParameterEdit.InitializeEditFields(
                            selectedParameter,
                            UserLimitsEnabled(selectedParameter),
                            true,
                            synergicLowLimit,
                            synergicHighLimit);
                    
                    bool hidden = false;
                    bool wfsSynergic = formController.IsWFSParameter(selectedParameter.paramID) && formController.IsModeSynergicForSelectedMemory();
                    formParameterEdit.SetEditErrorInformation(selectedParameter, false, hidden, wfsSynergic);

                    if (formParameterEdit.ShowDialog(this) != DialogResult.OK)
                    {
                        formParameterEdit.Dispose();
                        return;
                    }

                    selectedParameter.userLimitsEnabled = formParameterEdit.chkParamUserLimitsEnabled.Checked;
                    // With user limits checked, entered limits are clamped to the synergic window
                    // and a low above the high raises the high. So 10 to 90 becomes 20 to 80, and
                    // 70 to 50 becomes 70 to 70.
                    if (selectedParameter.userLimitsEnabled)
                    {
                        //catch invalid limits
                        if (Convert.ToDouble(formParameterEdit.txtUserHighLimit.Text) > synergicHighLimit)
                        {
                            formParameterEdit.txtUserHighLimit.Text = synergicHighLimit.ToString(CultureInfo.InvariantCulture);
                        }
                        if (Convert.ToDouble(formParameterEdit.txtUserLowLimit.Text) < synergicLowLimit)
                        {
                            formParameterEdit.txtUserLowLimit.Text = synergicLowLimit.ToString(CultureInfo.InvariantCulture);
                        }
                        if (Convert.ToDouble(formParameterEdit.txtUserLowLimit.Text) > Convert.ToDouble(formParameterEdit.txtUserHighLimit.Text))
                        {
                            formParameterEdit.txtUserHighLimit.Text = formParameterEdit.txtUserLowLimit.Text;
                        }
                        selectedParameter.lowLimit = Convert.ToDouble(formParameterEdit.txtUserLowLimit.Text);
                        selectedParameter.highLimit = Convert.ToDouble(formParameterEdit.txtUserHighLimit.Text);
                    }

                    // The value is clamped to the user limits when the box is checked, otherwise
                    // to the synergic window.
                    selectedParameter.value = Convert.ToDouble(formParameterEdit.txtValue.Text);
                    if (UserLimitsChecked(formParameterEdit))
                    {
                        if (selectedParameter.value > selectedParameter.highLimit)
                        {
                            selectedParameter.value = selectedParameter.highLimit;
                        }

                        if (selectedParameter.value < selectedParameter.lowLimit)
                        {
                            selectedParameter.value = selectedParameter.lowLimit;
                        }
                    }
                    else
                    {
                        if (selectedParameter.value > synergicHighLimit)
                        {
                            selectedParameter.value = synergicHighLimit;
                        }

                        if (selectedParameter.value < synergicLowLimit)
                        {
                            selectedParameter.value = synergicLowLimit;
                        }
                    }
                }
                else
                {
                    formParameterEdit.InitializeEditFields(selectedParameter, UserLimitsEnabled(selectedParameter), true);

                    if (formParameterEdit.ShowDialog(this) != DialogResult.OK)
                    {
                        formParameterEdit.Dispose();
                        return;
                    }
                // user may not have actually changed a value on screen belowbut comparing to
                // limits shouldn't hurt anything. In actual use, the limit adjust code shouldn't do much if anything anyway, but will
                // prevent crazy values from landing in the machine
                //catch invalid limits
                    if (Convert.ToDouble(formParameterEdit.txtUserHighLimit.Text) > selectedParameter.absoluteHighLimit)
                    {
                        formParameterEdit.txtUserHighLimit.Text = selectedParameter.absoluteHighLimit.ToString(CultureInfo.InvariantCulture);
                    }
                    if (Convert.ToDouble(formParameterEdit.txtUserLowLimit.Text) < selectedParameter.absoluteLowLimit)
                    {
                        formParameterEdit.txtUserLowLimit.Text = selectedParameter.absoluteLowLimit.ToString(CultureInfo.InvariantCulture);
                    }
                    if (Convert.ToDouble(formParameterEdit.txtUserHighLimit.Text) < selectedParameter.absoluteLowLimit)
                    {
                        formParameterEdit.txtUserHighLimit.Text = selectedParameter.absoluteHighLimit.ToString(CultureInfo.InvariantCulture);
                    }
                    if (Convert.ToDouble(formParameterEdit.txtUserLowLimit.Text) > selectedParameter.absoluteHighLimit)
                    {
                        formParameterEdit.txtUserLowLimit.Text = selectedParameter.absoluteLowLimit.ToString(CultureInfo.InvariantCulture);
                    }
                    if (Convert.ToDouble(formParameterEdit.txtUserLowLimit.Text) > Convert.ToDouble(formParameterEdit.txtUserHighLimit.Text))
                    {
                        formParameterEdit.txtUserHighLimit.Text = formParameterEdit.txtUserLowLimit.Text;
                    }

                    // In this branch the limits and the checkbox state are stored whether or not
                    // user limits are checked. The value is then clamped to the absolute range
                    // and, when checked, to the user limits.
                    selectedParameter.lowLimit = Convert.ToDouble(formParameterEdit.txtUserLowLimit.Text);
                    selectedParameter.highLimit = Convert.ToDouble(formParameterEdit.txtUserHighLimit.Text);
                    selectedParameter.userLimitsEnabled = formParameterEdit.chkParamUserLimitsEnabled.Checked;
                    
                    selectedParameter.value = Convert.ToDouble(formParameterEdit.txtValue.Text);
                    if (selectedParameter.value > selectedParameter.absoluteHighLimit)
                    {
                        selectedParameter.value = selectedParameter.absoluteHighLimit;
                    }

                    if (selectedParameter.value < selectedParameter.absoluteLowLimit)
                    {
                        selectedParameter.value = selectedParameter.absoluteLowLimit;
                    }

                    if (UserLimitsChecked(formParameterEdit))
                    {
                        if (selectedParameter.value > selectedParameter.highLimit)
                        {
                            selectedParameter.value = selectedParameter.highLimit;
                        }

                        if (selectedParameter.value < selectedParameter.lowLimit)
                        {
                            selectedParameter.value = selectedParameter.lowLimit;
                        }
                    }
                }
                // A status chosen in the dialog also updates manualEnabled through
                // UpdateParameterAutoSettings.
                if (formParameterEdit.ParameterOperatingStatus != null)
                {
                    UpdateParameterAutoSettings(selectedParameter, formParameterEdit.ParameterOperatingStatus.Value); // update operating status if changed
                }

                if (logger.IsTraceEnabled)
                {
                    LogParameterLimits(selectedParameter);
                }
                this.Cursor = Cursors.WaitCursor; // reset cursor after leaving modal form'
                this.Refresh();
                this.OnSetCursor(Cursors.WaitCursor);
                modified = (savedParam.value != selectedParameter.value || savedParam.lowLimit != selectedParameter.lowLimit ||
                            savedParam.highLimit != selectedParameter.highLimit || savedParam.userLimitsEnabled != selectedParameter.userLimitsEnabled || 
                            savedParam.OperatingStatus != selectedParameter.OperatingStatus);
            }
        }

        /// <summary>
        /// Same trace layout as LogParameterData, but numbers use the installed UI culture rather
        /// than the invariant culture.
        /// </summary>
        private void LogParameterLimits(MemoryParameter selectedParameter)
        {
            int head = 0;
            string s = $"listParameters_DoubleClick: head{head:d} mem{(int)treeViewJobs.SelectedNode.Tag:d} param{selectedParameter.paramID:d2}={selectedParameter.name}";
            string t = $"{"display"} v={selectedParameter.value.ToString(CultureInfo.InstalledUICulture)}" +
                       $" ulo={selectedParameter.lowLimit.ToString(CultureInfo.InstalledUICulture)}" +
                       $" uhi={selectedParameter.highLimit.ToString(CultureInfo.InstalledUICulture)}" +
                       $" alo={selectedParameter.absoluteLowLimit.ToString(CultureInfo.InstalledUICulture)}" +
                       $" ahi={selectedParameter.absoluteHighLimit.ToString(CultureInfo.InstalledUICulture)}";
            logger.Trace($"{s.PadRight(68, '.')}{t}.");
        }

        /// <summary>
        /// Enumerated parameters get a dropdown of their enumerations. Others get a text editor
        /// showing all limits when the memory has user limits enabled, and machine limits
        /// otherwise, with the operating status options. The caller owns and disposes the returned
        /// form.
        /// </summary>
        private SelectDropdownForm CreateParameterEditForm(MemoryParameter selectedParameter,
                                                                        bool userLimitsEnabled)
        {
            SelectDropdownForm form;
            if (selectedParameter.hasEnumerations == true)
            {
                form = new SelectDropdownForm(
                    SelectDropdownForm.SelectEntryType.DropDown,
                    null,
                    selectedParameter.enumerations,
                    selectedParameter.value.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                form = new SelectDropdownForm(
                       (userLimitsEnabled ? SelectDropdownForm.SelectEntryType.TextAllLimits : SelectDropdownForm.SelectEntryType.TextMachineLimits),
                       selectedParameter.value.ToString(CultureInfo.InvariantCulture),
                       formController.GetParameterOperatingStatusOptions(selectedParameter),
                       null,
                       false,
                       selectedParameter);

            }
            return form;
        }

        /// <summary>
        /// Enter edits the selected row the same way as a double-click, using the column recorded
        /// by the last mouse-down.
        /// </summary>
        private void lstParameters_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.OnParameterSelectDoubleClick(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Records the row under the pointer, null for empty space, before any other check, so
        /// ChangeAutoSettings sees the latest click. The column is stored as its sub-item index
        /// minus one, so the first column gives -1.
        /// </summary>
        private void lstParameters_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = listViewParameters.HitTest(e.Location);
            lstParametersSelectedItem = info.Item;

            if (info.Item == null || info.SubItem == null)
            {
                return;
            }
            

            int subIndex = info.Item.SubItems.IndexOf(info.SubItem) - 1;
            selectedParameterSubItem = subIndex;

            listViewParameters.Refresh(); // clear selection
        }
        #endregion edit parameter listview

        /// <summary>
        /// Exports the selected memory to a CSV path built by GetCsvFileName after the user
        /// confirms. Any failure, including an out-of-range module index, is only written to the
        /// program log. The finally block resets the cursor on every return path.
        /// </summary>
        private void OnExportUserMemoryClick(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (treeViewJobs.SelectedNode == null)
                    return;

                if (formController.JobModeControllers[this.comboModuleSelect.SelectedIndex] == null)
                    return;

                string filename = GetCsvFileName();
                if (MessageBox.Show(this, "Export the selected weld parameters to " + filename + "?",
                                         Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                formController.SelectedJobModeController.WriteToCSVFile(filename, formController.SelectedMemory);
                MessageBox.Show(this, "Weld listViewParameters were exported to " + filename + ".", 
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                Program.Log(ex, System.Diagnostics.TraceEventType.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The directory is joined to the file name without a separator, so it must end with one,
        /// as the "C:\\" fallback does. With machine "default", FeederID 0 and weld mode 5 the
        /// result is "C:\\default_WD0_WeldMode5_Parameters.csv". The memory must contain a
        /// parameter named "Weld Mode".
        /// </summary>
        private string GetCsvFileName()
        {
            string defaultDir = PreferencesForm.GetSaveDirectory();
            if (string.IsNullOrEmpty(defaultDir))
            {
                defaultDir = "C:\\";
            }

            string machineName = GARSAREXHelper.GetMachineName();
            if (string.IsNullOrEmpty(machineName))
            {
                machineName = "default";
            }
            double weldModeValue = formController.SelectedMemory.parameters.First(p => p.name == "Weld Mode").value;            

            return (defaultDir +
                                machineName +
                                "_WD" + formController.FeederID.ToString() +
                                "_WeldMode" + weldModeValue.ToString() +
                                "_Parameters.csv");
        }

        /// <summary>
        /// Builds an export button in code, copying the write button's font and the blink button's
        /// size, and adds it to the module panel at column 3, row 2 with the single-memory export
        /// handler.
        /// </summary>
        private void CreateExportToCSVButton()
        {
            // OnExportUserMemoryClick
            btnExportUserMemory = new System.Windows.Forms.Button
            {
                AutoSize = true,
                AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink,
                Font = this.btnWriteJobsToMachine.Font,
                Dock = System.Windows.Forms.DockStyle.None,
                Anchor = System.Windows.Forms.AnchorStyles.Right,
                ImeMode = System.Windows.Forms.ImeMode.NoControl,
                Location = new System.Drawing.Point(2, 2),
                Margin = new System.Windows.Forms.Padding(2),
                Name = "btnExportUserMemory",
                Size = btnBlinkLight.Size,
                TabIndex = 2,
                Text = "Export memory",
                UseVisualStyleBackColor = true
            };
            btnExportUserMemory.Click += new System.EventHandler(this.OnExportUserMemoryClick);
            this.tableLayoutPanelModuleSelect.Controls.Add(btnExportUserMemory, 3, 2);
        }

        /// <summary>
        /// Asks before discarding unsaved edits, and No cancels. The selected position is
        /// remembered and the selection cleared first, so assigning the same position after the
        /// re-read raises AfterSelect again. For example, node 5 is reloaded as node 5. A node must
        /// be selected when this runs.
        /// </summary>
        private void OnRefreshMemoriesClick(object sender, EventArgs e)
        {
            if (settingsModified && DialogResult.No == MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_UserMemoryChangesNotApplied"), 
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            int lastPosition = treeViewJobs.SelectedNode.Index;
            treeViewJobs.SelectedNode = null;
            ReadMemories();
            
            UpdateMemoryList();
            treeViewJobs.Focus();
            treeViewJobs.SelectedNode = treeViewJobs.Nodes[lastPosition];   // so no complaining about empty memory states
        }

        /// <summary>
        /// The form is disabled and keep-alive paused for the read, and the "reading" status is
        /// painted through DoEvents before the blocking call. Errors are reported and swallowed.
        /// The finally block re-enables the form and clears progress, so callers carry on after a
        /// failed read.
        /// </summary>
        private void ReadMemories()
        {
            try
            {
                DisableForm();
                InitProgress(Localizer.GetLocalizedUIString("msg_readPercentComplete"));
                ShowReadingMemory();
                this.formController.ReadJobMemories();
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

        /// <summary>
        /// The progress handler is attached before the write and removed in finally, so repeated
        /// writes do not stack handlers. The unsaved flag is cleared before OnRefreshMemoriesClick
        /// so its discard prompt does not appear, and that call reads the memories back from the
        /// machine. A failure skips the re-read and the source label change.
        /// </summary>
        private async Task UpdateAndRefreshMemories()
        {
            try
            {
                InitProgress(Localizer.GetLocalizedUIString("msg_writePercentComplete"));
                // Progress 0 shows only the part of the format before its first colon, followed by
                // "...".
                UpdateProgress(0);
                GARSAREXHelper.BLConnection.OnSendFileProgress += ProgressCallback;
                DisableForm();
                await formController.WriteMemories();
                settingsModified = false;
                this.OnRefreshMemoriesClick(null, EventArgs.Empty);
                loadedFromFile = false;
                labelJobsSource.Text = String.Format(Localizer.GetLocalizedUIString("jobmode_lblJobsSourceMachine") ?? string.Empty, new object[] { });
            }
            catch (ServerException ex)
            {
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex, false, false);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                EnableForm();
                GARSAREXHelper.BLConnection.OnSendFileProgress -= ProgressCallback;
                ClearProgress();
            }
        }

        /// <summary>
        /// Can be raised off the UI thread, in which case BeginInvoke queues the status update on
        /// the UI thread without waiting. It returns true for every call, so the transfer is never
        /// stopped from here.
        /// </summary>
        private bool ProgressCallback(double percent)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    UpdateProgress(percent);
                });
            }
            else
            {
                UpdateProgress(percent);
            }
            return true;        // false = abort download
        }

        /// <summary>
        /// A format without "{0}" sets null, which turns progress text off until the next
        /// InitProgress.
        /// </summary>
        private void InitProgress(string format)
        {
            localizedProgressFormat = format.Contains("{0}") ? format : null;
        }

        private void ShowReadingMemory()
        {
            this.OnSetStatusLabel(Localizer.GetLocalizedUIString("msg_ReadingJobs"));
            Application.DoEvents();
        }

        /// <summary>
        /// Positive percents are truncated to whole numbers, so 42.9 shows as 42. Zero or less
        /// shows the text before the first colon plus "...", so "Writing: {0}%" shows "Writing...".
        /// DoEvents lets the label repaint while the UI thread is busy.
        /// </summary>
        private void UpdateProgress(double percent)
        {
            if (localizedProgressFormat != null)
            {
                if (percent > 0.0)
                    this.OnSetStatusLabel(
                        String.Format(localizedProgressFormat, ((int)percent).ToString())); // ensures mem writes show values
                else
                    this.OnSetStatusLabel(localizedProgressFormat.Split(':')[0] + "...");  // suppress progress info
            }
            Application.DoEvents();
        }

        private void ClearProgress()
        {
            this.OnSetStatusLabel(string.Empty);
            localizedProgressFormat = null;
        }

        /// <summary>
        /// Also disables the base class's controls and pauses its keep-alive. FormClosing refuses
        /// to close while the form is disabled, so an operation cannot be cut short by closing.
        /// </summary>
        private void DisableForm()
        {
            this.Enabled = false;
            this.OnDisableControls();
            this.Cursor = Cursors.WaitCursor;
            this.OnPauseKeepAlive();
        }

        /// <summary>
        /// Reverses DisableForm, resuming keep-alive before the controls are re-enabled.
        /// </summary>
        private void EnableForm()
        {
            this.OnResumeKeepAlive();
            this.OnEnableControls();
            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Closing is cancelled while the form is disabled. With a live connection and unsaved
        /// edits the warning is shown, where Yes keeps the form open and No closes it and discards
        /// the edits.
        /// </summary>
        private void JobMemoriesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            logger.Trace("JobModeInterfaceForm_FormClosing");

            if (!this.Enabled)
            {
                e.Cancel = true;
                return;
            }
            if (GARSAREXHelper.BLConnection != null && GARSAREXHelper.BLConnection.Connected && settingsModified)
            {
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_jobModeChangesNotApplied"), 
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// The detector is disposed, its handlers detached and the field nulled, so a second
        /// Dispose skips it. The components container disposes the image lists, context menu and
        /// tooltip created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (driveDetector != null)
                {
                    driveDetector.Dispose();
                    driveDetector.DeviceArrived -= this.OnDriveArrived;
                    driveDetector.DeviceAdded -= this.OnDriveAdded;
                    driveDetector.DeviceRemoved -= this.OnDriveRemoved;
                    driveDetector = null;
                }
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void listViewParameters_Resize(object sender, EventArgs e)
        {
            listViewParameters.ExtendLastColumn();
        }

        /// <summary>
        /// Double-clicking an invalid memory in live mode marks it valid again, flags the node as
        /// changed and sets the unsaved flag.
        /// </summary>
        private void OnMemoryListTreeDoubleClick(object sender, EventArgs e)
        {
            if (formController.LookingAtBackup == false && formController.SelectedMemory != null && !formController.SelectedMemory.valid)
            {
                SetMemoryValidStateAndUpdateTree(true);
            }
        }

        /// <summary>
        /// By default the index is the selected node's Index, its position among siblings, which
        /// equals the job number only in the flat 1000-node live tree. The node is marked page_edit
        /// after UpdateMemoryList so the icon refresh cannot overwrite it. A null memory returns
        /// before anything changes.
        /// </summary>
        private void SetMemoryValidStateAndUpdateTree(bool isValid, int? nodeIndex = null)
        {
            if (nodeIndex == null)
            {
                nodeIndex = treeViewJobs.SelectedNode.Index;
            }

            formController.SetSelectedJobMemory(nodeIndex.Value);

            if (formController.SelectedMemory == null) return;
            
            formController.SelectedMemory.valid = isValid;
            UpdateMemoryList();
            treeViewJobs.SelectedNode = treeViewJobs.Nodes[nodeIndex.Value];
            MarkJobNodeChanged(treeViewJobs.SelectedNode);
            settingsModified = true;
        }

        /// <summary>
        /// Adds a job at the selected node's number with the form disabled. The new job is then
        /// loaded into the view, marked valid and changed, its list rebuilt and its name shown.
        /// EnableForm runs even on failure.
        /// </summary>
        private void OnAddMemoryToolStripMenu(object sender, EventArgs e)
        {
            try
            {
                this.DisableForm();

                formController.AddJob((int)treeViewJobs.SelectedNode.Tag);
                OnTreeViewMemoriesAfterSelect(null, new TreeViewEventArgs(treeViewJobs.SelectedNode));
                SetMemoryValidStateAndUpdateTree(true);
                RefreshMemoryParameterList();
                txtJobMemoryName.Text = formController.SelectedMemory.name;
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                this.EnableForm();
            }
        }

        /// <summary>
        /// Reloads the selected node, marks the jobs as coming from a file and updates the source
        /// label. Afterwards the form is re-enabled and progress cleared.
        /// </summary>
        private void LoadDefaultJobFile()
        {
            try
            {
                OnTreeViewMemoriesAfterSelect(null, new TreeViewEventArgs(treeViewJobs.SelectedNode));
                loadedFromFile = true;
                labelJobsSource.Text = String.Format(Localizer.GetLocalizedUIString("jobmode_lblJobsSourceFile") ?? string.Empty, new object[] { });
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                this.EnableForm();
                this.ClearProgress();
            }
        }

        /// <summary>
        /// Deleting marks the memory invalid and flags it changed; the node stays in the tree.
        /// </summary>
        private void OnDeleteMemoryToolStripMenu(object sender, EventArgs e)
        {
            SetMemoryValidStateAndUpdateTree(false);
        }

        /// <summary>
        /// Add is enabled only on nodes showing graydot, and Delete on all others, including
        /// greendot and page_edit. Load from file is always enabled.
        /// </summary>
        private void contextMenuMemoryTreeView_Opening(object sender, CancelEventArgs e)
        {
            this.addJobToolStripMenuItem.Enabled = (this.treeViewJobs.SelectedNode.ImageKey == "graydot");
            this.deleteJobToolStripMenuItem.Enabled = !this.addJobToolStripMenuItem.Enabled;
            this.loadJobFromFileToolStripMenuItem1.Enabled = true;
        }

        /// <summary>
        /// Runs only when editing is allowed and the button is enabled, on a valid, freshly re-read
        /// memory. After a weld mode change, file-loaded jobs are only relabelled, while machine
        /// jobs are written in full and read back. The node is then reloaded into the view.
        /// </summary>
        private async void OnSelectWeld(object sender, EventArgs e)
        {
            if (buttonSelectWeld.Enabled == false)
            {
                return;
            }
            MemoryParameter param = new MemoryParameter();

            if (formController.LookingAtBackup)
                return;

            if (!allowEditing)
                return;

            if (treeViewJobs.SelectedNode == null)
                return;

            JobModeController jmc = formController.GetJobControllerModule(groupID, feederID, comboModuleSelect.SelectedIndex);

            int selectedMemory = (int)treeViewJobs.SelectedNode.Tag;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                formController.SetSelectedJobMemory(selectedMemory);
                if (!formController.SelectedMemory.valid)
                {
                    return;
                }

                bool modeChanged;
                SearchAndUpdateWireWeldMode(out modeChanged);

                if (modeChanged)
                {
                    if (loadedFromFile)
                    {
                        SetProcessDescriptionLabels(formController.SelectedMemory);
                    }
                    else
                    {
                        await UpdateAndRefreshMemories();
                    }  
                }

                this.Cursor = Cursors.WaitCursor;
                this.Refresh();
                this.OnSetCursor(Cursors.WaitCursor);
                OnTreeViewMemoriesAfterSelect(null, new TreeViewEventArgs(treeViewJobs.SelectedNode));
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.OnSetCursor(Cursors.Default);
            }
        }

        /// <summary>
        /// Yes on the warning means keep the edits and abort. The process working directory is
        /// switched to the saved directory so the dialog opens there, and restored in finally.
        /// After a successful read the icons are refreshed, the source is set to file and the
        /// selected node reloaded.
        /// </summary>
        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
            if (settingsModified &&
                    MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_jobModeChangesNotApplied"),
                        Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                return;

            using (OpenFileDialog jbTuneOpenDlg = new OpenFileDialog())
            {
                string origCWD = null;
                try
                {
                    string startupPath = PreferencesForm.GetSaveDirectory();
                    if (CommonHelpers.IsValidSaveDirectory(startupPath))
                    {
                        origCWD = Directory.GetCurrentDirectory();
                        Directory.SetCurrentDirectory(startupPath);
                    }
                    else
                    {
                        startupPath = null;
                    }

                    jbTuneOpenDlg.Title = "View Job Data...";
                    jbTuneOpenDlg.Filter = "All Files (*.*)|*.*";
                    jbTuneOpenDlg.FilterIndex = 1;
                    jbTuneOpenDlg.FileName = String.Empty;
                    jbTuneOpenDlg.InitialDirectory = Directory.GetCurrentDirectory();

                    if (jbTuneOpenDlg.ShowDialog() == DialogResult.Cancel)
                        return;

                    formController.ReadJobsFromDiskFile(jbTuneOpenDlg.FileName);
                    UpdateMemoryList();
                    treeViewJobs.Focus();
                    loadedFromFile = true;
                    labelJobsSource.Text = String.Format(Localizer.GetLocalizedUIString("jobmode_lblJobsSourceFile") ?? string.Empty, new object[] { });
                    OnTreeViewMemoriesAfterSelect(null, new TreeViewEventArgs(treeViewJobs.SelectedNode));
                }
                catch (Exception ex)
                {
                    this.OnException(ex);
                    logger.Error(ex);
                }
                finally
                {
                    try
                    {
                        if (origCWD != null)
                        {
                            Directory.SetCurrentDirectory(origCWD);
                        }
                    }
                    catch (Exception ex)
                    {
                        OnException(ex);
                        logger.Error(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Writes all jobs to the chosen file, then clears the unsaved flag before
        /// RefreshJobStatusIndicators so page_edit icons return to gray or green. Errors from
        /// restoring the working directory are ignored.
        /// </summary>
        private void buttonSaveFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog jbTuneSaveDlg = new SaveFileDialog())
            {
                string origCWD = null;
                try
                {
                    string startupPath = PreferencesForm.GetSaveDirectory();
                    if (CommonHelpers.IsValidSaveDirectory(startupPath))
                    {
                        origCWD = Directory.GetCurrentDirectory();
                        Directory.SetCurrentDirectory(startupPath);
                    }
                    else
                    {
                        startupPath = null;
                    }

                    jbTuneSaveDlg.Title = "Save Jobs File...";
                    jbTuneSaveDlg.Filter = "All Files (*.*)|*.*";
                    jbTuneSaveDlg.FilterIndex = 1;
                    jbTuneSaveDlg.FileName = String.Empty;
                    jbTuneSaveDlg.InitialDirectory = Directory.GetCurrentDirectory();

                    if (jbTuneSaveDlg.ShowDialog() == DialogResult.Cancel)
                        return;

                    formController.WriteJobsToDiskFile(jbTuneSaveDlg.FileName);
                    settingsModified = false;
                    RefreshJobStatusIndicators();
                    treeViewJobs.Focus();
                    OnSetStatusLabel(Localizer.GetLocalizedUIString("saved_Successfully"));
                    Application.DoEvents();

                }
                catch (Exception ex)
                {
                    this.OnException(ex);
                    logger.Error(ex);
                }
                finally
                {
                    try
                    {
                        if (origCWD != null)
                        {
                            Directory.SetCurrentDirectory(origCWD);
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// The export is awaited, so the cursor reset and directory restore in finally run only
        /// after it finishes. Export failures are reported and logged.
        /// </summary>
        private async void buttonExportJobsToCSV_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                string originalCurrentDirectory = null;
                try
                {
                    string startupPath = PreferencesForm.GetSaveDirectory();
                    if (CommonHelpers.IsValidSaveDirectory(startupPath))
                    {
                        originalCurrentDirectory = Directory.GetCurrentDirectory();
                        Directory.SetCurrentDirectory(startupPath);
                    }
                    else
                    {
                        startupPath = null;
                    }

                    fileDialog.Title = "Export Jobs to CSV...";
                    fileDialog.Filter = "CSV Files (*.csv)|*.csv";
                    fileDialog.FilterIndex = 1;
                    fileDialog.FileName = string.Empty;
                    fileDialog.InitialDirectory = Directory.GetCurrentDirectory();

                    if (fileDialog.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    this.Cursor = Cursors.WaitCursor;
                    await formController.ExportJobsToCSV(fileDialog.FileName);
                }
                catch (Exception ex)
                {
                    this.OnException(ex);
                    logger.Error(ex);
                }
                finally
                {
                    try
                    {
                        this.Cursor = Cursors.Default;
                        if (originalCurrentDirectory != null)
                        {
                            Directory.SetCurrentDirectory(originalCurrentDirectory);
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Loads one job from a file into the selected node's slot. It returns silently when no
        /// memory states are loaded and warns when there are no memory banks. Afterwards the job is
        /// marked valid and changed and its list rebuilt. Any failure shows one generic read-failed
        /// message.
        /// </summary>
        private void loadJobFromFileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            formController.SetSelectedJobMemory((int)treeViewJobs.SelectedNode.Tag);
            if (formController.SelectedJobModeController.MemoryStates == null)
                return;
            if (formController.SelectedJobModeController.NumMemoryBanks == 0)
            {
                MessageBox.Show("Need to load memories from machine/file before changing individual memories.", Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (OpenFileDialog jbTuneOpenDlg = new OpenFileDialog())
            {
                string origCWD = null;

                try
                {
                    string startupPath = PreferencesForm.GetSaveDirectory();
                    if (CommonHelpers.IsValidSaveDirectory(startupPath))
                    {
                        origCWD = Directory.GetCurrentDirectory();
                        Directory.SetCurrentDirectory(startupPath);
                    }
                    else
                    {
                        startupPath = null;
                    }

                    jbTuneOpenDlg.Title = "View Job Data...";

                    jbTuneOpenDlg.Filter = "All Files (*.*)|*.*";
                    jbTuneOpenDlg.FilterIndex = 1;
                    jbTuneOpenDlg.FileName = String.Empty;
                    jbTuneOpenDlg.InitialDirectory = Directory.GetCurrentDirectory();

                    if (jbTuneOpenDlg.ShowDialog() == DialogResult.Cancel)
                        return;

                    formController.ReadSingleJobFromDiskFile((int)treeViewJobs.SelectedNode.Tag, jbTuneOpenDlg.FileName);
                    OnTreeViewMemoriesAfterSelect(null, new TreeViewEventArgs(treeViewJobs.SelectedNode));
                    SetMemoryValidStateAndUpdateTree(true);
                    RefreshMemoryParameterList();
                    treeViewJobs.Focus();
                }
                catch (Exception)
                {
                    MessageBox.Show(Localizer.GetLocalizedUIString("msg_ReadUserMemoryFailed"), 
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    try
                    {
                        if (origCWD != null)
                        {
                            Directory.SetCurrentDirectory(origCWD);
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
        private void saveJobToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Not implemented!", Application.ProductName);
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
        private void getJobFromWelderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Not implemented!", Application.ProductName);
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
        private void sendJobToWelderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Not implemented!", Application.ProductName);
        }

        /// <summary>
        /// The read-only name box opens a text dialog limited to 16 characters, titled with the
        /// one-based memory number. OK stores the name, marks the node changed and sets the unsaved
        /// flag before reloading the view.
        /// </summary>
        private void txtMemoryName_Click(object sender, EventArgs e)
        {
            if (formController.LookingAtBackup)
                return;

            if (treeViewJobs.SelectedNode == null)
                return;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                int savedJobNumber = (int)(this.treeViewJobs.SelectedNode.Tag);

                using (SelectDropdownForm tmpValidationForm =
                    new SelectDropdownForm(SelectDropdownForm.SelectEntryType.TextNoLimits,
                                            txtJobMemoryName.Text))
                {
                    tmpValidationForm.Text = String.Format(Localizer.GetLocalizedUIString("ui_memoryX"), (savedJobNumber + 1));
                    tmpValidationForm.txtValue.MaxLength = 16;
                    if (DialogResult.OK != tmpValidationForm.ShowDialog())
                        return;

                    // Set jobName and send to backend
                    formController.SetMemoryName(tmpValidationForm.txtValue.Text);
                }
               
                settingsModified = true;
                MarkJobNodeChanged(treeViewJobs.SelectedNode);
                
                OnTreeViewMemoriesAfterSelect(null, new TreeViewEventArgs(treeViewJobs.SelectedNode));
            }
            catch (ServerException serverEx)
            {
                OnServerException(serverEx);
            }
            catch (ArcLinkError arcEx)
            {
                OnArclinkError(arcEx, false, false);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Overwriting the machine needs confirmation. Only No cancels; any other answer writes and
        /// reads back.
        /// </summary>
        private async void btnWriteJobsToMachine_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Localizer.GetLocalizedUIString("jobmode_lblJobsOverwriteWarning"), 
                                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            await UpdateAndRefreshMemories();
        }

        /// <summary>
        /// Yes on the unsaved-changes warning aborts the read. Otherwise the file flag is cleared
        /// and memories are reloaded for the combo's current module.
        /// </summary>
        private void btnReadJobsFromMachine_Click(object sender, EventArgs e)
        {
            if (settingsModified &&
                MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_jobModeChangesNotApplied"),
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                return;

            loadedFromFile = false;
            logger.Debug($"OnComboModuleSelectIndexChanged index = {comboModuleSelect.SelectedIndex} UI={comboModuleSelect.Text}");
            LoadMemories();
            labelJobsSource.Text = String.Format(Localizer.GetLocalizedUIString("jobmode_lblJobsSourceMachine") ?? string.Empty, new object[] { });
        }

        /// <summary>
        /// Double-clicking the process header or its labels acts as the Select Weld button,
        /// including its check that the button is enabled.
        /// </summary>
        private void OnProcessMemoryHeaderDoubleClick(object sender, EventArgs e)
        {
            OnSelectWeld(sender, EventArgs.Empty);
        }

        /// <summary>
        /// The tooltip is created in components so it is disposed with the form. Delays are in
        /// milliseconds: 1000 before showing, 5000 visible, 500 between controls.
        /// </summary>
        private void AddButtonTooltips()
        {
            ToolTip tt = new ToolTip(components);
            tt.AutoPopDelay = 5000;
            tt.InitialDelay = 1000;
            tt.ReshowDelay = 500;
            tt.ShowAlways = true;
            
            tt.SetToolTip(btnReadJobsFromMachine, Localizer.GetLocalizedUIString("jobmode_ImportFromMachineTooltip"));
            tt.SetToolTip(btnWriteJobsToMachine, Localizer.GetLocalizedUIString("jobmode_ExportToMachineTooltip"));
            tt.SetToolTip(btnReadFromFile, Localizer.GetLocalizedUIString("jobmode_ImportJobsFromFileTooltip"));
            tt.SetToolTip(btnWriteToFile, Localizer.GetLocalizedUIString("jobmode_ExportJobsToFileTooltip"));
            tt.SetToolTip(btnExportJobsCSV, Localizer.GetLocalizedUIString("jobmode_ExportJobsToCSVFileTooltip"));
        }

        /// <summary>
        /// The target folder is the selected drive's root name followed by "zalberix_memories", and
        /// the jobs file "user_memories" is written inside it. The button is enabled only when
        /// UpdateUSBInfo found a drive and selected it. The half-second sleep blocks the UI thread
        /// before the flag is cleared and icons refreshed.
        /// </summary>
        private void btnSaveToUSB_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ClearStatusMessage();
                string savePath = string.Format("{0}zalberix_memories",comboBoxUSBSelect.SelectedItem);
                Directory.CreateDirectory(savePath);
                string fileName = string.Format(savePath + "\\user_memories");
                formController.WriteJobsToDiskFile(fileName);
                System.Threading.Thread.Sleep(500);
                settingsModified = false;
                RefreshJobStatusIndicators();
                treeViewJobs.Focus();
                OnSetStatusLabel(Localizer.GetLocalizedUIString("saved_Successfully"));
                Application.DoEvents();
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
        /// Drive changes can be raised off the UI thread, so the refresh is queued with
        /// BeginInvoke. A failure to queue it is written to the program log.
        /// </summary>
        protected override void USBDriveStatusChange()
        {
            try
            {
                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    UpdateUSBInfo(false);
                });
            }
            catch (Exception ex)
            {
                Program.Log(ex, System.Diagnostics.TraceEventType.Error);
            }
        }

        /// <summary>
        /// One drive enables saving and keeps the combo hidden, while still putting that drive in
        /// the combo as item 0, which the save handler reads. Two or more also show the combo so a
        /// drive can be chosen.
        /// </summary>
        private void UpdateUSBInfo(bool startup = true)
        {
            usbDrives = USBDriveList.Where(x => x.RootDirectory.Exists).ToList();

            btnSaveToUSB.Enabled = usbDrives.Count > 0;
            comboBoxUSBSelect.Visible = usbDrives?.Count > 1;
            comboBoxUSBSelect.Items.Clear();
            if (usbDrives?.Count > 0)
            {
                comboBoxUSBSelect.Items.AddRange(usbDrives.Select(x => x.Name).ToArray());
                comboBoxUSBSelect.SelectedIndex = 0;
            }
            ClearStatusMessage();
        }

        /// <summary>
        /// Empties the status label and lets it repaint at once.
        /// </summary>
        private void ClearStatusMessage()
        {
            this.OnSetStatusLabel(string.Empty);
            Application.DoEvents();
        }
        #endregion

        #region designer

        /// <summary>
        /// Container that owns the image lists, the tree context menu and the tooltip; disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnBlinkLight;
        private System.Windows.Forms.Label lblModuleSelect;
        private System.Windows.Forms.ComboBox comboModuleSelect;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Despite its name, this Label shows the fixed caption, while labelJMCModel shows the
        /// model name set in LoadMemories.
        /// </summary>
        private System.Windows.Forms.Label txtJMCModel;
        private System.Windows.Forms.Label labelJMCModel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelModuleSelect;
        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.TabPage tabJobs;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_tabMemory;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_MemoryControl;
        private System.Windows.Forms.Label lblJobName;
        private System.Windows.Forms.TextBox txtJobMemoryName;
        private ListViewDblBuf listViewParameters;
        private System.Windows.Forms.ColumnHeader columnHeader_MemParam_Name;
        private System.Windows.Forms.ColumnHeader columnHeader_MemParam_Value;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        /// <summary>
        /// Fourth list column for the auto/manual status; DisplayAutoSettingsColumn can recreate
        /// and insert it, and HideAutoSettingsColumn disposes it.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader_MemParam_AutoManual;
        /// <summary>
        /// Image list of the job tree; holds the graydot, greendot, page_edit, membutton.bmp,
        /// feeder1.bmp and ui_fresh.png keys the node builders use.
        /// </summary>
        public System.Windows.Forms.ImageList imageList2;
        /// <summary>
        /// Attached to the tree only in live mode, by Initialize; its Opening handler enables Add
        /// or Delete from the node icon.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip menuJobTreeView;
        private System.Windows.Forms.ToolStripMenuItem addJobToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteJobToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ProcessMemoryHeader;
        private System.Windows.Forms.Label labelGasType;
        private System.Windows.Forms.Label labelWireSize;
        private System.Windows.Forms.Label labelWireType;
        private System.Windows.Forms.Label labelProcessSubType;
        private System.Windows.Forms.Label labelProcessType;
        private System.Windows.Forms.Button buttonSelectWeld;
        /// <summary>
        /// Removed from the tab control in live mode and kept in backup mode.
        /// </summary>
        private System.Windows.Forms.TabPage tabSettings;
        /// <summary>
        /// Hidden by the designer and shown by Initialize only outside backup-settings mode.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelJobButtons;
        private System.Windows.Forms.Button btnExportJobsCSV;
        private System.Windows.Forms.Button btnReadJobsFromMachine;
        private System.Windows.Forms.Button btnWriteJobsToMachine;
        private System.Windows.Forms.TreeView treeViewJobs;
        private System.Windows.Forms.Button btnReadFromFile;
        private System.Windows.Forms.ToolStripMenuItem getJobFromWelderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendJobToWelderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadJobFromFileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveJobToFileToolStripMenuItem;
        private System.Windows.Forms.Button btnWriteToFile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelJobHeader;
        /// <summary>
        /// Shows whether the jobs came from the machine or a file; set after reads, writes and file
        /// loads.
        /// </summary>
        private System.Windows.Forms.Label labelJobsSource;
        private System.Windows.Forms.ComboBox comboBoxUSBSelect;
        private System.Windows.Forms.Button btnSaveToUSB;
        private System.Windows.Forms.ColumnHeader columnHeader_MemParam_UserLimits;

        /// <summary>
        /// Builds and lays out every control and wires the handlers this form relies on. The four
        /// list columns are added in the order name, value, limits, auto, matching the sub-items of
        /// each row. The image keys set here are the keys the code looks up by name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobMemoriesForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelModuleSelect = new System.Windows.Forms.TableLayoutPanel();
            this.labelJMCModel = new System.Windows.Forms.Label();
            this.txtJMCModel = new System.Windows.Forms.Label();
            this.btnBlinkLight = new System.Windows.Forms.Button();
            this.comboModuleSelect = new System.Windows.Forms.ComboBox();
            this.lblModuleSelect = new System.Windows.Forms.Label();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabJobs = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_tabMemory = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelJobButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveToUSB = new System.Windows.Forms.Button();
            this.btnWriteToFile = new System.Windows.Forms.Button();
            this.btnReadFromFile = new System.Windows.Forms.Button();
            this.btnExportJobsCSV = new System.Windows.Forms.Button();
            this.btnReadJobsFromMachine = new System.Windows.Forms.Button();
            this.btnWriteJobsToMachine = new System.Windows.Forms.Button();
            this.comboBoxUSBSelect = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewJobs = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel_MemoryControl = new System.Windows.Forms.TableLayoutPanel();
            this.lblJobName = new System.Windows.Forms.Label();
            this.txtJobMemoryName = new System.Windows.Forms.TextBox();
            this.listViewParameters = new ListViewDblBuf();
            this.columnHeader_MemParam_Name = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_MemParam_Value = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_MemParam_UserLimits = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_MemParam_AutoManual = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel_ProcessMemoryHeader = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSelectWeld = new System.Windows.Forms.Button();
            this.labelGasType = new System.Windows.Forms.Label();
            this.labelWireSize = new System.Windows.Forms.Label();
            this.labelWireType = new System.Windows.Forms.Label();
            this.labelProcessSubType = new System.Windows.Forms.Label();
            this.labelProcessType = new System.Windows.Forms.Label();
            this.tableLayoutPanelJobHeader = new System.Windows.Forms.TableLayoutPanel();
            this.labelJobsSource = new System.Windows.Forms.Label();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.menuJobTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addJobToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteJobToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getJobFromWelderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendJobToWelderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadJobFromFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveJobToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelModuleSelect.SuspendLayout();
            this.tabControlSettings.SuspendLayout();
            this.tabJobs.SuspendLayout();
            this.tableLayoutPanel_tabMemory.SuspendLayout();
            this.tableLayoutPanelJobButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel_MemoryControl.SuspendLayout();
            this.tableLayoutPanel_ProcessMemoryHeader.SuspendLayout();
            this.tableLayoutPanelJobHeader.SuspendLayout();
            this.menuJobTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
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
            this.miniToolStrip.BackgroundImage = global::PowerWaveManager.Properties.Resources.toolbarback;
            this.miniToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.miniToolStrip.Location = new System.Drawing.Point(189, 3);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(830, 25);
            this.miniToolStrip.TabIndex = 4;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelModuleSelect, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tabControlSettings, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1095, 715);
            this.tableLayoutPanelMain.TabIndex = 21;
            // 
            // tableLayoutPanelModuleSelect
            // 
            this.tableLayoutPanelModuleSelect.AutoSize = true;
            this.tableLayoutPanelModuleSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelModuleSelect.ColumnCount = 3;
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelModuleSelect.Controls.Add(this.labelJMCModel, 1, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.txtJMCModel, 0, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.btnBlinkLight, 2, 0);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.comboModuleSelect, 1, 0);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.lblModuleSelect, 0, 0);
            this.tableLayoutPanelModuleSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelModuleSelect.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelModuleSelect.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelModuleSelect.Name = "tableLayoutPanelModuleSelect";
            this.tableLayoutPanelModuleSelect.RowCount = 2;
            this.tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelModuleSelect.Size = new System.Drawing.Size(1095, 59);
            this.tableLayoutPanelModuleSelect.TabIndex = 21;
            // 
            // labelJMCModel
            // 
            this.labelJMCModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelJMCModel.AutoEllipsis = true;
            this.labelJMCModel.AutoSize = true;
            this.labelJMCModel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelJMCModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelJMCModel.Location = new System.Drawing.Point(187, 40);
            this.labelJMCModel.Margin = new System.Windows.Forms.Padding(2);
            this.labelJMCModel.Name = "labelJMCModel";
            this.labelJMCModel.Size = new System.Drawing.Size(33, 17);
            this.labelJMCModel.TabIndex = 20;
            this.labelJMCModel.Text = "n/a";
            // 
            // txtJMCModel
            // 
            this.txtJMCModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtJMCModel.AutoEllipsis = true;
            this.txtJMCModel.AutoSize = true;
            this.txtJMCModel.Location = new System.Drawing.Point(2, 40);
            this.txtJMCModel.Margin = new System.Windows.Forms.Padding(2);
            this.txtJMCModel.Name = "txtJMCModel";
            this.txtJMCModel.Size = new System.Drawing.Size(181, 17);
            this.txtJMCModel.TabIndex = 19;
            this.txtJMCModel.Text = "Job Mode Controller model:";
            // 
            // btnBlinkLight
            // 
            this.btnBlinkLight.AutoSize = true;
            this.btnBlinkLight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBlinkLight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlinkLight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBlinkLight.Location = new System.Drawing.Point(961, 2);
            this.btnBlinkLight.Margin = new System.Windows.Forms.Padding(2);
            this.btnBlinkLight.Name = "btnBlinkLight";
            this.tableLayoutPanelModuleSelect.SetRowSpan(this.btnBlinkLight, 2);
            this.btnBlinkLight.Size = new System.Drawing.Size(132, 27);
            this.btnBlinkLight.TabIndex = 1;
            this.btnBlinkLight.Text = "Blink status light";
            this.btnBlinkLight.UseVisualStyleBackColor = true;
            this.btnBlinkLight.Click += new System.EventHandler(this.OnButtonBlinkLightClick);
            // 
            // comboModuleSelect
            // 
            this.comboModuleSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboModuleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModuleSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.comboModuleSelect.FormattingEnabled = true;
            this.comboModuleSelect.Location = new System.Drawing.Point(187, 6);
            this.comboModuleSelect.Margin = new System.Windows.Forms.Padding(2);
            this.comboModuleSelect.Name = "comboModuleSelect";
            this.comboModuleSelect.Size = new System.Drawing.Size(770, 25);
            this.comboModuleSelect.TabIndex = 0;
            this.comboModuleSelect.SelectedIndexChanged += new System.EventHandler(this.OnComboModuleSelectIndexChanged);
            // 
            // lblModuleSelect
            // 
            this.lblModuleSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblModuleSelect.AutoEllipsis = true;
            this.lblModuleSelect.AutoSize = true;
            this.lblModuleSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblModuleSelect.Location = new System.Drawing.Point(71, 2);
            this.lblModuleSelect.Margin = new System.Windows.Forms.Padding(2);
            this.lblModuleSelect.MaximumSize = new System.Drawing.Size(120, 0);
            this.lblModuleSelect.Name = "lblModuleSelect";
            this.lblModuleSelect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblModuleSelect.Size = new System.Drawing.Size(112, 34);
            this.lblModuleSelect.TabIndex = 10;
            this.lblModuleSelect.Text = "Selected Job Mode Controller:";
            this.lblModuleSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControlSettings
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.tabControlSettings, 3);
            this.tabControlSettings.Controls.Add(this.tabJobs);
            this.tabControlSettings.Controls.Add(this.tabSettings);
            this.tabControlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSettings.Location = new System.Drawing.Point(2, 61);
            this.tabControlSettings.Margin = new System.Windows.Forms.Padding(2);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(1091, 652);
            this.tabControlSettings.TabIndex = 2;
            this.tabControlSettings.SelectedIndexChanged += new System.EventHandler(this.tabControlSettings_SelectedIndexChanged);
            // 
            // tabJobs
            // 
            this.tabJobs.AutoScroll = true;
            this.tabJobs.Controls.Add(this.tableLayoutPanel_tabMemory);
            this.tabJobs.Location = new System.Drawing.Point(4, 26);
            this.tabJobs.Margin = new System.Windows.Forms.Padding(2);
            this.tabJobs.Name = "tabJobs";
            this.tabJobs.Padding = new System.Windows.Forms.Padding(2);
            this.tabJobs.Size = new System.Drawing.Size(1083, 622);
            this.tabJobs.TabIndex = 0;
            this.tabJobs.Text = "Job Modes";
            this.tabJobs.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabMemory
            // 
            this.tableLayoutPanel_tabMemory.AutoScroll = true;
            this.tableLayoutPanel_tabMemory.AutoSize = true;
            this.tableLayoutPanel_tabMemory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabMemory.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_tabMemory.ColumnCount = 1;
            this.tableLayoutPanel_tabMemory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabMemory.Controls.Add(this.tableLayoutPanelJobButtons, 0, 3);
            this.tableLayoutPanel_tabMemory.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel_tabMemory.Controls.Add(this.tableLayoutPanelJobHeader, 0, 0);
            this.tableLayoutPanel_tabMemory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_tabMemory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel_tabMemory.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel_tabMemory.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel_tabMemory.Name = "tableLayoutPanel_tabMemory";
            this.tableLayoutPanel_tabMemory.Padding = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel_tabMemory.RowCount = 4;
            this.tableLayoutPanel_tabMemory.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabMemory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabMemory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_tabMemory.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabMemory.Size = new System.Drawing.Size(1079, 618);
            this.tableLayoutPanel_tabMemory.TabIndex = 15;
            // 
            // tableLayoutPanelJobButtons
            // 
            this.tableLayoutPanelJobButtons.AutoScroll = true;
            this.tableLayoutPanelJobButtons.AutoSize = true;
            this.tableLayoutPanelJobButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelJobButtons.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelJobButtons.ColumnCount = 7;
            this.tableLayoutPanel_tabMemory.SetColumnSpan(this.tableLayoutPanelJobButtons, 2);
            this.tableLayoutPanelJobButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelJobButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelJobButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelJobButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelJobButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelJobButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelJobButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelJobButtons.Controls.Add(this.btnSaveToUSB, 5, 0);
            this.tableLayoutPanelJobButtons.Controls.Add(this.btnWriteToFile, 3, 0);
            this.tableLayoutPanelJobButtons.Controls.Add(this.btnReadFromFile, 2, 0);
            this.tableLayoutPanelJobButtons.Controls.Add(this.btnExportJobsCSV, 4, 0);
            this.tableLayoutPanelJobButtons.Controls.Add(this.btnReadJobsFromMachine, 0, 0);
            this.tableLayoutPanelJobButtons.Controls.Add(this.btnWriteJobsToMachine, 1, 0);
            this.tableLayoutPanelJobButtons.Controls.Add(this.comboBoxUSBSelect, 5, 1);
            this.tableLayoutPanelJobButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelJobButtons.Location = new System.Drawing.Point(5, 524);
            this.tableLayoutPanelJobButtons.Name = "tableLayoutPanelJobButtons";
            this.tableLayoutPanelJobButtons.RowCount = 2;
            this.tableLayoutPanelJobButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelJobButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelJobButtons.Size = new System.Drawing.Size(1069, 89);
            this.tableLayoutPanelJobButtons.TabIndex = 18;
            this.tableLayoutPanelJobButtons.Visible = false;
            // 
            // btnSaveToUSB
            // 
            this.btnSaveToUSB.AutoSize = true;
            this.btnSaveToUSB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveToUSB.Image = global::PowerWaveManager.Properties.Resources.USBpendrive_32;
            this.btnSaveToUSB.Location = new System.Drawing.Point(682, 2);
            this.btnSaveToUSB.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveToUSB.Name = "btnSaveToUSB";
            this.btnSaveToUSB.Padding = new System.Windows.Forms.Padding(5);
            this.btnSaveToUSB.Size = new System.Drawing.Size(148, 48);
            this.btnSaveToUSB.TabIndex = 11;
            this.btnSaveToUSB.Text = "Save To USB";
            this.btnSaveToUSB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveToUSB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveToUSB.UseVisualStyleBackColor = true;
            this.btnSaveToUSB.Click += new System.EventHandler(this.btnSaveToUSB_Click);
            // 
            // btnWriteToFile
            // 
            this.btnWriteToFile.AutoSize = true;
            this.btnWriteToFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnWriteToFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWriteToFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteToFile.Image = global::PowerWaveManager.Properties.Resources.folder;
            this.btnWriteToFile.Location = new System.Drawing.Point(416, 2);
            this.btnWriteToFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnWriteToFile.Name = "btnWriteToFile";
            this.btnWriteToFile.Padding = new System.Windows.Forms.Padding(5);
            this.btnWriteToFile.Size = new System.Drawing.Size(129, 54);
            this.btnWriteToFile.TabIndex = 4;
            this.btnWriteToFile.Text = "Export Jobs\r\nTo File";
            this.btnWriteToFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnWriteToFile.UseVisualStyleBackColor = true;
            this.btnWriteToFile.Click += new System.EventHandler(this.buttonSaveFile_Click);
            // 
            // btnReadFromFile
            // 
            this.btnReadFromFile.AutoSize = true;
            this.btnReadFromFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnReadFromFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReadFromFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadFromFile.Image = global::PowerWaveManager.Properties.Resources.folder;
            this.btnReadFromFile.Location = new System.Drawing.Point(284, 2);
            this.btnReadFromFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnReadFromFile.Name = "btnReadFromFile";
            this.btnReadFromFile.Padding = new System.Windows.Forms.Padding(5);
            this.btnReadFromFile.Size = new System.Drawing.Size(128, 54);
            this.btnReadFromFile.TabIndex = 3;
            this.btnReadFromFile.Text = "Import Jobs\r\nFrom File";
            this.btnReadFromFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReadFromFile.UseVisualStyleBackColor = true;
            this.btnReadFromFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // btnExportJobsCSV
            // 
            this.btnExportJobsCSV.AutoSize = true;
            this.btnExportJobsCSV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnExportJobsCSV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExportJobsCSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportJobsCSV.Image = global::PowerWaveManager.Properties.Resources.table;
            this.btnExportJobsCSV.Location = new System.Drawing.Point(549, 2);
            this.btnExportJobsCSV.Margin = new System.Windows.Forms.Padding(2);
            this.btnExportJobsCSV.Name = "btnExportJobsCSV";
            this.btnExportJobsCSV.Padding = new System.Windows.Forms.Padding(5);
            this.btnExportJobsCSV.Size = new System.Drawing.Size(129, 54);
            this.btnExportJobsCSV.TabIndex = 2;
            this.btnExportJobsCSV.Text = "Export Jobs\r\nto CSV File";
            this.btnExportJobsCSV.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportJobsCSV.UseVisualStyleBackColor = true;
            this.btnExportJobsCSV.Click += new System.EventHandler(this.buttonExportJobsToCSV_Click);
            // 
            // btnReadJobsFromMachine
            // 
            this.btnReadJobsFromMachine.AutoSize = true;
            this.btnReadJobsFromMachine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnReadJobsFromMachine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReadJobsFromMachine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadJobsFromMachine.Image = ((System.Drawing.Image)(resources.GetObject("btnReadJobsFromMachine.Image")));
            this.btnReadJobsFromMachine.Location = new System.Drawing.Point(2, 2);
            this.btnReadJobsFromMachine.Margin = new System.Windows.Forms.Padding(2);
            this.btnReadJobsFromMachine.Name = "btnReadJobsFromMachine";
            this.btnReadJobsFromMachine.Padding = new System.Windows.Forms.Padding(5);
            this.btnReadJobsFromMachine.Size = new System.Drawing.Size(145, 54);
            this.btnReadJobsFromMachine.TabIndex = 1;
            this.btnReadJobsFromMachine.Text = "Import Jobs\r\nFrom Machine\r\n";
            this.btnReadJobsFromMachine.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReadJobsFromMachine.UseVisualStyleBackColor = true;
            this.btnReadJobsFromMachine.Click += new System.EventHandler(this.btnReadJobsFromMachine_Click);
            // 
            // btnWriteJobsToMachine
            // 
            this.btnWriteJobsToMachine.AutoSize = true;
            this.btnWriteJobsToMachine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnWriteJobsToMachine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWriteJobsToMachine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteJobsToMachine.Image = ((System.Drawing.Image)(resources.GetObject("btnWriteJobsToMachine.Image")));
            this.btnWriteJobsToMachine.Location = new System.Drawing.Point(151, 2);
            this.btnWriteJobsToMachine.Margin = new System.Windows.Forms.Padding(2);
            this.btnWriteJobsToMachine.Name = "btnWriteJobsToMachine";
            this.btnWriteJobsToMachine.Padding = new System.Windows.Forms.Padding(5);
            this.btnWriteJobsToMachine.Size = new System.Drawing.Size(129, 54);
            this.btnWriteJobsToMachine.TabIndex = 0;
            this.btnWriteJobsToMachine.Text = "Export Jobs\r\nTo Machine";
            this.btnWriteJobsToMachine.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnWriteJobsToMachine.UseVisualStyleBackColor = true;
            this.btnWriteJobsToMachine.Click += new System.EventHandler(this.btnWriteJobsToMachine_Click);
            // 
            // comboBoxUSBSelect
            // 
            this.comboBoxUSBSelect.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBoxUSBSelect.FormattingEnabled = true;
            this.comboBoxUSBSelect.Location = new System.Drawing.Point(683, 61);
            this.comboBoxUSBSelect.Name = "comboBoxUSBSelect";
            this.comboBoxUSBSelect.Size = new System.Drawing.Size(51, 25);
            this.comboBoxUSBSelect.TabIndex = 5;
            this.comboBoxUSBSelect.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(4, 33);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeViewJobs);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel_MemoryControl);
            this.splitContainer1.Size = new System.Drawing.Size(1071, 466);
            this.splitContainer1.SplitterDistance = 268;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 17;
            // 
            // treeViewJobs
            // 
            this.treeViewJobs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewJobs.HideSelection = false;
            this.treeViewJobs.ImageKey = "graydot";
            this.treeViewJobs.ImageList = this.imageList2;
            this.treeViewJobs.LineColor = System.Drawing.Color.White;
            this.treeViewJobs.Location = new System.Drawing.Point(0, 0);
            this.treeViewJobs.Name = "treeViewJobs";
            this.treeViewJobs.SelectedImageIndex = 36;
            this.treeViewJobs.Size = new System.Drawing.Size(268, 466);
            this.treeViewJobs.TabIndex = 0;
            this.treeViewJobs.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnTreeViewMemoriesBeforeSelect);
            this.treeViewJobs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeViewMemoriesAfterSelect);
            this.treeViewJobs.DoubleClick += new System.EventHandler(this.OnMemoryListTreeDoubleClick);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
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
            this.tableLayoutPanel_MemoryControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_MemoryControl.ColumnCount = 4;
            this.tableLayoutPanel_MemoryControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_MemoryControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_MemoryControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_MemoryControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_MemoryControl.Controls.Add(this.lblJobName, 0, 0);
            this.tableLayoutPanel_MemoryControl.Controls.Add(this.txtJobMemoryName, 1, 0);
            this.tableLayoutPanel_MemoryControl.Controls.Add(this.listViewParameters, 0, 2);
            this.tableLayoutPanel_MemoryControl.Controls.Add(this.tableLayoutPanel_ProcessMemoryHeader, 0, 1);
            this.tableLayoutPanel_MemoryControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_MemoryControl.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_MemoryControl.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel_MemoryControl.Name = "tableLayoutPanel_MemoryControl";
            this.tableLayoutPanel_MemoryControl.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.tableLayoutPanel_MemoryControl.RowCount = 4;
            this.tableLayoutPanel_MemoryControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_MemoryControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_MemoryControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_MemoryControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_MemoryControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_MemoryControl.Size = new System.Drawing.Size(801, 466);
            this.tableLayoutPanel_MemoryControl.TabIndex = 14;
            // 
            // lblJobName
            // 
            this.lblJobName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblJobName.AutoEllipsis = true;
            this.lblJobName.AutoSize = true;
            this.lblJobName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblJobName.Location = new System.Drawing.Point(12, 5);
            this.lblJobName.Margin = new System.Windows.Forms.Padding(2);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Size = new System.Drawing.Size(35, 17);
            this.lblJobName.TabIndex = 13;
            this.lblJobName.Text = "Job:";
            // 
            // txtJobMemoryName
            // 
            this.txtJobMemoryName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtJobMemoryName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtJobMemoryName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJobMemoryName.ForeColor = System.Drawing.Color.Black;
            this.txtJobMemoryName.Location = new System.Drawing.Point(51, 2);
            this.txtJobMemoryName.Margin = new System.Windows.Forms.Padding(2);
            this.txtJobMemoryName.Name = "txtJobMemoryName";
            this.txtJobMemoryName.ReadOnly = true;
            this.txtJobMemoryName.Size = new System.Drawing.Size(157, 24);
            this.txtJobMemoryName.TabIndex = 6;
            this.txtJobMemoryName.Click += new System.EventHandler(this.txtMemoryName_Click);
            // 
            // listViewParameters
            // 
            this.listViewParameters.AllowColumnReorder = true;
            this.listViewParameters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_MemParam_Name,
            this.columnHeader_MemParam_Value,
            this.columnHeader_MemParam_UserLimits,
            this.columnHeader_MemParam_AutoManual});
            this.tableLayoutPanel_MemoryControl.SetColumnSpan(this.listViewParameters, 4);
            this.listViewParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewParameters.FullRowSelect = true;
            this.listViewParameters.HideSelection = false;
            this.listViewParameters.Location = new System.Drawing.Point(12, 88);
            this.listViewParameters.Margin = new System.Windows.Forms.Padding(2);
            this.listViewParameters.Name = "listViewParameters";
            this.listViewParameters.Size = new System.Drawing.Size(787, 376);
            this.listViewParameters.SmallImageList = this.imageList1;
            this.listViewParameters.TabIndex = 9;
            this.listViewParameters.UseCompatibleStateImageBehavior = false;
            this.listViewParameters.View = System.Windows.Forms.View.Details;
            this.listViewParameters.DoubleClick += new System.EventHandler(this.OnParameterSelectDoubleClick);
            this.listViewParameters.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstParameters_KeyDown);
            this.listViewParameters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstParameters_MouseDown);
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
            // columnHeader_MemParam_AutoManual
            // 
            this.columnHeader_MemParam_AutoManual.Text = "Auto";
            this.columnHeader_MemParam_AutoManual.Width = 120;
            // 
            // tableLayoutPanel_ProcessMemoryHeader
            // 
            this.tableLayoutPanel_ProcessMemoryHeader.AutoSize = true;
            this.tableLayoutPanel_ProcessMemoryHeader.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_ProcessMemoryHeader.ColumnCount = 6;
            this.tableLayoutPanel_MemoryControl.SetColumnSpan(this.tableLayoutPanel_ProcessMemoryHeader, 4);
            this.tableLayoutPanel_ProcessMemoryHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ProcessMemoryHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ProcessMemoryHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ProcessMemoryHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_ProcessMemoryHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ProcessMemoryHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel_ProcessMemoryHeader.Controls.Add(this.buttonSelectWeld, 4, 0);
            this.tableLayoutPanel_ProcessMemoryHeader.Controls.Add(this.labelGasType, 2, 1);
            this.tableLayoutPanel_ProcessMemoryHeader.Controls.Add(this.labelWireSize, 1, 1);
            this.tableLayoutPanel_ProcessMemoryHeader.Controls.Add(this.labelWireType, 0, 1);
            this.tableLayoutPanel_ProcessMemoryHeader.Controls.Add(this.labelProcessSubType, 1, 0);
            this.tableLayoutPanel_ProcessMemoryHeader.Controls.Add(this.labelProcessType, 0, 0);
            this.tableLayoutPanel_ProcessMemoryHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_ProcessMemoryHeader.Location = new System.Drawing.Point(12, 38);
            this.tableLayoutPanel_ProcessMemoryHeader.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this.tableLayoutPanel_ProcessMemoryHeader.Name = "tableLayoutPanel_ProcessMemoryHeader";
            this.tableLayoutPanel_ProcessMemoryHeader.RowCount = 2;
            this.tableLayoutPanel_ProcessMemoryHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ProcessMemoryHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_ProcessMemoryHeader.Size = new System.Drawing.Size(787, 46);
            this.tableLayoutPanel_ProcessMemoryHeader.TabIndex = 14;
            this.tableLayoutPanel_ProcessMemoryHeader.DoubleClick += new System.EventHandler(this.OnProcessMemoryHeaderDoubleClick);
            // 
            // buttonSelectWeld
            // 
            this.buttonSelectWeld.AutoSize = true;
            this.buttonSelectWeld.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonSelectWeld.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonSelectWeld.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSelectWeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelectWeld.Image = global::PowerWaveManager.Properties.Resources.system_search;
            this.buttonSelectWeld.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSelectWeld.Location = new System.Drawing.Point(338, 2);
            this.buttonSelectWeld.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSelectWeld.Name = "buttonSelectWeld";
            this.buttonSelectWeld.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel_ProcessMemoryHeader.SetRowSpan(this.buttonSelectWeld, 2);
            this.buttonSelectWeld.Size = new System.Drawing.Size(123, 42);
            this.buttonSelectWeld.TabIndex = 8;
            this.buttonSelectWeld.Text = "Select Weld";
            this.buttonSelectWeld.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSelectWeld.UseVisualStyleBackColor = true;
            this.buttonSelectWeld.Click += new System.EventHandler(this.OnSelectWeld);
            // 
            // labelGasType
            // 
            this.labelGasType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelGasType.AutoSize = true;
            this.labelGasType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGasType.Location = new System.Drawing.Point(174, 26);
            this.labelGasType.Margin = new System.Windows.Forms.Padding(3);
            this.labelGasType.Name = "labelGasType";
            this.labelGasType.Size = new System.Drawing.Size(78, 17);
            this.labelGasType.TabIndex = 4;
            this.labelGasType.Text = "Gas Type";
            this.labelGasType.DoubleClick += new System.EventHandler(this.OnProcessMemoryHeaderDoubleClick);
            // 
            // labelWireSize
            // 
            this.labelWireSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWireSize.AutoSize = true;
            this.labelWireSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWireSize.Location = new System.Drawing.Point(91, 26);
            this.labelWireSize.Margin = new System.Windows.Forms.Padding(3);
            this.labelWireSize.Name = "labelWireSize";
            this.labelWireSize.Size = new System.Drawing.Size(77, 17);
            this.labelWireSize.TabIndex = 3;
            this.labelWireSize.Text = "Wire Size";
            this.labelWireSize.DoubleClick += new System.EventHandler(this.OnProcessMemoryHeaderDoubleClick);
            // 
            // labelWireType
            // 
            this.labelWireType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWireType.AutoSize = true;
            this.labelWireType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWireType.Location = new System.Drawing.Point(3, 26);
            this.labelWireType.Margin = new System.Windows.Forms.Padding(3);
            this.labelWireType.Name = "labelWireType";
            this.labelWireType.Size = new System.Drawing.Size(82, 17);
            this.labelWireType.TabIndex = 2;
            this.labelWireType.Text = "Wire Type";
            this.labelWireType.DoubleClick += new System.EventHandler(this.OnProcessMemoryHeaderDoubleClick);
            // 
            // labelProcessSubType
            // 
            this.labelProcessSubType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProcessSubType.AutoSize = true;
            this.labelProcessSubType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProcessSubType.Location = new System.Drawing.Point(91, 3);
            this.labelProcessSubType.Margin = new System.Windows.Forms.Padding(3);
            this.labelProcessSubType.Name = "labelProcessSubType";
            this.labelProcessSubType.Size = new System.Drawing.Size(44, 17);
            this.labelProcessSubType.TabIndex = 1;
            this.labelProcessSubType.Text = "Type";
            this.labelProcessSubType.DoubleClick += new System.EventHandler(this.OnProcessMemoryHeaderDoubleClick);
            // 
            // labelProcessType
            // 
            this.labelProcessType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProcessType.AutoSize = true;
            this.labelProcessType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProcessType.Location = new System.Drawing.Point(3, 3);
            this.labelProcessType.Margin = new System.Windows.Forms.Padding(3);
            this.labelProcessType.Name = "labelProcessType";
            this.labelProcessType.Size = new System.Drawing.Size(66, 17);
            this.labelProcessType.TabIndex = 0;
            this.labelProcessType.Text = "Process";
            this.labelProcessType.DoubleClick += new System.EventHandler(this.OnProcessMemoryHeaderDoubleClick);
            // 
            // tableLayoutPanelJobHeader
            // 
            this.tableLayoutPanelJobHeader.AutoSize = true;
            this.tableLayoutPanelJobHeader.ColumnCount = 2;
            this.tableLayoutPanelJobHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelJobHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelJobHeader.Controls.Add(this.labelJobsSource, 0, 0);
            this.tableLayoutPanelJobHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelJobHeader.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanelJobHeader.Name = "tableLayoutPanelJobHeader";
            this.tableLayoutPanelJobHeader.RowCount = 1;
            this.tableLayoutPanelJobHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelJobHeader.Size = new System.Drawing.Size(1069, 23);
            this.tableLayoutPanelJobHeader.TabIndex = 19;
            // 
            // labelJobsSource
            // 
            this.labelJobsSource.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelJobsSource.AutoSize = true;
            this.labelJobsSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelJobsSource.Location = new System.Drawing.Point(3, 3);
            this.labelJobsSource.Margin = new System.Windows.Forms.Padding(3);
            this.labelJobsSource.Name = "labelJobsSource";
            this.labelJobsSource.Size = new System.Drawing.Size(125, 17);
            this.labelJobsSource.TabIndex = 1;
            this.labelJobsSource.Text = "Jobs In Machine";
            // 
            // tabSettings
            // 
            this.tabSettings.Location = new System.Drawing.Point(4, 26);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Size = new System.Drawing.Size(1083, 624);
            this.tabSettings.TabIndex = 1;
            this.tabSettings.Text = "Settings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // menuJobTreeView
            // 
            this.menuJobTreeView.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuJobTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addJobToolStripMenuItem,
            this.deleteJobToolStripMenuItem,
            this.getJobFromWelderToolStripMenuItem,
            this.sendJobToWelderToolStripMenuItem,
            this.loadJobFromFileToolStripMenuItem1,
            this.saveJobToFileToolStripMenuItem});
            this.menuJobTreeView.Name = "contextMenuMemoryTreeView";
            this.menuJobTreeView.Size = new System.Drawing.Size(222, 160);
            this.menuJobTreeView.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuMemoryTreeView_Opening);
            // 
            // addJobToolStripMenuItem
            // 
            this.addJobToolStripMenuItem.Image = global::PowerWaveManager.Properties.Resources.list_add;
            this.addJobToolStripMenuItem.Name = "addJobToolStripMenuItem";
            this.addJobToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.addJobToolStripMenuItem.Text = "Add Job";
            this.addJobToolStripMenuItem.Click += new System.EventHandler(this.OnAddMemoryToolStripMenu);
            // 
            // deleteJobToolStripMenuItem
            // 
            this.deleteJobToolStripMenuItem.Image = global::PowerWaveManager.Properties.Resources.list_remove;
            this.deleteJobToolStripMenuItem.Name = "deleteJobToolStripMenuItem";
            this.deleteJobToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.deleteJobToolStripMenuItem.Text = "Delete Job";
            this.deleteJobToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteMemoryToolStripMenu);
            // 
            // getJobFromWelderToolStripMenuItem
            // 
            this.getJobFromWelderToolStripMenuItem.Image = global::PowerWaveManager.Properties.Resources.UploadFile_64x;
            this.getJobFromWelderToolStripMenuItem.Name = "getJobFromWelderToolStripMenuItem";
            this.getJobFromWelderToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.getJobFromWelderToolStripMenuItem.Text = "Get Job From Welder";
            this.getJobFromWelderToolStripMenuItem.Click += new System.EventHandler(this.getJobFromWelderToolStripMenuItem_Click);
            // 
            // sendJobToWelderToolStripMenuItem
            // 
            this.sendJobToWelderToolStripMenuItem.Image = global::PowerWaveManager.Properties.Resources.DownloadFile_64x;
            this.sendJobToWelderToolStripMenuItem.Name = "sendJobToWelderToolStripMenuItem";
            this.sendJobToWelderToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.sendJobToWelderToolStripMenuItem.Text = "Send Job To Welder";
            this.sendJobToWelderToolStripMenuItem.Click += new System.EventHandler(this.sendJobToWelderToolStripMenuItem_Click);
            // 
            // loadJobFromFileToolStripMenuItem1
            // 
            this.loadJobFromFileToolStripMenuItem1.Image = global::PowerWaveManager.Properties.Resources.folder_page;
            this.loadJobFromFileToolStripMenuItem1.Name = "loadJobFromFileToolStripMenuItem1";
            this.loadJobFromFileToolStripMenuItem1.Size = new System.Drawing.Size(221, 26);
            this.loadJobFromFileToolStripMenuItem1.Text = "Load Job From File";
            this.loadJobFromFileToolStripMenuItem1.Click += new System.EventHandler(this.loadJobFromFileToolStripMenuItem1_Click);
            // 
            // saveJobToFileToolStripMenuItem
            // 
            this.saveJobToFileToolStripMenuItem.Image = global::PowerWaveManager.Properties.Resources.page_save;
            this.saveJobToFileToolStripMenuItem.Name = "saveJobToFileToolStripMenuItem";
            this.saveJobToFileToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.saveJobToFileToolStripMenuItem.Text = "Save Job To File";
            this.saveJobToFileToolStripMenuItem.Click += new System.EventHandler(this.saveJobToFileToolStripMenuItem_Click);
            // 
            // JobMemoriesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1095, 715);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "JobMemoriesForm";
            this.Text = "UserInterfaceForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JobMemoriesForm_FormClosing);
            this.Load += new System.EventHandler(this.JobModeInterfaceForm_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelModuleSelect.ResumeLayout(false);
            this.tableLayoutPanelModuleSelect.PerformLayout();
            this.tabControlSettings.ResumeLayout(false);
            this.tabJobs.ResumeLayout(false);
            this.tabJobs.PerformLayout();
            this.tableLayoutPanel_tabMemory.ResumeLayout(false);
            this.tableLayoutPanel_tabMemory.PerformLayout();
            this.tableLayoutPanelJobButtons.ResumeLayout(false);
            this.tableLayoutPanelJobButtons.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel_MemoryControl.ResumeLayout(false);
            this.tableLayoutPanel_MemoryControl.PerformLayout();
            this.tableLayoutPanel_ProcessMemoryHeader.ResumeLayout(false);
            this.tableLayoutPanel_ProcessMemoryHeader.PerformLayout();
            this.tableLayoutPanelJobHeader.ResumeLayout(false);
            this.tableLayoutPanelJobHeader.PerformLayout();
            this.menuJobTreeView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion designer
    }
}
