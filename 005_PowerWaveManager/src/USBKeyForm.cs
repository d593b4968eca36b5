/*
 * Edits USB operator key files: an operator ID, the serial number of the stick the key is bound
 * to, an external-license-key switch, and a list of allowed power sources, each flagged for
 * supervisor or operator access. A key can come from the Open dialog, from drag and drop, or from
 * selecting a drive that holds a key file, and each path fills the form through LoadOperatorKey
 * and UpdateUSBKeyInfo. RefreshPowerSources fills the discovery list that Add copies from.
 * btnFileBackup writes the key to a path from FileNameFromSaveDialog, and after a USB save it also
 * writes a silent local backup. The modified flag decides when a drive change, a drop or a close
 * offers to save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARSAREX;
using GarroRix;
using GARSAREXSerial;
using Microsoft.Win32;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.BusinessLogic.USBClasses;
using PWMLib;

namespace PowerWaveManager
{
    public partial class USBKeyForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Supplies the directory helpers (save directory lookup, USB folder creation,
        /// write-permission probe, operator-file removal, key file lookup on a drive) and the
        /// connected-machine lookup that this form calls.
        /// </summary>
        private USBKeyController formController;
        /// <summary>
        /// Index of the last drive whose selection was fully processed by
        /// comboUSBDriveSelect_SelectedIndexChanged; it is written there after the serial number
        /// and warning icon are updated.
        /// </summary>
        private int currentDriveIndex;

        /// <summary>
        /// Path of the key file last auto-loaded from a selected drive. A repeated selection event
        /// for the same file does nothing, so edits are not overwritten by a reload.
        /// </summary>
        private string lastFileName = string.Empty;
        /// <summary>
        /// Drives whose root directory exists, kept in the same order as the combo box items, so
        /// comboUSBDriveSelect.SelectedIndex doubles as an index into this list.
        /// </summary>
        public IList<DriveInfo> usbDrives { get; private set; } = new List<DriveInfo>();

        /// <summary>
        /// Used to find the selected production-monitoring module, both for reading the operator ID
        /// in RefreshUIs and for building the connected-machine entry in GetConnectedMachine.
        /// </summary>
        private ProductionMonitoringMachine pmMachine;
        /// <summary>
        /// Filled by pmMachine.RealizeObjects; it is cleared before each realization so modules do
        /// not pile up across refreshes.
        /// </summary>
        private List<PowerWaveManagerProdMonModule> moduleList;

        /// <summary>
        /// The list that is saved. The grid sees it only through the BindingList and BindingSource
        /// built in the constructor, so direct changes to it must be followed by ResetBindings.
        /// </summary>
        private List<PowerSourceBinding> allowedPowerSources;
        private BindingSource bindingSourceAllowedPS;

        /// <summary>
        /// Set by every edit handler, including programmatic text changes, and cleared after each
        /// load, startup and USB save, so it only stays true for user edits made since then.
        /// </summary>
        private bool modified = false;

        /// <summary>
        /// Reset to false at the start of each save and set again through the ref argument to
        /// CheckForWritePermissions. When it is false, the save falls back to My Documents and no
        /// operator files are removed from the stick.
        /// </summary>
        private bool isUSBDriveAccessAllowed = true;

        private Logger logger = LogManager.GetCurrentClassLogger();

        public USBKeyForm()
        {
            // Fonts and themes are fixed after InitializeComponent, because the controls they
            // adjust must already exist.
            InitializeComponent();
            GARSAREXFunctions.FixDialogFont(this);
            GARSAREXFunctions.FixWindowTheme(this.dataGridViewAllowedPowerSources);
            GARSAREXFunctions.FixWindowTheme(this.lvPowerSources);

            //Localize the User Interface
            gbSettings.Text = Localizer.GetLocalizedUIString("usb_gbSettings");
            // Replaces the designer's English captions with localized strings. Both serial-number
            // labels share one key and get a trailing colon.
            lblSelectedUSBDrive.Text = Localizer.GetLocalizedUIString("usb_lblSelectedUSBDrive");
            lblUSBSerialLabel.Text = Localizer.GetLocalizedUIString("usb_lblUSBSerialNum") + ":";
            lblUSBSerialNum.Text = Localizer.GetLocalizedUIString("usb_lblUSBSerialNum") + ":";
            lblOperatorID.Text = Localizer.GetLocalizedUIString("usb_lblOperatorID") + ":";
            lblWarning.Text = Localizer.GetLocalizedUIString("usb_lblWarning");

            // List view column captions use the same keys as the grid's Name and Model columns, so
            // the two side-by-side lists match.
            columnHeader4.Text = Localizer.GetLocalizedUIString("usb_colMachineName");
            columnHeader5.Text = Localizer.GetLocalizedUIString("usb_colModelName");

            lblAllowed.Text = Localizer.GetLocalizedUIString("usb_lblAllowed");
            lblModuleConfig.Text = Localizer.GetLocalizedUIString("usb_lblModuleConfig");

            ckDisableExtLic.Text = Localizer.GetLocalizedUIString("usb_ckDisableExtLic");

            btnAddPowerSource.Text = Localizer.GetLocalizedUIString("usb_btnAdd");
            btnRemove.Text = Localizer.GetLocalizedUIString("usb_btnRemove");
            btnBackup.Text = Localizer.GetLocalizedUIString("backup_btnBackup");
            btnOpen.Text = Localizer.GetLocalizedUIString("usb_btnOpen");
            btnSaveToLEM.Text = Localizer.GetLocalizedUIString("usb_btnSaveToLEM");
            btnRefresh.Text = Localizer.GetLocalizedUIString("msg_Refresh");

            this.toolTip1.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Information");

            // pmMachine is created here, so the lazy creation in GetConnectedMachine and
            // RefreshUIs only runs if it has been nulled.
            this.moduleList = new List<PowerWaveManagerProdMonModule>();
            this.pmMachine = new ProductionMonitoringMachine();

            allowedPowerSources = new List<PowerSourceBinding>();
            // The BindingList wraps allowedPowerSources instead of copying it, so rows removed
            // through bindingSourceAllowedPS also leave the saved list.
            var bindingListPS = new BindingList<PowerSourceBinding>(allowedPowerSources);
            this.bindingSourceAllowedPS = new BindingSource(bindingListPS, null);

            //PS Grid
            this.dataGridViewAllowedPowerSources.AutoGenerateColumns = false;
            // Columns are added before DataSource is set, and AutoGenerateColumns is off, so the
            // grid shows only Name, Model and the supervisor checkbox rather than every
            // PowerSourceBinding property.
            AddColumnsToAllowedPSDataGrid();
            this.dataGridViewAllowedPowerSources.DataSource = this.bindingSourceAllowedPS;

            // Overrides the designer, which leaves the Refresh button hidden.
            this.btnRefresh.Enabled = true;
            this.btnRefresh.Visible = true;

            // The serial-number row stays hidden until UpdateUSBInfo finds a drive. Add and Remove
            // stay disabled until the list view or the grid has a selection.
            lblUSBSerialLabel.Enabled = lblUSBSerial.Enabled = lblUSBSerialLabel.Visible = lblUSBSerial.Visible = false;
            btnAddPowerSource.Enabled = btnRemove.Enabled = false;

            // toolTip2 carries the mismatch warning for imgWarnSmall. The icon is shown only when
            // the selected stick's serial differs from the serial stored in the loaded key.
            toolTip2.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Warning");
            toolTip2.SetToolTip(imgWarnSmall, Localizer.GetLocalizedUIString("usb_imgWarning"));
            imgWarnSmall.Visible = false;

            // Created before the drive detector is hooked up, so drive events that reach the
            // selection handler can use it.
            this.formController = new USBKeyController();

            // The detector is given this form and raises arrival, add and removal events; Dispose
            // detaches all three handlers again.
            this.driveDetector = new DriveDetector(this);
            this.driveDetector.DeviceArrived += new DriveDetectorEventHandler(this.OnDriveArrived);
            this.driveDetector.DeviceAdded += new DriveDetectorEventHandler(this.OnDriveAdded);
            this.driveDetector.DeviceRemoved += new DriveDetectorEventHandler(this.OnDriveRemoved);

        }

        /// <summary>
        /// Builds the three grid columns by hand. DataPropertyName ties each one to a
        /// PowerSourceBinding property: Name, Model and SupervisorOnly.
        /// </summary>
        private void AddColumnsToAllowedPSDataGrid()
        {
            var nameColumn = new DataGridViewTextBoxColumn
            {
                Name = "Name",
                HeaderText = Localizer.GetLocalizedUIString("usb_colMachineName"),
                DataPropertyName = "Name",
                ReadOnly = true
            };

            // Fill mode lets the model column take the width the grid-wide AllCells sizing leaves
            // over.
            var modelColumn = new DataGridViewTextBoxColumn
            {
                Name = "Model",
                HeaderText = Localizer.GetLocalizedUIString("usb_colModelName"),
                DataPropertyName = "Model",
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            };

            // Create supervisor toggle column
            var superColumn = new DataGridViewCheckBoxColumn
            {
                Name = "Supervisor",
                HeaderText = Localizer.GetLocalizedUIString("usb_colSupervisor"),
                DataPropertyName = "SupervisorOnly",
                ReadOnly = true
            };

            // The column names "Name", "Model" and "Supervisor" are the keys
            // DataGridViewAllowedPowerSources_CellClick uses to find cells, so renaming them here
            // breaks the toggle.
            dataGridViewAllowedPowerSources.Columns.Add(nameColumn);
            dataGridViewAllowedPowerSources.Columns.Add(modelColumn);
            dataGridViewAllowedPowerSources.Columns.Add(superColumn);

            // Clicks are handled in code because the checkbox column is read-only, so the grid
            // never toggles it through editing.
            dataGridViewAllowedPowerSources.CellClick += DataGridViewAllowedPowerSources_CellClick;
        }

        /// <summary>
        /// Flips the supervisor flag by assigning the negated cell value, which goes through the
        /// binding into SupervisorOnly. btnFileBackup later turns that flag into "Supervisor" or
        /// "Operator".
        /// </summary>
        private void DataGridViewAllowedPowerSources_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only process clicks in the supervisor column
            if (e.RowIndex < 0) return; // Ignore header row

            // If the Supervisor column exists and the click landed in any other column, nothing is
            // toggled. The cast below needs a non-null boolean value.
            if (dataGridViewAllowedPowerSources.Columns["Supervisor"] != null &&
                e.ColumnIndex != dataGridViewAllowedPowerSources.Columns["Supervisor"].Index) return; // Ignore other columns

            // Ensure row and cell exist
            if (dataGridViewAllowedPowerSources.Rows[e.RowIndex].Cells["Supervisor"] != null &&
                dataGridViewAllowedPowerSources.Rows[e.RowIndex].Cells["Supervisor"].Value != null)
                dataGridViewAllowedPowerSources.Rows[e.RowIndex].Cells["Supervisor"].Value = !(bool)dataGridViewAllowedPowerSources.Rows[e.RowIndex].Cells["Supervisor"].Value;
        }

        //----------------------------------------------------------------
        //  USBKeyForm_Load
        //----------------------------------------------------------------
        private async void USBKeyForm_Load(object sender, EventArgs e)
        {
            // Load fills the drive list, operator ID and power sources, then clears modified. This
            // is needed because filling the text boxes fires their TextChanged handlers, which set
            // it.
            try
            {
                Cursor = Cursors.WaitCursor;

                // Both buttons get the width of the wider one; for example, widths 120 and 129
                // both become 129.
                btnBackup.Width = btnSaveToLEM.Width = Math.Max(btnBackup.Width, btnSaveToLEM.Width);
                // Save To USB and Open need at least one detected USB drive. UpdateUSBInfo repeats
                // this check whenever drives change.
                btnSaveToLEM.Enabled = btnOpen.Enabled = (USBDriveList.Count > 0);
                this.moduleList.Clear();
                // The operator ID can only be read from a machine when a connection exists;
                // without one the field keeps its designer default.
                if (GARSAREXHelper.BLConnection != null)
                {
                    this.RefreshUIs();
                }

                this.UpdateUSBInfo();
                // Awaited inside the try, so server and ArcLink errors from discovery reach the
                // handlers below. Other exceptions are swallowed inside RefreshPowerSources.
                await RefreshPowerSources();

                // Cleared last, after all programmatic text changes, so the form does not start
                // out as modified.
                modified = false;
            }
            catch (ServerException ex)
            {
                // Either failure is passed to the base form's handlers. The finally block still
                // restores the cursor.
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

        //----------------------------------------------------------------
        private void hlpWarningUSB_Click(object sender, System.EventArgs e)
        {
            // The tooltip is placed 4 pixels right of and below the click point, inside the
            // clicked icon's coordinates; a click at (10,10) shows it at (14,14).
            var cursor = ((Control)sender).PointToClient(Cursor.Position);
            cursor.X += 4;
            cursor.Y += 4;
            // Each help icon's Tag holds a localization key, such as "msg_hlpOperatorID", so one
            // handler serves all four icons. The last argument keeps the tip up for 60000 ms, one
            // minute, unless the mouse leaves first.
            toolTip1.Show(Localizer.GetLocalizedUIString(Convert.ToString(((Control)sender).Tag)), ((Control)sender),
                cursor, 60000);
        }

        /// <summary>
        /// Shared by all help icons: it hides the tip for the icon being left and clears all
        /// toolTip1 associations, so no stale text reappears on hover.
        /// </summary>
        private void hlpWarningUSB_MouseLeave(object sender, System.EventArgs e)
        {
            // Hide alone would leave the associations in place, so RemoveAll follows it.
            toolTip1.Hide((Control)sender);
            toolTip1.RemoveAll();
        }

        //----------------------------------------------------------------
        //  UpdateUSBInfo
        //  -  Populates the drop down with a list of USB Drives that can
        //      be selected from
        //----------------------------------------------------------------
        private void UpdateUSBInfo(bool startup = true)
        {
            // Refreshed on every drive change, so removing the last stick disables Save To USB and
            // Open.
            btnSaveToLEM.Enabled = btnOpen.Enabled = (USBDriveList.Count > 0);

            //Clear the current Drive Options
            this.comboUSBDriveSelect.Items.Clear();
            // Drives whose root directory does not exist are dropped before the combo is filled,
            // which keeps usbDrives and the combo items aligned index for index.
            this.usbDrives = this.USBDriveList.Where(x => x.RootDirectory.Exists).ToList();

            //Load the USB Drive list...
            this.comboUSBDriveSelect.Items.AddRange(this.usbDrives.Select(x => x.Name).ToArray());

            // The first drive's serial goes into both the label (the stick in hand) and the key
            // serial box; a loaded key then overwrites the box with the serial it was written for.
            if (this.usbDrives.Count > 0)
            {
                //Get the serial number of the first drive and populate the serial number box
                this.lblUSBSerial.Text = this.usbDrives[0].Name;
                // The drive name set just above is replaced at once by the physical media serial
                // number.
                var pm = new USBPhysicalMedia(this.usbDrives[0]);
                this.lblUSBSerial.Text = this.txtUSBSerial.Text = pm.SerialNumber;
                // The serial row is only revealed once a drive exists. It is not hidden again when
                // the drives are gone.
                this.lblUSBSerialLabel.Enabled = this.lblUSBSerial.Enabled =
                    this.lblUSBSerialLabel.Visible = this.lblUSBSerial.Visible = true;
            }

            //Select the first Index..
            if (this.comboUSBDriveSelect.Items.Count > 0)
            {
                // Only the startup call clears modified. A call triggered by a drive change keeps
                // it, so the selection handler can still offer to save unsaved edits before
                // loading a key from the new stick.
                if (startup)
                    modified = false;
                // Assigning the index raises SelectedIndexChanged, which may auto-load a key file
                // from the first drive and sets the mismatch warning.
                this.comboUSBDriveSelect.SelectedIndex = 0;
            }
        }

        //----------------------------------------------------------------
        protected override void USBDriveStatusChange()
        {
            // Drive status changes can arrive off the UI thread; BeginInvoke queues the refresh on
            // the form's thread without waiting for it.
            try
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    // false keeps the modified flag, so unsaved edits are not silently dropped
                    // when a stick is plugged in or removed.
                    this.UpdateUSBInfo(false);
                }));
            }
            catch (Exception ex)
            {
                Program.Log(ex, TraceEventType.Error);
            }
        }

        //----------------------------------------------------------------
        private async void btnRefresh_Click(object sender, EventArgs e)
        {
            // Errors are logged instead of shown; RefreshPowerSources already swallows most of
            // them internally.
            try
            {
                await RefreshPowerSources();
            }
            catch (Exception ex)
            {
                Program.Log(ex, TraceEventType.Error);
            }
        }

        //----------------------------------------------------------------
        private void USBKeyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only offers to save when there are edits and a live connection. Answering Yes writes
            // silently to the selected stick, then to the local backup folder.
            try
            {
                if (modified && GARSAREXHelper.BLConnection != null && GARSAREXHelper.BLConnection.Connected)
                {
                    if (MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_usbkey_copy_local_file_question"), Application.ProductName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Passing btnSaveToLEM as sender selects the USB path in btnFileBackup;
                        // silent = true skips the save dialog.
                        btnFileBackup(btnSaveToLEM, e, true);
                    }
                }
            }
            catch (GARSAREX.ArcLinkError ale)
            {
                OnArclinkError(ale);
            }
            catch (GARSAREX.ServerException sex)
            {
                OnServerException(sex);
            }
            catch (Exception genex)
            {
                OnException(genex);
            }
        }

        /// <summary>
        /// Opens a key file through a dialog that starts in the selected drive's working directory
        /// when one is known.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // No selection means no drive has been listed yet, so there is nothing to open.
            var index = comboUSBDriveSelect.SelectedIndex;
            if (index < 0)
                return;

            DriveInfo driveInfo = null;
            // The drive is used only if the combo text still matches the drive at that index;
            // otherwise driveInfo stays null and the controller picks the directory without a
            // drive.
            if (usbDrives.Count > 0 && comboUSBDriveSelect.Text == usbDrives[index].Name)
                driveInfo = usbDrives[index];

            // Key files are only read from FAT32 sticks; any other format stops here with an error
            // message.
            if (driveInfo != null && driveInfo.DriveFormat != "FAT32")
            {
                MessageBox.Show(Localizer.GetLocalizedUIString("msg_usbkey_drive_incorrect_format"), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The extension for operator-key files becomes the dialog's default extension.
            var ext = USBDrive.LEMFileNameDotExtension(LEMWorkType.lemOperKey);
            string savedDirectory = null;
            try
            {
                // GetSaveDirectory stores the previous current directory in savedDirectory, which
                // the finally block restores after the dialog.
                var workingDirectory = formController.GetSaveDirectory(driveInfo, ref savedDirectory);
                var openFileDialog = new OpenFileDialog
                {
                    DefaultExt = ext,
                    CheckFileExists = true,
                    Title = "Open file...",
                    Filter = "Operator Files (*.opr)|*.opr|All Files (*.*)|*.*",
                    FilterIndex = 1
                };
                if (workingDirectory != null)
                    openFileDialog.InitialDirectory = workingDirectory;
                // Cancel leaves the form and the modified flag unchanged.
                if (openFileDialog.ShowDialog(this) == DialogResult.Cancel)
                    return;

                LoadOperatorKey(openFileDialog.FileName);
                // The freshly loaded key counts as unmodified, even though loading fired the
                // TextChanged handlers.
                modified = false;
            }
            catch
            {
            }
            finally
            {
                // Restoring the current directory is best effort; a failure here is ignored.
                try
                {
                    if (savedDirectory != null)
                        Directory.SetCurrentDirectory(savedDirectory);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reads a key file and shows it. warnIfDifferent = false is used by the drive-selection
        /// handler, which sets the mismatch icon itself after reading the new stick's serial.
        /// </summary>
        private void LoadOperatorKey(string fileName, bool warnIfDifferent = true)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                var key = new USBOperatorKey();
                var errMsg = string.Empty;
                // On a read failure the reader's message is shown, and the form keeps whatever key
                // it held before.
                if (!key.ReadFile(fileName, ref errMsg))
                {
                    MessageBox.Show(this, errMsg, "USB Key Information", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return;
                }

                this.UpdateUSBKeyInfo(key);
                if (!warnIfDifferent)
                    return;
                // The icon appears when the serial of the selected stick (lblUSBSerial) differs
                // from the serial stored in the key (txtUSBSerial). For example, a stick reporting
                // A1 with a key written for B2 shows the warning.
                imgWarnSmall.Visible = (lblUSBSerial.Text != txtUSBSerial.Text);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies a key into the controls and rebuilds allowedPowerSources. The text assignments
        /// set modified, so callers clear it afterwards.
        /// </summary>
        private void UpdateUSBKeyInfo(USBOperatorKey key)
        {
            try
            {
                //Make sure we have something to work with
                if (key == null)
                    return;

                //Assume the key object is up-to-date and load the saved information
                this.txtOperatorID.Text = CommonHelpers.RemoveWhitespace(key.OperatorID);
                // The stored serial goes into the disabled box, which LoadOperatorKey and the
                // selection handler compare with the stick's serial.
                this.txtUSBSerial.Text = key.USBDriveSerialNumber;
                this.ckDisableExtLic.Checked = key.DisableExtLicenseKeys;

                //Load the saved data to the datagrid for power source bindings

                this.allowedPowerSources.Clear();
                // Each stored power source becomes a grid row. Only the exact string "Supervisor"
                // sets the checkbox; any other access level loads as unchecked.
                foreach (var powerSource in key.listPwrSrc)
                {
                    // KeyPS keeps the original record, so saving writes it back with only its
                    // access level updated.
                    var binding = new PowerSourceBinding()
                    {
                        Name = powerSource.MachineName,
                        Model = powerSource.ModelName,
                        SupervisorOnly = powerSource.AccessLevel == "Supervisor",
                        KeyPS = powerSource
                    };
                    this.allowedPowerSources.Add(binding);
                }

                // The list was changed directly, bypassing BindingList notifications, so the grid
                // must be told to rebuild its rows.
                this.bindingSourceAllowedPS.ResetBindings(true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Backup sends btnBackup as sender, which makes btnFileBackup ignore the USB drive and
        /// save to the local operator-key folder through a dialog.
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                btnFileBackup(sender, e);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// Sends itself as sender, which makes btnFileBackup target the selected USB drive.
        /// </summary>
        private void btnSaveToLEM_Click(object sender, EventArgs e)
        {
            try
            {
                btnFileBackup(sender, e);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// Writes the form's key to a file. Which button is passed in chooses the target:
        /// btnSaveToLEM or null means USB, anything else means local. silent suppresses the save
        /// dialog.
        /// </summary>
        private void btnFileBackup(object sender, EventArgs e, bool silent = false)
        {
            var button = (Button)sender;
            // A null sender counts as USB. Any other button, such as btnBackup, counts as a local
            // save.
            var useUSB = object.ReferenceEquals(button, null) || object.ReferenceEquals(button, btnSaveToLEM);

            // Whitespace is stripped before validation, so an ID of only spaces counts as empty.
            txtOperatorID.Text = CommonHelpers.RemoveWhitespace(txtOperatorID.Text);
            if (string.IsNullOrEmpty(txtOperatorID.Text))
            {
                var msg = Localizer.GetLocalizedUIString("usb_msgOperatorIDNeeded");
                MessageBox.Show(this, msg, Localizer.GetLocalizedUIString("form1_nodeUSBOperKey"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtOperatorID.Focus();
                return;
            }

            DriveInfo drive = null;
            string savedDirectory = null;
            try
            {
                //Determine what drive is being targetted...
                if (useUSB && usbDrives.Count > 0)
                {
                    var index = comboUSBDriveSelect.SelectedIndex;
                    if (index < 0)
                        return;
                    // Relies on usbDrives matching the combo items index for index, as
                    // UpdateUSBInfo fills them.
                    drive = usbDrives[index];
                }

                // Cleared before every save, so a permission result from an earlier save never
                // carries over; only the USB branch of FileNameFromSaveDialog can set it again.
                isUSBDriveAccessAllowed = false;
                if (drive != null && drive.DriveFormat != "FAT32")
                {
                    MessageBox.Show(Localizer.GetLocalizedUIString("msg_usbkey_drive_incorrect_format"), Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Also sets savedDirectory to the directory actually chosen: the USB working
                // directory, My Documents, or the local operator-key folder.
                var filename = this.FileNameFromSaveDialog(ref savedDirectory, txtOperatorID.Text, drive, silent);
                // An empty name means the user cancelled, declined the My Documents fallback, or
                // the dialog failed; nothing is written.
                if (string.IsNullOrEmpty(filename))
                    return;

                // The serial written is the one read from the selected stick, not the one loaded
                // from the file. Saving therefore binds the key to the stick currently selected.
                var key = new USBOperatorKey
                {
                    OperatorID = this.txtOperatorID.Text,
                    USBDriveSerialNumber = this.lblUSBSerial.Text,
                    DisableExtLicenseKeys = this.ckDisableExtLic.Checked
                };

                //Note the Access Level may have changed since initial connection...
                foreach (var ps in this.allowedPowerSources)
                {
                    // Grid checkbox state is copied into each record's access level only now, so
                    // toggles made since loading are saved.
                    ps.KeyPS.AccessLevel = ps.SupervisorOnly ? "Supervisor" : "Operator";
                    key.listPwrSrc.Add(ps.KeyPS);
                }

                // Runs only for a real USB target whose write check passed; savedDirectory then
                // holds the stick's working directory.
                if (drive != null && useUSB && isUSBDriveAccessAllowed)
                    formController.RemoveAllOperatorFiles(savedDirectory);

                key.WriteToFile(filename);

                // Local saves stop here. A USB save goes on to clear modified and write a local
                // copy.
                if (!useUSB)
                    return;

                modified = false;
                // Recursion with btnBackup and silent = true writes the same key to the local
                // operator-key folder without a dialog. That call takes the !useUSB return above,
                // so it recurses only once.
                btnFileBackup(btnBackup, e, true);
            }
            catch (ArcLinkError arlex)
            {
                OnArclinkError(arlex);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// Returns the full path to write, or an empty string to abort. saveDirectory returns the
        /// directory chosen, and the process current directory is restored before returning.
        /// </summary>
        public string FileNameFromSaveDialog(ref string saveDirectory, string operatorID,
            DriveInfo usbDrive = null, bool silent = false)
        {
            //silent --> False (get default for initial machine msg), True (signed on already)
            using (var saveDialog = new SaveFileDialog
            {
                DefaultExt = USBDrive.LEMFileNameDotExtension(LEMWorkType.lemOperKey),
                ShowHelp = true,
                OverwritePrompt = true,
                CreatePrompt = false,
                Title = Localizer.GetLocalizedUIString("msg_save_file"),
                Filter = "Operator Files (*.opr)|*.opr|All Files (*.*)|*.*"
            })
            {
                string currentDirectory = null;
                try
                {
                    currentDirectory = Directory.GetCurrentDirectory();
                    var myDocumentsDirectory =
                        Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    var myDocuments = Localizer.GetLocalizedUIString("msg_My_Documents");

                    if (usbDrive != null)
                    {
                        // Creates the working folder on the stick and probes it; the probe result
                        // comes back through the ref flag.
                        var directoryInfo = formController.CreateSaveDirectoryOnUSB(usbDrive, out var workingDirectoryFullName);
                        try
                        {
                            formController.CheckForWritePermissions(directoryInfo, ref isUSBDriveAccessAllowed);
                        }
                        catch (UnauthorizedAccessException)
                        {
                            // On a permission failure the user may fall back to My Documents.
                            // Answering No aborts the save with an empty name.
                            isUSBDriveAccessAllowed = false;
                            var msg = workingDirectoryFullName +
                                      "\n" + Localizer.GetLocalizedUIString("msg_usb_file_save_error") +
                                      "\n" + Localizer.GetLocalizedUIString("msg_usb_file_save_remedy");
                            msg += "\n\n" + string.Format(Localizer.GetLocalizedUIString("msg_usb_file_save_option"), myDocuments);

                            if (MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning) != DialogResult.Yes)
                                return string.Empty;
                        }
                        catch (Exception genex)
                        {
                            // Any other probe error is shown with its message and offers the same
                            // fallback.
                            isUSBDriveAccessAllowed = false;
                            if (MessageBox.Show(genex.Message + "\n\n" + genex.Data +
                                                "\n\n" + string.Format(Localizer.GetLocalizedUIString("msg_usb_file_save_option"), myDocuments),
                                    Application.ProductName,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                return string.Empty;
                        }
                        finally
                        {
                            // Removes the TestTemp folder under the stick's root folder whether or
                            // not the probe succeeded; failures to delete are ignored.
                            try
                            {
                                var di = new DirectoryInfo(directoryInfo.FullName + USBDrive.LEMRootFolder + Path.DirectorySeparatorChar + @"TestTemp");
                                if (Directory.Exists(directoryInfo.FullName + USBDrive.LEMRootFolder + Path.DirectorySeparatorChar + @"TestTemp"))
                                    di.Delete();//delete test directory
                            }
                            catch (Exception) { }
                        }

                        //Continue with Base Working Directory...
                        if (isUSBDriveAccessAllowed)
                        {
                            // The chosen directory also becomes the current directory, which the
                            // outer finally resets to the one captured on entry.
                            saveDirectory = workingDirectoryFullName;
                            Directory.SetCurrentDirectory(workingDirectoryFullName);
                        }
                        else
                        {
                            Directory.SetCurrentDirectory(myDocumentsDirectory); // save fails on PC from "Program Files"
                            saveDirectory = myDocumentsDirectory;
                        }

                        // The dialog is pre-filled with the operator ID plus the key extension, in
                        // the USB folder or in My Documents.
                        saveDialog.FilterIndex = 1;
                        saveDialog.InitialDirectory = isUSBDriveAccessAllowed ? workingDirectoryFullName : myDocumentsDirectory;
                        saveDialog.FileName = operatorID + USBDrive.LEMFileNameDotExtension(LEMWorkType.lemOperKey);
                        saveDialog.DefaultExt = USBDrive.LEMFileNameDotExtension(LEMWorkType.lemOperKey);
                    }
                    else
                    {
                        // The local target is the preferences save directory plus the operator-key
                        // subfolder, created if missing.
                        saveDirectory = PreferencesForm.GetSaveDirectory() +
                                          USBDrive.LEMSubfolder(LEMWorkType.lemOperKey);
                        Directory.CreateDirectory(saveDirectory);
                        //The Save Directory will be of the form: c:\users\xxxx\documents\weld files\operator config
                        //Below is a check so that Save-As dialog doesn't open to something such as: c:\what ever\operators config\operators config\operators config
                        if (CommonHelpers.IsValidSaveDirectory(saveDirectory))
                        {
                            // Only a directory that passes the check becomes current; otherwise
                            // the dialog falls back to My Documents.
                            currentDirectory = Directory.GetCurrentDirectory();
                            Directory.SetCurrentDirectory(saveDirectory);
                        }
                        else
                        {
                            //All this considered, go back to what the user might expect...
                            saveDirectory = myDocumentsDirectory;
                        }

                        // Same pre-fill as the USB branch, but rooted at the local directory.
                        saveDialog.FilterIndex = 1;
                        saveDialog.InitialDirectory = saveDirectory;
                        saveDialog.FileName = operatorID + USBDrive.LEMFileNameDotExtension(LEMWorkType.lemOperKey);
                        saveDialog.DefaultExt = USBDrive.LEMFileNameDotExtension(LEMWorkType.lemOperKey);
                    }

                    // In silent mode no dialog appears and overwrite prompts do not apply. For
                    // example, operator ID "OP12" and directory "E:\Work" give "E:\Work\OP12" plus
                    // the key extension.
                    if (!silent)
                    {
                        if (saveDialog.ShowDialog(this) == DialogResult.Cancel)
                            return string.Empty;
                    }
                    else
                    {
                        return saveDirectory + "\\" + saveDialog.FileName;
                    }

                    return saveDialog.FileName;
                }
                catch (Exception ex)
                {
                    // Any failure is logged and turned into an empty name, which the caller treats
                    // as a cancel.
                    Program.Log(ex, TraceEventType.Error);
                    return string.Empty;
                }
                finally
                {
                    try
                    {
                        // Restores the current directory that was captured on entry; failures are
                        // ignored.
                        if (currentDirectory != null)
                            Directory.SetCurrentDirectory(currentDirectory);
                    }
                    catch { }
                }
            }
        }

        //----------------------------------------------------------------
        private void comboUSBDriveSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-filters the list, so a stick removed since UpdateUSBInfo drops out before it is
            // indexed.
            this.usbDrives = this.usbDrives.Where(x => x.RootDirectory.Exists).ToList();

            if (this.comboUSBDriveSelect.SelectedIndex < 0)
                return;

            //Update the serial number box as well
            try
            {
                // Runs the key auto-load, serial refresh and warning update for the newly selected
                // drive.
                if (this.usbDrives.Count <= 0)
                    return;
                if (this.usbDrives[this.comboUSBDriveSelect.SelectedIndex] != null)
                {
                    var filename = string.Empty;
                    // Asks the controller for the key file on the selected drive; an empty result
                    // means there is nothing to load.
                    filename = this.formController.GetUSBFileName(this.usbDrives[this.comboUSBDriveSelect.SelectedIndex]);
                    // Same file as last time: the key is not reloaded, so current edits stay. Only
                    // the serial and the warning are refreshed.
                    if (filename != this.lastFileName)
                    {
                        this.lastFileName = filename;
                        if (!string.IsNullOrEmpty(this.lastFileName))
                        {
                            // Unsaved edits may be kept as a local backup before the new stick's
                            // key replaces them.
                            if (modified)
                            {
                                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_usbkey_copy_local_file_question"), Application.ProductName,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // The selection already points at the new stick, so the
                                    // unsaved edits are kept as a local backup only.
                                    btnFileBackup(btnBackup, e, true);
                                }
                            }

                            // The warning is skipped here because the serial of the new stick is
                            // read just below.
                            LoadOperatorKey(this.lastFileName, false);
                            modified = false;
                        }
                    }
                }

                // The label always shows the selected stick's serial, and the icon compares it
                // with the loaded key's serial.
                var pm = new USBPhysicalMedia(this.usbDrives[this.comboUSBDriveSelect.SelectedIndex]);
                this.lblUSBSerial.Text = pm.SerialNumber;

                this.imgWarnSmall.Visible = (lblUSBSerial.Text != txtUSBSerial.Text);

                //Store the current selection as the working index...
                this.currentDriveIndex = this.comboUSBDriveSelect.SelectedIndex;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Add is enabled only while the discovery list has a selection.
        /// </summary>
        private void lvPowerSources_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.btnAddPowerSource.Enabled = (lvPowerSources.SelectedItems.Count > 0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies each selected discovered machine into the allowed list as an operator-level
        /// entry.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (lvPowerSources.SelectedItems == null || (lvPowerSources.SelectedItems).Count == 0)
                return;

            foreach (ListViewItem item in lvPowerSources.SelectedItems)
            {
                // A machine whose name is empty once non-ASCII characters are removed cannot be
                // added; its IP address is shown. The method returns at once, so later selected
                // items are not processed.
                if (string.IsNullOrEmpty(CommonHelpers.RemoveNonAscii(item.Text)))
                {
                    var ps = (USBAccessPowerSource)item.Tag;
                    var msg = string.Format(Localizer.GetLocalizedUIString("usb_msgNeedNameDefined"), ps.IPAddress);
                    MessageBox.Show(this, msg, Localizer.GetLocalizedUIString("form1_nodeUSBOperKey"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Names already in the allowed list are skipped, so adding the same machine twice
                // has no effect.
                if (allowedPowerSources.Exists(ps => ps.Name == item.Text))
                    continue;

                // Uses the list item's first subitem (the model column) and the
                // USBAccessPowerSource stored in Tag, which is later written to the key file.
                var binding = new PowerSourceBinding
                {
                    Name = item.Text,
                    Model = item.SubItems[1].Text,
                    SupervisorOnly = false,
                    KeyPS = (USBAccessPowerSource)item.Tag,
                };
                allowedPowerSources.Add(binding);
                modified = true;
                                           
            }

            // The list was changed directly, so the grid is rebuilt once after the loop.
            bindingSourceAllowedPS.ResetBindings(true);
        }

        /// <summary>
        /// Removes the selected grid rows; modified is set for each row removed.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewAllowedPowerSources.SelectedRows == null ||
                this.dataGridViewAllowedPowerSources.SelectedRows.Count == 0)
                return;

            foreach (DataGridViewRow row in this.dataGridViewAllowedPowerSources.SelectedRows)
            {
                // The binding is removed through the binding source, so it leaves
                // allowedPowerSources, which is what gets saved, and the grid row goes with it.
                this.bindingSourceAllowedPS.Remove(row.DataBoundItem);
                modified = true;
            }
            
        }

        /// <summary>
        /// Rebuilds the discovery list. Any failure is swallowed and leaves the list as it was when
        /// the error happened.
        /// </summary>
        private async Task RefreshPowerSources()
        {
            try
            {
                this.lvPowerSources.Items.Clear();
                var machineFinder = new MachineFinder();

                // Local discovery runs first. Only an empty or null result tries the remote finder
                // and adds the connected machine.
                var machineFinderRecords = await machineFinder.FindMachinesAsync(null, true);
                if (machineFinderRecords == null || machineFinderRecords.Count == 0)
                {
                    // The remote URL comes from the registry. If the key is missing, the result is
                    // null and only the connected machine is listed.
                    machineFinderRecords = await GetWebBoardScannerMachines(machineFinder);
                    if (GARSAREXHelper.BLConnection != null)
                    {
                        // The connected machine's item sets both Text and Name to the trimmed
                        // machine name.
                        var ps = GetConnectedMachine();
                        var lvItem = new ListViewItem
                        {
                            Tag = ps,
                            Text = ps.MachineName.Trim(),
                            Name = ps.MachineName.Trim()
                        };
                        lvItem.SubItems.Add(ps.ModelName);
                        this.lvPowerSources.Items.Add(lvItem);
                    }
                }

                // Null means no remote finder is configured; the connected machine, if any, is
                // already listed.
                if (machineFinderRecords == null)
                    return;

                AddMachineFinderRecordsToListView(machineFinderRecords);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one list item per discovery record, with the machine name as text, the model as a
        /// subitem, and a USBAccessPowerSource in Tag.
        /// </summary>
        private void AddMachineFinderRecordsToListView(List<MachineFinderRecord> machineFinderRecords)
        {
            foreach (var machineFinderRecord in machineFinderRecords)
            {
                var lvItem = new ListViewItem();
                var ps = new USBAccessPowerSource(machineFinderRecord);
                lvItem.Tag = ps;

                var psName = ps.MachineName.Trim();
                // ContainsKey matches ListViewItem.Name, which only the connected-machine entry in
                // RefreshPowerSources sets, so a record is skipped when it has that entry's
                // trimmed name.
                if (lvPowerSources.Items.ContainsKey(psName))
                    continue;

                lvItem.Text = psName;
                lvItem.SubItems.Add(ps.ModelName);
                this.lvPowerSources.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// Builds a USBAccessPowerSource for the machine the program is connected to, from the
        /// selected production-monitoring module.
        /// </summary>
        private USBAccessPowerSource GetConnectedMachine()
        {
            PowerWaveManagerProdMonModule selectedModule = null;
            // Recreates and realizes the machine only if it has been nulled; otherwise the modules
            // realized earlier are used.
            if (this.pmMachine == null)
            {
                this.moduleList.Clear();
                this.pmMachine = new ProductionMonitoringMachine();
                this.pmMachine.RealizeObjects(this.moduleList);
            }

            selectedModule = this.pmMachine.GetSelectedProdMonModule();
            return this.formController.GetConnectedMachine(selectedModule);
        }

        /// <summary>
        /// Reads the remote finder URL from the current user's registry and runs discovery against
        /// it; returns null when the key is absent.
        /// </summary>
        private static async Task<List<MachineFinderRecord>> GetWebBoardScannerMachines(MachineFinder machineFinder)
        {
            var wmKey = Registry.CurrentUser.OpenSubKey(@"Software\Zalberix Electric\WeldManager");
            if (wmKey != null)
            {
                var url = (string)wmKey.GetValue("remoteMachineFinderURL");
                return await machineFinder.FindMachinesAsync(url);
            }

            return null;
        }

        //----------------------------------------------------------------
        //  RefreshUIs Method
        //----------------------------------------------------------------
        private void RefreshUIs()
        {
            // Pre-fills the operator ID from the connected machine. Every failure is swallowed,
            // leaving the field as it was.
            try
            {
                //Make sure we have a valid connection...
                if (GARSAREXHelper.BLConnection == null)
                    return;

                //Realize the List of Module Classes
                this.moduleList.Clear();
                PowerWaveManagerProdMonModule selectedModule = null;
                if (this.pmMachine == null)
                {
                    this.pmMachine = new ProductionMonitoringMachine();
                }

                // Re-realizes the modules into the cleared list before asking which one is
                // selected.
                this.pmMachine.RealizeObjects(this.moduleList);
                selectedModule = this.pmMachine.GetSelectedProdMonModule();
                var prodMonVersion = this.pmMachine.CheckProdMonVersion();
                // Version 4 or lower, or no selected module, leaves the operator ID alone; version
                // 5 or higher reads it.
                if (selectedModule == null || prodMonVersion <= 4)
                {
                    return;
                }

                // Assigning the Text fires txtOperatorID_TextChanged, which sets modified; the
                // Load handler clears it afterwards.
                txtOperatorID.Text =
                    ReadProdMon.GetOperatorSerialNum(selectedModule.PmObj);
                txtOperatorID.Text = CommonHelpers.RemoveWhitespace(txtOperatorID.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Marks the form modified and strips whitespace as the user types. The assignment raises
        /// TextChanged again only if something was removed, and the second pass changes nothing.
        /// </summary>
        private void txtOperatorID_TextChanged(object sender, EventArgs e)
        {
            modified = true;
            txtOperatorID.Text = CommonHelpers.RemoveWhitespace(txtOperatorID.Text);
        }

        /// <summary>
        /// The serial box is disabled, so this fires on programmatic loads; loaders clear modified
        /// afterwards.
        /// </summary>
        private void txtUSBSerial_TextChanged(object sender, EventArgs e)
        {
            modified = true;
        }

        private void ckDisableExtLic_CheckedChanged(object sender, EventArgs e)
        {
            this.modified = true;
        }

        //This form accepts .opr files via drag & drop for easier backup file data maintenance...
        //----------------------------------------------------------------
        //  USBKeyForm_DragEnter
        //----------------------------------------------------------------
        private void USBKeyForm_DragEnter(object sender, DragEventArgs e)
        {
            // Any file drop is accepted here; the extension is checked only when the file is
            // dropped.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.All;
        }

        //----------------------------------------------------------------
        //  USBKeyForm_DragDrop
        //----------------------------------------------------------------
        private void USBKeyForm_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used, and only if its lower-cased path ends with the
            // operator-key extension.
            var files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length == 0 || !files[0].ToLower().EndsWith(USBDrive.LEMExtension[(int)LEMWorkType.lemOperKey]))
                return;

            if (modified)
            {
                // Unlike a drive change, answering Yes here saves the current edits silently to
                // the selected stick and then to the local backup, before the dropped key replaces
                // them.
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_usbkey_copy_local_file_question"), Application.ProductName,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    btnFileBackup(btnSaveToLEM, e, true);
                }
            }

            // Loaded with the mismatch warning enabled, comparing the dropped key's serial with
            // the selected stick.
            LoadOperatorKey(files[0]);
            modified = false;
        }

        private void dataGridViewAllowedPowerSources_SelectionChanged(object sender, EventArgs e)
        {
            // Remove is enabled only while at least one grid row is selected.
            btnRemove.Enabled = (dataGridViewAllowedPowerSources.SelectedRows != null && dataGridViewAllowedPowerSources.SelectedRows.Count > 0);
        }

        /// <summary>
        /// An empty handler keeps the grid from showing its default error dialog for binding or
        /// formatting errors.
        /// </summary>
        private void dataGridViewAllowedPowerSources_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        //----------------------------------------------------------------
        //  Dispose Method
        //----------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The drive detector is disposed and its three handlers detached before the designer
            // components are released.
            if (disposing)
            {
                if (this.driveDetector != null)
                {
                    this.driveDetector.Dispose();
                    this.driveDetector.DeviceArrived -= this.OnDriveArrived;
                    this.driveDetector.DeviceAdded -= this.OnDriveAdded;
                    this.driveDetector.DeviceRemoved -= this.OnDriveRemoved;
                    this.driveDetector = null;
                }

                if (this.components != null)
                    this.components.Dispose();
            }

            // The base form disposes last, after this form's own resources.
            base.Dispose(disposing);
        }
    }
}
