/*
 * Shows and changes the voltage sense lead settings of a welding power source, and runs the weld
 * cable inductance test, the sense lead location test and the STT test. When the constructor
 * receives a backup CableSettings object, the form only displays those stored values: the three
 * test tabs are disposed and editing is disabled. When it receives null, Load checks the
 * GARSAREXHelper connection, builds a CableSettingsClass controller, fills the module selector and
 * starts a polling loop that refreshes the sense location every 500 ms. Choosing a module first
 * makes it the controller's active module, then reloads radio buttons, check boxes and tabs from
 * reads of that module. The modified flag, set by the check box and radio handlers, decides
 * whether closing offers to apply changes. Tag value 0 suppresses the apply confirmations, and 2
 * skips the closing prompt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARSAREX;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.CustomControls;

namespace PowerWaveManager.CableSettings
{
    public class CableSettingsForm : PowerWaveManagerForm
    {
        #region fields
        /// <summary>
        /// Backup values given to the constructor. It stays null when the form works against a live
        /// connection.
        /// </summary>
        private PowerWaveManager.BusinessLogic.BackupClasses.CableSettings cableSettings = null;
        /// <summary>
        /// Created only in NotLookingAtBackup to stop UpdateAsync, so it stays null in backup mode
        /// or when Load returns early. It is cancelled in FormClosing and disposed in Dispose, and
        /// both places check for null.
        /// </summary>
        private CancellationTokenSource tokenSource;

        /// <summary>
        /// True when the constructor receives non-null settings. Load then calls LookingAtBackup
        /// instead of NotLookingAtBackup, and the edit controls start disabled.
        /// </summary>
        private bool lookingAtBackup = false;
        /// <summary>
        /// Index returned by FindMasterEthernetObject. It stays -1 until Load, and a negative value
        /// skips the checkpoint read.
        /// </summary>
        private int masterEnetObj = -1;
        /// <summary>
        /// Set by the check box and radio handlers and cleared after Load and after a successful
        /// apply. If it is true while the form closes on a live connection, the user is asked
        /// whether to apply. Both apply buttons share this one flag.
        /// </summary>
        private bool modified;

        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Holds the sense lead settings tab so that AddOrRemoveSenseLeadTab can put it back into
        /// tabControl1 after removing it.
        /// </summary>
        private TabPage pageSLSettings;
        /// <summary>
        /// Filled by IsCheckpointEnabled before NotLookingAtBackup builds the controller.
        /// </summary>
        private bool isCheckpointEnabled;
        /// <summary>
        /// Every hardware read and write of this form goes through this object, except the direct
        /// ReadWeldController calls on its SelectedWCModule.
        /// </summary>
        private CableSettingsClass formController;
        private System.ComponentModel.IContainer components;
        private GroupBox gbSenseLead;
        private RadioButton rbSenseLeadAuto;
        private RadioButton rbSenseLeadManual;
        private RadioButton rbSL67and21;
        private RadioButton rbSLStuds;
        private Button btnApplySenseLeadLocation;
        private RadioButton rbSL67Neg;
        private RadioButton rbSL67Pos;
        private TabControl tabControl1;
        private TabPage tabSLDiag;
        private TabPage tabCableTest;
        private Label lblVoltSenseInfo;
        private TextBox txtVSense;
        private Label lblVoltSenseLoc;
        private Label lblIndTestWarn;
        private Label lblIndTestInfo;
        private GroupBox gbTestResults;
        private Label lblInductance;
        private TextBox txtInductance;
        private Label lblResistance;
        private TextBox txtResistance;
        private Button btnInductanceTest;
        /// <summary>
        /// Its X axis is amperage and its Y axis inductance, filled by
        /// DisplayInductanceTestResults.
        /// </summary>
        private ChartControl chartInductance;
        private Button btnBlinkLight;
        private Label lblModuleSelect;
        /// <summary>
        /// The selected index is passed to SetActiveWCModule, so item order must match
        /// formController.WCModules. SetModuleRoles keeps that order.
        /// </summary>
        private ComboBox comboModuleSelect;
        private PictureBox imgShock2;
        private PictureBox imgWarning2;
        /// <summary>
        /// Shared by the warning icons and the help icons. Its title, icon and balloon style are
        /// switched by hlpStuds_Click and restored by hlpStuds_MouseLeave.
        /// </summary>
        private ToolTip toolTip1;
        private Button btnTestSenseLead;
        private TabPage tabSLSettings;
        private GroupBox gbAutoSenseLead;
        private Button btnApplySenseLeadSettings;
        private CheckBox chkForceNegPol;
        private CheckBox chkEnableRemoteSense;
        private CheckBox chkAutoSenseLead;
        private Label lblSLWarn;
        private PictureBox imgShock;
        private PictureBox imgWarning;
        /// <summary>
        /// The Tag of each help icon holds a localizer key, which hlpStuds_Click resolves into the
        /// help text.
        /// </summary>
        private PictureBox hlp67neg;
        private PictureBox hlp6721;
        private PictureBox hlp67pos;
        private PictureBox hlpStuds;
        private PictureBox pictureBoxWarningSmall;
        private PictureBox imgWarnSmall;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanel_tabSLSettings;
        private TableLayoutPanel tableLayoutPanel_AutoSenseLead;
        private TableLayoutPanel tableLayoutPanelResultsChart;
        private TableLayoutPanel tableLayoutPanel_TestResults;
        private TableLayoutPanel tableLayoutPanelBottom;
        private TableLayoutPanel tableLayoutPanel_SenseLead;
        private TableLayoutPanel tableLayoutPanel_SenseLeadManualSelections;
        private TableLayoutPanel tableLayoutPanelTop;
        private TableLayoutPanel tableLayoutPanel_tabSLDiag;
        private TableLayoutPanel tableLayoutPanel_tabCableTest;
        private TableLayoutPanel tableLayoutWarningsandInfo;
        private Label lblModule;
        /// <summary>
        /// A Label despite its name. It shows the module when only one module exists and the
        /// selector is hidden.
        /// </summary>
        private Label txtModule;
        private TableLayoutPanel tableLayoutPanelModuleSelect;
        private PictureBox hlpEnableVoltageSense;
        private CheckBox chkEnableVoltageSense;
        /// <summary>
        /// Present only while the selected module reports an STT switch; see AddOrRemoveSTTTestTab.
        /// </summary>
        private TabPage tabSTTTest;
        private TableLayoutPanel tableLayoutPanelSTTTest;
        private PictureBox pictureBox1;
        private Label lblSTTTestWarn;
        private PictureBox pictureBox2;
        private GroupBox gbSTTTestResults;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox textBoxSTTVoltage;
        private Label lblVoltage;
        private Label labelSTTTestStatus;
        private Label lblSLInfo;
        private Button btnSTTTest;
        /// <summary>
        /// Hidden until an STT test returns error text.
        /// </summary>
        private TextBox textBoxSTTError;
        #endregion
        #region constructor
        public CableSettingsForm(PowerWaveManager.BusinessLogic.BackupClasses.CableSettings cableSettings)
        {
            // The designer texts are overwritten right after with localized strings, so designer
            // text changes have no effect on what users see.
            InitializeComponent();
            GarroRix.GARSAREXFunctions.FixDialogFont(this);

            btnBlinkLight.Text = Localizer.GetLocalizedUIString("msg_blinkLight");
            btnApplySenseLeadLocation.Text = btnApplySenseLeadSettings.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");
            btnInductanceTest.Text = Localizer.GetLocalizedUIString("cable_btnInductanceTest");
            btnTestSenseLead.Text = Localizer.GetLocalizedUIString("cable_btnTestSenseLead");
            btnSTTTest.Text = Localizer.GetLocalizedUIString("cable_btnPerformTest");
            lblModuleSelect.Text = Localizer.GetLocalizedUIString("calib_lblModuleSelect");
            lblModule.Text = Localizer.GetLocalizedUIString("calib_lblModule");
            rbSenseLeadAuto.Text = Localizer.GetLocalizedUIString("cable_rbSenseLeadAuto");
            rbSenseLeadManual.Text = Localizer.GetLocalizedUIString("cable_rbSenseLeadManual");
            rbSLStuds.Text = Localizer.GetLocalizedUIString("cable_rbSLStuds");
            rbSL67Pos.Text = Localizer.GetLocalizedUIString("cable_rbSL67Pos");
            rbSL67Neg.Text = Localizer.GetLocalizedUIString("cable_rbSL67Neg");
            rbSL67and21.Text = Localizer.GetLocalizedUIString("cable_rbSL67and21");
            chkAutoSenseLead.Text = Localizer.GetLocalizedUIString("cable_chkAutoSenseLead");
            chkEnableRemoteSense.Text = Localizer.GetLocalizedUIString("cable_chkEnableRemoteSense");
            chkForceNegPol.Text = Localizer.GetLocalizedUIString("cable_chkForceNegPol");
            gbAutoSenseLead.Text = Localizer.GetLocalizedUIString("cable_gbAutoSenseLead");
            gbSenseLead.Text = Localizer.GetLocalizedUIString("cable_gbSenseLead");
            gbTestResults.Text = Localizer.GetLocalizedUIString("cable_gbTestResults");
            textBoxSTTError.Visible = false;

            tabCableTest.Text = Localizer.GetLocalizedUIString("cable_tabCableTest");
            tabSLDiag.Text = Localizer.GetLocalizedUIString("cable_tabSLDiag");
            tabSLSettings.Text = Localizer.GetLocalizedUIString("cable_tabSLSettings");
            tabSTTTest.Text = Localizer.GetLocalizedUIString("cable_tabSTT_Test");

            lblIndTestInfo.Text = Localizer.GetLocalizedUIString("cable_lblIndTestInfo");
            lblIndTestWarn.Text = Localizer.GetLocalizedUIString("cable_lblIndTestWarn");
            lblInductance.Text = Localizer.GetLocalizedUIString("cable_lblInductance");
            lblResistance.Text = Localizer.GetLocalizedUIString("cable_lblResistance");
            lblSLInfo.Text = Localizer.GetLocalizedUIString("cable_lblSLInfo");
            lblSLWarn.Text = Localizer.GetLocalizedUIString("cable_lblSLWarn");
            lblVoltSenseInfo.Text = Localizer.GetLocalizedUIString("cable_lblVoltSenseInfo");
            lblVoltSenseLoc.Text = Localizer.GetLocalizedUIString("cable_lblVoltSenseLoc");
            lblSTTTestWarn.Text = Localizer.GetLocalizedUIString("cable_lblSTTTestWarn");
            lblVoltage.Text = Localizer.GetLocalizedUIString("msg_Voltage") + ":";

            toolTip1.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Warning");
            toolTip1.SetToolTip(imgShock, Localizer.GetLocalizedUIString("calib_imgShock"));
            toolTip1.SetToolTip(imgWarning, Localizer.GetLocalizedUIString("calib_imgWarning"));
            toolTip1.SetToolTip(imgShock2, Localizer.GetLocalizedUIString("calib_imgShock"));
            toolTip1.SetToolTip(imgWarning2, Localizer.GetLocalizedUIString("calib_imgWarning"));
            toolTip1.SetToolTip(imgWarnSmall, Localizer.GetLocalizedUIString("calib_imgWarning"));
            toolTip1.SetToolTip(pictureBoxWarningSmall, Localizer.GetLocalizedUIString("calib_imgWarning"));

            // Keep this reference before any removal, because TabPages.Remove does not dispose the
            // page and it can be inserted again later.
            pageSLSettings = tabSLSettings;

            // Disposing a tab page removes it from tabControl1, so backup mode leaves only the
            // sense lead settings tab.
            if (cableSettings != null)
            {
                this.cableSettings = cableSettings;
                lookingAtBackup = true;
                this.tabSLDiag.Dispose();
                this.tabCableTest.Dispose();
                this.tabSTTTest.Dispose();
            }
            btnApplySenseLeadSettings.Enabled = chkAutoSenseLead.Enabled = chkEnableRemoteSense.Enabled = chkForceNegPol.Enabled = !lookingAtBackup;
            btnBlinkLight.Enabled = comboModuleSelect.Enabled = !lookingAtBackup;
            // Both stay hidden until SetComboBoxModules finds exactly one module.
            lblModule.Enabled = txtModule.Enabled = lblModule.Visible = txtModule.Visible = false;

            // The controller gets the values these two fields hold now, -1 and false, since both
            // are value types. NotLookingAtBackup replaces it with one built from the values it
            // reads.
            formController = new CableSettingsClass(masterEnetObj, isCheckpointEnabled);
        }
        #endregion

        /// <summary>
        /// NotLookingAtBackup sets the wait cursor, so finally restores it. Filling controls fires
        /// CheckedChanged handlers that set modified, so finally clears it afterwards. Only
        /// ServerException and ArcLinkError are handled here.
        /// </summary>
        private void CableSettingsForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (!lookingAtBackup)
                {
                    NotLookingAtBackup();
                }
                else
                {
                    LookingAtBackup();
                }

            }
            catch (ServerException sex)
            {
                OnServerException(sex);
            }
            catch (ArcLinkError aex)
            {
                OnArclinkError(aex, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                modified = false;
            }
        }
        /// <summary>
        /// One click handler serves every help icon. It shows the text for the sender's Tag key as
        /// a non-balloon info tip, 4 px right and down from the cursor, for 60000 ms. Changing the
        /// shared tooltip's style here is undone in hlpStuds_MouseLeave.
        /// </summary>
        private void hlpStuds_Click(object sender, EventArgs e)
        {
            Point tempLocation = ((Control)sender).PointToClient(Cursor.Position);
            tempLocation.X += 4;
            tempLocation.Y += 4;
            toolTip1.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Help");
            toolTip1.ToolTipIcon = ToolTipIcon.Info;
            toolTip1.IsBalloon = false;

            toolTip1.Show(Localizer.GetLocalizedUIString(Convert.ToString(((Control)sender).Tag)), (Control)sender,
                tempLocation, 60000);
        }

        private void hlpStuds_MouseLeave(object sender, EventArgs e)
        {
            // RemoveAll also clears the warning tips of the six warning images. They are therefore
            // registered again with the warning title, icon and balloon style, the same as the
            // constructor sets them.
            toolTip1.Hide((Control)sender);
            toolTip1.RemoveAll();
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Warning");
            toolTip1.ToolTipIcon = ToolTipIcon.Warning;
            toolTip1.SetToolTip(imgShock, Localizer.GetLocalizedUIString("calib_imgShock"));
            toolTip1.SetToolTip(imgWarning, Localizer.GetLocalizedUIString("calib_imgWarning"));
            toolTip1.SetToolTip(imgShock2, Localizer.GetLocalizedUIString("calib_imgShock"));
            toolTip1.SetToolTip(imgWarning2, Localizer.GetLocalizedUIString("calib_imgWarning"));
            toolTip1.SetToolTip(imgWarnSmall, Localizer.GetLocalizedUIString("calib_imgWarning"));
            toolTip1.SetToolTip(pictureBoxWarningSmall, Localizer.GetLocalizedUIString("calib_imgWarning"));
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            // Resizing is done only for cultures that need it.
            if (!Localizer.CultureRequiresHelpWithFlyOverSizing)
            {
                return;
            }
            logger.Debug($"CableSettingsForm.toolTip1_Popup with initial size:{e.ToolTipSize} associated control max size:{e.AssociatedControl.MaximumSize}");
            // A MaximumSize width of 0 means no limit, so only a positive limit narrower than the
            // tip triggers resizing. Example: imgWarnSmall has a limit of 840, so a 900 px wide
            // tip is resized, while a 700 px one is not.
            if (e.ToolTipSize.Width > e.AssociatedControl.MaximumSize.Width)
            {
                if (e.AssociatedControl.MaximumSize.Width > 0)
                {
                    e.ToolTipSize = UILocalizer.AdjustFlyoverHelpSize(toolTip1.GetToolTip(e.AssociatedControl), ((ToolTip)sender).ToolTipTitle, e.AssociatedControl.Font, e.ToolTipSize,
                        e.AssociatedControl.MaximumSize, e.AssociatedControl.MinimumSize, this.toolTip1.IsBalloon);
                }
            }
            logger.Debug($"CableSettingsForm.toolTip1_Popup with final size:{e.ToolTipSize} this container size:{this.Size}");
        }

        private void comboModuleSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The active module must be set first, because every read below uses
            // formController.SelectedWCModule. SetComboBoxModules also calls this method directly
            // with a null sender.
            try
            {
                formController.SetActiveWCModule(comboModuleSelect.SelectedIndex);

                // These assignments can fire the CheckedChanged handlers and set modified.
                rbSenseLeadAuto.Checked = formController.IsAutosenseLeadEnabled();
                SetRadioButtonSelection();
                AddOrRemoveSenseLeadTab();
                AddOrRemoveSTTTestTab();
            }
            catch (ServerException sex)
            {
                OnServerException(sex);
            }
            catch (ArcLinkError aex)
            {
                OnArclinkError(aex, false, false);
            }
        }

        private void btnBlinkLight_Click(object sender, EventArgs e)
        {
            try
            {
                // The light stays on while the modal message box is open and is switched off when
                // the box is dismissed. Any failure is only logged.
                formController.BlinkStatusLight(true);
                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_StatusBlinking"), System.Windows.Forms.Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                formController.BlinkStatusLight(false);
            }
            catch (Exception ex)
            {
                Program.Log(ex, TraceEventType.Error);
            }
        }

        private void CableSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Convert.ToInt32 turns a null Tag into 0, so only an explicit 2 skips the prompt.
            if (Convert.ToInt32(this.Tag) != 2) //2: app error
            {
                if (GARSAREXHelper.BLConnection != null && GARSAREXHelper.BLConnection.Connected)
                {
                    if (modified)
                    {
                        DialogResult choice = MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_NotApplied"),
                            System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (choice == DialogResult.Yes)
                        {
                            // Setting Tag to 0 makes both apply handlers skip their own
                            // confirmation. Location is applied before settings, and the settings
                            // handler then waits 1 s and shows its success box before the form
                            // closes.
                            this.Tag = 0; //Suppress "changing sense location" Warning
                            btnApplySenseLeadLocation_Click(sender, e);
                            btnApplySenseLeadSettings_Click(sender, e);
                        }
                    }
                }
            }
            // Cancelling ends the UpdateAsync loop so it stops touching the form.
            if (tokenSource != null)
            {
                tokenSource.Cancel();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                if (tokenSource != null)
                    tokenSource.Dispose();
            }
            base.Dispose(disposing);
        }

        private void rbSenseLeadAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Handles both the Auto and Manual radios. The four location choices are enabled only
            // while Manual is checked.
            rbSL67and21.Enabled = rbSL67Neg.Enabled = rbSL67Pos.Enabled = rbSLStuds.Enabled = rbSenseLeadManual.Checked;

            modified = true;
        }

        private void rbSLStuds_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all four location radios; any change marks the form as modified.
            modified = true;
        }

        private void chkAutoSenseLead_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all three settings check boxes, so toggling any of them recomputes the
            // enabled states from chkAutoSenseLead. While auto selection is checked, the other two
            // are disabled.
            chkEnableRemoteSense.Enabled = chkForceNegPol.Enabled = !chkAutoSenseLead.Checked;

            modified = true;
        }

        private void btnApplySenseLeadLocation_Click(object sender, EventArgs e)
        {

            // A null Tag, or one that converts to 0, skips the confirmation. FormClosing relies on
            // this after setting Tag to 0.
            if ((Tag != null) && (Convert.ToInt32(this.Tag) != 0))
            {
                if (DialogResult.Yes != MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_changeSenseLoc"), System.Windows.Forms.Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
            }
            try
            {
                // The auto flag is sent first. The source code follows from the checked radio:
                // Studs 0x00, 67 and 21 0x01, 67 Negative 0x02, 67 Positive 0x03, the same codes
                // that SetRadioButtonSelection reads back. If no radio is checked, no source is
                // sent.
                formController.ApplyAutoSenseLeadSelection(rbSenseLeadAuto.Checked);

                if (rbSLStuds.Checked)
                {
                    formController.SetVoltageSenseSource(0x00); //NON-HW- Stud location
                }
                else if (rbSL67and21.Checked)
                {
                    formController.SetVoltageSenseSource(0x01);
                }
                else if (rbSL67Neg.Checked)
                {
                    formController.SetVoltageSenseSource(0x02);
                }
                else if (rbSL67Pos.Checked)
                {
                    formController.SetVoltageSenseSource(0x03);
                }
                // This check box starts hidden and disabled in the designer.
                if(chkEnableVoltageSense.Checked)
                    formController.EnableVoltageSenseLeadsConnection();
                // Reached only if every call above succeeded. A failure leaves modified set, so
                // closing still prompts.
                modified = false;
            }
            catch (ServerException sex)
            {
                OnServerException(sex);
            }
            catch (ArcLinkError aex)
            {
                OnArclinkError(aex, false, false);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        private void btnApplySenseLeadSettings_Click(object sender, EventArgs e)
        {
            // Set only if ApplySettings returns normally, which gates the success message and the
            // clearing of modified.
            bool settingsCompleted = false;
            if ((Tag != null) && (Convert.ToInt32(this.Tag) != 0))
            {
                if (DialogResult.Yes != MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_changeSenseLoc"), System.Windows.Forms.Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
            }
            try
            {
                formController.ApplySettings(chkEnableRemoteSense.Checked, chkForceNegPol.Checked, chkAutoSenseLead.Checked);
                settingsCompleted = true;
            }
            catch (ServerException sex)
            {
                OnServerException(sex);
            }
            catch (ArcLinkError aex)
            {
                OnArclinkError(aex, false, false);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            // The 1000 ms pause blocks the UI thread and runs whether or not the apply succeeded.
            System.Threading.Thread.Sleep(1000);
            if (settingsCompleted)
            {
                modified = false;
                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_settingsSuccess"), System.Windows.Forms.Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnInductanceTest_Click(object sender, EventArgs e)
        {
            //check for accessory modules on the same weld system
            if (formController.IsAdvancedModulePresent() || formController.IsSTTSwitchPresent())
            {
                // With an advanced module or STT switch present, the test is refused unless the
                // software version read at index 0 contains "S33329". This check runs before the
                // try block.
                if (!ReadGeneral.GetSoftwareVersion(0).Contains("S33329"))
                {
                    UserMessage.Display(string.Format(Localizer.GetLocalizedUIString("cable_cannotTestwithAccessoryModuleAttached"),
                        formController.GetAccessoryModuleName()),
                        string.Empty, FormStartPosition.CenterParent, SystemIcons.Information);
                    return;
                }
            }

            if (DialogResult.Yes != MessageBox.Show(this, Localizer.GetLocalizedUIString("cable_changeModeAndEnergizeOutputConfirmation"),
                                                    System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            try
            {
                // Returning inside try still runs finally, which resets the cursor.
                if (comboModuleSelect.SelectedIndex == -1) { return; }

                this.Cursor = Cursors.WaitCursor;

                double[,] data;
                double resistance, inductance;
                // The test returns the raw curve plus resistance and inductance, which are then
                // scaled for display.
                formController.PerformInductanceTest(out data, out resistance, out inductance);

                DisplayInductanceTestResults(data, resistance, inductance);
                MessageBox.Show(this, Localizer.GetLocalizedUIString("cable_testComplete"), System.Windows.Forms.Application.ProductName,
                   MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (ServerException sex)
            {
                OnServerException(sex);
            }
            catch (ArcLinkError aex)
            {
                OnArclinkError(aex, false, false);
            }
            catch (ApplicationException appException)
            {
                // A missing weld mode gets its own localized message, and every other
                // ApplicationException goes to the generic handler. This catch must stay ahead of
                // catch (Exception).
                if (appException.Message == ApplicationExceptions.WeldModeNotFound)
                {
                    OnDisplayError(Localizer.GetLocalizedUIString("daq_msgWeldModeNotFound"), string.Empty, SystemIcons.Exclamation);
                }
                else
                {
                    OnApplicationException(appException);
                }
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

        private void btnTestSenseLead_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes != MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_CalibrationOutput"),
                System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            // The results form is disposed by using, whether it was shown or not.
            using (SenseLeadResultsForm testResultsForm = new SenseLeadResultsForm())
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The wire feeders and sense lead objects are initialized before the test and
                    // released in finally by CleanupAfterSenseLeadTest.
                    formController.InitializeWireFeeders();
                    formController.InitializeSenseLeadObjects();
                    bool OCVNotFound, noShortedElectrode;
                    formController.TestSenseLeadSelection(out OCVNotFound, out noShortedElectrode);

                    // A missing OCV mode is reported before a missing shorted electrode, and
                    // either case skips the results list.
                    if (OCVNotFound)
                    {
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("error_NoOCVMode"), System.Windows.Forms.Application.ProductName,
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (noShortedElectrode)
                    {
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("cable_noShortedElectrodeConfirmation"),
                            System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Every row goes into one group, named after the first result's group.
                        ListViewGroup group = testResultsForm.theList.Groups.Add("group" + formController.SenseLeadTestResults[0].Group.Id.ToString(),
                            formController.SenseLeadTestResults[0].Group.Name);
                        ListViewItem preferredLocation = null;


                        foreach (SenseLeadTestResult item in formController.SenseLeadTestResults)
                        {
                            ListViewItem listViewItem = new ListViewItem();
                            listViewItem.Text = item.Name;

                            // A result that was not completed, or completed but not connected,
                            // gets image 0. A connected one gets image 1.
                            if (!item.Completed)
                            {
                                listViewItem.SubItems.Add("NOT tested");
                                listViewItem.ImageIndex = 0;
                            }
                            else
                            {
                                if (!item.Connected)
                                {
                                    listViewItem.SubItems.Add("NOT connected");
                                    listViewItem.ImageIndex = 0;
                                }
                                else
                                {
                                    listViewItem.SubItems.Add("Connected");
                                    listViewItem.ImageIndex = 1;
                                    // Overwritten on each connected result, so the last connected
                                    // one is marked preferred. Example: A connected, B not, C
                                    // connected marks C.
                                    preferredLocation = listViewItem;
                                }
                            }
                            listViewItem.Group = group;
                            testResultsForm.theList.Items.Add(listViewItem);
                        }

                        if (preferredLocation != null)
                        {
                            preferredLocation.SubItems[1].Text = "Connected (preferred)";
                            preferredLocation.Font = new Font(testResultsForm.theList.Font, FontStyle.Bold);
                        }

                        testResultsForm.ShowDialog();
                    }

                }
                catch (ServerException sex)
                {
                    OnServerException(sex);
                }
                catch (ArcLinkError aex)
                {
                    OnArclinkError(aex, false, false);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
                finally
                {
                    // Cleanup has its own try, so a failure there is only logged and the cursor is
                    // still reset.
                    try
                    {
                        formController.CleanupAfterSenseLeadTest();
                    }
                    catch (Exception ex)
                    {
                        Program.Log(ex, TraceEventType.Error);
                    }
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void btnSTTTest_Click(object sender, EventArgs e)
        {
            // The previous result is cleared before the prompt, so a cancelled run shows no stale
            // status.
            this.labelSTTTestStatus.Visible = false;
            this.textBoxSTTError.Visible = false;
            textBoxSTTError.Text = string.Empty;

            if (DialogResult.Yes != MessageBox.Show(this, Localizer.GetLocalizedUIString("cable_changeModeAndEnergizeOutputConfirmation"),
                                                    System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            try
            {
                // Returning inside try still runs finally, which resets the cursor.
                if (comboModuleSelect.SelectedIndex == -1) { return; }

                this.Cursor = Cursors.WaitCursor;

                
                formController.PerformSTTTest();
                this.textBoxSTTVoltage.Text = formController.ArcVoltage;
                // A Skip result hides the status label, a Pass shows green "PASSED", and any other
                // result shows red "FAILED".
                if (formController.STTTestResult == STTTestStatus.Skip)
                {
                    this.labelSTTTestStatus.Visible = false;
                }
                else
                {
                    this.labelSTTTestStatus.Visible = true;
                    this.labelSTTTestStatus.Text = formController.STTTestResult == STTTestStatus.Pass ? "PASSED" : "FAILED";
                    this.labelSTTTestStatus.BackColor = formController.STTTestResult == STTTestStatus.Pass ? Color.LimeGreen : Color.Red;
                }

                // The error box is filled only when there is error text: the error line, then a
                // heading for possible causes, then the two numbered causes separated by blank
                // lines. Appending is safe because the text was emptied at the start.
                if (!string.IsNullOrEmpty(formController.STTTestErrorText))
                {
                    this.textBoxSTTError.Visible = true;
                    
                    this.textBoxSTTError.Text += Environment.NewLine;
                    this.textBoxSTTError.Text += Localizer.GetLocalizedUIString("msg_error") + ": " + formController.STTTestErrorText;
                    this.textBoxSTTError.Text += Environment.NewLine;
                    this.textBoxSTTError.Text += Environment.NewLine;
                    this.textBoxSTTError.Text += Localizer.GetLocalizedUIString("cable_STTPossibleCauses") + ":";
                    this.textBoxSTTError.Text += Environment.NewLine;
                    this.textBoxSTTError.Text += Environment.NewLine;
                    this.textBoxSTTError.Text += "  1. " + formController.STTTestCause1Text;
                    this.textBoxSTTError.Text += Environment.NewLine;
                    this.textBoxSTTError.Text += Environment.NewLine;
                    this.textBoxSTTError.Text += "  2. " + formController.STTTestCause2Text;
                    this.textBoxSTTError.Text += Environment.NewLine;
                }
            }
            catch (ServerException sex)
            {
                OnServerException(sex);
            }
            catch (ArcLinkError aex)
            {
                OnArclinkError(aex, false, false);
            }
            catch (ApplicationException appException)
            {
                if (appException.Message == ApplicationExceptions.WeldModeNotFound)
                {
                    OnDisplayError(Localizer.GetLocalizedUIString("daq_msgWeldModeNotFound"), string.Empty, SystemIcons.Exclamation);
                }
                else
                {
                    OnApplicationException(appException);
                }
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
        /// Started from NotLookingAtBackup on the UI thread. After each await, execution resumes on
        /// the form's synchronization context, so txtVSense is updated on the UI thread. Each pass
        /// reads the location and then waits 500 ms.
        /// </summary>
        private async void UpdateAsync(CancellationToken token)
        {
            while ((!token.IsCancellationRequested))
            {
                try
                {
                    txtVSense.Text = formController.GetVoltageSenseLocation();
                }
                catch (TaskCanceledException) { }
                catch (Exception ex) { OnThreadException(ex); }
                finally
                {
                    try
                    {
                        // Cancellation makes the delay throw. The empty catch swallows that, and
                        // the while condition then ends the loop.
                        await Task.Delay(500, token);
                    }
                    catch { }
                }
            }
        }

        #region helpers
        /// <summary>
        /// Runs the live setup in order: check the connection, find the master Ethernet object,
        /// read the checkpoint flag, build the controller from those values, load its objects, and
        /// fill the selector. Both early returns leave tokenSource null, so polling never starts.
        /// </summary>
        private void NotLookingAtBackup()
        {
            this.Cursor = Cursors.WaitCursor;

            if (GARSAREXHelper.BLConnection == null)
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                return;
            }

            masterEnetObj = GARSAREXHelper.FindMasterEthernetObject();
            if (masterEnetObj >= 0)
            {
                // The checkpoint read needs a valid master index, so it is skipped for negative
                // values, leaving isCheckpointEnabled false.
                IsCheckpointEnabled();
            }
            // Replaces the constructor's controller, which was built from the defaults -1 and
            // false.
            formController = new CableSettingsClass(masterEnetObj, isCheckpointEnabled);

            formController.InitializeObjects();

            // InitializeObjects fills WCModules. Without any module there is nothing to configure,
            // and polling is not started.
            if (formController.WCModules.Count == 0)
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_noWeldController"), string.Empty, SystemIcons.Exclamation);
                return;
            }

            SetModuleRoles();

            if (comboModuleSelect.Items.Count > 0)
            {
                SetComboBoxModules();
            }
            else
            {
                SetControlsIfNoModules();
            }

            //begin reading voltage sense info
            tokenSource = new CancellationTokenSource();
            UpdateAsync(tokenSource.Token);
        }
        /// <summary>
        /// Uses the controller built by the constructor. Only the three automatic selection check
        /// boxes are loaded from the backup, and their group box is disabled so the values cannot
        /// be edited.
        /// </summary>
        private void LookingAtBackup()
        {
            formController.WireDriveObjects = null;

            chkAutoSenseLead.Checked = cableSettings.AutoHWVoltageSensedLocation;
            chkEnableRemoteSense.Checked = cableSettings.AutoEnableRemoteSenseLeads;
            chkForceNegPol.Checked = cableSettings.ForceNegativeWeldPolarity;

            gbAutoSenseLead.Enabled = false;
        }

        private void SetModuleRoles()
        {
            // Clearing first keeps repeated calls from adding duplicate entries.
            comboModuleSelect.Items.Clear();
            string wcRole = string.Empty;

            foreach (PowerWaveManagerWeldContModule wcModule in formController.WCModules)
            {
                // Each entry is the module name followed by its power source role string.
                wcRole = CommonHelpers.GetMachinePowerSourceRole(wcModule.wsObj, wcModule.eNetObj);
                comboModuleSelect.Items.Add(wcModule.moduleName + wcRole);
            }

            if (formController.WCModules.Count > 0)
            {
                // wcRole holds the role from the last loop pass. When there is one module, which
                // is when txtModule is shown, that is the module's own role.
                txtModule.Text = formController.WCModules[0].moduleName + wcRole;
            }
        }

        /// <summary>
        /// Selecting index 0 makes the first module active. The selector and blink button are shown
        /// only for more than one module; otherwise the static label shows the single module.
        /// Example: 1 module shows lblModule and txtModule, while 3 modules show the combo box.
        /// </summary>
        private void SetComboBoxModules()
        {
            comboModuleSelect.SelectedIndex = 0;
            lblModuleSelect.Enabled = btnBlinkLight.Enabled = comboModuleSelect.Enabled =
                lblModuleSelect.Visible = btnBlinkLight.Visible = comboModuleSelect.Visible =
                formController.WCModules.Count > 1;

            lblModule.Enabled = txtModule.Enabled =
                lblModule.Visible = txtModule.Visible = !(formController.WCModules.Count > 1);

            // Also called directly, so the module state is loaded at the end of this setup.
            comboModuleSelect_SelectedIndexChanged(null, new EventArgs());
        }

        /// <summary>
        /// Keeps the selector visible but disabled, and disables every setting and test control, so
        /// nothing can send commands.
        /// </summary>
        private void SetControlsIfNoModules()
        {
            lblModuleSelect.Enabled = btnBlinkLight.Enabled = comboModuleSelect.Enabled = false;
            lblModuleSelect.Visible = btnBlinkLight.Visible = comboModuleSelect.Visible = true;

            lblModule.Enabled = txtModule.Enabled =
                lblModule.Visible = txtModule.Visible = false;

            chkAutoSenseLead.Enabled = chkEnableRemoteSense.Enabled = chkForceNegPol.Enabled = false;

            rbSenseLeadManual.Enabled = rbSenseLeadAuto.Enabled =
            rbSL67Pos.Enabled = rbSL67and21.Enabled = rbSL67Neg.Enabled = rbSLStuds.Enabled =
            txtInductance.Enabled = txtResistance.Enabled = txtVSense.Enabled =
            btnApplySenseLeadLocation.Enabled = btnApplySenseLeadSettings.Enabled = btnInductanceTest.Enabled =
            btnTestSenseLead.Enabled = false;
        }

        /// <summary>
        /// Starts as false, and an ArcLinkError leaves it false. Other exceptions propagate to the
        /// Load handlers.
        /// </summary>
        private void IsCheckpointEnabled()
        {
            isCheckpointEnabled = false;
            try
            {
                isCheckpointEnabled = ReadSaaS.GetSaasEnabled(masterEnetObj);

            }
            catch (ArcLinkError) { }
        }
        private void SetRadioButtonSelection()
        {
            // The manual selection code is mapped back to the same radio buttons used by
            // btnApplySenseLeadLocation_Click. Codes outside 0x00–0x03 leave the current radio
            // checked.
            switch (ReadWeldController.GetVoltageMatrixManualSel(formController.SelectedWCModule.wcObj))
            {
                case 0x00:
                    rbSLStuds.Checked = true;
                    break;
                case 0x01:
                    rbSL67and21.Checked = true;
                    break;
                case 0x02:
                    rbSL67Neg.Checked = true;
                    break;
                case 0x03:
                    rbSL67Pos.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// The tab stays only when all three settings can be read from the selected module. If any
        /// read throws, the tab is removed, and a later successful read reinserts it at index 0. A
        /// read that fails partway can leave earlier check boxes already updated.
        /// </summary>
        private void AddOrRemoveSenseLeadTab()
        {
            try
            {
                chkEnableRemoteSense.Checked = ReadWeldController.GetEnableRemoteSenseLeads(formController.SelectedWCModule.wcObj);
                chkForceNegPol.Checked = ReadWeldController.GetForceNegWeldPolarity(formController.SelectedWCModule.wcObj);
                chkAutoSenseLead.Checked = ReadWeldController.GetAutoHWSenseLeadSel(formController.SelectedWCModule.wcObj);
                if (!this.tabControl1.TabPages.Contains(pageSLSettings))
                {
                    this.tabControl1.TabPages.Insert(0, pageSLSettings);
                }
            }
            catch
            {
                if (this.tabControl1.TabPages.Contains(pageSLSettings))
                {
                    this.tabControl1.TabPages.Remove(pageSLSettings);
                }
            }
        }
        /// <summary>
        /// Inserted at index 0 when an STT switch is present and removed otherwise. It runs after
        /// AddOrRemoveSenseLeadTab, so a newly inserted STT tab ends up first. Any exception leaves
        /// the tabs as they were.
        /// </summary>
        private void AddOrRemoveSTTTestTab()
        {
            try
            {
                if (formController.IsSTTSwitchPresent())
                {
                    if (!this.tabControl1.TabPages.Contains(tabSTTTest))
                    {
                        this.tabControl1.TabPages.Insert(0, tabSTTTest);
                    }
                }
                else
                {
                    if (this.tabControl1.TabPages.Contains(tabSTTTest))
                    {
                        this.tabControl1.TabPages.Remove(tabSTTTest);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Expects two columns per row: column 0 is amperage (X) and column 1 is inductance (Y).
        /// Resistance is scaled by 1000 and inductance by 1e6 to match the mΩ and µH labels, with
        /// one decimal place. Example: 0.0123 becomes "12.3".
        /// </summary>
        private void DisplayInductanceTestResults(double[,] data, double resistance, double inductance)
        {
            if (data == null || data.Length == 0)
            {
                logger.Error("No inductance test results found.");
                return;
            }

            txtResistance.Text = (resistance * 1000.0).ToString("0.#");
            txtInductance.Text = (inductance * 1000000.0).ToString("0.#");

            chartInductance.Series.Clear();

            ChartDataSeries newSeries = new ChartDataSeries();

            // The start values of +10000 and -10000 are replaced by the first plotted point. With
            // only one row nothing is plotted, so LeftMin stays at 10000 and LeftMax at -10000.
            double minLeft = 10000.0;
            double maxLeft = -10000.0;

            // data.Length counts every element, so halving it gives the row count. The last row is
            // not plotted but sets BottomMin. Example: 5 rows give Length 10 and count 4, so rows
            // 0–3 are plotted, BottomMin is data[4,0] and BottomMax is data[0,0].
            int count = (data.Length / 2) - 1;

            for (int i = 0; i < count; i++)
            {
                newSeries.points.Add(new PointF((float)(data[i, 0]), (float)(data[i, 1])));

                if (data[i, 1] < minLeft)
                    minLeft = data[i, 1];

                if (data[i, 1] > maxLeft)
                    maxLeft = data[i, 1];
            }

            chartInductance.Series.Add(newSeries);

            chartInductance.BottomMin = data[count, 0];
            chartInductance.BottomMax = data[0, 0];
            chartInductance.LeftMin = minLeft;
            chartInductance.LeftMax = maxLeft;
        }
        #endregion
        #region InitializeComponents
        /// <summary>
        /// Builds the layout and wires the events. chkForceNegPol and chkEnableRemoteSense share
        /// chkAutoSenseLead_CheckedChanged, rbSenseLeadManual shares
        /// rbSenseLeadAuto_CheckedChanged, and every help icon shares hlpStuds_Click and
        /// hlpStuds_MouseLeave, each carrying its help key in Tag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CableSettingsForm));
            this.toolTip1 = new ToolTip(this.components);
            this.imgWarnSmall = new PictureBox();
            this.pictureBoxWarningSmall = new PictureBox();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.tableLayoutPanelModuleSelect = new TableLayoutPanel();
            this.lblModuleSelect = new Label();
            this.comboModuleSelect = new ComboBox();
            this.lblModule = new Label();
            this.txtModule = new Label();
            this.btnBlinkLight = new Button();
            this.tabControl1 = new TabControl();
            this.tabSLSettings = new TabPage();
            this.tableLayoutPanel_tabSLSettings = new TableLayoutPanel();
            this.btnApplySenseLeadSettings = new Button();
            this.gbAutoSenseLead = new GroupBox();
            this.tableLayoutPanel_AutoSenseLead = new TableLayoutPanel();
            this.chkAutoSenseLead = new CheckBox();
            this.chkForceNegPol = new CheckBox();
            this.chkEnableRemoteSense = new CheckBox();
            this.tabCableTest = new TabPage();
            this.tableLayoutPanel_tabCableTest = new TableLayoutPanel();
            this.tableLayoutWarningsandInfo = new TableLayoutPanel();
            this.imgWarning2 = new PictureBox();
            this.lblIndTestWarn = new Label();
            this.lblIndTestInfo = new Label();
            this.imgShock2 = new PictureBox();
            this.tableLayoutPanelResultsChart = new TableLayoutPanel();
            this.gbTestResults = new GroupBox();
            this.tableLayoutPanel_TestResults = new TableLayoutPanel();
            this.txtInductance = new TextBox();
            this.lblInductance = new Label();
            this.txtResistance = new TextBox();
            this.lblResistance = new Label();
            this.btnInductanceTest = new Button();
            this.chartInductance = new ChartControl();
            this.tabSLDiag = new TabPage();
            this.tableLayoutPanel_tabSLDiag = new TableLayoutPanel();
            this.tableLayoutPanelTop = new TableLayoutPanel();
            this.lblSLWarn = new Label();
            this.lblSLInfo = new Label();
            this.imgWarning = new PictureBox();
            this.imgShock = new PictureBox();
            this.tableLayoutPanelBottom = new TableLayoutPanel();
            this.lblVoltSenseInfo = new Label();
            this.txtVSense = new TextBox();
            this.lblVoltSenseLoc = new Label();
            this.gbSenseLead = new GroupBox();
            this.tableLayoutPanel_SenseLead = new TableLayoutPanel();
            this.rbSenseLeadAuto = new RadioButton();
            this.rbSenseLeadManual = new RadioButton();
            this.tableLayoutPanel_SenseLeadManualSelections = new TableLayoutPanel();
            this.rbSL67Neg = new RadioButton();
            this.hlp67neg = new PictureBox();
            this.rbSL67and21 = new RadioButton();
            this.rbSL67Pos = new RadioButton();
            this.hlpStuds = new PictureBox();
            this.hlp6721 = new PictureBox();
            this.rbSLStuds = new RadioButton();
            this.hlp67pos = new PictureBox();
            this.btnTestSenseLead = new Button();
            this.hlpEnableVoltageSense = new PictureBox();
            this.chkEnableVoltageSense = new CheckBox();
            this.btnApplySenseLeadLocation = new Button();
            this.tabSTTTest = new TabPage();
            this.tableLayoutPanelSTTTest = new TableLayoutPanel();
            this.gbSTTTestResults = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnSTTTest = new Button();
            this.labelSTTTestStatus = new Label();
            this.textBoxSTTVoltage = new TextBox();
            this.lblVoltage = new Label();
            this.textBoxSTTError = new TextBox();
            this.pictureBox1 = new PictureBox();
            this.lblSTTTestWarn = new Label();
            this.pictureBox2 = new PictureBox();
            ((ISupportInitialize)(this.imgWarnSmall)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxWarningSmall)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelModuleSelect.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabSLSettings.SuspendLayout();
            this.tableLayoutPanel_tabSLSettings.SuspendLayout();
            this.gbAutoSenseLead.SuspendLayout();
            this.tableLayoutPanel_AutoSenseLead.SuspendLayout();
            this.tabCableTest.SuspendLayout();
            this.tableLayoutPanel_tabCableTest.SuspendLayout();
            this.tableLayoutWarningsandInfo.SuspendLayout();
            ((ISupportInitialize)(this.imgWarning2)).BeginInit();
            ((ISupportInitialize)(this.imgShock2)).BeginInit();
            this.tableLayoutPanelResultsChart.SuspendLayout();
            this.gbTestResults.SuspendLayout();
            this.tableLayoutPanel_TestResults.SuspendLayout();
            this.tabSLDiag.SuspendLayout();
            this.tableLayoutPanel_tabSLDiag.SuspendLayout();
            this.tableLayoutPanelTop.SuspendLayout();
            ((ISupportInitialize)(this.imgWarning)).BeginInit();
            ((ISupportInitialize)(this.imgShock)).BeginInit();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.gbSenseLead.SuspendLayout();
            this.tableLayoutPanel_SenseLead.SuspendLayout();
            this.tableLayoutPanel_SenseLeadManualSelections.SuspendLayout();
            ((ISupportInitialize)(this.hlp67neg)).BeginInit();
            ((ISupportInitialize)(this.hlpStuds)).BeginInit();
            ((ISupportInitialize)(this.hlp6721)).BeginInit();
            ((ISupportInitialize)(this.hlp67pos)).BeginInit();
            ((ISupportInitialize)(this.hlpEnableVoltageSense)).BeginInit();
            this.tabSTTTest.SuspendLayout();
            this.tableLayoutPanelSTTTest.SuspendLayout();
            this.gbSTTTestResults.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = ToolTipIcon.Warning;
            this.toolTip1.Popup += this.toolTip1_Popup;
            // 
            // imgWarnSmall
            // 
            this.imgWarnSmall.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.imgWarnSmall.Image = global::PowerWaveManager.Properties.Resources.warning;
            this.imgWarnSmall.Location = new Point(805, 28);
            this.imgWarnSmall.MaximumSize = new Size(840, 0);
            this.imgWarnSmall.Name = "imgWarnSmall";
            this.imgWarnSmall.Size = new Size(22, 22);
            this.imgWarnSmall.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imgWarnSmall.TabIndex = 19;
            this.imgWarnSmall.TabStop = false;
            this.toolTip1.SetToolTip(this.imgWarnSmall, "Use caution when viewing or changing these settings.");
            // 
            // pictureBoxWarningSmall
            // 
            this.pictureBoxWarningSmall.Anchor = AnchorStyles.Left;
            this.pictureBoxWarningSmall.Image = global::PowerWaveManager.Properties.Resources.warning;
            this.pictureBoxWarningSmall.Location = new Point(793, 12);
            this.pictureBoxWarningSmall.MaximumSize = new Size(840, 0);
            this.pictureBoxWarningSmall.Name = "pictureBoxWarningSmall";
            this.tableLayoutPanel_SenseLead.SetRowSpan(this.pictureBoxWarningSmall, 2);
            this.pictureBoxWarningSmall.Size = new Size(22, 22);
            this.pictureBoxWarningSmall.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxWarningSmall.TabIndex = 19;
            this.pictureBoxWarningSmall.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxWarningSmall, "Use caution when viewing or changing these settings.");
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelModuleSelect, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new Size(850, 500);
            this.tableLayoutPanelMain.TabIndex = 20;
            // 
            // tableLayoutPanelModuleSelect
            // 
            this.tableLayoutPanelModuleSelect.AutoSize = true;
            this.tableLayoutPanelModuleSelect.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelModuleSelect.ColumnCount = 3;
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelModuleSelect.Controls.Add(this.lblModuleSelect, 0, 0);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.comboModuleSelect, 1, 0);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.lblModule, 0, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.txtModule, 1, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.btnBlinkLight, 2, 0);
            this.tableLayoutPanelModuleSelect.Dock = DockStyle.Top;
            this.tableLayoutPanelModuleSelect.Location = new Point(3, 3);
            this.tableLayoutPanelModuleSelect.Name = "tableLayoutPanelModuleSelect";
            this.tableLayoutPanelModuleSelect.RowCount = 2;
            this.tableLayoutPanelModuleSelect.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelModuleSelect.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelModuleSelect.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelModuleSelect.Size = new Size(850, 48);
            this.tableLayoutPanelModuleSelect.TabIndex = 24;
            // 
            // lblModuleSelect
            // 
            this.lblModuleSelect.Anchor = AnchorStyles.Right;
            this.lblModuleSelect.AutoEllipsis = true;
            this.lblModuleSelect.AutoSize = true;
            this.lblModuleSelect.ImeMode = ImeMode.NoControl;
            this.lblModuleSelect.Location = new Point(3, 8);
            this.lblModuleSelect.Name = "lblModuleSelect";
            this.lblModuleSelect.Size = new Size(120, 13);
            this.lblModuleSelect.TabIndex = 16;
            this.lblModuleSelect.Text = "Selected Power source:";
            this.lblModuleSelect.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboModuleSelect
            // 
            this.comboModuleSelect.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.comboModuleSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboModuleSelect.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.comboModuleSelect.FormattingEnabled = true;
            this.comboModuleSelect.Location = new Point(129, 4);
            this.comboModuleSelect.Name = "comboModuleSelect";
            this.comboModuleSelect.Size = new Size(619, 21);
            this.comboModuleSelect.TabIndex = 15;
            this.comboModuleSelect.SelectedIndexChanged += this.comboModuleSelect_SelectedIndexChanged;
            // 
            // lblModule
            // 
            this.lblModule.Anchor = AnchorStyles.Right;
            this.lblModule.AutoEllipsis = true;
            this.lblModule.AutoSize = true;
            this.lblModule.Enabled = false;
            this.lblModule.ImeMode = ImeMode.NoControl;
            this.lblModule.Location = new Point(48, 32);
            this.lblModule.Margin = new Padding(3);
            this.lblModule.MaximumSize = new Size(200, 0);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new Size(75, 13);
            this.lblModule.TabIndex = 22;
            this.lblModule.Text = "Power source:";
            this.lblModule.TextAlign = ContentAlignment.MiddleRight;
            this.lblModule.Visible = false;
            // 
            // txtModule
            // 
            this.txtModule.Anchor = AnchorStyles.Left;
            this.txtModule.AutoEllipsis = true;
            this.txtModule.AutoSize = true;
            this.txtModule.Enabled = false;
            this.txtModule.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.txtModule.ImeMode = ImeMode.NoControl;
            this.txtModule.Location = new Point(128, 32);
            this.txtModule.Margin = new Padding(2);
            this.txtModule.Name = "txtModule";
            this.txtModule.Size = new Size(27, 13);
            this.txtModule.TabIndex = 23;
            this.txtModule.Text = "n/a";
            this.txtModule.Visible = false;
            // 
            // btnBlinkLight
            // 
            this.btnBlinkLight.Anchor = AnchorStyles.Left;
            this.btnBlinkLight.AutoSize = true;
            this.btnBlinkLight.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnBlinkLight.ImeMode = ImeMode.NoControl;
            this.btnBlinkLight.Location = new Point(754, 3);
            this.btnBlinkLight.Name = "btnBlinkLight";
            this.btnBlinkLight.Size = new Size(93, 23);
            this.btnBlinkLight.TabIndex = 17;
            this.btnBlinkLight.Text = "Blink status light";
            this.btnBlinkLight.UseVisualStyleBackColor = true;
            this.btnBlinkLight.Click += this.btnBlinkLight_Click;
            // 
            // tabControl1
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.tabControl1, 3);
            this.tabControl1.Controls.Add(this.tabSLSettings);
            this.tabControl1.Controls.Add(this.tabCableTest);
            this.tabControl1.Controls.Add(this.tabSLDiag);
            this.tabControl1.Controls.Add(this.tabSTTTest);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(3, 57);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(844, 440);
            this.tabControl1.TabIndex = 1;
            // 
            // tabSLSettings
            // 
            this.tabSLSettings.AutoScroll = true;
            this.tabSLSettings.Controls.Add(this.tableLayoutPanel_tabSLSettings);
            this.tabSLSettings.Location = new Point(4, 22);
            this.tabSLSettings.Name = "tabSLSettings";
            this.tabSLSettings.Padding = new Padding(3);
            this.tabSLSettings.Size = new Size(836, 414);
            this.tabSLSettings.TabIndex = 2;
            this.tabSLSettings.Text = "Sense lead settings";
            this.tabSLSettings.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabSLSettings
            // 
            this.tableLayoutPanel_tabSLSettings.AutoSize = true;
            this.tableLayoutPanel_tabSLSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabSLSettings.ColumnCount = 1;
            this.tableLayoutPanel_tabSLSettings.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_tabSLSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel_tabSLSettings.Controls.Add(this.btnApplySenseLeadSettings, 0, 1);
            this.tableLayoutPanel_tabSLSettings.Controls.Add(this.gbAutoSenseLead, 0, 0);
            this.tableLayoutPanel_tabSLSettings.Dock = DockStyle.Fill;
            this.tableLayoutPanel_tabSLSettings.Location = new Point(3, 3);
            this.tableLayoutPanel_tabSLSettings.Name = "tableLayoutPanel_tabSLSettings";
            this.tableLayoutPanel_tabSLSettings.RowCount = 2;
            this.tableLayoutPanel_tabSLSettings.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabSLSettings.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabSLSettings.Size = new Size(830, 408);
            this.tableLayoutPanel_tabSLSettings.TabIndex = 4;
            // 
            // btnApplySenseLeadSettings
            // 
            this.btnApplySenseLeadSettings.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnApplySenseLeadSettings.AutoSize = true;
            this.btnApplySenseLeadSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnApplySenseLeadSettings.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.btnApplySenseLeadSettings.Image = global::PowerWaveManager.Properties.Resources.go_next;
            this.btnApplySenseLeadSettings.ImeMode = ImeMode.NoControl;
            this.btnApplySenseLeadSettings.Location = new Point(3, 376);
            this.btnApplySenseLeadSettings.Name = "btnApplySenseLeadSettings";
            this.btnApplySenseLeadSettings.Padding = new Padding(3);
            this.btnApplySenseLeadSettings.Size = new Size(121, 29);
            this.btnApplySenseLeadSettings.TabIndex = 3;
            this.btnApplySenseLeadSettings.Text = "Apply Settings";
            this.btnApplySenseLeadSettings.TextAlign = ContentAlignment.MiddleRight;
            this.btnApplySenseLeadSettings.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnApplySenseLeadSettings.UseVisualStyleBackColor = true;
            this.btnApplySenseLeadSettings.Click += this.btnApplySenseLeadSettings_Click;
            // 
            // gbAutoSenseLead
            // 
            this.gbAutoSenseLead.AutoSize = true;
            this.gbAutoSenseLead.Controls.Add(this.tableLayoutPanel_AutoSenseLead);
            this.gbAutoSenseLead.Dock = DockStyle.Top;
            this.gbAutoSenseLead.Location = new Point(3, 3);
            this.gbAutoSenseLead.Name = "gbAutoSenseLead";
            this.gbAutoSenseLead.Size = new Size(824, 88);
            this.gbAutoSenseLead.TabIndex = 2;
            this.gbAutoSenseLead.TabStop = false;
            this.gbAutoSenseLead.Text = "Automatic selection";
            // 
            // tableLayoutPanel_AutoSenseLead
            // 
            this.tableLayoutPanel_AutoSenseLead.AutoSize = true;
            this.tableLayoutPanel_AutoSenseLead.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_AutoSenseLead.ColumnCount = 2;
            this.tableLayoutPanel_AutoSenseLead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel_AutoSenseLead.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_AutoSenseLead.Controls.Add(this.chkAutoSenseLead, 0, 0);
            this.tableLayoutPanel_AutoSenseLead.Controls.Add(this.chkForceNegPol, 1, 2);
            this.tableLayoutPanel_AutoSenseLead.Controls.Add(this.chkEnableRemoteSense, 1, 1);
            this.tableLayoutPanel_AutoSenseLead.Dock = DockStyle.Fill;
            this.tableLayoutPanel_AutoSenseLead.Location = new Point(3, 16);
            this.tableLayoutPanel_AutoSenseLead.Name = "tableLayoutPanel_AutoSenseLead";
            this.tableLayoutPanel_AutoSenseLead.RowCount = 3;
            this.tableLayoutPanel_AutoSenseLead.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_AutoSenseLead.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_AutoSenseLead.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_AutoSenseLead.Size = new Size(818, 69);
            this.tableLayoutPanel_AutoSenseLead.TabIndex = 3;
            // 
            // chkAutoSenseLead
            // 
            this.chkAutoSenseLead.Anchor = AnchorStyles.Left;
            this.chkAutoSenseLead.AutoSize = true;
            this.tableLayoutPanel_AutoSenseLead.SetColumnSpan(this.chkAutoSenseLead, 2);
            this.chkAutoSenseLead.ImeMode = ImeMode.NoControl;
            this.chkAutoSenseLead.Location = new Point(3, 3);
            this.chkAutoSenseLead.Name = "chkAutoSenseLead";
            this.chkAutoSenseLead.Size = new Size(219, 17);
            this.chkAutoSenseLead.TabIndex = 0;
            this.chkAutoSenseLead.Text = "Automatic hardware sense lead selection";
            this.chkAutoSenseLead.UseVisualStyleBackColor = true;
            this.chkAutoSenseLead.CheckedChanged += this.chkAutoSenseLead_CheckedChanged;
            // 
            // chkForceNegPol
            // 
            this.chkForceNegPol.Anchor = AnchorStyles.Left;
            this.chkForceNegPol.AutoSize = true;
            this.chkForceNegPol.ImeMode = ImeMode.NoControl;
            this.chkForceNegPol.Location = new Point(23, 49);
            this.chkForceNegPol.Name = "chkForceNegPol";
            this.chkForceNegPol.Size = new Size(158, 17);
            this.chkForceNegPol.TabIndex = 2;
            this.chkForceNegPol.Text = "Force negative weld polarity";
            this.chkForceNegPol.UseVisualStyleBackColor = true;
            this.chkForceNegPol.CheckedChanged += this.chkAutoSenseLead_CheckedChanged;
            // 
            // chkEnableRemoteSense
            // 
            this.chkEnableRemoteSense.Anchor = AnchorStyles.Left;
            this.chkEnableRemoteSense.AutoSize = true;
            this.chkEnableRemoteSense.ImeMode = ImeMode.NoControl;
            this.chkEnableRemoteSense.Location = new Point(23, 26);
            this.chkEnableRemoteSense.Name = "chkEnableRemoteSense";
            this.chkEnableRemoteSense.Size = new Size(289, 17);
            this.chkEnableRemoteSense.TabIndex = 1;
            this.chkEnableRemoteSense.Text = "Enable remote voltage sense leads (Work && Electrode)";
            this.chkEnableRemoteSense.UseMnemonic = false;
            this.chkEnableRemoteSense.UseVisualStyleBackColor = true;
            this.chkEnableRemoteSense.CheckedChanged += this.chkAutoSenseLead_CheckedChanged;
            // 
            // tabCableTest
            // 
            this.tabCableTest.AutoScroll = true;
            this.tabCableTest.Controls.Add(this.tableLayoutPanel_tabCableTest);
            this.tabCableTest.Location = new Point(4, 22);
            this.tabCableTest.Name = "tabCableTest";
            this.tabCableTest.Padding = new Padding(3);
            this.tabCableTest.Size = new Size(836, 414);
            this.tabCableTest.TabIndex = 1;
            this.tabCableTest.Text = "Weld cable test";
            this.tabCableTest.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabCableTest
            // 
            this.tableLayoutPanel_tabCableTest.AutoSize = true;
            this.tableLayoutPanel_tabCableTest.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabCableTest.ColumnCount = 1;
            this.tableLayoutPanel_tabCableTest.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_tabCableTest.Controls.Add(this.tableLayoutWarningsandInfo, 0, 0);
            this.tableLayoutPanel_tabCableTest.Controls.Add(this.tableLayoutPanelResultsChart, 0, 1);
            this.tableLayoutPanel_tabCableTest.Dock = DockStyle.Fill;
            this.tableLayoutPanel_tabCableTest.Location = new Point(3, 3);
            this.tableLayoutPanel_tabCableTest.Name = "tableLayoutPanel_tabCableTest";
            this.tableLayoutPanel_tabCableTest.RowCount = 2;
            this.tableLayoutPanel_tabCableTest.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabCableTest.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_tabCableTest.Size = new Size(830, 408);
            this.tableLayoutPanel_tabCableTest.TabIndex = 20;
            // 
            // tableLayoutWarningsandInfo
            // 
            this.tableLayoutWarningsandInfo.AutoSize = true;
            this.tableLayoutWarningsandInfo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutWarningsandInfo.ColumnCount = 2;
            this.tableLayoutWarningsandInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutWarningsandInfo.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutWarningsandInfo.Controls.Add(this.imgWarning2, 1, 0);
            this.tableLayoutWarningsandInfo.Controls.Add(this.lblIndTestWarn, 0, 0);
            this.tableLayoutWarningsandInfo.Controls.Add(this.lblIndTestInfo, 0, 1);
            this.tableLayoutWarningsandInfo.Controls.Add(this.imgShock2, 1, 1);
            this.tableLayoutWarningsandInfo.Dock = DockStyle.Top;
            this.tableLayoutWarningsandInfo.Location = new Point(0, 0);
            this.tableLayoutWarningsandInfo.Margin = new Padding(0);
            this.tableLayoutWarningsandInfo.Name = "tableLayoutWarningsandInfo";
            this.tableLayoutWarningsandInfo.RowCount = 2;
            this.tableLayoutWarningsandInfo.RowStyles.Add(new RowStyle());
            this.tableLayoutWarningsandInfo.RowStyles.Add(new RowStyle());
            this.tableLayoutWarningsandInfo.Size = new Size(830, 133);
            this.tableLayoutWarningsandInfo.TabIndex = 21;
            // 
            // imgWarning2
            // 
            this.imgWarning2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.imgWarning2.Image = global::PowerWaveManager.Properties.Resources.caution_64;
            this.imgWarning2.ImeMode = ImeMode.NoControl;
            this.imgWarning2.Location = new Point(763, 3);
            this.imgWarning2.MaximumSize = new Size(840, 0);
            this.imgWarning2.Name = "imgWarning2";
            this.imgWarning2.Size = new Size(64, 64);
            this.imgWarning2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imgWarning2.TabIndex = 16;
            this.imgWarning2.TabStop = false;
            // 
            // lblIndTestWarn
            // 
            this.lblIndTestWarn.AutoEllipsis = true;
            this.lblIndTestWarn.AutoSize = true;
            this.lblIndTestWarn.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblIndTestWarn.ForeColor = Color.Red;
            this.lblIndTestWarn.ImeMode = ImeMode.NoControl;
            this.lblIndTestWarn.Location = new Point(3, 3);
            this.lblIndTestWarn.Margin = new Padding(3);
            this.lblIndTestWarn.Name = "lblIndTestWarn";
            this.lblIndTestWarn.Size = new Size(748, 26);
            this.lblIndTestWarn.TabIndex = 1;
            this.lblIndTestWarn.Text = "Do not trigger the welder during this test. The welder will be triggered automatically for a short time. Please verify output is turned off, and short contact tip to work before proceeding.";
            // 
            // lblIndTestInfo
            // 
            this.lblIndTestInfo.AutoEllipsis = true;
            this.lblIndTestInfo.AutoSize = true;
            this.lblIndTestInfo.ImeMode = ImeMode.NoControl;
            this.lblIndTestInfo.Location = new Point(3, 73);
            this.lblIndTestInfo.Margin = new Padding(3);
            this.lblIndTestInfo.Name = "lblIndTestInfo";
            this.lblIndTestInfo.Size = new Size(744, 26);
            this.lblIndTestInfo.TabIndex = 0;
            this.lblIndTestInfo.Text = "This test can help evaluate your welding cables by measuring their electrical resistance and inductance. High cable inductance can potentially decrease the quality of welding.";
            // 
            // imgShock2
            // 
            this.imgShock2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.imgShock2.Image = global::PowerWaveManager.Properties.Resources.shockhazard_64;
            this.imgShock2.ImeMode = ImeMode.NoControl;
            this.imgShock2.Location = new Point(763, 73);
            this.imgShock2.MaximumSize = new Size(920, 0);
            this.imgShock2.Name = "imgShock2";
            this.imgShock2.Size = new Size(64, 57);
            this.imgShock2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imgShock2.TabIndex = 17;
            this.imgShock2.TabStop = false;
            // 
            // tableLayoutPanelResultsChart
            // 
            this.tableLayoutPanelResultsChart.AutoScroll = true;
            this.tableLayoutPanelResultsChart.AutoSize = true;
            this.tableLayoutPanelResultsChart.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelResultsChart.ColumnCount = 4;
            this.tableLayoutPanelResultsChart.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelResultsChart.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelResultsChart.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelResultsChart.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelResultsChart.Controls.Add(this.gbTestResults, 0, 1);
            this.tableLayoutPanelResultsChart.Controls.Add(this.btnInductanceTest, 2, 1);
            this.tableLayoutPanelResultsChart.Controls.Add(this.imgWarnSmall, 3, 1);
            this.tableLayoutPanelResultsChart.Controls.Add(this.chartInductance, 0, 2);
            this.tableLayoutPanelResultsChart.Dock = DockStyle.Fill;
            this.tableLayoutPanelResultsChart.Location = new Point(0, 133);
            this.tableLayoutPanelResultsChart.Margin = new Padding(0);
            this.tableLayoutPanelResultsChart.Name = "tableLayoutPanelResultsChart";
            this.tableLayoutPanelResultsChart.RowCount = 3;
            this.tableLayoutPanelResultsChart.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelResultsChart.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelResultsChart.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelResultsChart.Size = new Size(830, 275);
            this.tableLayoutPanelResultsChart.TabIndex = 20;
            // 
            // gbTestResults
            // 
            this.gbTestResults.AutoSize = true;
            this.gbTestResults.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelResultsChart.SetColumnSpan(this.gbTestResults, 2);
            this.gbTestResults.Controls.Add(this.tableLayoutPanel_TestResults);
            this.gbTestResults.Dock = DockStyle.Top;
            this.gbTestResults.Location = new Point(3, 3);
            this.gbTestResults.Name = "gbTestResults";
            this.gbTestResults.Size = new Size(677, 73);
            this.gbTestResults.TabIndex = 3;
            this.gbTestResults.TabStop = false;
            this.gbTestResults.Text = "Test results";
            // 
            // tableLayoutPanel_TestResults
            // 
            this.tableLayoutPanel_TestResults.AutoSize = true;
            this.tableLayoutPanel_TestResults.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_TestResults.ColumnCount = 2;
            this.tableLayoutPanel_TestResults.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_TestResults.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_TestResults.Controls.Add(this.txtInductance, 1, 1);
            this.tableLayoutPanel_TestResults.Controls.Add(this.lblInductance, 0, 1);
            this.tableLayoutPanel_TestResults.Controls.Add(this.txtResistance, 1, 0);
            this.tableLayoutPanel_TestResults.Controls.Add(this.lblResistance, 0, 0);
            this.tableLayoutPanel_TestResults.Dock = DockStyle.Fill;
            this.tableLayoutPanel_TestResults.Location = new Point(3, 16);
            this.tableLayoutPanel_TestResults.Name = "tableLayoutPanel_TestResults";
            this.tableLayoutPanel_TestResults.RowCount = 2;
            this.tableLayoutPanel_TestResults.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_TestResults.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_TestResults.Size = new Size(671, 54);
            this.tableLayoutPanel_TestResults.TabIndex = 5;
            // 
            // txtInductance
            // 
            this.txtInductance.Anchor = AnchorStyles.Left;
            this.txtInductance.Enabled = false;
            this.txtInductance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.txtInductance.Location = new Point(98, 30);
            this.txtInductance.Name = "txtInductance";
            this.txtInductance.ReadOnly = true;
            this.txtInductance.Size = new Size(120, 21);
            this.txtInductance.TabIndex = 3;
            // 
            // lblInductance
            // 
            this.lblInductance.Anchor = AnchorStyles.Right;
            this.lblInductance.AutoEllipsis = true;
            this.lblInductance.AutoSize = true;
            this.lblInductance.ImeMode = ImeMode.NoControl;
            this.lblInductance.Location = new Point(5, 34);
            this.lblInductance.Margin = new Padding(3);
            this.lblInductance.Name = "lblInductance";
            this.lblInductance.Size = new Size(87, 13);
            this.lblInductance.TabIndex = 4;
            this.lblInductance.Text = "Inductance (µH):";
            this.lblInductance.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtResistance
            // 
            this.txtResistance.Anchor = AnchorStyles.Left;
            this.txtResistance.Enabled = false;
            this.txtResistance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.txtResistance.Location = new Point(98, 3);
            this.txtResistance.Name = "txtResistance";
            this.txtResistance.ReadOnly = true;
            this.txtResistance.Size = new Size(120, 21);
            this.txtResistance.TabIndex = 0;
            // 
            // lblResistance
            // 
            this.lblResistance.Anchor = AnchorStyles.Right;
            this.lblResistance.AutoEllipsis = true;
            this.lblResistance.AutoSize = true;
            this.lblResistance.ImeMode = ImeMode.NoControl;
            this.lblResistance.Location = new Point(3, 7);
            this.lblResistance.Margin = new Padding(3);
            this.lblResistance.Name = "lblResistance";
            this.lblResistance.Size = new Size(89, 13);
            this.lblResistance.TabIndex = 1;
            this.lblResistance.Text = "Resistance (mΩ):";
            this.lblResistance.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnInductanceTest
            // 
            this.btnInductanceTest.Anchor = AnchorStyles.Right;
            this.btnInductanceTest.AutoSize = true;
            this.btnInductanceTest.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnInductanceTest.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.btnInductanceTest.Image = global::PowerWaveManager.Properties.Resources.go_next;
            this.btnInductanceTest.ImeMode = ImeMode.NoControl;
            this.btnInductanceTest.Location = new Point(686, 25);
            this.btnInductanceTest.Name = "btnInductanceTest";
            this.btnInductanceTest.Padding = new Padding(3);
            this.btnInductanceTest.Size = new Size(113, 29);
            this.btnInductanceTest.TabIndex = 2;
            this.btnInductanceTest.Text = "Perform Test";
            this.btnInductanceTest.TextAlign = ContentAlignment.MiddleRight;
            this.btnInductanceTest.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnInductanceTest.UseVisualStyleBackColor = true;
            this.btnInductanceTest.Click += this.btnInductanceTest_Click;
            // 
            // chartInductance
            // 
            this.chartInductance.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.chartInductance.AntiAliasing = false;
            this.chartInductance.BackgroundColorBottom = Color.Black;
            this.chartInductance.BackgroundColorTop = Color.Black;
            this.chartInductance.BorderStyle = Border3DStyle.Sunken;
            this.chartInductance.BottomLabelFormat = "0.#";
            this.chartInductance.BottomMax = 100D;
            this.chartInductance.BottomMin = 0D;
            this.chartInductance.BottomTicksDesired = 10D;
            this.chartInductance.BottomTitle = "Amperage (A)";
            this.tableLayoutPanelResultsChart.SetColumnSpan(this.chartInductance, 4);
            this.chartInductance.DividerOverlayOverride = false;
            this.chartInductance.DividerWidthOverride = -1;
            this.chartInductance.LabelColor = Color.White;
            this.chartInductance.LabelFont = new Font("Tahoma", 8F);
            this.chartInductance.LeftLabelFormat = "0.#";
            this.chartInductance.LeftLabelWidth = 32;
            this.chartInductance.LeftMax = 100D;
            this.chartInductance.LeftMin = 0D;
            this.chartInductance.LeftTicksDesired = 5D;
            this.chartInductance.LeftTitle = "Inductance (µH)";
            this.chartInductance.Location = new Point(3, 82);
            this.chartInductance.Name = "chartInductance";
            this.chartInductance.ShowChartBorder = true;
            this.chartInductance.ShowHorizontalGridLines = true;
            this.chartInductance.ShowVerticalGridLines = true;
            this.chartInductance.Size = new Size(824, 190);
            this.chartInductance.TabIndex = 0;
            this.chartInductance.TitleColor = Color.White;
            this.chartInductance.TitleFont = new Font("Tahoma", 8F);
            // 
            // tabSLDiag
            // 
            this.tabSLDiag.AutoScroll = true;
            this.tabSLDiag.Controls.Add(this.tableLayoutPanel_tabSLDiag);
            this.tabSLDiag.Location = new Point(4, 22);
            this.tabSLDiag.Name = "tabSLDiag";
            this.tabSLDiag.Padding = new Padding(3);
            this.tabSLDiag.Size = new Size(836, 414);
            this.tabSLDiag.TabIndex = 0;
            this.tabSLDiag.Text = "Sense lead diagnostics";
            this.tabSLDiag.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabSLDiag
            // 
            this.tableLayoutPanel_tabSLDiag.AutoSize = true;
            this.tableLayoutPanel_tabSLDiag.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabSLDiag.ColumnCount = 1;
            this.tableLayoutPanel_tabSLDiag.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_tabSLDiag.Controls.Add(this.tableLayoutPanelTop, 0, 0);
            this.tableLayoutPanel_tabSLDiag.Controls.Add(this.tableLayoutPanelBottom, 0, 1);
            this.tableLayoutPanel_tabSLDiag.Dock = DockStyle.Fill;
            this.tableLayoutPanel_tabSLDiag.Location = new Point(3, 3);
            this.tableLayoutPanel_tabSLDiag.Name = "tableLayoutPanel_tabSLDiag";
            this.tableLayoutPanel_tabSLDiag.RowCount = 2;
            this.tableLayoutPanel_tabSLDiag.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabSLDiag.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_tabSLDiag.Size = new Size(830, 408);
            this.tableLayoutPanel_tabSLDiag.TabIndex = 21;
            // 
            // tableLayoutPanelTop
            // 
            this.tableLayoutPanelTop.AutoSize = true;
            this.tableLayoutPanelTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelTop.ColumnCount = 2;
            this.tableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelTop.Controls.Add(this.lblSLWarn, 0, 0);
            this.tableLayoutPanelTop.Controls.Add(this.lblSLInfo, 0, 1);
            this.tableLayoutPanelTop.Controls.Add(this.imgWarning, 1, 0);
            this.tableLayoutPanelTop.Controls.Add(this.imgShock, 1, 1);
            this.tableLayoutPanelTop.Dock = DockStyle.Top;
            this.tableLayoutPanelTop.Location = new Point(0, 0);
            this.tableLayoutPanelTop.Margin = new Padding(0);
            this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
            this.tableLayoutPanelTop.RowCount = 2;
            this.tableLayoutPanelTop.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelTop.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelTop.Size = new Size(830, 133);
            this.tableLayoutPanelTop.TabIndex = 20;
            // 
            // lblSLWarn
            // 
            this.lblSLWarn.AutoEllipsis = true;
            this.lblSLWarn.AutoSize = true;
            this.lblSLWarn.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblSLWarn.ForeColor = Color.Red;
            this.lblSLWarn.ImeMode = ImeMode.NoControl;
            this.lblSLWarn.Location = new Point(3, 10);
            this.lblSLWarn.Margin = new Padding(3, 10, 3, 3);
            this.lblSLWarn.Name = "lblSLWarn";
            this.lblSLWarn.Size = new Size(713, 13);
            this.lblSLWarn.TabIndex = 5;
            this.lblSLWarn.Text = "Changes to sense lead location can affect welding performance.  Machine power must" +
                " be toggled to reset all manual changes.";
            // 
            // lblSLInfo
            // 
            this.lblSLInfo.AutoEllipsis = true;
            this.lblSLInfo.AutoSize = true;
            this.lblSLInfo.ImeMode = ImeMode.NoControl;
            this.lblSLInfo.Location = new Point(3, 73);
            this.lblSLInfo.Margin = new Padding(3);
            this.lblSLInfo.Name = "lblSLInfo";
            this.lblSLInfo.Size = new Size(747, 26);
            this.lblSLInfo.TabIndex = 4;
            this.lblSLInfo.Text = resources.GetString("lblSLInfo.Text");
            // 
            // imgWarning
            // 
            this.imgWarning.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.imgWarning.Image = global::PowerWaveManager.Properties.Resources.caution_64;
            this.imgWarning.ImeMode = ImeMode.NoControl;
            this.imgWarning.Location = new Point(763, 3);
            this.imgWarning.MaximumSize = new Size(840, 0);
            this.imgWarning.Name = "imgWarning";
            this.imgWarning.Size = new Size(64, 64);
            this.imgWarning.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imgWarning.TabIndex = 18;
            this.imgWarning.TabStop = false;
            // 
            // imgShock
            // 
            this.imgShock.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.imgShock.Image = global::PowerWaveManager.Properties.Resources.shockhazard_64;
            this.imgShock.ImeMode = ImeMode.NoControl;
            this.imgShock.Location = new Point(763, 73);
            this.imgShock.MaximumSize = new Size(920, 0);
            this.imgShock.Name = "imgShock";
            this.imgShock.Size = new Size(64, 57);
            this.imgShock.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imgShock.TabIndex = 19;
            this.imgShock.TabStop = false;
            // 
            // tableLayoutPanelBottom
            // 
            this.tableLayoutPanelBottom.AutoScroll = true;
            this.tableLayoutPanelBottom.AutoSize = true;
            this.tableLayoutPanelBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelBottom.ColumnCount = 3;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelBottom.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelBottom.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelBottom.Controls.Add(this.lblVoltSenseInfo, 2, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.txtVSense, 1, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.lblVoltSenseLoc, 0, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.gbSenseLead, 0, 1);
            this.tableLayoutPanelBottom.Controls.Add(this.btnApplySenseLeadLocation, 0, 2);
            this.tableLayoutPanelBottom.Dock = DockStyle.Fill;
            this.tableLayoutPanelBottom.Location = new Point(0, 133);
            this.tableLayoutPanelBottom.Margin = new Padding(0);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 3;
            this.tableLayoutPanelBottom.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelBottom.Size = new Size(830, 275);
            this.tableLayoutPanelBottom.TabIndex = 20;
            // 
            // lblVoltSenseInfo
            // 
            this.lblVoltSenseInfo.Anchor = AnchorStyles.Left;
            this.lblVoltSenseInfo.AutoEllipsis = true;
            this.lblVoltSenseInfo.AutoSize = true;
            this.lblVoltSenseInfo.ImeMode = ImeMode.NoControl;
            this.lblVoltSenseInfo.Location = new Point(256, 7);
            this.lblVoltSenseInfo.Margin = new Padding(3);
            this.lblVoltSenseInfo.Name = "lblVoltSenseInfo";
            this.lblVoltSenseInfo.Size = new Size(178, 13);
            this.lblVoltSenseInfo.TabIndex = 3;
            this.lblVoltSenseInfo.Text = "(updated when machine is triggered)";
            // 
            // txtVSense
            // 
            this.txtVSense.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtVSense.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.txtVSense.Location = new Point(130, 3);
            this.txtVSense.Name = "txtVSense";
            this.txtVSense.ReadOnly = true;
            this.txtVSense.Size = new Size(120, 21);
            this.txtVSense.TabIndex = 2;
            // 
            // lblVoltSenseLoc
            // 
            this.lblVoltSenseLoc.Anchor = AnchorStyles.Right;
            this.lblVoltSenseLoc.AutoEllipsis = true;
            this.lblVoltSenseLoc.AutoSize = true;
            this.lblVoltSenseLoc.ImeMode = ImeMode.NoControl;
            this.lblVoltSenseLoc.Location = new Point(7, 7);
            this.lblVoltSenseLoc.Margin = new Padding(3);
            this.lblVoltSenseLoc.Name = "lblVoltSenseLoc";
            this.lblVoltSenseLoc.Size = new Size(117, 13);
            this.lblVoltSenseLoc.TabIndex = 1;
            this.lblVoltSenseLoc.Text = "Voltage sense location:";
            this.lblVoltSenseLoc.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gbSenseLead
            // 
            this.gbSenseLead.AutoSize = true;
            this.gbSenseLead.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelBottom.SetColumnSpan(this.gbSenseLead, 3);
            this.gbSenseLead.Controls.Add(this.tableLayoutPanel_SenseLead);
            this.gbSenseLead.Dock = DockStyle.Top;
            this.gbSenseLead.Location = new Point(3, 30);
            this.gbSenseLead.Name = "gbSenseLead";
            this.gbSenseLead.Size = new Size(824, 211);
            this.gbSenseLead.TabIndex = 0;
            this.gbSenseLead.TabStop = false;
            this.gbSenseLead.Text = "Voltage sense lead selection";
            // 
            // tableLayoutPanel_SenseLead
            // 
            this.tableLayoutPanel_SenseLead.AutoSize = true;
            this.tableLayoutPanel_SenseLead.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_SenseLead.ColumnCount = 5;
            this.tableLayoutPanel_SenseLead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel_SenseLead.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_SenseLead.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_SenseLead.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_SenseLead.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_SenseLead.Controls.Add(this.rbSenseLeadAuto, 0, 0);
            this.tableLayoutPanel_SenseLead.Controls.Add(this.rbSenseLeadManual, 0, 1);
            this.tableLayoutPanel_SenseLead.Controls.Add(this.tableLayoutPanel_SenseLeadManualSelections, 1, 2);
            this.tableLayoutPanel_SenseLead.Controls.Add(this.btnTestSenseLead, 3, 0);
            this.tableLayoutPanel_SenseLead.Controls.Add(this.pictureBoxWarningSmall, 4, 0);
            this.tableLayoutPanel_SenseLead.Controls.Add(this.hlpEnableVoltageSense, 0, 3);
            this.tableLayoutPanel_SenseLead.Controls.Add(this.chkEnableVoltageSense, 2, 3);
            this.tableLayoutPanel_SenseLead.Dock = DockStyle.Fill;
            this.tableLayoutPanel_SenseLead.Location = new Point(3, 16);
            this.tableLayoutPanel_SenseLead.Name = "tableLayoutPanel_SenseLead";
            this.tableLayoutPanel_SenseLead.RowCount = 5;
            this.tableLayoutPanel_SenseLead.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_SenseLead.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_SenseLead.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_SenseLead.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_SenseLead.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_SenseLead.Size = new Size(818, 192);
            this.tableLayoutPanel_SenseLead.TabIndex = 13;
            // 
            // rbSenseLeadAuto
            // 
            this.rbSenseLeadAuto.Anchor = AnchorStyles.Left;
            this.rbSenseLeadAuto.AutoSize = true;
            this.tableLayoutPanel_SenseLead.SetColumnSpan(this.rbSenseLeadAuto, 3);
            this.rbSenseLeadAuto.ImeMode = ImeMode.NoControl;
            this.rbSenseLeadAuto.Location = new Point(3, 3);
            this.rbSenseLeadAuto.Name = "rbSenseLeadAuto";
            this.rbSenseLeadAuto.Size = new Size(215, 17);
            this.rbSenseLeadAuto.TabIndex = 0;
            this.rbSenseLeadAuto.TabStop = true;
            this.rbSenseLeadAuto.Text = "Detect sense lead location automatically";
            this.rbSenseLeadAuto.UseVisualStyleBackColor = true;
            this.rbSenseLeadAuto.CheckedChanged += this.rbSenseLeadAuto_CheckedChanged;
            // 
            // rbSenseLeadManual
            // 
            this.rbSenseLeadManual.Anchor = AnchorStyles.Left;
            this.rbSenseLeadManual.AutoSize = true;
            this.rbSenseLeadManual.Checked = true;
            this.tableLayoutPanel_SenseLead.SetColumnSpan(this.rbSenseLeadManual, 3);
            this.rbSenseLeadManual.ImeMode = ImeMode.NoControl;
            this.rbSenseLeadManual.Location = new Point(3, 26);
            this.rbSenseLeadManual.Name = "rbSenseLeadManual";
            this.rbSenseLeadManual.Size = new Size(196, 17);
            this.rbSenseLeadManual.TabIndex = 1;
            this.rbSenseLeadManual.TabStop = true;
            this.rbSenseLeadManual.Text = "Select sense lead location manually:";
            this.rbSenseLeadManual.UseVisualStyleBackColor = true;
            this.rbSenseLeadManual.CheckedChanged += this.rbSenseLeadAuto_CheckedChanged;
            // 
            // tableLayoutPanel_SenseLeadManualSelections
            // 
            this.tableLayoutPanel_SenseLeadManualSelections.AutoSize = true;
            this.tableLayoutPanel_SenseLeadManualSelections.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_SenseLeadManualSelections.ColumnCount = 2;
            this.tableLayoutPanel_SenseLead.SetColumnSpan(this.tableLayoutPanel_SenseLeadManualSelections, 2);
            this.tableLayoutPanel_SenseLeadManualSelections.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_SenseLeadManualSelections.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_SenseLeadManualSelections.Controls.Add(this.rbSL67Neg, 1, 3);
            this.tableLayoutPanel_SenseLeadManualSelections.Controls.Add(this.hlp67neg, 0, 3);
            this.tableLayoutPanel_SenseLeadManualSelections.Controls.Add(this.rbSL67and21, 1, 2);
            this.tableLayoutPanel_SenseLeadManualSelections.Controls.Add(this.rbSL67Pos, 1, 1);
            this.tableLayoutPanel_SenseLeadManualSelections.Controls.Add(this.hlpStuds, 0, 0);
            this.tableLayoutPanel_SenseLeadManualSelections.Controls.Add(this.hlp6721, 0, 2);
            this.tableLayoutPanel_SenseLeadManualSelections.Controls.Add(this.rbSLStuds, 1, 0);
            this.tableLayoutPanel_SenseLeadManualSelections.Controls.Add(this.hlp67pos, 0, 1);
            this.tableLayoutPanel_SenseLeadManualSelections.Dock = DockStyle.Top;
            this.tableLayoutPanel_SenseLeadManualSelections.Location = new Point(23, 49);
            this.tableLayoutPanel_SenseLeadManualSelections.Name = "tableLayoutPanel_SenseLeadManualSelections";
            this.tableLayoutPanel_SenseLeadManualSelections.RowCount = 4;
            this.tableLayoutPanel_SenseLeadManualSelections.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_SenseLeadManualSelections.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_SenseLeadManualSelections.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_SenseLeadManualSelections.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_SenseLeadManualSelections.Size = new Size(577, 112);
            this.tableLayoutPanel_SenseLeadManualSelections.TabIndex = 20;
            // 
            // rbSL67Neg
            // 
            this.rbSL67Neg.Anchor = AnchorStyles.Left;
            this.rbSL67Neg.AutoSize = true;
            this.rbSL67Neg.ImeMode = ImeMode.NoControl;
            this.rbSL67Neg.Location = new Point(31, 89);
            this.rbSL67Neg.Name = "rbSL67Neg";
            this.rbSL67Neg.Size = new Size(83, 17);
            this.rbSL67Neg.TabIndex = 7;
            this.rbSL67Neg.Text = "67 Negative";
            this.rbSL67Neg.UseVisualStyleBackColor = true;
            this.rbSL67Neg.CheckedChanged += this.rbSLStuds_CheckedChanged;
            // 
            // hlp67neg
            // 
            this.hlp67neg.Anchor = AnchorStyles.Right;
            this.hlp67neg.Cursor = Cursors.Hand;
            this.hlp67neg.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlp67neg.ImeMode = ImeMode.NoControl;
            this.hlp67neg.Location = new Point(3, 87);
            this.hlp67neg.MaximumSize = new Size(388, 64);
            this.hlp67neg.Name = "hlp67neg";
            this.hlp67neg.Size = new Size(22, 22);
            this.hlp67neg.SizeMode = PictureBoxSizeMode.AutoSize;
            this.hlp67neg.TabIndex = 12;
            this.hlp67neg.TabStop = false;
            this.hlp67neg.Tag = "msg_hlp67neg";
            this.hlp67neg.Click += this.hlpStuds_Click;
            this.hlp67neg.MouseLeave += this.hlpStuds_MouseLeave;
            // 
            // rbSL67and21
            // 
            this.rbSL67and21.Anchor = AnchorStyles.Left;
            this.rbSL67and21.AutoSize = true;
            this.rbSL67and21.ImeMode = ImeMode.NoControl;
            this.rbSL67and21.Location = new Point(31, 61);
            this.rbSL67and21.Name = "rbSL67and21";
            this.rbSL67and21.Size = new Size(73, 17);
            this.rbSL67and21.TabIndex = 5;
            this.rbSL67and21.Text = "67 and 21";
            this.rbSL67and21.UseVisualStyleBackColor = true;
            this.rbSL67and21.CheckedChanged += this.rbSLStuds_CheckedChanged;
            // 
            // rbSL67Pos
            // 
            this.rbSL67Pos.Anchor = AnchorStyles.Left;
            this.rbSL67Pos.AutoSize = true;
            this.rbSL67Pos.ImeMode = ImeMode.NoControl;
            this.rbSL67Pos.Location = new Point(31, 33);
            this.rbSL67Pos.Name = "rbSL67Pos";
            this.rbSL67Pos.Size = new Size(77, 17);
            this.rbSL67Pos.TabIndex = 6;
            this.rbSL67Pos.Text = "67 Positive";
            this.rbSL67Pos.UseVisualStyleBackColor = true;
            this.rbSL67Pos.CheckedChanged += this.rbSLStuds_CheckedChanged;
            // 
            // hlpStuds
            // 
            this.hlpStuds.Anchor = AnchorStyles.Right;
            this.hlpStuds.Cursor = Cursors.Hand;
            this.hlpStuds.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpStuds.ImeMode = ImeMode.NoControl;
            this.hlpStuds.Location = new Point(3, 3);
            this.hlpStuds.MaximumSize = new Size(388, 108);
            this.hlpStuds.Name = "hlpStuds";
            this.hlpStuds.Size = new Size(22, 22);
            this.hlpStuds.SizeMode = PictureBoxSizeMode.AutoSize;
            this.hlpStuds.TabIndex = 9;
            this.hlpStuds.TabStop = false;
            this.hlpStuds.Tag = "msg_hlpStuds";
            this.hlpStuds.Click += this.hlpStuds_Click;
            this.hlpStuds.MouseLeave += this.hlpStuds_MouseLeave;
            // 
            // hlp6721
            // 
            this.hlp6721.Anchor = AnchorStyles.Right;
            this.hlp6721.Cursor = Cursors.Hand;
            this.hlp6721.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlp6721.ImeMode = ImeMode.NoControl;
            this.hlp6721.Location = new Point(3, 59);
            this.hlp6721.MaximumSize = new Size(388, 64);
            this.hlp6721.Name = "hlp6721";
            this.hlp6721.Size = new Size(22, 22);
            this.hlp6721.SizeMode = PictureBoxSizeMode.AutoSize;
            this.hlp6721.TabIndex = 11;
            this.hlp6721.TabStop = false;
            this.hlp6721.Tag = "msg_hlp6721";
            this.hlp6721.Click += this.hlpStuds_Click;
            this.hlp6721.MouseLeave += this.hlpStuds_MouseLeave;
            // 
            // rbSLStuds
            // 
            this.rbSLStuds.Anchor = AnchorStyles.Left;
            this.rbSLStuds.AutoSize = true;
            this.rbSLStuds.Checked = true;
            this.rbSLStuds.ImeMode = ImeMode.NoControl;
            this.rbSLStuds.Location = new Point(31, 5);
            this.rbSLStuds.Name = "rbSLStuds";
            this.rbSLStuds.Size = new Size(87, 17);
            this.rbSLStuds.TabIndex = 4;
            this.rbSLStuds.TabStop = true;
            this.rbSLStuds.Text = "Output Studs";
            this.rbSLStuds.UseVisualStyleBackColor = true;
            this.rbSLStuds.CheckedChanged += this.rbSLStuds_CheckedChanged;
            // 
            // hlp67pos
            // 
            this.hlp67pos.Anchor = AnchorStyles.Right;
            this.hlp67pos.Cursor = Cursors.Hand;
            this.hlp67pos.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlp67pos.ImeMode = ImeMode.NoControl;
            this.hlp67pos.Location = new Point(3, 31);
            this.hlp67pos.MaximumSize = new Size(388, 64);
            this.hlp67pos.Name = "hlp67pos";
            this.hlp67pos.Size = new Size(22, 22);
            this.hlp67pos.SizeMode = PictureBoxSizeMode.AutoSize;
            this.hlp67pos.TabIndex = 10;
            this.hlp67pos.TabStop = false;
            this.hlp67pos.Tag = "msg_hlp67pos";
            this.hlp67pos.Click += this.hlpStuds_Click;
            this.hlp67pos.MouseLeave += this.hlpStuds_MouseLeave;
            // 
            // btnTestSenseLead
            // 
            this.btnTestSenseLead.Anchor = AnchorStyles.Right;
            this.btnTestSenseLead.AutoSize = true;
            this.btnTestSenseLead.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnTestSenseLead.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.btnTestSenseLead.Image = global::PowerWaveManager.Properties.Resources.dialog_information;
            this.btnTestSenseLead.ImeMode = ImeMode.NoControl;
            this.btnTestSenseLead.Location = new Point(606, 8);
            this.btnTestSenseLead.Name = "btnTestSenseLead";
            this.btnTestSenseLead.Padding = new Padding(3);
            this.tableLayoutPanel_SenseLead.SetRowSpan(this.btnTestSenseLead, 2);
            this.btnTestSenseLead.Size = new Size(181, 29);
            this.btnTestSenseLead.TabIndex = 6;
            this.btnTestSenseLead.Text = "Test sense lead selection";
            this.btnTestSenseLead.TextAlign = ContentAlignment.MiddleRight;
            this.btnTestSenseLead.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnTestSenseLead.UseVisualStyleBackColor = true;
            this.btnTestSenseLead.Click += this.btnTestSenseLead_Click;
            // 
            // hlpEnableVoltageSense
            // 
            this.hlpEnableVoltageSense.Anchor = AnchorStyles.Right;
            this.tableLayoutPanel_SenseLead.SetColumnSpan(this.hlpEnableVoltageSense, 2);
            this.hlpEnableVoltageSense.Cursor = Cursors.Hand;
            this.hlpEnableVoltageSense.Enabled = false;
            this.hlpEnableVoltageSense.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpEnableVoltageSense.ImeMode = ImeMode.NoControl;
            this.hlpEnableVoltageSense.Location = new Point(3, 167);
            this.hlpEnableVoltageSense.MaximumSize = new Size(388, 108);
            this.hlpEnableVoltageSense.Name = "hlpEnableVoltageSense";
            this.hlpEnableVoltageSense.Size = new Size(22, 22);
            this.hlpEnableVoltageSense.SizeMode = PictureBoxSizeMode.AutoSize;
            this.hlpEnableVoltageSense.TabIndex = 22;
            this.hlpEnableVoltageSense.TabStop = false;
            this.hlpEnableVoltageSense.Tag = "msg_hlpEnableVoltageSense";
            this.hlpEnableVoltageSense.Visible = false;
            this.hlpEnableVoltageSense.Click += this.hlpStuds_Click;
            this.hlpEnableVoltageSense.MouseLeave += this.hlpStuds_MouseLeave;
            // 
            // chkEnableVoltageSense
            // 
            this.chkEnableVoltageSense.Anchor = AnchorStyles.Left;
            this.chkEnableVoltageSense.AutoSize = true;
            this.chkEnableVoltageSense.Enabled = false;
            this.chkEnableVoltageSense.Location = new Point(31, 169);
            this.chkEnableVoltageSense.Name = "chkEnableVoltageSense";
            this.chkEnableVoltageSense.Size = new Size(167, 17);
            this.chkEnableVoltageSense.TabIndex = 21;
            this.chkEnableVoltageSense.Text = "Enable Voltage Sense Boards";
            this.chkEnableVoltageSense.UseVisualStyleBackColor = true;
            this.chkEnableVoltageSense.Visible = false;
            // 
            // btnApplySenseLeadLocation
            // 
            this.btnApplySenseLeadLocation.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnApplySenseLeadLocation.AutoSize = true;
            this.btnApplySenseLeadLocation.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnApplySenseLeadLocation.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.btnApplySenseLeadLocation.Image = global::PowerWaveManager.Properties.Resources.go_next;
            this.btnApplySenseLeadLocation.ImeMode = ImeMode.NoControl;
            this.btnApplySenseLeadLocation.Location = new Point(3, 247);
            this.btnApplySenseLeadLocation.Name = "btnApplySenseLeadLocation";
            this.btnApplySenseLeadLocation.Padding = new Padding(3);
            this.btnApplySenseLeadLocation.Size = new Size(121, 29);
            this.btnApplySenseLeadLocation.TabIndex = 5;
            this.btnApplySenseLeadLocation.Text = "Apply Settings";
            this.btnApplySenseLeadLocation.TextAlign = ContentAlignment.MiddleRight;
            this.btnApplySenseLeadLocation.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnApplySenseLeadLocation.UseVisualStyleBackColor = true;
            this.btnApplySenseLeadLocation.Click += this.btnApplySenseLeadLocation_Click;
            // 
            // tabSTTTest
            // 
            this.tabSTTTest.Controls.Add(this.tableLayoutPanelSTTTest);
            this.tabSTTTest.ForeColor = SystemColors.ControlText;
            this.tabSTTTest.Location = new Point(4, 22);
            this.tabSTTTest.Name = "tabSTTTest";
            this.tabSTTTest.Size = new Size(836, 414);
            this.tabSTTTest.TabIndex = 3;
            this.tabSTTTest.Text = "STT Test";
            this.tabSTTTest.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelSTTTest
            // 
            this.tableLayoutPanelSTTTest.AutoSize = true;
            this.tableLayoutPanelSTTTest.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSTTTest.ColumnCount = 3;
            this.tableLayoutPanelSTTTest.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelSTTTest.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelSTTTest.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelSTTTest.Controls.Add(this.gbSTTTestResults, 0, 1);
            this.tableLayoutPanelSTTTest.Controls.Add(this.pictureBox1, 1, 0);
            this.tableLayoutPanelSTTTest.Controls.Add(this.lblSTTTestWarn, 0, 0);
            this.tableLayoutPanelSTTTest.Controls.Add(this.pictureBox2, 1, 1);
            this.tableLayoutPanelSTTTest.Dock = DockStyle.Top;
            this.tableLayoutPanelSTTTest.Location = new Point(0, 0);
            this.tableLayoutPanelSTTTest.Margin = new Padding(0);
            this.tableLayoutPanelSTTTest.Name = "tableLayoutPanelSTTTest";
            this.tableLayoutPanelSTTTest.RowCount = 4;
            this.tableLayoutPanelSTTTest.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSTTTest.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSTTTest.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSTTTest.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelSTTTest.Size = new Size(836, 286);
            this.tableLayoutPanelSTTTest.TabIndex = 22;
            // 
            // gbSTTTestResults
            // 
            this.gbSTTTestResults.AutoSize = true;
            this.gbSTTTestResults.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbSTTTestResults.Controls.Add(this.tableLayoutPanel1);
            this.gbSTTTestResults.Dock = DockStyle.Top;
            this.gbSTTTestResults.Location = new Point(3, 86);
            this.gbSTTTestResults.Margin = new Padding(3, 10, 3, 3);
            this.gbSTTTestResults.Name = "gbSTTTestResults";
            this.tableLayoutPanelSTTTest.SetRowSpan(this.gbSTTTestResults, 2);
            this.gbSTTTestResults.Size = new Size(754, 197);
            this.gbSTTTestResults.TabIndex = 20;
            this.gbSTTTestResults.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btnSTTTest, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSTTTestStatus, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSTTVoltage, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblVoltage, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSTTError, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(748, 178);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // btnSTTTest
            // 
            this.btnSTTTest.AutoSize = true;
            this.btnSTTTest.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSTTTest.Dock = DockStyle.Right;
            this.btnSTTTest.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.btnSTTTest.Image = global::PowerWaveManager.Properties.Resources.go_next;
            this.btnSTTTest.ImeMode = ImeMode.NoControl;
            this.btnSTTTest.Location = new Point(632, 3);
            this.btnSTTTest.Name = "btnSTTTest";
            this.btnSTTTest.Padding = new Padding(3);
            this.btnSTTTest.Size = new Size(113, 30);
            this.btnSTTTest.TabIndex = 28;
            this.btnSTTTest.Text = "Perform Test";
            this.btnSTTTest.TextAlign = ContentAlignment.MiddleRight;
            this.btnSTTTest.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSTTTest.UseVisualStyleBackColor = true;
            this.btnSTTTest.Click += this.btnSTTTest_Click;
            // 
            // labelSTTTestStatus
            // 
            this.labelSTTTestStatus.Anchor = AnchorStyles.None;
            this.labelSTTTestStatus.AutoSize = true;
            this.labelSTTTestStatus.BackColor = Color.LimeGreen;
            this.labelSTTTestStatus.BorderStyle = BorderStyle.Fixed3D;
            this.labelSTTTestStatus.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.labelSTTTestStatus.ForeColor = Color.Black;
            this.labelSTTTestStatus.Location = new Point(362, 0);
            this.labelSTTTestStatus.Name = "labelSTTTestStatus";
            this.labelSTTTestStatus.Padding = new Padding(10, 5, 10, 5);
            this.labelSTTTestStatus.Size = new Size(85, 36);
            this.labelSTTTestStatus.TabIndex = 25;
            this.labelSTTTestStatus.Text = "PASS";
            this.labelSTTTestStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.labelSTTTestStatus.Visible = false;
            // 
            // textBoxSTTVoltage
            // 
            this.textBoxSTTVoltage.Anchor = AnchorStyles.Left;
            this.textBoxSTTVoltage.Enabled = false;
            this.textBoxSTTVoltage.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.textBoxSTTVoltage.Location = new Point(58, 7);
            this.textBoxSTTVoltage.Name = "textBoxSTTVoltage";
            this.textBoxSTTVoltage.ReadOnly = true;
            this.textBoxSTTVoltage.Size = new Size(120, 21);
            this.textBoxSTTVoltage.TabIndex = 0;
            // 
            // lblVoltage
            // 
            this.lblVoltage.Anchor = AnchorStyles.Right;
            this.lblVoltage.AutoEllipsis = true;
            this.lblVoltage.AutoSize = true;
            this.lblVoltage.ImeMode = ImeMode.NoControl;
            this.lblVoltage.Location = new Point(3, 11);
            this.lblVoltage.Margin = new Padding(3);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new Size(49, 13);
            this.lblVoltage.TabIndex = 1;
            this.lblVoltage.Text = "Voltage: ";
            this.lblVoltage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxSTTError
            // 
            this.textBoxSTTError.BorderStyle = BorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxSTTError, 3);
            this.textBoxSTTError.Location = new Point(3, 39);
            this.textBoxSTTError.Multiline = true;
            this.textBoxSTTError.Name = "textBoxSTTError";
            this.tableLayoutPanel1.SetRowSpan(this.textBoxSTTError, 2);
            this.textBoxSTTError.Size = new Size(623, 136);
            this.textBoxSTTError.TabIndex = 29;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBox1.Image = global::PowerWaveManager.Properties.Resources.caution_64;
            this.pictureBox1.ImeMode = ImeMode.NoControl;
            this.pictureBox1.Location = new Point(763, 3);
            this.pictureBox1.MaximumSize = new Size(840, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new Padding(3);
            this.pictureBox1.Size = new Size(70, 70);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // lblSTTTestWarn
            // 
            this.lblSTTTestWarn.AutoEllipsis = true;
            this.lblSTTTestWarn.AutoSize = true;
            this.lblSTTTestWarn.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblSTTTestWarn.ForeColor = Color.Red;
            this.lblSTTTestWarn.ImeMode = ImeMode.NoControl;
            this.lblSTTTestWarn.Location = new Point(3, 10);
            this.lblSTTTestWarn.Margin = new Padding(3, 10, 3, 3);
            this.lblSTTTestWarn.Name = "lblSTTTestWarn";
            this.lblSTTTestWarn.Size = new Size(748, 26);
            this.lblSTTTestWarn.TabIndex = 1;
            this.lblSTTTestWarn.Text = resources.GetString("lblSTTTestWarn.Text");
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBox2.Image = global::PowerWaveManager.Properties.Resources.shockhazard_64;
            this.pictureBox2.ImeMode = ImeMode.NoControl;
            this.pictureBox2.Location = new Point(769, 79);
            this.pictureBox2.MaximumSize = new Size(920, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(64, 57);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            // 
            // CableSettingsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(850, 500);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CableSettingsForm";
            this.Text = "CableSettingsForm";
            this.FormClosing += this.CableSettingsForm_FormClosing;
            this.Load += this.CableSettingsForm_Load;
            ((ISupportInitialize)(this.imgWarnSmall)).EndInit();
            ((ISupportInitialize)(this.pictureBoxWarningSmall)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelModuleSelect.ResumeLayout(false);
            this.tableLayoutPanelModuleSelect.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabSLSettings.ResumeLayout(false);
            this.tabSLSettings.PerformLayout();
            this.tableLayoutPanel_tabSLSettings.ResumeLayout(false);
            this.tableLayoutPanel_tabSLSettings.PerformLayout();
            this.gbAutoSenseLead.ResumeLayout(false);
            this.gbAutoSenseLead.PerformLayout();
            this.tableLayoutPanel_AutoSenseLead.ResumeLayout(false);
            this.tableLayoutPanel_AutoSenseLead.PerformLayout();
            this.tabCableTest.ResumeLayout(false);
            this.tabCableTest.PerformLayout();
            this.tableLayoutPanel_tabCableTest.ResumeLayout(false);
            this.tableLayoutPanel_tabCableTest.PerformLayout();
            this.tableLayoutWarningsandInfo.ResumeLayout(false);
            this.tableLayoutWarningsandInfo.PerformLayout();
            ((ISupportInitialize)(this.imgWarning2)).EndInit();
            ((ISupportInitialize)(this.imgShock2)).EndInit();
            this.tableLayoutPanelResultsChart.ResumeLayout(false);
            this.tableLayoutPanelResultsChart.PerformLayout();
            this.gbTestResults.ResumeLayout(false);
            this.gbTestResults.PerformLayout();
            this.tableLayoutPanel_TestResults.ResumeLayout(false);
            this.tableLayoutPanel_TestResults.PerformLayout();
            this.tabSLDiag.ResumeLayout(false);
            this.tabSLDiag.PerformLayout();
            this.tableLayoutPanel_tabSLDiag.ResumeLayout(false);
            this.tableLayoutPanel_tabSLDiag.PerformLayout();
            this.tableLayoutPanelTop.ResumeLayout(false);
            this.tableLayoutPanelTop.PerformLayout();
            ((ISupportInitialize)(this.imgWarning)).EndInit();
            ((ISupportInitialize)(this.imgShock)).EndInit();
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.tableLayoutPanelBottom.PerformLayout();
            this.gbSenseLead.ResumeLayout(false);
            this.gbSenseLead.PerformLayout();
            this.tableLayoutPanel_SenseLead.ResumeLayout(false);
            this.tableLayoutPanel_SenseLead.PerformLayout();
            this.tableLayoutPanel_SenseLeadManualSelections.ResumeLayout(false);
            this.tableLayoutPanel_SenseLeadManualSelections.PerformLayout();
            ((ISupportInitialize)(this.hlp67neg)).EndInit();
            ((ISupportInitialize)(this.hlpStuds)).EndInit();
            ((ISupportInitialize)(this.hlp6721)).EndInit();
            ((ISupportInitialize)(this.hlp67pos)).EndInit();
            ((ISupportInitialize)(this.hlpEnableVoltageSense)).EndInit();
            this.tabSTTTest.ResumeLayout(false);
            this.tabSTTTest.PerformLayout();
            this.tableLayoutPanelSTTTest.ResumeLayout(false);
            this.tableLayoutPanelSTTTest.PerformLayout();
            this.gbSTTTestResults.ResumeLayout(false);
            this.gbSTTTestResults.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
