/*
 * Shows the setup parameters of a device's user interface or wire drive modules, or of backup
 * settings passed in, as a two-column list, and lets the user change a value by double-clicking a
 * row or pressing Enter. On Load in live mode, the controller supplies the module list, and
 * ConfigureUI fills the combo box. Setting the combo's first index raises SelectedIndexChanged,
 * which reads parameters into userInterfaceSettings and redraws the list through
 * DisplayListofParameters. An edit goes through a selection dialog and SetSelectedParameter, then
 * the list refreshes. Turning on the parameter whose name contains "P.514 " starts
 * GenerateUSBKeyAsync, which picks a USB drive and writes a key file there or to a folder the user
 * chooses.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using GarroRix;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.Feedhead;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.USBClasses;
using PWMLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PowerWaveManager.Feedhead
{
    /// <summary>
    /// The form works in two modes chosen at construction: a live mode that reads and writes
    /// through SetupParametersController, and a read-only backup mode that only displays the
    /// settings object it was given.
    /// </summary>
    public class SetupParametersForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Initialize a new instance of the SetupParametersForm class
        /// </summary>
        public SetupParametersForm(BusinessLogic.BackupClasses.IUserInterface userInterfaceSettings, int groupNum)
        {
            // groupID must be set before Initialize, because Initialize passes it to the
            // SetupParametersController constructor.
            this.groupID = groupNum;
            Initialize(userInterfaceSettings);
        }

        /// <summary>
        /// Initialize a new instance of the SetupParametersForm class
        /// </summary>
        public SetupParametersForm(BusinessLogic.BackupClasses.IUserInterface userInterfaceSettings)
        {
            // A group of 0 makes ConfigureUI choose its layout from the module count alone.
            this.groupID = 0;
            Initialize(userInterfaceSettings);
        }

        /// <summary>
        /// Both constructors share this. A null settings argument means live mode, with settings
        /// taken from UserInterfaceController. A non-null argument means backup mode, which skips
        /// device reads, blocks edits and leaves USB key generation without a module.
        /// </summary>
        private void Initialize(BusinessLogic.BackupClasses.IUserInterface userInterfaceSettings)
        {
            InitializeComponent();
            GARSAREXFunctions.FixDialogFont(this);

            GARSAREXFunctions.FixWindowTheme(lstSetup);

            // Built only after groupID is assigned, since the controller receives the group number
            // here.
            setupParametersController = new BusinessLogic.SetupParametersController(this.groupID);
            // Starts empty; in backup mode it stays empty, so the group-matching loop in
            // comboModuleSelect_SelectedIndexChanged finds nothing.
            uiModuleList = new List<UserInterfaceModule>();

            if (userInterfaceSettings == null)
            {
                this.userInterfaceSettings = UserInterfaceController.GetUserInterface();
            }
            else
            {
                this.userInterfaceSettings = userInterfaceSettings;
                // This flag is checked by Load, the selection handler, the double-click handler
                // and GenerateUSBKeyAsync, so it must not change after construction.
                this.lookingAtBackup = true;
            }

            this.btnBlinkLight.Text = Localizer.GetLocalizedUIString("msg_blinkLight");
            this.lblModuleSelect.Text = Localizer.GetLocalizedUIString("ui_lblModuleSelect");
            this.txtUIModel.Text = Localizer.GetLocalizedUIString("ui_txtUIModel");

            this.columnHeaderParamName.Text = Localizer.GetLocalizedUIString("msg_Parameter");
            this.columnHeaderParamValue.Text = Localizer.GetLocalizedUIString("msg_Value");

            // Create handlers for USB drive events
            this.driveDetector = new DriveDetector(this);
            // These three subscriptions are removed again in Dispose, when the detector is
            // released.
            this.driveDetector.DeviceArrived += new DriveDetectorEventHandler(OnDriveArrived);
            this.driveDetector.DeviceAdded += new DriveDetectorEventHandler(OnDriveAdded);
            this.driveDetector.DeviceRemoved += new DriveDetectorEventHandler(OnDriveRemoved);
        }

        /// <summary>
        /// Used only for the trace messages written while polling for an inserted USB drive.
        /// </summary>
        private NLog.Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// In live mode this checks the connection and loads the module list. It then configures
        /// the controls, and selecting the first combo entry loads and shows that module's
        /// parameters. In backup mode it configures the controls for the stored settings instead.
        /// The two detection flags then pick the caption texts or hide the module controls.
        /// </summary>
        private void SetupParametersForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Filled through ref by ConfigureModuleList or ConfigureUIForBackup. When both
                // stay false, every module selection control is hidden below.
                bool uiDetected = false, wdDetected = false;
                if (!lookingAtBackup)
                {
                    this.Cursor = Cursors.WaitCursor;

                    if (setupParametersController.NoConnection())
                    {
                        base.OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                        // Returning inside the try still runs the finally block, so the wait
                        // cursor is restored.
                        return;
                    }
                    uiModuleList = setupParametersController.ConfigureModuleList(ref uiDetected, ref wdDetected);

                    // This check must come before ConfigureUI, because PopulateModuleComboBox sets
                    // SelectedIndex to 0, and that throws on an empty combo box.
                    if (uiModuleList.Count == 0)
                    {
                        base.OnDisplayError(Localizer.GetLocalizedUIString("error_noUserInt"), string.Empty, SystemIcons.Exclamation);
                        return;
                    }
                    ConfigureUI();
                }
                else
                {
                    ConfigureUIForBackup(ref uiDetected, ref wdDetected);
                }

                // A detected user interface takes precedence over a wire drive when both flags are
                // set.
                if (uiDetected)
                {
                    this.lblModuleSelect.Text = Localizer.GetLocalizedUIString("ui_lblModuleSelect");
                    this.txtUIModel.Text = Localizer.GetLocalizedUIString("ui_txtUIModel");
                }
                else if (wdDetected)
                {
                    this.txtUIModel.Text = Localizer.GetLocalizedUIString("feeder_txtWFModel");
                }
                else
                {
                    // With neither kind detected, the model caption, the module selector, its
                    // label and the blink button are all hidden and disabled.
                    this.txtUIModel.Text = string.Empty;
                    this.txtUIModel.Enabled = this.txtUIModel.Visible = this.lblUIModel.Visible = this.txtUIModel.Enabled = false;
                    this.lblModuleSelect.Text = string.Empty;
                    this.lblModuleSelect.Enabled = this.lblModuleSelect.Visible = this.comboModuleSelect.Visible = this.comboModuleSelect.Visible = btnBlinkLight.Enabled = btnBlinkLight.Visible = false;
                }
            }
            catch (ServerException sException)
            {
                // Only server and ArcLink errors are reported here; any other exception leaves
                // Load after the cursor is reset.
                base.OnServerException(sException);
            }
            catch (ArcLinkError aException)
            {
                base.OnArclinkError(aException, false, false, null);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A negative value forces the module combo box in ConfigureUI. A positive value shows the
        /// fixed model label, and 0 lets the module count decide. The selection handler also
        /// prefers a module whose group equals this value.
        /// </summary>
        private int groupID;
        /// <summary>
        /// Kept in the same order as the combo box items and the controller's own module list, so
        /// one SelectedIndex addresses all three.
        /// </summary>
        private List<UserInterfaceModule> uiModuleList;
        /// <summary>
        /// The module whose parameters the list currently shows. Double-click edits are sent to it.
        /// </summary>
        private UserInterfaceModule displayedModule;
        /// <summary>
        /// Source of the rows in DisplayListofParameters; in live mode ReadMachineParameters
        /// refills it on every selection change.
        /// </summary>
        private BusinessLogic.BackupClasses.IUserInterface userInterfaceSettings;
        /// <summary>
        /// True only when a settings object was passed to the constructor.
        /// </summary>
        private bool lookingAtBackup;
        private int[] setupParamsOrder = {
                                      0, 1, 16, 2, 3, 4, 5, 6, 17, 18, 7, 8, 19, 20, 21, 22, 23, 24, 9, 10, 11, 12, 13, 14, 15
                                  };
        /// <summary>
        /// All device access in this form goes through this controller, which holds the group
        /// number it was built with.
        /// </summary>
        private BusinessLogic.SetupParametersController setupParametersController;

        /// <summary>
        /// Fill in the module selection combo box with all the UI and WD module names
        /// </summary>
        private void PopulateModuleComboBox()
        {
            // Clearing also resets SelectedIndex to -1, so setting it to 0 below always counts as
            // a change and raises SelectedIndexChanged, which loads the first module's parameters.
            comboModuleSelect.Items.Clear();
            foreach (UserInterfaceModule module in uiModuleList)
            {
                // Names are added in list order; other code relies on combo index i meaning
                // uiModuleList[i].
                comboModuleSelect.Items.Add(module.moduleName);
            }
            comboModuleSelect.SelectedIndex = 0;
        }

        /// <summary>
        /// Set up the user interface
        /// </summary>
        private void ConfigureUI()
        {
            PopulateModuleComboBox();
            // Three layouts. With a negative group, or a GUI display and several modules, the
            // combo box and blink button are shown and the model label is hidden. With a positive
            // group, the model label is shown. Otherwise the module count decides, so 3 modules
            // show the combo box while 1 module shows the model label.
            if (groupID < 0 || (GARSAREXHelper.UsesGUIDisplay && uiModuleList.Count > 1))
            {
                comboModuleSelect.Visible = lblModuleSelect.Visible = btnBlinkLight.Visible = comboModuleSelect.Enabled = lblModuleSelect.Enabled = btnBlinkLight.Enabled = true;
                txtUIModel.Enabled = lblUIModel.Enabled = txtUIModel.Visible = lblUIModel.Visible = false;
            }
            else if (groupID > 0)
            {
                comboModuleSelect.Visible = lblModuleSelect.Visible = comboModuleSelect.Enabled = lblModuleSelect.Enabled = false;
                txtUIModel.Visible = lblUIModel.Visible = txtUIModel.Enabled = lblUIModel.Enabled = true;
                btnBlinkLight.Visible = btnBlinkLight.Enabled = false;
                // For a fixed group, blinking is offered when there are several modules to tell
                // apart.
                if (uiModuleList.Count > 1)
                {
                    btnBlinkLight.Visible = btnBlinkLight.Enabled = true;
                }
                // SelectedIndex is 0 after PopulateModuleComboBox, so this checks the first
                // module. More than one feed head also enables the blink button.
                if (uiModuleList[comboModuleSelect.SelectedIndex].numFeedHeads > 1)
                {
                    btnBlinkLight.Visible = btnBlinkLight.Enabled = true;
                }
            }
            else
            {
                // With a group of 0, the count chooses: 2 or more modules show the selector and
                // blink button, exactly 1 shows the model label, and 0 shows neither, though Load
                // returns before that case.
                comboModuleSelect.Visible = lblModuleSelect.Visible = btnBlinkLight.Visible = comboModuleSelect.Enabled = lblModuleSelect.Enabled = btnBlinkLight.Enabled = (uiModuleList.Count > 1);
                txtUIModel.Visible = lblUIModel.Visible = txtUIModel.Enabled = lblUIModel.Enabled = (uiModuleList.Count == 1);
            }
        }



        /// <summary>
        /// Set up the user interface for the backup parameters
        /// </summary>
        /// <param name="uiDetected">Set if a user interface is required</param>
        /// <param name="wdDetected">Set if a wire drive is required</param>
        private void ConfigureUIForBackup(ref bool uiDetected, ref bool wdDetected)
        {
            // Backup data has no device to select or blink, so only the model label row is shown.
            comboModuleSelect.Visible = lblModuleSelect.Visible = btnBlinkLight.Visible = comboModuleSelect.Enabled = lblModuleSelect.Enabled = btnBlinkLight.Enabled = false;
            txtUIModel.Visible = lblUIModel.Visible = txtUIModel.Enabled = lblUIModel.Enabled = true;
            // Called directly because the empty combo box never raises the event. In backup mode
            // the handler builds a blank module and skips the device read.
            comboModuleSelect_SelectedIndexChanged(comboModuleSelect, new EventArgs());
            // A backup that is not headless counts as a user interface; a headless one counts as a
            // wire drive, which picks the caption Load shows.
            if (userInterfaceSettings.HeadlessUI == false)
            {
                uiDetected = true;
            }
            else
            {
                wdDetected = true;
            }
        }

        /// <summary>
        /// Start or stop the user interface status light blinking by clicking the Blink Light button
        /// </summary>
        private void btnBlinkLight_Click(object sender, EventArgs e)
        {
            // The modal message box holds this method until the user clicks OK, so the light
            // blinks exactly as long as the box is open.
            setupParametersController.StartBlinkingIndicator(comboModuleSelect.SelectedIndex);
            MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_StatusBlinking"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            setupParametersController.StopBlinkingIndicator(comboModuleSelect.SelectedIndex);
        }

        /// <summary>
        /// Display the parameters of the selected User Interface
        /// </summary>
        private void comboModuleSelect_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // In backup mode a blank module stands in, since no device objects exist. The loop
            // then replaces the choice with the last module whose group equals groupID. With
            // groupID 0 and a module in group 0, that module is shown whatever the combo box says.
            UserInterfaceModule ui = lookingAtBackup ? new UserInterfaceModule() : uiModuleList[comboModuleSelect.SelectedIndex];
            foreach (UserInterfaceModule moduleInList in uiModuleList)
            {
                if (this.groupID == moduleInList.group)
                {
                    ui = moduleInList;
                }
            }
            // Recorded so a later double-click sends its change to the module whose values are on
            // screen.
            displayedModule = ui;
            try
            {
                // Both the inner and outer finally blocks restore the default cursor, so it is
                // reset even if the inner handlers throw.
                this.Cursor = Cursors.WaitCursor;
                // Backup mode takes the model name from the stored module info, because the blank
                // module has none.
                lblUIModel.Text = lookingAtBackup ? this.userInterfaceSettings.ModuleInfo.modelName : ui.moduleName;
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    if (!lookingAtBackup)
                    {
                        // Only live mode reads the device. The values land in
                        // userInterfaceSettings, which DisplayListofParameters reads next.
                        setupParametersController.ReadMachineParameters(userInterfaceSettings, ui.uiObj, ui.wd1Obj, true, false);
                    }

                    DisplayListofParameters();

                    // Resized after the rows are filled, so the widths fit the new texts.
                    columnHeaderParamName.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                    columnHeaderParamValue.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                }
                catch (ServerException sException)
                {
                    base.OnServerException(sException);
                }
                catch (ArcLinkError aException)
                {
                    base.OnArclinkError(aException, false, false, null);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Populate the listview with the machine parameters
        /// </summary>
        private void DisplayListofParameters()
        {
            // BeginUpdate and EndUpdate stop redrawing while rows are rebuilt. The list is
            // re-enabled because an earlier empty result disabled it.
            lstSetup.BeginUpdate();
            lstSetup.Items.Clear();
            lstSetup.Enabled = true;
            // Restores the value column when an earlier empty result removed it.
            if (!lstSetup.Columns.Contains(columnHeaderParamValue)) { lstSetup.Columns.Add(columnHeaderParamValue); }

            foreach (SetupAttribute param in userInterfaceSettings.SetupSecurityAttributes)
            {
                // Attributes not marked valid are left out of the list completely.
                if (param.valid)
                {
                    ListViewItem setupListItem = CreateParameterListItem(param);
                    lstSetup.Items.Add(setupListItem);
                    // Index is known only after Add, so the tint is applied afterwards. Rows 1, 3,
                    // 5 get the tinted color and rows 0, 2, 4 the window color.
                    setupListItem.BackColor = setupListItem.Index % 2 != 0 ? Color.FromArgb(0xEAF2FA) : SystemColors.Window;
                }
            }

            // Placeholder rows carry no Tag. Disabling the list keeps them from being edited, and
            // removing the value column leaves a single column for the message.
            if (lstSetup.Items.Count == 0)
            {
                lstSetup.Enabled = false;
                lstSetup.Items.Add(Environment.NewLine);
                lstSetup.Items.Add(Localizer.GetLocalizedUIString("ui_No_Parameters"));
                lstSetup.Columns.Remove(columnHeaderParamValue);
            }

            lstSetup.EndUpdate();
        }

        /// <summary>
        /// Create a listview item with a proper text until for display 
        /// </summary>
        /// <param name="parameter">parameter that has to be created as a listview item</param>
        /// <returns>listview item with a proper text</returns>
        private ListViewItem CreateParameterListItem(SetupAttribute parameter)
        {
            // The first column shows the attribute name; the value becomes the one subitem.
            ListViewItem item = new ListViewItem {Text = parameter.attrName};
            if (parameter.attrType == PropertyType.Short ||
                parameter.attrType == PropertyType.ShortMachineVoltage ||
                parameter.attrType == PropertyType.ShortDriveFeedAccelRate ||
                parameter.attrType == PropertyType.ShortDriveFeedVelocity ||
                parameter.attrType == PropertyType.ShortInch ||
                parameter.attrType == PropertyType.ShortIPM ||
                parameter.attrType == PropertyType.ShortPercentage)
            {
                item.SubItems.Add(string.Format("{0:f" + parameter.decimalPlaces + "}", Convert.ToDouble(parameter.currentValue)));
            }
            else
            {
                // Any other type is shown exactly as the stored string.
                item.SubItems.Add(parameter.currentValue);
            }

            // "wrench" is one of the keys registered in imageList1, which is the list's small
            // image list.
            item.ImageKey = "wrench";

            // The attribute is kept in Tag so the double-click handler can recover which parameter
            // a row stands for.
            item.Tag = parameter;
            return item;
        }

        /// <summary>
        /// Open the Parameter's dialog by double clicking the list and don't allow machine parameter changes during a backup
        /// </summary>
        private void lstSetup_DoubleClick(object sender, EventArgs e)
        {
            // Backup data is read-only; edits are ignored.
            if (lookingAtBackup) { return; }

            if (lstSetup.SelectedItems.Count == 0)
            { return; }

            // The module whose parameters are displayed is the one that receives the change.
            UserInterfaceModule uiModule = displayedModule ?? setupParametersController.GetUIModule(comboModuleSelect.SelectedIndex);
            // Set only when the security parameter is switched to a nonzero choice; a USB key is
            // offered after the value has been sent.
            bool isSecurityParam = false;
            try
            {
                // Only rows made by CreateParameterListItem carry an attribute here. The
                // placeholder rows sit in a disabled list and cannot be activated.
                SetupAttribute selectedParameter = (SetupAttribute)lstSetup.SelectedItems[0].Tag;
                if (!selectedParameter.valid)
                { return; }

                // The attribute type selects the dialog: a two-way choice for Boolean, a dropdown
                // of enumerations for the three enum types, and a text entry with limits for
                // everything else. A cancelled dialog returns without sending anything.
                switch (selectedParameter.attrType)
                {
                    case PropertyType.Boolean:
                        int boolIndex;
                        if (!GetBoolParameterSelection(selectedParameter, out boolIndex)) { return; }
                        // Any index above 0 is sent as true, so a choice of index 1 means true.
                        setupParametersController.SetSelectedParameter(selectedParameter, uiModule, boolIndex > 0);
                        // For a name containing "P.514 " with choice index 1, isSecurityParam
                        // becomes true and key generation starts after the set.
                        isSecurityParam = selectedParameter.attrName.Contains("P.514 ") && boolIndex > 0;
                        break;
                    case PropertyType.ByteEnum:    //these three represent an enumeartion
                    case PropertyType.ShortEnum:
                    case PropertyType.Enum:
                        int enumIndex;
                        if (!GetEnumParameterSelection(selectedParameter, out enumIndex)) { return; }
                        // The dialog was built from this same enumerations list, so its selected
                        // index addresses the matching entry. The entry's EnumValue is sent as a
                        // string.
                        setupParametersController.SetSelectedParameter(selectedParameter, uiModule, selectedParameter.enumerations[enumIndex].EnumValue.ToString());
                        isSecurityParam = selectedParameter.attrName.Contains("P.514 ") && enumIndex > 0;
                        break;
                    default:
                        string paramValue;
                        if (!GetNumericParameterSelection(selectedParameter, out paramValue)) { return; }
                        setupParametersController.SetSelectedParameter(selectedParameter, uiModule, paramValue);
                        break;
                }

                // The call is not awaited. It runs synchronously through the confirmation box and
                // returns here at its first pending await, so the refresh below can run while
                // drive selection is still in progress.
                if (isSecurityParam) { this.GenerateUSBKeyAsync(); }

                //refresh
                comboModuleSelect_SelectedIndexChanged(null, new EventArgs());
            }
            catch (ServerException sException)
            {
                base.OnServerException(sException);
            }
            catch (ArcLinkError aException)
            {
                base.OnArclinkError(aException, false, false, null);
            }
            catch (Exception dblClickException)
            {
                // Unlike Load, this handler also reports every other exception, including failures
                // inside the dialogs.
                base.OnException(dblClickException);
            }
        }

        /// <summary>
        /// Open the Bool Selection dialog
        /// </summary>
        /// <param name="selectedParameter">Parameter to modify</param>
        /// <param name="selectedIndex">Index chosen from the dialog</param>
        /// <returns>True if a selection was made, false if action was canceled</returns>
        private bool GetBoolParameterSelection(SetupAttribute selectedParameter, out int selectedIndex)
        {
            // Stays -1 when the dialog is cancelled; callers return before reading it in that
            // case.
            selectedIndex = -1;
            // The Boolean form passes no item list, only the current value and the true flag; the
            // caller reads a selected index of 0 as false and anything above as true.
            using (SelectDropdownForm dlg = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.DropDown, null, null, selectedParameter.currentValue, true))
            {
                dlg.Text = selectedParameter.attrName;
                if (dlg.ShowDialog() != DialogResult.OK) { return false; }
                // Read inside the using block, before the dialog is disposed.
                selectedIndex = dlg.cbItems.SelectedIndex;
            }
            return true;
        }

        /// <summary>
        /// Open the Enumeration Selection dialog
        /// </summary>
        /// <param name="selectedParameter">Parameter to modify</param>
        /// <param name="selectedIndex">Index chosen from the dialog</param>
        /// <returns>True if a selection was made, false if action was canceled</returns>
        private bool GetEnumParameterSelection(SetupAttribute selectedParameter, out int selectedIndex)
        {
            selectedIndex = -1;
            // The enumerations are handed to the dialog as its items, which keeps the returned
            // index aligned with selectedParameter.enumerations.
            using (
                SelectDropdownForm dlg = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.DropDown, null,
                                                                selectedParameter.enumerations, selectedParameter.currentValue, false))
            {
                dlg.Text = selectedParameter.attrName;
                if (dlg.ShowDialog() != DialogResult.OK) { return false; }
                selectedIndex = dlg.cbItems.SelectedIndex;
            }
            return true;
        }

        /// <summary>
        /// Open a Numeric Selection dialog
        /// </summary>
        /// <param name="selectedParameter">Parameter to modify</param>
        /// <param name="paramValue">Returns the text from the dialog</param>
        /// <returns>True if a selection was made, false if action was canceled</returns>
        private bool GetNumericParameterSelection(SetupAttribute selectedParameter, out string paramValue)
        {
            // The text-entry form receives the current value and shows the device's low and high
            // limits set below.
            using (
                SelectDropdownForm dlg = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.TextMachineLimits,
                                                                selectedParameter.currentValue, null, null, false))
            {
                dlg.Text = selectedParameter.attrName;
                // Uses the same short-type formatting as CreateParameterListItem, so the edit box
                // starts with the text the list shows.
                if (selectedParameter.attrType == PropertyType.Short ||
                    selectedParameter.attrType == PropertyType.ShortMachineVoltage ||
                    selectedParameter.attrType == PropertyType.ShortDriveFeedAccelRate ||
                    selectedParameter.attrType == PropertyType.ShortDriveFeedVelocity ||
                    selectedParameter.attrType == PropertyType.ShortInch ||
                    selectedParameter.attrType == PropertyType.ShortIPM ||
                    selectedParameter.attrType == PropertyType.ShortPercentage)
                {
                    dlg.txtValue.Text = string.Format("{0:f" + selectedParameter.decimalPlaces + "}", Convert.ToDouble(selectedParameter.currentValue));
                }
                else
                {
                    dlg.txtValue.Text = selectedParameter.currentValue;
                }
                // Both limits are formatted with the parameter's decimal places, so they line up
                // with the value's precision.
                dlg.lblMachineLow.Text = string.Format("{0:f" + selectedParameter.decimalPlaces + "}", selectedParameter.lowLimit);
                dlg.lblMachineHigh.Text = string.Format("{0:f" + selectedParameter.decimalPlaces + "}", selectedParameter.highLimit);
                // paramValue is filled even when the dialog is cancelled; the caller ignores it
                // when this returns false.
                bool success = dlg.ShowDialog() == DialogResult.OK;
                paramValue = dlg.txtValue.Text;
                return success;
            }
        }

        /// <summary>
        /// Open the Parameter's dialog by pressing the Enter Key
        /// </summary>
        private void lstSetup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter takes the same path as a double-click, which acts on the first selected row.
            if (e.KeyCode == Keys.Return)
            {
                lstSetup_DoubleClick(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Shows help for the row under the mouse. It splits the row text on spaces and looks for
        /// tokens containing "P.", strips parentheses, and reads the number after the dot. For
        /// "Speed (P.123)" the token "(P.123)" becomes "P.123" and then 123, and the help text
        /// comes from the keys "pnum123" and "pnum123desc".
        /// </summary>
        private void lstSetup_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Marked handled first, so the default help processing never runs, even when no row is
            // hit.
            hlpevent.Handled = true;

            ListViewHitTestInfo hit = lstSetup.HitTest(lstSetup.PointToClient(hlpevent.MousePos));
            if (hit.Item == null) { return; }

            try
            {
                string[] itemTokens = hit.Item.Text.Split(' ');
                for (int i = 0; i < itemTokens.Length; i++)
                {
                    // Every token containing "P." opens its own modal window, one after another.
                    if (!itemTokens[i].Contains("P.")) { continue; }
                    itemTokens[i] = itemTokens[i].Replace("(", string.Empty);
                    itemTokens[i] = itemTokens[i].Replace(")", string.Empty);
                    string[] itemTokenArray = itemTokens[i].Split('.');
                    // A non-numeric part after the dot makes Convert.ToInt32 throw; the catch
                    // below logs it and no further tokens are handled.
                    int paramID = Convert.ToInt32(itemTokenArray[1]);

                    // A small tool window placed at the mouse position, with no taskbar entry.
                    Form toolTip = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, Text = "P." + paramID.ToString(), Width = 400, Height = 300, StartPosition = FormStartPosition.Manual, Left = hlpevent.MousePos.X, Top = hlpevent.MousePos.Y, ShowInTaskbar = false };
                    WebBrowser helpBrowser = new WebBrowser();
                    helpBrowser.Parent = toolTip;
                    helpBrowser.Dock = DockStyle.Fill;

                    // Navigation, drops and browser shortcuts are turned off, so the window shows
                    // only the text set below.
                    helpBrowser.AllowNavigation = false;
                    helpBrowser.AllowWebBrowserDrop = false;
                    helpBrowser.WebBrowserShortcutsEnabled = false;

                    // The heading combines the parameter number with its localized name, and the
                    // localized description follows it.
                    string text = "<h3>P." + paramID.ToString();
                    text += ": " + Localizer.GetLocalizedUIString("pnum" + paramID.ToString()) + "</h3>";
                    text += Localizer.GetLocalizedUIString("pnum" + paramID.ToString() + "desc");
                    helpBrowser.DocumentText = text;

                    // Modal, so the user must close each help window before the next token is
                    // processed.
                    toolTip.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Help errors are only logged; nothing is shown to the user.
                Program.Log(ex, TraceEventType.Error);
            }
        }

        /// <summary>
        /// Poll interval for USB drive checks. Ten intervals, 5000 ms, is the wait budget passed on
        /// when asking the user to insert a drive.
        /// </summary>
        const int USB_DRIVE_CHANGE_POLL_IN_MS = 500;    // Make sure we see a USB plug and unplug, even though we might miss an insert or remove event

        /// <summary>
        /// Obtain user confirmation to launch the process of generating a USB security key,
        /// and then perform the steps to generate and save the USB security key if the user 
        /// agrees.
        /// </summary>
        private async void GenerateUSBKeyAsync()
        {
            // Confirms with the user, selects a drive, then writes the key file. The root folder
            // and subfolder on the drive decide where it goes. On access denied it offers a save
            // to the Documents folder with copy instructions, and finally it reports the result.
            UserInterfaceModule uiModule = null;
            // The target module comes from the combo box selection index, not from
            // displayedModule.
            if (!lookingAtBackup)
            { uiModule = this.uiModuleList[this.comboModuleSelect.SelectedIndex]; }

            // In backup mode uiModule stays null, so no key is generated.
            if (uiModule == null) { return; }   // We must have a UI to generate security key

            // The user's choice to create and save USB key was through the set dialog user workflow
            // explictly as part of the overall user workflow, so from a user experience perspective
            // it is okay to be default on this parameter setup dialog.
            // Announce to user that security key creation takes place for this set dialog
            var uiLockedMsg = string.Format(Localizer.GetLocalizedUIString("msg_usbkey_device_is_locked"), uiModule.moduleName);
            var confirmMsg = uiLockedMsg + "\n\n" + Localizer.GetLocalizedUIString("msg_usbkey_create_key_question");
            // Any answer other than Yes ends here, before any drive is touched.
            if (DialogResult.Yes != MessageBox.Show(this.ParentForm, confirmMsg, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            { return; }

            // Null means the user cancelled or no drive appeared in time.
            System.IO.DriveInfo usbDrive = await GetUSBDriveSelection(uiLockedMsg);

            if (usbDrive == null) { return; }   // We must have a USB drive selected to save security key

            // Refers only to a folder this call created. The finally block deletes it again if no
            // key file was written.
            DirectoryInfo newLemWorkflowDir = null;
            bool isUsbKeySuccessful = false; bool haveUserCopyUSBKey = false;
            string saveToPath = string.Empty; string copyDefaultUrl = string.Empty;
            string lastUserMessage = string.Empty;
            string additionalInstructions = string.Empty;
            bool isLemWorkflowDirPresent = false;
            bool isLemWorkflowSubDirPresent = false;

            // Don't alert user to any problems until and unless key file is created, so wrap all key file prep into local try-catch
            try
            {
                DirectoryInfo driveRootDir = usbDrive.RootDirectory;

                // See if the work root folder has already been created on the USB drive
                string lemWorkflowDirPath = driveRootDir.FullName + USBDrive.LEMRootFolder;
                var lemFilenameDotExten = USBDrive.LEMFileNameDotExtension(LEMWorkType.FactoryRobot);
                string existingKeyDirPath = null;
                // Three cases: without the root work folder, the key goes to the drive root. With
                // the root folder but no subfolder, the subfolder is created. With both present,
                // the existing subfolder is used.
                if (!Directory.Exists(lemWorkflowDirPath))
                {
                    // Key file can be saved directly to root of drive
                    existingKeyDirPath = driveRootDir.FullName;
                }
                else
                {
                    isLemWorkflowDirPresent = true;

                    // See if the LEM sub-folder, for .txt Key files has already been created on the USB drive
                    existingKeyDirPath = driveRootDir.FullName + USBDrive.LEMSubfolder(LEMWorkType.FactoryRobot);
                    if (!Directory.Exists(existingKeyDirPath))
                    {
                        // Create the LEM sub-folder on USB drive
                        newLemWorkflowDir = driveRootDir.Root.CreateSubdirectory(USBDrive.LEMSubfolder(LEMWorkType.FactoryRobot));
                        existingKeyDirPath = newLemWorkflowDir.FullName;
                    }
                    else
                    { isLemWorkflowSubDirPresent = true; }
                }

                // The physical media's serial number is combined with the module's object to make
                // the key, which ties the key to this drive and this module.
                var physicalDriveInfo = new USBPhysicalMedia(usbDrive);

                // Generate the USB key information in a format that can be saved to a file and used to unlock the machine
                var usbKeyFileContents = USBKey.GenerateKey(uiModule.uiObj, physicalDriveInfo.SerialNumber);

                // Save USB key into the work folder on USB drive that allows that specific drive to unlock a robot for access
                // Default file to be saved into LEM work folder path
                string[] lemKeyFilesInPath = Directory.GetFiles(existingKeyDirPath, USBDrive.LEMFileNameSearchPattern(LEMWorkType.FactoryRobot), SearchOption.TopDirectoryOnly);
                // The suffix is derived from the key files already in the target folder, and the
                // same steps are repeated for the Documents folder below.
                int newKeyFileNumberSuffix = USBDrive.NextLEMFileNameSuffix(LEMWorkType.FactoryRobot, lemKeyFilesInPath);
                string newKeyFileName = USBDrive.LEMFileName(LEMWorkType.FactoryRobot, newKeyFileNumberSuffix);
                var lemKeyFileFullPath = existingKeyDirPath + Path.DirectorySeparatorChar + newKeyFileName;

                try
                {
                    // Save USB key, overwriting existing and increment number, if present
                    using (System.IO.FileStream lemKeyStream = File.OpenWrite(lemKeyFileFullPath))
                    {
                        // Encoding.Default is the system's default code page, and the local copy
                        // below uses the same encoding.
                        byte[] buffer = Encoding.Default.GetBytes(usbKeyFileContents);
                        lemKeyStream.Write(buffer, 0, buffer.Length);
                        lemKeyStream.Close();

                        // Set only after the write finished, so the finally block keeps any folder
                        // that now holds a key.
                        isUsbKeySuccessful = true;

                        lastUserMessage = string.Format(Localizer.GetLocalizedUIString("msg_usbkey_remove_drive"), usbDrive.Name, USBDrive.LEMSubfolder(LEMWorkType.FactoryRobot));
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // have slight patronizing to user of potential reasons this is happening
                    var defaultSaveToPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // On access denied, the user may instead save to the Documents folder. The
                    // message then explains how to create the missing folders and copy the file to
                    // the drive.
                    var exploreToDocsFolder = Localizer.GetLocalizedUIString("msg_My_Documents");

                    // The full path that could not be written is shown at the top of the message.
                    saveToPath = existingKeyDirPath + Path.DirectorySeparatorChar + newKeyFileName;
                    var copyPermissionErrorMsg = saveToPath + "\n" + Localizer.GetLocalizedUIString("msg_usb_file_save_error") + "\n" + Localizer.GetLocalizedUIString("msg_usb_file_save_remedy");
                    copyPermissionErrorMsg = copyPermissionErrorMsg + "\n\n" + string.Format(Localizer.GetLocalizedUIString("msg_usb_file_save_option"), exploreToDocsFolder);

                    //If user selects Yes, save to a place they should have WRITE permission
                    if (DialogResult.Yes != MessageBox.Show(this.ParentForm, copyPermissionErrorMsg, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    { return; }

                    // The suffix is recalculated against the key files already in Documents, so a
                    // new number is chosen there too.
                    string[] lemKeyFilesInDefaultPath = Directory.GetFiles(defaultSaveToPath, USBDrive.LEMFileNameSearchPattern(LEMWorkType.FactoryRobot), SearchOption.TopDirectoryOnly);
                    newKeyFileNumberSuffix = USBDrive.NextLEMFileNameSuffix(LEMWorkType.FactoryRobot, lemKeyFilesInDefaultPath);
                    newKeyFileName = USBDrive.LEMFileName(LEMWorkType.FactoryRobot, newKeyFileNumberSuffix);

                    // Empty when the save dialog is cancelled or fails. Then nothing is written,
                    // the success flag stays false, and the method returns at the check below.
                    copyDefaultUrl = GetUSBKeyFileName(defaultSaveToPath, newKeyFileName);

                    if (!string.IsNullOrEmpty(copyDefaultUrl))
                    {
                        // We have location from user to copy USB key; write the data file this time
                        using (FileStream lemKeyStream = File.OpenWrite(copyDefaultUrl))
                        {
                            byte[] buffer = Encoding.Default.GetBytes(usbKeyFileContents);
                            lemKeyStream.Write(buffer, 0, buffer.Length);
                            lemKeyStream.Close();

                            isUsbKeySuccessful = true;
                            var isUniqueDeviceMsg = string.Format(Localizer.GetLocalizedUIString("msg_usbkey_is_unique"), usbDrive.Name);

                            // Instructions are built only for what is missing. A drive without the
                            // root folder gets three lines: make the root folder, make the
                            // subfolder, copy the file.
                            if (!isLemWorkflowDirPresent)
                            {
                                additionalInstructions += " · " + string.Format(Localizer.GetLocalizedUIString("msg_usbkey_make_root_folder"), usbDrive.Name, USBDrive.LEMRootFolder) + "\n";
                            }

                            if (!isLemWorkflowSubDirPresent)
                            {
                                additionalInstructions += " · " + string.Format(Localizer.GetLocalizedUIString("msg_usbkey_make_subfolder"), usbDrive.Name, USBDrive.LEMRootFolder, USBDrive.LEMWorkFolderName[(int)LEMWorkType.FactoryRobot]) + "\n";
                            }

                            additionalInstructions += " · " + string.Format(Localizer.GetLocalizedUIString("msg_usbkey_copy_local_file"), usbDrive.Name, USBDrive.LEMSubfolder(LEMWorkType.FactoryRobot));

                            haveUserCopyUSBKey = true;

                            lastUserMessage = "\n\n" + Localizer.GetLocalizedUIString("msg_usbkey_remaining_instructions");
                            lastUserMessage += "\n\n" + additionalInstructions + "\n\n" + isUniqueDeviceMsg;
                        }
                    }
                }

                // Reached with false after a declined or cancelled local save, and the finally
                // block then removes any folder made here.
                if (!isUsbKeySuccessful) { return; }

                // Announce the successful result and any additional actions needed, to continue enabling and disabling feature workflow
                var lastUserMessageBuf = new StringBuilder();
                // The message names the local path the user chose when a copy is needed, otherwise
                // the file name written to the drive.
                lastUserMessageBuf.AppendFormat(Localizer.GetLocalizedUIString("msg_usbkey_unlock"), uiModule.moduleName, (haveUserCopyUSBKey ? copyDefaultUrl : newKeyFileName));
                lastUserMessageBuf.Append(" " + lastUserMessage);
                MessageBox.Show(this.ParentForm, lastUserMessageBuf.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }
            catch (System.Exception ex)
            {
                // Any other failure is logged with the original exception as its inner exception,
                // and the user sees a generic failure message.
                Program.Log(new ApplicationException("USB key generation failed.", ex), TraceEventType.Error);
                MessageBox.Show(this.ParentForm, Localizer.GetLocalizedUIString("msg_usbkey_failure"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            finally
            {
                // Attempt to defeat broken behavior in LMT drive initialization process, where first file
                // save attempt always "saves" to an alternative location but does not run down the IO stream;
                // not sure how this can be diagnosed or quashed through LMT, but it seems to be a side effect
                // of LMT startup mount process on drive
                // Note: by deleting possible folder that has previously failed as a way of working around
                // LMT failure, we are confirming there is a drive inserted and available to LMT MachultIV
                // control
                try
                {
                    // Runs on every exit path. DirectoryInfo.Delete without recursion removes only
                    // an empty folder, and any exception from it is ignored.
                    if (isUsbKeySuccessful == false) { newLemWorkflowDir?.Delete(); }
                }
                catch { }   // Only here to allow next USB save to look like destroyed first file save did not happen
            }
        }

        /// <summary>
        /// Get the drive used to save the USB security key file
        /// </summary>
        /// <param name="uiLockedMsg">Message shown in the drive selection dialog</param>
        /// <returns>The select drive, or null if no valid selection was made</returns>
        private async Task<System.IO.DriveInfo> GetUSBDriveSelection(string uiLockedMsg)
        {
            // Loops until a drive is chosen or the user backs out. Each break leaves usbDrive
            // null, which the caller reads as cancel.
            System.IO.DriveInfo usbDrive = null;
            bool haveAlreadyPromptedUser = false;

            while (usbDrive == null)
            {
                var driveInfoList = this.USBDriveList;

                // Without a drive, the user is asked to insert one. Cancel gives up; OK waits up
                // to 5000 ms, and giving up follows if nothing appears.
                if (driveInfoList.Count == 0)
                {
                    // No USB drive present, so ask user to insert one if they wish to proceed
                    if (MessageBox.Show(Localizer.GetLocalizedUIString("msg_usbkey_insert_USB_drive"),
                        Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) { break; }

                    haveAlreadyPromptedUser = true;
                    var detectedUsbList = await WaitForUSBDriveInsertion(USB_DRIVE_CHANGE_POLL_IN_MS * 10);
                    if (detectedUsbList == null) { break; }
                    else { driveInfoList = detectedUsbList; }
                }

                if (driveInfoList != null && driveInfoList.Count > 0)
                {
                    usbDrive = driveInfoList[0];
                    // The dialog is skipped only when the user was just prompted and exactly one
                    // drive then appeared. Drives already present at the start always open the
                    // dialog, as does finding two or more.
                    if (haveAlreadyPromptedUser == false || driveInfoList.Count > 1)
                    {
                        // User may want to make the drive selection, ask them
                        var selectDriveDlg = new SelectDropdownForm(uiLockedMsg + "\n" + Localizer.GetLocalizedUIString("msg_usbkey_select_USB_drive"), driveInfoList, usbDrive);
                        selectDriveDlg.Text = Localizer.GetLocalizedUIString("msg_usbkey_drive_selection_caption");
                        if (selectDriveDlg.ShowDialog(this.ParentForm) != DialogResult.OK)
                        {
                            selectDriveDlg.Dispose();
                            usbDrive = null;
                            break;
                        }
                        // The dialog returns the DriveInfo object itself from its selected item,
                        // and it is disposed on both exits.
                        usbDrive = (System.IO.DriveInfo)selectDriveDlg.cbItems.SelectedItem;
                        selectDriveDlg.Dispose();
                    }
                }
            }

            return usbDrive;
        }

        /// <summary>
        /// Prompt user to select USB key file path and name; the default will always
        /// be the exact file contents copy on the USB device
        /// </summary>
        private string GetUSBKeyFileName(string saveDirectory, string fileName)
        {
            // The save dialog can change the process's current directory, so it is recorded here
            // and restored in the finally block.
            var executingDir = System.IO.Directory.GetCurrentDirectory();
            var saveFileDialog = new SaveFileDialog
            {
                DefaultExt = USBDrive.LEMFileNameDotExtension(LEMWorkType.FactoryRobot),
                FileName = fileName,
                OverwritePrompt = true,
                Title = Localizer.GetLocalizedUIString("msg_save_file"),
                Filter = string.Format("Zalberix Electric key files ({0})|{0}|All Files (*.*)|*.*",
                    USBDrive.LEMFileNameSearchPattern(LEMWorkType.FactoryRobot)),
                FilterIndex = 1,
                InitialDirectory = saveDirectory
            };
            try
            {
                // Any result other than Cancel returns the chosen file name.
                if (saveFileDialog.ShowDialog(this) == DialogResult.Cancel) { return string.Empty; }
                else { return saveFileDialog.FileName; }
            }
            catch (Exception ex)
            {
                Program.Log(ex, TraceEventType.Error);
            }
            finally
            {
                try
                {
                    if (executingDir != null)
                    {
                        System.IO.Directory.SetCurrentDirectory(executingDir);
                    }
                }
                catch { }
            }
            // Reached only when showing the dialog threw, which the caller treats like a cancel.
            return string.Empty;
        }

        /// <summary>
        /// Wait for USB drive insertion if no USB drive is present, and 
        /// return list of found USB drives if one is found
        /// </summary>
        /// <param name="timeoutInMilliseconds">Maximum time to wait for USB drive insertion</param>
        /// <returns>List of USB drives found; NULL if no drives are found</returns>
        private async Task<IList<DriveInfo>> WaitForUSBDriveInsertion(int timeoutInMilliseconds = 0)
        {
            // Written by the polling lambda and read after the wait, so the result is whatever the
            // last poll saw.
            IList<DriveInfo> usbDrives = null;

            // The lambda does not use its token or interval arguments. It polls up to 12 times,
            // with countDown going from 11 to 0, and sleeps 500 ms between polls. It stops early
            // as soon as a drive is listed.
            Action<CancellationToken, int> waitForCompletion = (ct, interval) =>
            {
                int countDown = 11;
                while (true)
                {
                    usbDrives = this.USBDriveList;
                    logger.Trace("SetupParametersForm.GenerateUSBKey WaitingForUSBDriveInsertion countDown=" + countDown + " device count=" + usbDrives.Count.ToString() + ".");
                    if (usbDrives != null && usbDrives.Count > 0) { break; }
                    if ((--countDown) < 0) { break; }
                    Thread.Sleep(USB_DRIVE_CHANGE_POLL_IN_MS);
                }
            };

            // A timeout of 0 or less falls back to 5000 ms.
            int pollTimeout = timeoutInMilliseconds > 0 ? timeoutInMilliseconds : USB_DRIVE_CHANGE_POLL_IN_MS * 10;

            await CommonHelpers.WaitForCompletion(waitForCompletion, pollTimeout, USB_DRIVE_CHANGE_POLL_IN_MS);

            // An empty list is reported as null, which the caller treats as no drive found.
            return (usbDrives == null || usbDrives.Count == 0) ? null : usbDrives;
        }

        /// <summary>
        /// The base class requires this override; the form reacts to drives only while generating a
        /// key.
        /// </summary>
        protected override void USBDriveStatusChange()
        {
            // Not used by this form.
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose. The drive detector is
            // disposed and its handlers detached before the designer components.
            if (disposing)
            {
                if (this.driveDetector != null)
                {
                    this.driveDetector.Dispose();
                    this.driveDetector.DeviceArrived -= new DriveDetectorEventHandler(OnDriveArrived);
                    this.driveDetector.DeviceAdded -= new DriveDetectorEventHandler(OnDriveAdded);
                    this.driveDetector.DeviceRemoved -= new DriveDetectorEventHandler(OnDriveRemoved);
                    this.driveDetector = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnBlinkLight;
        private System.Windows.Forms.Label lblModuleSelect;
        private System.Windows.Forms.ComboBox comboModuleSelect;
        /// <summary>
        /// Holds the small row icons; the "wrench" key is the one CreateParameterListItem assigns
        /// to every parameter row.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelModuleSelect;
        private GarroRix.ListViewDblBuf lstSetup;
        private System.Windows.Forms.ColumnHeader columnHeaderParamName;
        private System.Windows.Forms.ColumnHeader columnHeaderParamValue;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.Label txtUIModel;
        private System.Windows.Forms.Label lblUIModel;

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupParametersForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelModuleSelect = new System.Windows.Forms.TableLayoutPanel();
            this.txtUIModel = new System.Windows.Forms.Label();
            this.lblUIModel = new System.Windows.Forms.Label();
            this.btnBlinkLight = new System.Windows.Forms.Button();
            this.comboModuleSelect = new System.Windows.Forms.ComboBox();
            this.lblModuleSelect = new System.Windows.Forms.Label();
            this.lstSetup = new GarroRix.ListViewDblBuf();
            this.columnHeaderParamName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderParamValue = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelModuleSelect.SuspendLayout();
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
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.BackgroundImage = Properties.Resources.toolbarback;
            this.miniToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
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
            this.tableLayoutPanelMain.Controls.Add(this.lstSetup, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(480, 357);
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
            this.tableLayoutPanelModuleSelect.Controls.Add(this.txtUIModel, 0, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.lblUIModel, 1, 1);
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
            this.tableLayoutPanelModuleSelect.Size = new System.Drawing.Size(480, 47);
            this.tableLayoutPanelModuleSelect.TabIndex = 21;
            // 
            // txtUIModel
            // 
            this.txtUIModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtUIModel.AutoEllipsis = true;
            this.txtUIModel.AutoSize = true;
            this.txtUIModel.Location = new System.Drawing.Point(10, 32);
            this.txtUIModel.Margin = new System.Windows.Forms.Padding(2);
            this.txtUIModel.Name = "txtUIModel";
            this.txtUIModel.Size = new System.Drawing.Size(108, 13);
            this.txtUIModel.TabIndex = 20;
            this.txtUIModel.Text = "User Interface model:";
            // 
            // lblUIModel
            // 
            this.lblUIModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUIModel.AutoEllipsis = true;
            this.lblUIModel.AutoSize = true;
            this.lblUIModel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblUIModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUIModel.Location = new System.Drawing.Point(122, 32);
            this.lblUIModel.Margin = new System.Windows.Forms.Padding(2);
            this.lblUIModel.Name = "lblUIModel";
            this.lblUIModel.Size = new System.Drawing.Size(27, 13);
            this.lblUIModel.TabIndex = 21;
            this.lblUIModel.Text = "n/a";
            // 
            // btnBlinkLight
            // 
            this.btnBlinkLight.AutoSize = true;
            this.btnBlinkLight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBlinkLight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlinkLight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBlinkLight.Location = new System.Drawing.Point(384, 2);
            this.btnBlinkLight.Margin = new System.Windows.Forms.Padding(2);
            this.btnBlinkLight.Name = "btnBlinkLight";
            this.tableLayoutPanelModuleSelect.SetRowSpan(this.btnBlinkLight, 2);
            this.btnBlinkLight.Size = new System.Drawing.Size(94, 23);
            this.btnBlinkLight.TabIndex = 1;
            this.btnBlinkLight.Text = "Blink status light";
            this.btnBlinkLight.UseVisualStyleBackColor = true;
            this.btnBlinkLight.Click += new System.EventHandler(this.btnBlinkLight_Click);
            // 
            // comboModuleSelect
            // 
            this.comboModuleSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboModuleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModuleSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.comboModuleSelect.FormattingEnabled = true;
            this.comboModuleSelect.Location = new System.Drawing.Point(122, 4);
            this.comboModuleSelect.Margin = new System.Windows.Forms.Padding(2);
            this.comboModuleSelect.Name = "comboModuleSelect";
            this.comboModuleSelect.Size = new System.Drawing.Size(258, 21);
            this.comboModuleSelect.TabIndex = 0;
            this.comboModuleSelect.SelectedIndexChanged += new System.EventHandler(this.comboModuleSelect_SelectedIndexChanged);
            // 
            // lblModuleSelect
            // 
            this.lblModuleSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblModuleSelect.AutoEllipsis = true;
            this.lblModuleSelect.AutoSize = true;
            this.lblModuleSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblModuleSelect.Location = new System.Drawing.Point(2, 2);
            this.lblModuleSelect.Margin = new System.Windows.Forms.Padding(2);
            this.lblModuleSelect.MaximumSize = new System.Drawing.Size(120, 0);
            this.lblModuleSelect.Name = "lblModuleSelect";
            this.lblModuleSelect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblModuleSelect.Size = new System.Drawing.Size(116, 26);
            this.lblModuleSelect.TabIndex = 10;
            this.lblModuleSelect.Text = "Selected user interface module:";
            this.lblModuleSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lstSetup
            // 
            this.lstSetup.AllowColumnReorder = true;
            this.lstSetup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderParamName,
            this.columnHeaderParamValue});
            this.lstSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSetup.FullRowSelect = true;
            this.lstSetup.HideSelection = false;
            this.lstSetup.Location = new System.Drawing.Point(2, 49);
            this.lstSetup.Margin = new System.Windows.Forms.Padding(2);
            this.lstSetup.Name = "lstSetup";
            this.lstSetup.Size = new System.Drawing.Size(476, 306);
            this.lstSetup.SmallImageList = this.imageList1;
            this.lstSetup.TabIndex = 3;
            this.lstSetup.UseCompatibleStateImageBehavior = false;
            this.lstSetup.View = System.Windows.Forms.View.Details;
            this.lstSetup.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.lstSetup_HelpRequested);
            this.lstSetup.DoubleClick += new System.EventHandler(this.lstSetup_DoubleClick);
            this.lstSetup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstSetup_KeyDown);
            // 
            // columnHeaderParamName
            // 
            this.columnHeaderParamName.Text = "Parameter";
            this.columnHeaderParamName.Width = 200;
            // 
            // columnHeaderParamValue
            // 
            this.columnHeaderParamValue.Text = "Value";
            this.columnHeaderParamValue.Width = 200;
            // 
            // SetupParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 357);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SetupParametersForm";
            this.Text = "UserInterfaceForm";
            this.Load += new System.EventHandler(this.SetupParametersForm_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelModuleSelect.ResumeLayout(false);
            this.tableLayoutPanelModuleSelect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
