/*
 * Shows a wire-feeder head's settings, diagnostics and calibration controls, either live through a
 * FeedHeadDiagController or read-only from a backup WireFeeder. The constructors turn the caller's
 * tree position into group, feeder and instance IDs. Initialize then builds the controls, creates
 * the controller from the group ID, localizes every caption and switches to read-only mode when a
 * backup is passed. On Load the live path checks the connection, loads the module list, configures
 * the UI and records whether the feed motor is already running; the backup path only configures
 * the UI and feedback labels.
 */
namespace PowerWaveManager.Feedhead
{
    using System;
    using System.Windows.Forms;
    using GARSAREX;
    using Localizer = PowerWaveManager.Localizer;
    using System.Drawing;
    using GarroRix;
    using NLog;
    using System.Threading;
    using System.Drawing.Text;
    using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
    using PowerWaveManager.BusinessLogic;
    using PowerWaveManager.BusinessLogic.BackupClasses;
    using BackupClasses = PowerWaveManager.BusinessLogic.BackupClasses;
    using System.Management.Instrumentation;

    public partial class FeedHeadDiagForm : PowerWaveManagerForm
    {
        private CancellationTokenSource tokenSource;
        /// <summary>
        /// Created once in InitializeController from treeGroupID; every live read in Load goes
        /// through it.
        /// </summary>
        private FeedHeadDiagController controller;
        /// <summary>
        /// Holds the controller's Data and CalData, read once when the controller is created.
        /// </summary>
        private FeederData feederData;
        private FeederCalData feederCalData;
        /// <summary>
        /// Assigned only when Initialize receives a non-null backup, which also sets
        /// lookingAtBackup.
        /// </summary>
        private BackupClasses.WireFeeder wireFeeder;

        /// <summary>
        /// True only in backup mode; it picks the Load path, hides the Diagnostics tab and disables
        /// the editing controls.
        /// </summary>
        private bool lookingAtBackup;
        /// <summary>
        /// Set by the constructors. treeGroupID is passed to the controller, and treeFeederID picks
        /// the head on a dual module in Load.
        /// </summary>
        private int treeFeederID;
        private int treeGroupID;
        private int instanceID;
        private bool updatingUI;

        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Show and enable flags come in pairs, one pair per control group. Initialize recomputes
        /// the push-pull, gun offset and stall factor flags from lookingAtBackup, and forces the
        /// calibration show flags to true before ShowCalibrationControls runs.
        /// </summary>
        private bool enablePushPull = true;
        private bool showPushPull = false;
        private bool showGunOffset = true;
        private bool enableGunOffset = true;
        private bool showStallFactor = false;
        private bool enableStallFactor = false;
        private bool showFeederSelection = false;
        private bool showFeedSelect = true;
        private bool enableFeedSelect = false;
        private bool showGearSelect = true;
        private bool enableGearSelect = false;
        private bool showWFSCommand = true;
        private bool enableWFSCommand = true;
        private bool showWFSRunStop = true;
        private bool enableWFSRunStop = false;
        private bool showWFSFeedback = true;
        private bool enableWFSFeedback = false;
        private bool showWFSMeasured = true;
        private bool enableWFSMeasured = false;
        private bool showWFSRatio = true;
        private bool enableWFSRatio = false;
        private bool showWFSRatioSave = true;
        private bool enableWSRatioSave = false;
        private bool showWFSRatioRestoreDefault = true;
        private bool enableWFSRatioRestoreDefault = false;

        private string strWFSCommand = string.Empty;
        private string strWFSMeasured = string.Empty;

        private ushort wfsCommandInput;
        /// <summary>
        /// Set at the end of the live Load path: true when either cold-inch direction reads as on.
        /// </summary>
        private bool feedMotorIsAlreadyOn;
        private bool warningAccepted = false;
        private bool shutdownDroppingDown;
        private bool modified = false;
        private bool modifiedRatio = false;
        private int theWFSRatiodecimalPlaces = 4;
        private DualFeederModule testDual = new DualFeederModule();

        #region CONTROLS

