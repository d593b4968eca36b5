/*
 * Shows and applies user preferences for the data save directory, metric display and an optional
 * password. The constructors read current values from static members: the metric flag from a
 * per-user registry value, the directory from CommonHelpers, and password state from whether a
 * hash file exists in that directory. Browsing to or saving a directory goes through
 * InitializeSaveDirectory, which asks the user to confirm and then hands the change to
 * CommonHelpers. The metric box writes to the registry as soon as it changes, while the form
 * writes the password hash only when OK is pressed. The static directory, metric and password
 * members are public and work without a form instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NLog;
using PowerWaveManager.BusinessLogic.UtilityClasses;
using PowerWaveManager.BusinessLogic;

namespace PowerWaveManager
{
    /// <summary>
    /// Modal preferences dialog; it has no control box, so it closes only through OK or the Escape
    /// key.
    /// </summary>
    internal class PreferencesForm : System.Windows.Forms.Form
    {
        #region Constants

        /// <summary>
        /// Per-user registry path, opened under HKEY_CURRENT_USER, that holds the metric display
        /// preference value.
        /// </summary>
        public const string BaseRegistryKey = "Software\\Zalberix Electric\\WeldManager";
        /// <summary>
        /// Name of the password hash file inside the save directory; whether this file exists is
        /// all that PasswordRequired checks.
        /// </summary>
        private const string PasswordFileName = "pwm.pwd";

        #endregion Constants

        #region Private fields

        /// <summary>
        /// One static logger shared by the instance handlers and the static helpers, so the static
        /// members can log without a form.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Container for non-visual components; it holds the password error provider and is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.TextBox textBoxSaveDirectory;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button buttonSaveFolder;
        private System.Windows.Forms.GroupBox gbDirectoryPreferences;
        private System.Windows.Forms.Label labelPrefRequired;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPreferences;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSave;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private System.Windows.Forms.GroupBox gbDisplayPreferences;
        private System.Windows.Forms.CheckBox chkConvertToMetric;
        private System.Windows.Forms.GroupBox gbPassword;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPassword;
        private System.Windows.Forms.CheckBox chkPasswordRequired;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.ErrorProvider passwordErrorProvider;

        #endregion Private fields

        // ************************************************************************************
        // Public Classes

        #region Public constructors

        /// <summary>
        /// Used for from Main windows
        /// </summary>
        public PreferencesForm(bool mustSetPreference) : this()
        {
            // Runs after the parameterless constructor, so this assignment overrides any label
            // visibility set there by the invalid-directory check.
            this.labelPrefRequired.Visible = mustSetPreference;
            if (mustSetPreference)
            {
                // Falls back to built-in English text when the localizer returns an empty string
                // for the key.
                this.labelPrefRequired.Text = Localizer.GetLocalizedUIString("lblPreferencesRequired") != string.Empty ? Localizer.GetLocalizedUIString("lblPreferencesRequired") : "The directory for saving data files is required and must be configured.  Please Click on the Browse button.";
            }

            // Save stays hidden in this mode, so the user must pick a directory with the browse
            // button.
            this.buttonSave.Enabled = false;
            this.buttonSave.Visible = false;
        }

        /// <summary>
        /// Creates a new instance of the PreferencesForm class
        /// </summary>
        public PreferencesForm()
        {
            InitializeComponent();

            this.Text = Localizer.GetLocalizedUIString("form1_btnPreferences");

            this.buttonSave.Text = Localizer.GetLocalizedUIString("btnPreferencesSave");
            this.buttonOk.Text = Localizer.GetLocalizedUIString("btnPreferencesCancel");
            this.gbDirectoryPreferences.Text = Localizer.GetLocalizedUIString("btnPreferencesSaveDirectory");
            this.labelPrefRequired.Visible = false;
            this.gbDisplayPreferences.Text = Localizer.GetLocalizedUIString("gbDisplayPreferences");
            this.chkConvertToMetric.Text = Localizer.GetLocalizedUIString("chkDisplayPreferences_ConvertToMetric");
            // The handler is detached while the initial state is loaded so that setting Checked
            // does not write the same value back to the registry.
            this.chkConvertToMetric.CheckedChanged -= new EventHandler(OnConvertToMetricCheckedChanged);
            this.chkConvertToMetric.Checked = PreferencesForm.UserPreferenceIsConvertToMetric;
            this.chkConvertToMetric.CheckedChanged += new EventHandler(OnConvertToMetricCheckedChanged);

            // Filled before the password fields, because PasswordRequired and GetHashedPassword
            // both build their file path from the save directory.
            this.textBoxSaveDirectory.Text = PreferencesForm.GetSaveDirectory();

            this.gbPassword.Text = Localizer.GetLocalizedUIString("msg_Password");
            this.labelPassword.Text = Localizer.GetLocalizedUIString("msg_Password");
            // Builds the caption from two resources, for example "Password:" becomes "Password"
            // plus a space plus the required text.
            this.chkPasswordRequired.Text = Localizer.GetLocalizedUIString("msg_Password").TrimEnd(new char[] { ':' }) + " " + Localizer.GetLocalizedUIString("msg_Required");
            this.chkPasswordRequired.Checked = PasswordRequired;
            // Once a hash file exists the box is ticked and locked, so this form can neither clear
            // nor replace an existing password.
            this.chkPasswordRequired.Enabled = !PasswordRequired;         
            var pwd = GetHashedPassword();
            this.textBoxPassword.Enabled = !PasswordRequired && chkPasswordRequired.Checked;
            // With a password set, the box holds the stored hash text rather than what the user
            // typed, and it is disabled, so OK will not hash it again.
            this.textBoxPassword.Text = PasswordRequired ? pwd : string.Empty;

            this.buttonOk.Text = Localizer.GetLocalizedUIString("msg_ok");

            // Check directory access
            if (!CommonHelpers.IsValidSaveDirectory(this.textBoxSaveDirectory.Text))
            {
                // An unusable directory is cleared so the browse dialog and the required label
                // both point the user to choose a new one.
                this.textBoxSaveDirectory.Text = string.Empty;
                this.folderBrowserDialog1.SelectedPath = string.Empty;
                this.labelPrefRequired.Visible = true;
                this.labelPrefRequired.Text = Localizer.GetLocalizedUIString("lblPreferencesInvalid") != string.Empty ? Localizer.GetLocalizedUIString("lblPreferencesInvalid") : "The directory for saving data files is invalid and must be re-configured.  Please Click on the Browse button.";
                this.buttonSave.Enabled = false;
                this.buttonSave.Visible = false;
            }
        }

        #endregion Public constructors

        #region Public properties

        /// <summary>
        /// Metric display flag stored as a 1 or 0 registry value; when the key or value is missing,
        /// the getter falls back to the locale default from Localizer.IsMetric.
        /// </summary>
        public static bool UserPreferenceIsConvertToMetric
        {
            get
            {
                bool isMetric = Localizer.IsMetric;
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(PreferencesForm.BaseRegistryKey))
                {
                    if (key != null)
                    {
                        // read the metric preference from the key
                        isMetric = (int)key.GetValue("chkConvertToMetricEngineeringUnits", isMetric ? 1 : 0) == 1 ? true : false;
                    }
                }
                return isMetric;
            }
            // CreateSubKey opens the key or creates it, so the first write works even on a fresh
            // profile.
            private set
            {
                // check that the registry value is different than what we want to set
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PreferencesForm.BaseRegistryKey))
                {
                    bool isMetric = Localizer.IsMetric;
                    if (key != null)
                    {
                        isMetric = (int)key.GetValue("chkConvertToMetricEngineeringUnits", isMetric ? 1 : 0) == 1 ? true : false;
                        // Compares with the effective current value, locale default included. For
                        // example, on a metric locale with no stored value, setting true writes
                        // nothing, so the value stays absent and keeps following the locale.
                        if (value == isMetric)
                        {
                            // no change needed so return
                            return;
                        }

                        key.SetValue("chkConvertToMetricEngineeringUnits", value ? 1 : 0);
                    }
                }
            }
        }

        /// <summary>
        /// The path is built by plain concatenation, so the save directory string must end with a
        /// separator; the handlers below add a backslash before passing a new path on.
        /// </summary>
        public static bool PasswordRequired
        {
            get { return File.Exists(PreferencesForm.GetSaveDirectory() + PasswordFileName); }
        }

        #endregion Public properties

        #region Public methods

        /// <summary> 
        /// Returns a valid save directory 
        /// </summary>
        /// <returns></returns>
        public static string GetSaveDirectory()
        {
            logger.Trace(string.Format("PreferencesForm.GetSaveDirectory - called on thread={0}.", Thread.CurrentThread.ManagedThreadId.ToString()));
            return CommonHelpers.GetSaveDirectory();
        }

        /// <summary> If the new directory is different than the existing directory     
        /// allow the user a chance to copy the existing files to new directory
        /// </summary>
        /// <param name="saveDirectory"></param>
        public bool InitializeSaveDirectory(string saveDirectory, bool overrideCurrentDirectory, bool forceCopyFromApplicationDirectory=false)
        {
            bool success = false;
            try
            {
                // The directory counts as changed when it differs ignoring case, or when the
                // caller forces it. For example, current "C:\Data\" and new "c:\data\" with no
                // override fall to the else branch below.
                if ((String.Compare(this.textBoxSaveDirectory.Text, saveDirectory, StringComparison.OrdinalIgnoreCase) != 0) || overrideCurrentDirectory)
                {
                    // A forced copy from the application directory skips the confirmation;
                    // otherwise any answer but Yes returns false and nothing changes.
                    if (!forceCopyFromApplicationDirectory)
                    {
                        if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_SaveDirectory"), System.Windows.Forms.Application.ProductName,
                                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            return success;
                    }

                    // change the directory and save the new directory
                    success = CommonHelpers.InitializeSaveDirectory(this.textBoxSaveDirectory.Text, saveDirectory, overrideCurrentDirectory, forceCopyFromApplicationDirectory);

                    if (!success)
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_DirectoryAccessDenied") + Environment.NewLine, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // Reached when the same directory is chosen again without override. The error
                    // is logged and shown by UserMessage and by a message box, and the method
                    // returns false.
                    string msg = Localizer.GetLocalizedUIString("msgUnableToWriteToDirectory");
                    string caption = Localizer.GetLocalizedUIString("msgSelectNewDirectory");

                    //Display device error message and write to Event view
                    ErrorUtilities.LogError(msg, caption);
                    UserMessage.Display(msg, caption, FormStartPosition.CenterParent, null);
                    MessageBox.Show(msg + Environment.NewLine + caption, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exc)
            {
                // Any exception is logged and shown to the user and turns into a false result
                // instead of propagating to the event handler.
                logger.Error(exc);
                MessageBox.Show(exc.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                success = false;
            }
            return success;
        }

        /// <summary> Determine if the directory path name
        /// has write permissions based on UserIdentity
        /// </summary>
        /// <param name="directoryPath"></param>
        public static bool CheckDirectoryWritePermission(string directoryPath)
        {
            logger.Trace(string.Format("PreferencesForm.check_directory_write_permission - called on thread={0}.", Thread.CurrentThread.ManagedThreadId.ToString()));
            bool isWritable = false;
            bool groupPermissionDenied = false;

            logger.Trace(string.Format("check_directory_write_permission: WindowsIdentity path={0}", directoryPath));

            if (logger.IsTraceEnabled)
            {
                // This permission object is only built to be written to the trace log; nothing
                // demands it.
                FileIOPermission f1 = new FileIOPermission(PermissionState.None);
                f1.AllLocalFiles = FileIOPermissionAccess.PathDiscovery;
                logger.Trace(string.Format("check_directory_write_permission: FileIOPermission permission requested={0}", f1));
            }

            // Query the accessControlList
            WindowsIdentity ident = WindowsIdentity.GetCurrent();

            if (ident != null)
            {
                logger.Trace(string.Format("check_directory_write_permission: WindowsIdentity name={0}, user={1}", ident.Name, ident.User));

                DirectorySecurity accessControlList = null;
                try
                {
                    // A directory whose ACL cannot be read, whether missing or access denied, is
                    // reported as not writable.
                    accessControlList = Directory.GetAccessControl(directoryPath);
                }
                catch
                {
                    accessControlList = null;
                    return false;
                }

                logger.Trace(string.Format("check_directory_write_permission: accessControlList={0} type={1}", accessControlList, accessControlList.AuditRuleType));
                AuthorizationRuleCollection accessRules = null;
                try
                {
                    // Rules are fetched as SecurityIdentifier so they can be compared directly
                    // with the identity's user SID and group SIDs.
                    accessRules = accessControlList.GetAccessRules(true, true, typeof(SecurityIdentifier));
                }
                catch
                {
                    accessRules = null;
                }

                if (accessRules == null)
                {
                    return false;
                }

                if (logger.IsDebugEnabled)
                {
                    // The NTAccount lookup is done only to put a rule count in the log.
                    AuthorizationRuleCollection accounts = accessControlList.GetAccessRules(true, true, typeof(NTAccount));
                    logger.Trace(string.Format("check_directory_write_permission: accessControlList rules are protected={0}, rule count for type NTAccount={1} SecurityIdentifier={2}", accessControlList.AreAccessRulesProtected.ToString(), accounts.Count.ToString(), accessRules.Count.ToString()));
                }

                foreach (FileSystemAccessRule rule in accessRules)
                {
                    logger.Trace(string.Format("check_directory_write_permission: access rule={0} identity={1} rights={2}", rule, rule.IdentityReference.Value, rule.FileSystemRights.ToString()));
                    IdentityReference rule_identity = rule.IdentityReference;
                    // Rules for other accounts are ignored, so the answer depends only on rules
                    // naming the user or one of the user's groups.
                    if (rule_identity == ident.User || ident.Groups.Contains(rule_identity))
                    {
                        logger.Trace(string.Format("check_directory_write_permission: matching {0} rights using identity {1}", ident.Groups.Contains(rule_identity) ? "group" : "individual user", rule_identity.Value));
                        // The mask test needs all Write bits. A rule that grants only WriteData
                        // without the attribute and append bits does not count as write access.
                        if (((int)rule.FileSystemRights & (int)FileSystemRights.Write) == (int)FileSystemRights.Write)
                        {
                            logger.Trace(string.Format("check_directory_write_permission: in this rule write access is {0}.", (rule.AccessControlType == AccessControlType.Allow)
                                    ? "allowed" : (rule.AccessControlType == AccessControlType.Deny) ? "denied" : "unspecified"));
                            switch (rule.AccessControlType)
                            {
                                case AccessControlType.Allow:
                                    isWritable = true;
                                    break;
                                case AccessControlType.Deny:
                                    // Do not immediately deny.  Need to evaluate all rules, so
                                    // just remember that it was denied.
                                    groupPermissionDenied = true;
                                    break;
                            }

                            logger.Trace(string.Format("check_directory_write_permission: overall write access is now {0}.",
                                    (isWritable == true) ? "allowed" : (groupPermissionDenied == true) ? "denied" : "unspecified"));
                        }
                    }
                }
            }

            // A null identity leaves isWritable false and so gives false, as do an empty rule set
            // and rules with allow entries only for other accounts.
            return isWritable ? !groupPermissionDenied : false;
        }       

        #endregion Public methods

        // ************************************************************************************
        // Private Methods

        #region Private methods

        /// <summary>
        /// Event handler saves directory path
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonSaveFolderClick(object sender, System.EventArgs e)
        {
            // Override is true only when the current directory is valid, which tells
            // InitializeSaveDirectory to treat a reselection of the same folder as a change.
            bool overrideCurrentDirectory = true;

            // Check directory access
            if (!CommonHelpers.IsValidSaveDirectory(this.textBoxSaveDirectory.Text))
            {
                this.folderBrowserDialog1.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                overrideCurrentDirectory = false;
            }
            else
            {
                // set the current path as default browse folder
                this.folderBrowserDialog1.SelectedPath = this.textBoxSaveDirectory.Text;
                overrideCurrentDirectory = true;
            }

            // If selected a new path, intialize the save directory
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                bool hasWritePermission = false;
                // check that the new directory has proper write permission
                try
                {
                    // Adds a trailing backslash only when it is missing: "D:\Weld" becomes
                    // "D:\Weld\", while "D:\" stays as it is.
                    string newDirectory = string.Format("{0}{1}", folderBrowserDialog1.SelectedPath,
                                                        folderBrowserDialog1.SelectedPath.EndsWith(@"\") ? string.Empty : @"\");
                    try
                    {
                        // An exception from the permission check is logged and leaves
                        // hasWritePermission false, so the user sees access denied.
                        hasWritePermission = CommonHelpers.CheckDirectoryWritePermission(newDirectory);
                    }
                    catch (Exception exc)
                    {
                        logger.Error(exc);
                    }

                    if (hasWritePermission)
                    {
                        if (InitializeSaveDirectory(newDirectory, overrideCurrentDirectory, false))
                        {
                            // The text box is updated only after a successful initialize, because
                            // InitializeSaveDirectory reads it as the old directory.
                            this.textBoxSaveDirectory.Text = newDirectory;
                            this.labelPrefRequired.Visible = false;
                            MessageBox.Show(Localizer.GetLocalizedUIString("msg_directoryChanged"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            MessageBox.Show(Localizer.GetLocalizedUIString("warning_PreferencesNotSaved"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_DirectoryAccessDenied"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception exc)
                {
                    logger.Error(exc);
                }
            }
        }

        /// <summary>
        /// Event handler saves directory path
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonSaveClick(object sender, EventArgs e)
        {
            try
            {
                // Reapplies the directory shown in the box with override forced on, so the same
                // path is initialized again instead of being rejected as unchanged.
                var newDirectory = string.Format("{0}{1}", this.textBoxSaveDirectory.Text, this.textBoxSaveDirectory.Text.EndsWith(@"\") ? string.Empty : @"\");

                if (InitializeSaveDirectory(newDirectory, true, false))
                {
                    this.textBoxSaveDirectory.Text = newDirectory;
                    this.labelPrefRequired.Visible = false;
                    MessageBox.Show(Localizer.GetLocalizedUIString("msg_directoryChanged"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show(Localizer.GetLocalizedUIString("warning_PreferencesNotSaved"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exc)
            {
                logger.Error(exc);
            }
        }

        /// <summary>
        /// Event handler saves the password if one was entered and closes the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonOkClick(object sender, System.EventArgs e)
        {
            // A ticked box needs at least four characters; an empty or short entry keeps the form
            // open with no message beyond the error icon.
            if (this.chkPasswordRequired.Checked && !IsPasswordValid())
            {
                return;
            }

            // The text box is disabled both when the box is unticked and when a password file
            // already exists, so an existing hash is never hashed again here. An existing file is
            // not removed when the box is unticked.
            if (this.textBoxPassword.Enabled && this.textBoxPassword.Text != String.Empty)
            {
                SaveHashedPassword(this.textBoxPassword.Text);
            }            
            Close();
        }

        private void OnPreferencesFormKeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape; KeyPreview is on, so the form gets the key before the
            // focused control.
            if (e.KeyChar == 27)
            {
                Close();
            }
        }

        private void OnConvertToMetricCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes to the registry right away, not when OK is pressed.
                PreferencesForm.UserPreferenceIsConvertToMetric = this.chkConvertToMetric.Checked;
            }
            catch (Exception exc)
            {
                logger.Error(exc);

                string msg = Localizer.GetLocalizedUIString("msgUnableToUpdateTheRegistry");
                string device_diagnostic_message = exc.GetType() + Environment.NewLine + exc.Message;
                MessageBox.Show(msg + Environment.NewLine + device_diagnostic_message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // Restore the state of the checkbox
                this.chkConvertToMetric.CheckedChanged -= OnConvertToMetricCheckedChanged;
                this.chkConvertToMetric.Checked = PreferencesForm.UserPreferenceIsConvertToMetric;
                this.chkConvertToMetric.CheckedChanged += OnConvertToMetricCheckedChanged;
            }
        }

        /// <summary>
        /// Wired to Click rather than CheckedChanged, so the Checked assignment in the constructor
        /// does not clear the box.
        /// </summary>
        void OnPasswordRequiredChanged(object sender, EventArgs e)
        {
            this.textBoxPassword.Enabled = this.chkPasswordRequired.Checked;
            this.textBoxPassword.Text = string.Empty;
        }

        /// <summary>
        /// Sets or clears the error icon after focus leaves the box; the 4 passed to the message
        /// matches the minimum in IsPasswordValid.
        /// </summary>
        void textBoxPassword_Validated(object sender, EventArgs e)
        {
            if (IsPasswordValid())
            {
                this.passwordErrorProvider.SetError(this.textBoxPassword, string.Empty);
            }
            else
            {
                var msg = string.Format(Localizer.GetLocalizedUIString("prefs_MinPassword"), 4);
                this.passwordErrorProvider.SetError(this.textBoxPassword, msg);
            }
        }

        bool IsPasswordValid() 
        {           
            // IsMatch needs any run of four characters that are not line breaks, so "abc" fails
            // and "abcd" passes.
            var regex = new Regex(@".{4,}"); 
            return regex.IsMatch(this.textBoxPassword.Text);
        }

        /// <summary>
        /// Returns the stored hash bytes decoded as ASCII text, or an empty string when the file is
        /// absent or cannot be read; PasswordIsMatch decodes its hash the same way so the two
        /// strings can be compared.
        /// </summary>
        public static string GetHashedPassword()
        {
            logger.Debug(string.Format("PreferencesForm.GetPassword"));
            try
            {
                var fileName = PreferencesForm.GetSaveDirectory() + PasswordFileName;
                if (File.Exists(fileName))
                {
                    byte[] hashedBytes = File.ReadAllBytes(fileName);
                    return Encoding.ASCII.GetString(hashedBytes);
                }
                return string.Empty; 
            }
            catch (Exception exc) 
            {
                logger.Error(exc);
                return string.Empty; 
            }
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the password with SHA-256 and overwrites the file with the 32
        /// raw hash bytes. Errors are logged and not passed to the caller.
        /// </summary>
        public static void SaveHashedPassword(string pwd)
        {
            logger.Debug(string.Format("PreferencesForm.SaveHashedPassword"));
            try
            {
                var fileName = PreferencesForm.GetSaveDirectory() + PasswordFileName;
                byte[] hashedBytes;
                using (var sha256 = SHA256.Create())
                {
                    hashedBytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(pwd));
                }

                File.WriteAllBytes(fileName, hashedBytes); 
            }
            catch (Exception exc)
            {
                logger.Error(exc);
            }
        }

        /// <summary>
        /// Hashes the input exactly as SaveHashedPassword does and decodes it as GetHashedPassword
        /// does, then compares the strings. With no file the saved value is empty, so the result is
        /// false; any exception also gives false.
        /// </summary>
        public static bool PasswordIsMatch(string inputPassword)
        {
            logger.Debug(string.Format("PreferencesForm.ValidPassword"));
            try
            {
                var savedHashedPassword = GetHashedPassword();

                var newBytes = Encoding.UTF8.GetBytes(inputPassword);
                var newHashedInput = new SHA256Managed().ComputeHash(newBytes);
                var newHashedPassword = Encoding.ASCII.GetString(newHashedInput);
                return savedHashedPassword == newHashedPassword;
            }
            catch (Exception exc)
            {
                logger.Error(exc);
                return false;
            }
        }
        #endregion Private methods

        private void PreferencesForm_Load(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the error provider that was created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Save starts disabled and hidden, the directory box is read-only so the
        /// path changes only through the handlers, and the title "0" is replaced by localized text
        /// in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.textBoxSaveDirectory = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonSaveFolder = new System.Windows.Forms.Button();
            this.gbDirectoryPreferences = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelSave = new System.Windows.Forms.TableLayoutPanel();
            this.labelPrefRequired = new System.Windows.Forms.Label();
            this.tableLayoutPanelPreferences = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.gbDisplayPreferences = new System.Windows.Forms.GroupBox();
            this.chkConvertToMetric = new System.Windows.Forms.CheckBox();
            this.gbPassword = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelPassword = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.chkPasswordRequired = new System.Windows.Forms.CheckBox();
            this.passwordErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbDirectoryPreferences.SuspendLayout();
            this.tableLayoutPanelSave.SuspendLayout();
            this.tableLayoutPanelPreferences.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.gbDisplayPreferences.SuspendLayout();
            this.gbPassword.SuspendLayout();
            this.tableLayoutPanelPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            this.buttonSave.AutoSize = true;
            this.buttonSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSave.Enabled = false;
            this.buttonSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.Location = new System.Drawing.Point(3, 3);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.buttonSave.Size = new System.Drawing.Size(65, 23);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Visible = false;
            this.buttonSave.Click += new System.EventHandler(this.OnButtonSaveClick);
            // 
            // buttonOk
            // 
            this.buttonOk.AutoSize = true;
            this.buttonOk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOk.Location = new System.Drawing.Point(74, 3);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.buttonOk.Size = new System.Drawing.Size(65, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.OnButtonOkClick);
            // 
            // textBoxSaveDirectory
            // 
            this.textBoxSaveDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSaveDirectory.Location = new System.Drawing.Point(3, 7);
            this.textBoxSaveDirectory.Name = "textBoxSaveDirectory";
            this.textBoxSaveDirectory.ReadOnly = true;
            this.textBoxSaveDirectory.Size = new System.Drawing.Size(478, 20);
            this.textBoxSaveDirectory.TabIndex = 0;
            // 
            // buttonSaveFolder
            // 
            this.buttonSaveFolder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonSaveFolder.AutoSize = true;
            this.buttonSaveFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonSaveFolder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveFolder.Image = global::PowerWaveManager.Properties.Resources.folder;
            this.buttonSaveFolder.Location = new System.Drawing.Point(487, 3);
            this.buttonSaveFolder.Name = "buttonSaveFolder";
            this.buttonSaveFolder.Padding = new System.Windows.Forms.Padding(3);
            this.buttonSaveFolder.Size = new System.Drawing.Size(32, 29);
            this.buttonSaveFolder.TabIndex = 1;
            this.buttonSaveFolder.Text = "...";
            this.buttonSaveFolder.UseVisualStyleBackColor = true;
            this.buttonSaveFolder.Click += new System.EventHandler(this.OnButtonSaveFolderClick);
            // 
            // gbDirectoryPreferences
            // 
            this.gbDirectoryPreferences.AutoSize = true;
            this.gbDirectoryPreferences.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelPreferences.SetColumnSpan(this.gbDirectoryPreferences, 2);
            this.gbDirectoryPreferences.Controls.Add(this.tableLayoutPanelSave);
            this.gbDirectoryPreferences.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDirectoryPreferences.Location = new System.Drawing.Point(3, 3);
            this.gbDirectoryPreferences.Name = "gbDirectoryPreferences";
            this.gbDirectoryPreferences.Size = new System.Drawing.Size(528, 73);
            this.gbDirectoryPreferences.TabIndex = 0;
            this.gbDirectoryPreferences.TabStop = false;
            this.gbDirectoryPreferences.Text = "Directory where files should be saved";
            // 
            // tableLayoutPanelSave
            // 
            this.tableLayoutPanelSave.AutoSize = true;
            this.tableLayoutPanelSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSave.ColumnCount = 2;
            this.tableLayoutPanelSave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSave.Controls.Add(this.textBoxSaveDirectory, 0, 0);
            this.tableLayoutPanelSave.Controls.Add(this.labelPrefRequired, 0, 1);
            this.tableLayoutPanelSave.Controls.Add(this.buttonSaveFolder, 1, 0);
            this.tableLayoutPanelSave.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelSave.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelSave.Name = "tableLayoutPanelSave";
            this.tableLayoutPanelSave.RowCount = 2;
            this.tableLayoutPanelSave.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSave.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSave.Size = new System.Drawing.Size(522, 54);
            this.tableLayoutPanelSave.TabIndex = 0;
            // 
            // labelPrefRequired
            // 
            this.labelPrefRequired.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPrefRequired.AutoEllipsis = true;
            this.labelPrefRequired.AutoSize = true;
            this.tableLayoutPanelSave.SetColumnSpan(this.labelPrefRequired, 2);
            this.labelPrefRequired.Location = new System.Drawing.Point(3, 38);
            this.labelPrefRequired.Margin = new System.Windows.Forms.Padding(3);
            this.labelPrefRequired.Name = "labelPrefRequired";
            this.labelPrefRequired.Size = new System.Drawing.Size(487, 13);
            this.labelPrefRequired.TabIndex = 2;
            this.labelPrefRequired.Text = "A directory for saving data files is required and must be configured. Please Click on the Browse button.";
            this.labelPrefRequired.Visible = false;
            // 
            // tableLayoutPanelPreferences
            // 
            this.tableLayoutPanelPreferences.AutoSize = true;
            this.tableLayoutPanelPreferences.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelPreferences.ColumnCount = 2;
            this.tableLayoutPanelPreferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPreferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPreferences.Controls.Add(this.gbDirectoryPreferences, 0, 0);
            this.tableLayoutPanelPreferences.Controls.Add(this.tableLayoutPanelButtons, 1, 3);
            this.tableLayoutPanelPreferences.Controls.Add(this.gbDisplayPreferences, 0, 1);
            this.tableLayoutPanelPreferences.Controls.Add(this.gbPassword, 0, 2);
            this.tableLayoutPanelPreferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPreferences.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelPreferences.Name = "tableLayoutPanelPreferences";
            this.tableLayoutPanelPreferences.RowCount = 4;
            this.tableLayoutPanelPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPreferences.Size = new System.Drawing.Size(534, 209);
            this.tableLayoutPanelPreferences.TabIndex = 0;
            // 
            // tableLayoutPanelButtons
            // 
            this.tableLayoutPanelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelButtons.AutoSize = true;
            this.tableLayoutPanelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelButtons.ColumnCount = 2;
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelButtons.Controls.Add(this.buttonSave, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonOk, 1, 0);
            this.tableLayoutPanelButtons.Location = new System.Drawing.Point(389, 177);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            this.tableLayoutPanelButtons.RowCount = 1;
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelButtons.Size = new System.Drawing.Size(142, 29);
            this.tableLayoutPanelButtons.TabIndex = 3;
            // 
            // gbDisplayPreferences
            // 
            this.gbDisplayPreferences.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelPreferences.SetColumnSpan(this.gbDisplayPreferences, 2);
            this.gbDisplayPreferences.Controls.Add(this.chkConvertToMetric);
            this.gbDisplayPreferences.Location = new System.Drawing.Point(3, 82);
            this.gbDisplayPreferences.Name = "gbDisplayPreferences";
            this.gbDisplayPreferences.Size = new System.Drawing.Size(528, 39);
            this.gbDisplayPreferences.TabIndex = 1;
            this.gbDisplayPreferences.TabStop = false;
            this.gbDisplayPreferences.Text = "Display Preferences";
            // 
            // chkConvertToMetric
            // 
            this.chkConvertToMetric.AutoSize = true;
            this.chkConvertToMetric.Location = new System.Drawing.Point(6, 19);
            this.chkConvertToMetric.Name = "chkConvertToMetric";
            this.chkConvertToMetric.Size = new System.Drawing.Size(190, 17);
            this.chkConvertToMetric.TabIndex = 0;
            this.chkConvertToMetric.Text = "Convert to Metric engineering units";
            this.chkConvertToMetric.UseVisualStyleBackColor = true;
            this.chkConvertToMetric.CheckedChanged += new System.EventHandler(this.OnConvertToMetricCheckedChanged);
            // 
            // gbPassword
            // 
            this.gbPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelPreferences.SetColumnSpan(this.gbPassword, 2);
            this.gbPassword.Controls.Add(this.tableLayoutPanelPassword);
            this.gbPassword.Location = new System.Drawing.Point(3, 127);
            this.gbPassword.Name = "gbPassword";
            this.gbPassword.Size = new System.Drawing.Size(528, 44);
            this.gbPassword.TabIndex = 2;
            this.gbPassword.TabStop = false;
            this.gbPassword.Text = "Password:";
            // 
            // tableLayoutPanelPassword
            // 
            this.tableLayoutPanelPassword.ColumnCount = 3;
            this.tableLayoutPanelPassword.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPassword.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPassword.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPassword.Controls.Add(this.textBoxPassword, 2, 0);
            this.tableLayoutPanelPassword.Controls.Add(this.labelPassword, 1, 0);
            this.tableLayoutPanelPassword.Controls.Add(this.chkPasswordRequired, 0, 0);
            this.tableLayoutPanelPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPassword.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelPassword.Name = "tableLayoutPanelPassword";
            this.tableLayoutPanelPassword.RowCount = 1;
            this.tableLayoutPanelPassword.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPassword.Size = new System.Drawing.Size(522, 25);
            this.tableLayoutPanelPassword.TabIndex = 0;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPassword.Location = new System.Drawing.Point(196, 3);
            this.textBoxPassword.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(306, 20);
            this.textBoxPassword.TabIndex = 2;
            this.textBoxPassword.Validated += new System.EventHandler(this.textBoxPassword_Validated);
            // 
            // labelPassword
            // 
            this.labelPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(134, 0);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(56, 25);
            this.labelPassword.TabIndex = 1;
            this.labelPassword.Text = "Password:";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkPasswordRequired
            // 
            this.chkPasswordRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPasswordRequired.AutoSize = true;
            this.chkPasswordRequired.Location = new System.Drawing.Point(3, 3);
            this.chkPasswordRequired.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.chkPasswordRequired.Name = "chkPasswordRequired";
            this.chkPasswordRequired.Size = new System.Drawing.Size(118, 19);
            this.chkPasswordRequired.TabIndex = 1;
            this.chkPasswordRequired.Text = "Password Required";
            this.chkPasswordRequired.UseVisualStyleBackColor = true;
            this.chkPasswordRequired.Click += new System.EventHandler(this.OnPasswordRequiredChanged);
            // 
            // passwordErrorProvider
            // 
            this.passwordErrorProvider.ContainerControl = this;
            // 
            // PreferencesForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(534, 209);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelPreferences);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "PreferencesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "0";
            this.Load += new System.EventHandler(this.PreferencesForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnPreferencesFormKeyPress);
            this.gbDirectoryPreferences.ResumeLayout(false);
            this.gbDirectoryPreferences.PerformLayout();
            this.tableLayoutPanelSave.ResumeLayout(false);
            this.tableLayoutPanelSave.PerformLayout();
            this.tableLayoutPanelPreferences.ResumeLayout(false);
            this.tableLayoutPanelPreferences.PerformLayout();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelButtons.PerformLayout();
            this.gbDisplayPreferences.ResumeLayout(false);
            this.gbDisplayPreferences.PerformLayout();
            this.gbPassword.ResumeLayout(false);
            this.tableLayoutPanelPassword.ResumeLayout(false);
            this.tableLayoutPanelPassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