        /// <summary>
        /// Controls below are created by InitializeComponent and must exist before
        /// InitializeController reads their numeric limits.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbWfsFeedback;
        private System.Windows.Forms.Label lblMinWfs;
        private System.Windows.Forms.TextBox txtMinWfs;
        private System.Windows.Forms.Label lblMaxWfs;
        private System.Windows.Forms.TextBox txtMaxWfs;
        private System.Windows.Forms.Label lblActualWfs;
        private System.Windows.Forms.TextBox txtActualWfs;
        private System.Windows.Forms.Label lblSetWfs;
        private System.Windows.Forms.TextBox txtSetWfs;
        private System.Windows.Forms.Button btnBlinkLight;
        private System.Windows.Forms.Label lblModuleSelect;
        private System.Windows.Forms.ComboBox comboModuleSelect;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabDiagnostics;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.GroupBox gbFeederSelection;
        private System.Windows.Forms.Button btnChangeFeederSelect;
        private System.Windows.Forms.Label lblGear;
        private System.Windows.Forms.Label lblFeeder;
        private System.Windows.Forms.Label lblNoSettings;
        private System.Windows.Forms.GroupBox gbPushPull;
        private System.Windows.Forms.NumericUpDown udGunOffset;
        private System.Windows.Forms.Label lblGunOffset;
        private System.Windows.Forms.NumericUpDown udStallFactor;
        private System.Windows.Forms.Label lblStallFactor;
        private System.Windows.Forms.PictureBox imgCrushHand;
        private System.Windows.Forms.PictureBox imgWarning;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gbShutdownBehavior;
        private System.Windows.Forms.Label lblShutdown2;
        private System.Windows.Forms.ComboBox cbShutdown2;
        private System.Windows.Forms.Label lblShutdown1;
        private System.Windows.Forms.ComboBox cbShutdown1;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_tabSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBottom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_PushPull;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_WfsFeedback;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_shutdownBehavior;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_FeederSelection;
        private System.Windows.Forms.GroupBox gbMisc;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Misc;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_SenseLeadPolarity_GasFlowRate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_PurgeGas;
        private System.Windows.Forms.Button btnPurgeGas;
        private PowerWaveManager.CustomControls.LEDLight ledSolenoid;
        private System.Windows.Forms.Label lblSolenoid;
        private System.Windows.Forms.GroupBox gbPowerFeedback;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_PowerFeedback;
        private System.Windows.Forms.Label lblMotorV;
        private System.Windows.Forms.TextBox txtInputLineV;
        private System.Windows.Forms.Label lblMotorA;
        private System.Windows.Forms.TextBox txtMotorV;
        private System.Windows.Forms.Label lblInLineV;
        private System.Windows.Forms.TextBox txtMotorA;
        private System.Windows.Forms.GroupBox gbStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Status;
        private PowerWaveManager.CustomControls.LEDLight ledMotorOverVoltage;
        private System.Windows.Forms.Label lblMotorOverV;
        private PowerWaveManager.CustomControls.LEDLight ledMotorOverLoad;
        private PowerWaveManager.CustomControls.LEDLight ledWaterFault;
        private PowerWaveManager.CustomControls.LEDLight ledMotorOverCurrent;
        private System.Windows.Forms.Label lblWaterFault;
        private PowerWaveManager.CustomControls.LEDLight ledShutdown1Fault;
        private System.Windows.Forms.Label lblMotorOverL;
        private System.Windows.Forms.Label lblShutdown1Fault;
        private System.Windows.Forms.Label lblMotorOverA;
        private System.Windows.Forms.GroupBox gbColdInch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ColdInch;
        private System.Windows.Forms.Button btnColdInchRev;
        private System.Windows.Forms.Button btnColdInchFwd;
        private System.Windows.Forms.NumericUpDown udColdInch;
        private System.Windows.Forms.Label lblInchingF;
        private System.Windows.Forms.Label lblInchingHwF;
        private System.Windows.Forms.Label lblInchingHwR;
        private PowerWaveManager.CustomControls.LEDLight ledColdInchFwd;
        private System.Windows.Forms.Label lblInchingR;
        private PowerWaveManager.CustomControls.LEDLight ledColdInchFwdIO;
        private PowerWaveManager.CustomControls.LEDLight ledColdInchRevIO;
        private PowerWaveManager.CustomControls.LEDLight ledColdInchRev;
        private System.Windows.Forms.Label lblColdInchSpeed;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelModuleSelect;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_tabDiagnostics;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTop;
        private System.Windows.Forms.Label lblFeederSelect;
        private System.Windows.Forms.Label lblGearSelect;
        private System.Windows.Forms.TextBox txtGasFlowRate;
        private System.Windows.Forms.Label lblGasFlowRate;
        private System.Windows.Forms.Label lblMotorTimer;
        private System.Windows.Forms.TextBox txtMotorTimer;
        private System.Windows.Forms.Button btnMotorTimerClear;
        private System.Windows.Forms.Label lblParameterNotice;
        private System.Windows.Forms.Label lblSenseLead;
        private System.Windows.Forms.Label lblSenseLeadPol;
        private System.Windows.Forms.Label lblGasType;
        private System.Windows.Forms.Label txtGasType;
        private System.Windows.Forms.Label txtWDModel;
        private System.Windows.Forms.Label lblWDModel;
        private System.Windows.Forms.Label lblActualWfsAux;
        private System.Windows.Forms.TextBox txtActualWfsAux;
        private System.Windows.Forms.Label lblMotorA_Aux;
        private System.Windows.Forms.TextBox txtMotorA_Aux;
        private System.Windows.Forms.TabPage tabCalibration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_tabCalibration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Top;
        private System.Windows.Forms.PictureBox imgWarning1;
        private System.Windows.Forms.PictureBox imgCrushHand1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Bottom;
        private System.Windows.Forms.NumericUpDown udWFSCommand;
        private System.Windows.Forms.Label lblWFSFeedback;
        private System.Windows.Forms.Label lblWFSMeasured;
        private System.Windows.Forms.Label lblRatio;
        private System.Windows.Forms.Label lblWFSCommand;
        private System.Windows.Forms.GroupBox gbAutoDriveSA_WFSCalibration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_AutoDriveSA_Cal;
        private System.Windows.Forms.Button btnRestoreDefaults;
        private System.Windows.Forms.TextBox txtWFSFeedback;
        private System.Windows.Forms.TextBox txtWFSMeasured;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Button btnFastFeedFwd;
        private System.Windows.Forms.PictureBox hlpWFSCommand;
        private System.Windows.Forms.PictureBox hlpWFSFeedback;
        private System.Windows.Forms.PictureBox hlpWFSMeasured;
        private System.Windows.Forms.PictureBox hlpWFSRatio;
        private System.Windows.Forms.ToolTip toolTip2;
        private PowerWaveManager.CustomControls.LEDLight ledFastFeedFwd;
        private System.Windows.Forms.Label lblFastFeedFwd;
        private System.Windows.Forms.Button btnApplyRatio;
        private System.Windows.Forms.TextBox txtRatio;
        private PowerWaveManager.CustomControls.LEDLight ledMotorTemp;
        private PowerWaveManager.CustomControls.LEDLight ledMotorStuck;
        private PowerWaveManager.CustomControls.LEDLight ledMiscellaneous;
        private System.Windows.Forms.Label lblMotorTemp;
        private System.Windows.Forms.Label lblMotorStuck;
        private System.Windows.Forms.Label lblMiscellaneous;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private PowerWaveManager.CustomControls.LEDLight ledMotorCommand;
        private PowerWaveManager.CustomControls.LEDLight ledMotorStatus;
        private System.Windows.Forms.Label lblMotorCommand;
        private System.Windows.Forms.Label lblMotorStatus;

        #endregion //CONTROLS

        public FeedHeadDiagForm(BackupClasses.WireFeeder listWireFeeder, int groupNum, int feederNum, bool dualUI = false, int instance = 0)
        {
            // Maps the tree position to IDs by feeder number. Numbers 1, 3 and 4 copy group,
            // feeder and instance unchanged. Number 0 forces group and feeder to 0. Number 2
            // depends on dualUI and the display type. Any other number gives -1 for both. Only
            // cases 1, 3, 4 and the non-dual branch of 2 store the instance; elsewhere instanceID
            // stays at its default of 0.
            switch (feederNum)
            {
                // groupNum and instance are ignored here, so the controller is always built for
                // group 0.
                case 0: // MT head or dual head
                    treeGroupID = 0;
                    treeFeederID = 0;
                    break;
                case 1:
                    this.treeGroupID = groupNum;
                    this.treeFeederID = feederNum;
                    this.instanceID = instance;
                    break;
                case 2:
                    // On the dual UI the instance argument is not stored in either branch, so
                    // instanceID stays 0.
                    if (dualUI)
                    {
                        if (GARSAREXHelper.UsesGUIDisplay)
                        {
                            this.treeGroupID = groupNum;
                            this.treeFeederID = feederNum;
                        }
                        else
                        {
                            // Without the GUI display the group is shifted by one. Example:
                            // groupNum 3, feederNum 2, dualUI true gives treeGroupID 4 and
                            // treeFeederID 2.
                            this.treeGroupID = groupNum + 1;
                            this.treeFeederID = feederNum;
                        }
                    }
                    else
                    {
                        this.treeGroupID = groupNum;
                        this.treeFeederID = feederNum;
                        this.instanceID = instance;
                    }
                    break;
                case 3:
                    this.treeGroupID = groupNum;
                    this.treeFeederID = feederNum;
                    this.instanceID = instance;
                    break;
                case 4:
                    this.treeGroupID = groupNum;
                    this.treeFeederID = feederNum;
                    this.instanceID = instance;
                    break;
                default:
                    // Both IDs become -1. The controller is then constructed with group -1, and
                    // Load passes -1 to SetSelectedFeedHead when that branch runs.
                    this.treeGroupID = -1;
                    this.treeFeederID = -1;
                    break;
            }

            // Must come after the IDs are set, because InitializeController reads treeGroupID.
            Initialize(listWireFeeder);
        }

        /// <summary>
        /// No tree position is given, so group and feeder are 0 and instanceID keeps its default of
        /// 0.
        /// </summary>
        public FeedHeadDiagForm(BackupClasses.WireFeeder listWireFeeder)
        {
            this.treeGroupID = 0;
            this.treeFeederID = 0;
            Initialize(listWireFeeder);
        }

        private void Initialize(BackupClasses.WireFeeder wireFeeder)
        {
            // InitializeComponent must come first: InitializeController reads Minimum and Maximum
            // from the NumericUpDown controls, which are null before it.
            this.InitializeComponent();
            this.InitializeController();

            logger.Trace($"FeedheadDiagForm c'tor: udColdInch margin={udColdInch.Margin.ToString()} udGunOffset margin={udGunOffset.Margin.ToString()} udStallFactor margin={udStallFactor.Margin.ToString()}");

            GARSAREXFunctions.FixDialogFont(this);

            this.btnBlinkLight.Text = Localizer.GetLocalizedUIString("msg_blinkLight");
            this.lblModuleSelect.Text = Localizer.GetLocalizedUIString("feeder_lblModuleSelect");
            this.txtWDModel.Text = Localizer.GetLocalizedUIString("feeder_txtWFModel");
            this.btnChangeFeederSelect.Text = Localizer.GetLocalizedUIString("feeder_btnChangeFeederSelect");
            this.btnColdInchFwd.Text = Localizer.GetLocalizedUIString("feeder_btnColdInchFwd");
            this.btnColdInchRev.Text = Localizer.GetLocalizedUIString("feeder_btnColdInchRev");
            this.btnPurgeGas.Text = Localizer.GetLocalizedUIString("msg_gasPurge");
            this.lblActualWfs.Text = Localizer.GetLocalizedUIString("feeder_lblActualWfs");
            this.lblActualWfsAux.Text = string.Empty;
            // The auxiliary WFS label and box start hidden and disabled. ConfigureWFSFeedbackUI
            // shows them again only when the controller reports push-pull actual WFS.
            lblActualWfsAux.Visible = this.lblActualWfsAux.Enabled = this.txtActualWfsAux.Visible = this.txtActualWfsAux.Enabled = false;
            this.lblColdInchSpeed.Text = Localizer.GetLocalizedUIString("feeder_lblColdInchSpeed");
            this.lblFeeder.Text = Localizer.GetLocalizedUIString("feeder_lblFeeder");
            this.lblGear.Text = Localizer.GetLocalizedUIString("feeder_lblGear");
            this.lblGunOffset.Text = Localizer.GetLocalizedUIString("feeder_lblGunOffset");
            this.lblInchingF.Text = Localizer.GetLocalizedUIString("feeder_lblInching");
            this.lblInchingHwF.Text = Localizer.GetLocalizedUIString("feeder_lblInchingHw");
            this.lblInchingHwR.Text = Localizer.GetLocalizedUIString("feeder_lblInchingHw");
            this.lblInchingR.Text = Localizer.GetLocalizedUIString("feeder_lblInching");
            this.lblInLineV.Text = Localizer.GetLocalizedUIString("feeder_lblInLineV");
            this.lblMaxWfs.Text = Localizer.GetLocalizedUIString("feeder_lblMaxWfs");
            this.lblMinWfs.Text = Localizer.GetLocalizedUIString("feeder_lblMinWfs");
            this.lblMotorTemp.Text = Localizer.GetLocalizedUIString("feeder_lblMotorTemp");
            this.lblMotorStuck.Text = Localizer.GetLocalizedUIString("feeder_lblMotorStuck");
            this.lblMotorA.Text = Localizer.GetLocalizedUIString("feeder_lblMotorA");
            this.lblMotorOverA.Text = Localizer.GetLocalizedUIString("feeder_lblMotorOverA");
            this.lblMotorOverL.Text = Localizer.GetLocalizedUIString("feeder_lblMotorOverL");
            this.lblMotorOverV.Text = Localizer.GetLocalizedUIString("feeder_lblMotorOverV");
            this.lblMotorV.Text = Localizer.GetLocalizedUIString("feeder_lblMotorV");
            this.lblMiscellaneous.Text = Localizer.GetLocalizedUIString("feeder_lblMotorMisc");
            this.lblMotorTimer.Text = Localizer.GetLocalizedUIString("feeder_lblMotorTimer");
            this.btnMotorTimerClear.Text = Localizer.GetLocalizedUIString("msg_Reset");
            this.lblNoSettings.Text = Localizer.GetLocalizedUIString("feeder_lblNoSettings");
            this.lblSenseLead.Text = Localizer.GetLocalizedUIString("feeder_lblSenseLead");

            this.lblGasFlowRate.Text = Localizer.GetLocalizedUIString("feeder_lblGasFlowRate");
            // Overwrites the previous line's text. The localized string is used as a format
            // pattern with "cfh" as its first argument.
            this.lblGasFlowRate.Text = string.Format(Localizer.GetLocalizedUIString("feeder_lblGasFlowRate"), "cfh");
            this.lblGasType.Text = Localizer.GetLocalizedUIString("feeder_lblGasType");
            this.lblSetWfs.Text = Localizer.GetLocalizedUIString("feeder_lblSetWfs");
            this.lblShutdown1.Text = Localizer.GetLocalizedUIString("feeder_lblShutdown1");
            this.lblShutdown1Fault.Text = Localizer.GetLocalizedUIString("feeder_lblShutdown1Fault");
            this.lblShutdown2.Text = Localizer.GetLocalizedUIString("feeder_lblShutdown2");
            this.lblSolenoid.Text = Localizer.GetLocalizedUIString("feeder_lblSolenoid");
            this.lblStallFactor.Text = Localizer.GetLocalizedUIString("feeder_lblStallFactor");
            this.lblWaterFault.Text = Localizer.GetLocalizedUIString("feeder_lblWaterFault");
            this.gbColdInch.Text = Localizer.GetLocalizedUIString("feeder_gbColdInch");
            this.gbFeederSelection.Text = Localizer.GetLocalizedUIString("feeder_gbFeederSelection");
            this.gbMisc.Text = Localizer.GetLocalizedUIString("msg_Miscellaneous");
            this.gbPowerFeedback.Text = Localizer.GetLocalizedUIString("feeder_gbPowerFeedback");
            this.gbPushPull.Text = Localizer.GetLocalizedUIString("feeder_gbPushPull");
            this.gbShutdownBehavior.Text = Localizer.GetLocalizedUIString("feeder_gbShutdownBehavior");
            this.gbStatus.Text = Localizer.GetLocalizedUIString("msg_Status");
            this.gbWfsFeedback.Text = Localizer.GetLocalizedUIString("feeder_gbWfsFeedback");

            // Calibration Tab
            this.lblWarning.Text = Localizer.GetLocalizedUIString("feeder_calib_lblWarning");
            this.lblWFSCommand.Text = Localizer.GetLocalizedUIString("feeder_calib_lblWFSCommand");
            this.lblWFSFeedback.Text = Localizer.GetLocalizedUIString("feeder_calib_lblWFSFeedback");
            this.lblWFSMeasured.Text = Localizer.GetLocalizedUIString("feeder_calib_lblWFSMeasured");
            this.lblRatio.Text = Localizer.GetLocalizedUIString("feeder_calib_lblRatio");
            this.btnFastFeedFwd.Text = Localizer.GetLocalizedUIString("feeder_calib_btnFastFeedFwd_FastForward");
            this.lblFastFeedFwd.Text = Localizer.GetLocalizedUIString("feeder_calib_lblFastFeedFwd_Feeding");
            this.btnRestoreDefaults.Text = Localizer.GetLocalizedUIString("feeder_calib_btnRestoreDefaults");
            this.gbAutoDriveSA_WFSCalibration.Text = Localizer.GetLocalizedUIString("feeder_calib_gbAutoDriveSACalibration");

            // tooltips
            toolTip1.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Warning");
            // The second warning and crush-hand pictures reuse the same tooltip texts, all under
            // the one localized title set above.
            toolTip1.SetToolTip(imgWarning, Localizer.GetLocalizedUIString("calib_imgWarning"));
            toolTip1.SetToolTip(imgCrushHand, Localizer.GetLocalizedUIString("feeder_imgCrushHand"));
            toolTip1.SetToolTip(imgWarning1, Localizer.GetLocalizedUIString("calib_imgWarning"));
            toolTip1.SetToolTip(imgCrushHand1, Localizer.GetLocalizedUIString("feeder_imgCrushHand"));

            // The pages are looked up by name. If a page's Name differs from the key, the indexer
            // returns null and setting Text throws a NullReferenceException.
            this.tabControl1.TabPages["tabSettings"].Text = Localizer.GetLocalizedUIString("feeder_tabSettings");
            this.tabControl1.TabPages["tabDiagnostics"].Text = Localizer.GetLocalizedUIString("feeder_tabDiagnostics");
            this.tabControl1.TabPages["tabCalibration"].Text = Localizer.GetLocalizedUIString("feeder_tabCalibration");
            this.btnApply.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");
            this.btnApplyRatio.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");
            this.lblMotorCommand.Text = Localizer.GetLocalizedUIString("feeder_lblMotorCommand");
            this.lblMotorStatus.Text = Localizer.GetLocalizedUIString("feeder_lblMotorStatus");

            // Backup mode. The Diagnostics page is removed and Apply is disabled, so the backup
            // cannot be written and its live status is not shown.
            if (wireFeeder != null)
            {
                this.wireFeeder = wireFeeder;

                //this means we're comparing/displaying backup data
                lookingAtBackup = true;

                //disable elements for a backup file
                btnApply.Enabled = false;

                //remove the Diagnostic tab completely
                this.tabControl1.TabPages.Remove(tabDiagnostics);
            }

            // In live mode the shutdown combos, feeder select, gun offset, stall factor and
            // push-pull are enabled, but showPushPull is false. In backup mode every enable flag
            // is false. The next block then sets all three show flags to true, so the controls
            // appear but cannot be edited.
            cbShutdown1.Enabled = cbShutdown2.Enabled = !lookingAtBackup;
            btnChangeFeederSelect.Enabled = !lookingAtBackup;
            enableGunOffset = enableStallFactor = !lookingAtBackup;
            showPushPull = !lookingAtBackup;
            enablePushPull = !lookingAtBackup;

            // The flags are applied to the controls here only in backup mode.
            if (lookingAtBackup)
            {
                //show push-pull and visualize offset&stall factors
                showPushPull = true;
                showGunOffset = true;
                showStallFactor = true;

                //disable updatey bits
                lblStallFactor.Enabled = udStallFactor.Enabled = enableStallFactor;
                lblStallFactor.Visible = udStallFactor.Visible = showStallFactor;
                lblGunOffset.Enabled = udGunOffset.Enabled = enableGunOffset;
                lblGunOffset.Visible = udGunOffset.Visible = showGunOffset;
                gbPushPull.Enabled = enablePushPull;
                gbPushPull.Visible = showPushPull;

                // This test uses the parameter, which shadows the field. It is always non-null
                // here, because lookingAtBackup is set only in that case.
                if (wireFeeder != null)
                {
                    // The NumericUpDown.Value setter throws ArgumentOutOfRangeException when the
                    // cast backup value lies outside the control's Minimum..Maximum range.
                    udStallFactor.Value = (decimal)wireFeeder.StallFactor;
                    udGunOffset.Value = (decimal)wireFeeder.GunOffset;
                }
            }

            // Every calibration show flag is forced to true before ShowCalibrationControls applies
            // them. The enable flags keep their field defaults.
            this.showWFSCommand = true;
            this.showWFSRunStop = true;
            this.showWFSFeedback = true;
            this.showWFSMeasured = true;
            this.showWFSRatio = true;
            this.showWFSRatioSave = true;
            this.showWFSRatioRestoreDefault = true;
            ShowCalibrationControls();
        }

        private void InitializeController()
        {
            this.controller = new FeedHeadDiagController(this.treeGroupID);
            this.feederData = this.controller.Data;
            this.feederCalData = this.controller.CalData;
            // Each limit lies one step outside its control's range. For example, a control with
            // Minimum 0 and Maximum 100 gives a low limit of -1 and a high limit of 101.
            this.controller.LimStallFactorLow = this.udStallFactor.Minimum - 1;
            this.controller.LimStallFactorHigh = this.udStallFactor.Maximum + 1;
            this.controller.LimGunOffsetLow = this.udGunOffset.Minimum - 1;
            this.controller.LimGunOffsetHigh = this.udGunOffset.Maximum + 1;
            this.controller.LimColdInchLow = this.udColdInch.Minimum - 1;
            this.controller.LimColdInchHigh = this.udColdInch.Maximum + 1;
        }

        private void FeedHeadDiagForm_Load(object sender, EventArgs e)
        {
            logger.Trace($"FeedheadDiagForm_Load: udColdInch margin={udColdInch.Margin.ToString()} udGunOffset margin={udGunOffset.Margin.ToString()} udStallFactor margin={udStallFactor.Margin.ToString()}");

            try
            {
                // Live path. The early returns below still run the finally block, so the wait
                // cursor is reset.
                if (!lookingAtBackup)
                {
                    Cursor = Cursors.WaitCursor;

                    if (GARSAREXHelper.BLConnection == null)
                    {
                        // With no connection the error is shown and the rest of Load is skipped,
                        // including the feedback label setup and the cold-inch reads.
                        OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                        return;
                    }

                    // The module list must be loaded before FeederModuleCount is checked; with
                    // zero modules ConfigureUI is never reached.
                    controller.LoadModuleList();

                    if (controller.FeederModuleCount == 0)
                    {
                        OnDisplayError(Localizer.GetLocalizedUIString("error_noFeeder"), string.Empty, SystemIcons.Exclamation);
                        return;
                    }

                    ConfigureUI();
                }
                else
                {
                    ConfigureUIForBackup();
                }

                // Runs in both modes and uses the controller's push-pull flags to decide whether
                // the auxiliary fields are shown.
                ConfigureWFSFeedbackUI();
                ConfigurePowerFeedbackUI();

                if (!lookingAtBackup)
                {
                    // This read has no local catch. A ServerException or ArcLinkError here goes to
                    // the outer handlers and skips the reads below.
                    controller.FastForwardIsAlreadyOn = controller.ReadColdInchForward();
                    // added this so we only select the correct head, not the last one (if someone just calls up the feederdata page instead of hoister settings...)
                    if (GARSAREXHelper.UsesGUIDisplay && controller.ActiveWireDrive is DualFeederModule)
                        controller.SetSelectedFeedHead(this.treeFeederID);
                }
                else
                    return;

                bool forwardOn;
                // Each direction is read in its own try, so a failure counts as "off" instead of
                // aborting Load. Example: if the forward read throws and the reverse read returns
                // true, feedMotorIsAlreadyOn is true.
                try
                {
                    forwardOn = controller.ReadColdInchForward();
                }
                catch (Exception)
                {
                    forwardOn = false;
                }
                bool reverseOn;
                try
                {
                    reverseOn = controller.ReadColdInchReverse();
                }
                catch (Exception)
                {
                    reverseOn = false;
                }
                feedMotorIsAlreadyOn = forwardOn || reverseOn;

            }
            catch (ServerException serverEx)
            {
                // Only server and ArcLink errors are handled here. Any other exception thrown
                // outside the two guarded reads leaves Load after the finally block runs.
                OnServerException(serverEx);
            }
            catch (ArcLinkError arcLinkEx)
            {
                OnArclinkError(arcLinkEx, false, false, null);
            }
            finally
            {
                // Runs on every exit path, including the early returns for a missing connection or
                // no feeder modules.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Relabels the motor current fields. With push-pull current the main field shows pull
        /// amperage and the auxiliary field push amperage; otherwise the main label reverts to
        /// plain motor current and the auxiliary pair is cleared and hidden.
        /// </summary>
        private void ConfigurePowerFeedbackUI()
        {
            if (controller.HasPushPullActualMotorCurrent)
            {
                lblMotorA.Text = Localizer.GetLocalizedUIString("feeder_lblMotorPullAmperage");
                lblMotorA_Aux.Text = Localizer.GetLocalizedUIString("feeder_lblMotorPushAmperage");
                // The chained assignment runs right to left, so all four properties get the same
                // value; prop only holds that value.
                bool prop = this.lblMotorA_Aux.Visible = this.lblMotorA_Aux.Enabled
                    = this.txtMotorA_Aux.Visible = this.txtMotorA_Aux.Enabled = true;
            }
            else
            {
                lblMotorA.Text = Localizer.GetLocalizedUIString("feeder_lblMotorA");
                lblMotorA_Aux.Text = string.Empty;
                bool prop = this.lblMotorA_Aux.Visible = this.lblMotorA_Aux.Enabled
                    = this.txtMotorA_Aux.Visible = this.txtMotorA_Aux.Enabled = false;
            }
        }

        /// <summary>
        /// Relabels the actual WFS fields like ConfigurePowerFeedbackUI does for current: pull and
        /// push speeds with push-pull WFS, otherwise the plain label and a hidden, cleared
        /// auxiliary pair.
        /// </summary>
        private void ConfigureWFSFeedbackUI()
        {
            if (controller.HasPushPullActualWFS)
            {
                lblActualWfs.Text = Localizer.GetLocalizedUIString("feeder_lblActualPullWfs");
                lblActualWfsAux.Text = Localizer.GetLocalizedUIString("feeder_lblActualPushWfs");
                // The chain sets visibility and enablement of the auxiliary label and box
                // together. Without push-pull WFS the pair stays hidden, matching its initial
                // state from Initialize.
                bool prop = this.lblActualWfsAux.Visible = this.lblActualWfsAux.Enabled
                    = this.txtActualWfsAux.Visible = this.txtActualWfsAux.Enabled = true;
            }
            else
            {
                lblActualWfs.Text = Localizer.GetLocalizedUIString("feeder_lblActualWfs");
                lblActualWfsAux.Text = string.Empty;
                bool prop = this.lblActualWfsAux.Visible = this.lblActualWfsAux.Enabled
                    = this.txtActualWfsAux.Visible = this.txtActualWfsAux.Enabled = false;
            }
        }
    }
}
