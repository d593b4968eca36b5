/*
 * Builds and prepares the window for choosing and editing a production monitoring profile: the
 * profile type, per-profile limits, out-of-limit actions, wire package data and serial numbers.
 * The constructor runs a fixed sequence: it creates the controls, detaches the change handlers,
 * creates a ProdMonConfig controller, localizes text, and fills the limit-action combo boxes. It
 * may then switch into a read-only backup view, set the Enabled states, create empty module lists,
 * and finally reattach the handlers. The lookingAtBackup flag links the steps:
 * ConfigureUIForBackupRestore sets it, and InitializeUIControlsEnabled reads it, so the backup
 * step must run first. Detaching the handlers around setup keeps programmatic value changes from
 * being treated as user edits.
 */
using System;
using System.Collections.Generic;
using GarroRix;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PWMLib;
using PowerWaveManager;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.CustomControls;
using NLog;

namespace PowerWaveManager.ProdMon
{
    /// <summary>
    /// Window for selecting and configuring the production monitoring
    /// profile on a module or source.
    /// </summary>
    public partial class ProdMonConfigForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Both indexes start at -1, which is not a valid position in any list.
        /// </summary>
        private int selectedModuleIndex = -1;
        private int masterModuleIndex = -1;
        /// <summary>
        /// NLog names this logger after the declaring class, so its entries can be filtered by this
        /// form.
        /// </summary>
        private Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Created in the constructor and initialized with the profile-limits data and the profile
        /// count passed to it.
        /// </summary>
        private ProdMonConfig formController;

        /// <summary>
        /// Created as an empty list near the end of the constructor, after the rest of the UI
        /// setup.
        /// </summary>
        private List<PowerWaveManagerProdMonModule> pmModuleList;
        private PowerWaveManagerProdMonModule selectedPMModule;
        private PowerWaveManagerProdMonModule masterModule;
        /// <summary>
        /// Also created empty in the constructor; nothing in the setup code fills it.
        /// </summary>
        private List<ProductionMonitoringProfileLimits> profileLimits;

        private int prodMonRev;

        private bool haveWeldScore;
        private bool denyWeldScoreEdits;
        private bool activePMSupportsRequiredLimits;
        private bool activePMSupportsWLP;

        /// <summary>
        /// Starts at zero, and the change flag starts false, so nothing counts as changed when the
        /// form opens.
        /// </summary>
        private float currentConsumLowLimit = 0;
        private bool consumWeightChanged = false;

        /// <summary>
        /// Starts false; the constructor sets no modification flag during setup.
        /// </summary>
        private bool settingsModified = false;

        /// <summary>
        /// The four backup sections are assigned only in ConfigureUIForBackupRestore, so outside
        /// backup view they stay null.
        /// </summary>
        private WeldProfileSelection listWeldProfile;
        private WirePackageTab listWirePackage;
        private OutOfLimitActions listLimitActions;
        private ProfileLimitsTab listprofileLimitSettings;
        private ProductionMonitoringMachineSerialNumbers pmSerialNumbers;

        /// <summary>
        /// Will be true if we are showing backup data from a .pmm file instead of modifying settings on the weld machine.
        /// </summary>
        private bool lookingAtBackup = false;

        /// <summary>
        /// Starts false; no setup step sets it.
        /// </summary>
        private bool warningLevelPercentUpdated = false;

        private string localizedProgressFormat;

        /// <summary>
        /// The feeder list is created empty in the constructor, while testDual is created when the
        /// form object itself is constructed.
        /// </summary>
        private int numLegacyDrives;
        private List<IWireFeederModule> wireDriveModuleList;
        private IWireFeederModule myFeederModule;
        private bool wdSettingsModified;
        private bool profileLimitsModified;
        private DualFeederModule testDual = new DualFeederModule();

        private IContainer components;
        private Button btnApply;
        private ToolTip toolTip1;
        private TableLayoutPanel tableLayoutPanelMain;
        private ToolTip toolTip2;
        private TabControl tabControl1;
        private TabPage tabProfileSelect;
        private TableLayoutPanel tableLayoutPanel_tabProfile;
        private PictureBox hlpProfileWorkpoint;
        private RadioButton rbProfileAI;
        private PictureBox hlpProfileExternal;
        private PictureBox hlpProfileMemory;
        private RadioButton rbProfileExternal;
        private PictureBox hlpProfileAI;
        private RadioButton rbProfileWorkpoint;
        private RadioButton rbProfileMemory;
        private TabPage tabProfileLimits;
        private TableLayoutPanel tableLayoutPanel_tabProfileLimits;
        private SplitContainer splitContainerProfilesandLimits;
        private TreeViewProper treeProfiles;
        private TableLayoutPanel tableLayoutPanel_SettingsPanel;
        private PictureBox hlpEnableLimits;
        private CheckBox chkEnableLimits;
        private GroupBox gbProfileLimits;
        private TableLayoutPanel tableLayoutPanel_ProfileLimits;
        private PictureBox hlpStartDelay;
        private Label lblStartDelay;
        private NumericUpDown udStartDelay;
        private PictureBox hlpEndDelay;
        private Label lblEndDelay;
        private NumericUpDown udEndDelay;
        private PictureBox hlpDiscardStartEnd;
        private CheckBox chkDiscardStartEnd;
        private Label lblMinWeldScore;
        private NumericUpDown udMinWeldScore;
        private CheckBox chkEnableS;
        private PictureBox hlpWeldDurationLimits;
        private Label lblTimeLim;
        private TextBox txtMinDuration;
        private TextBox txtMaxDuration;
        private CheckBox chkEnableT;
        private Label lblAmpLim;
        private TextBox txtMinA;
        private TextBox txtMaxA;
        private CheckBox chkEnableA;
        private Label lblVoltLim;
        private TextBox txtMinV;
        private TextBox txtMaxV;
        private CheckBox chkEnableV;
        private Label lblWfsLim;
        private TextBox txtMinW;
        private TextBox txtMaxW;
        private CheckBox chkEnableW;
        private Label lblTo1;
        private Label lblTo2;
        private Label lblTo3;
        private Label lblTo4;
        private TabPage tabLimitActions;
        private TableLayoutPanel tableLayoutPanel_tabLimitActions;
        private Label lblWLP;
        private PictureBox hlpLimitTolerance;
        private PictureBox hlpWeldScoreLimitTolerance;
        private PictureBox hlpLimitActions;
        private ComboBox cbDurationLimit;
        private ComboBox cbWeldScoreLimit;
        /// <summary>
        /// Unlike the neighbouring tolerance up-down controls, this one is public and can be
        /// reached from outside the form.
        /// </summary>
        public NumericUpDown udWeldScoreLimitTol;
        private ComboBox cbAmperageLimit;
        private NumericUpDown udAmperageLimitTol;
        private ComboBox cbVoltageLimit;
        private NumericUpDown udVoltageLimitTol;
        private ComboBox cbWFSLimit;
        private NumericUpDown udWFSLimitTol;
        private Label lblLimActions;
        private Label lblLimTolerance;
        private Label lblWfsLimAct;
        private Label lblVoltLimAct;
        private Label lblAmpLimAct;
        private Label lblWeldScoreLimAct;
        private Label lblTimeLimAct;
        private Label lblLimActInfo;
        private PictureBox imgWarning;
        private PictureBox hlpWLP;
        /// <summary>
        /// These five public limit-percentage controls share LimitSetting_ValueChanged, which is
        /// attached only by SubscribeToChangedEvents.
        /// </summary>
        public NumericUpDown udWFSWLP;
        public NumericUpDown udVoltWLP;
        public NumericUpDown udCurrentWLP;
        public NumericUpDown udWeldScoreWLP;
        public NumericUpDown udDurationWLP;
        private TabPage tabWirePackage;
        private TableLayoutPanel tableLayoutPanel_tabWirePackage;
        private Label lblNeedUpdatedPMFirmware;
        private Label lblInitWeight;
        private TextBox txtInitialWeight;
        private Label lblCurWeight;
        private TextBox txtCurrentWeight;
        private Button btnReplenish;
        private Label lblWarnWeight;
        private TextBox txtWarningWeight;
        private PictureBox hlpWarningWeight;
        private Label lblWireDiam;
        private TextBox txtWireDiameter;
        private Label lblWireDriveName;
        private PictureBox hlpConsumableWeightsDisabled;
        private Label lblModuleSelect;
        private ComboBox comboModuleSelect;
        private ComboBox cbMetalDensity;
        private TextBox txtMetalDensity;
        private Label lblMetalDens;
        private TextBox txtWireDriveName;
        private Label lblConsSerialNum;
        private TextBox txtConsSerialNum;
        private Button btnBlinkLight;
        private Label txtWDModel;
        private Label lblWDModel;
        private Label lblMultipleLegacyInfo;
        private Label ssnLabel;
        private TabPage tabMisc;
        private TableLayoutPanel tableLayoutPanel_tabMisc;
        private GroupBox gbPartSerialNo;
        private TableLayoutPanel tableLayoutPanel_PartSerialNumber;
        private Label lblCurSerNo;
        private Label lblPartSerialNo;
        private PictureBox hlpBarCode;
        private Label lblSerialNumber;
        private TextBox txtPartSerialNo;
        private Button btnSetSerialNo;
        private PictureBox hlpSerialNumber;
        private GroupBox gbConsSerialNo;
        private TableLayoutPanel tableLayoutPanel_ConsSerialNo;
        private Label lblCurSerNo3;
        private Label lblConsSerialNo;
        private PictureBox hlpConsumableSerialNumber;
        private PictureBox hlpBarCode3;
        private TextBox txtConsSerialNo;
        private Label lblSerialNumber3;
        private Button btnSetSerialNo3;
        private GroupBox gbOperSerialNo;
        private TableLayoutPanel tableLayoutPanel_OperSerialNo;
        private Label lblOperSerialNo;
        private Label lblCurSerNo2;
        private PictureBox hlpOperatorSerialNumber;
        private PictureBox hlpBarCode2;
        private Label lblSerialNumber2;
        private TextBox txtOperSerialNo;
        private Button btnSetSerialNo2;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btn_SetupCommModule;
        private CheckBox chkWFSLimitRequired;
        private CheckBox chkVoltageLimitRequired;
        private CheckBox chkCurrentLimitRequired;
        private CheckBox chkWeldScoreLimitRequired;
        private Label lblLimRequired;
        private CheckBox chkDurationLimitRequired;
        private PictureBox hlpRequiredLimits;
        private Label lblRequiredLimitsFootnote;
        private PictureBox warnRequiredLimits;
        private Label labelWFSLimitRequired;
        private Label labelVoltsLimitRequired;
        private Label labelAmpsLimitRequired;
        private Label labelWeldDurationRequired;
        private Label labelWeldScoreLimitRequired;
        private ToolTip toolTipRequiredLimits;
        private Button btnClearProfileLimitsAll;
        private PictureBox hlpHyperFillDiameter;
        private Button buttonCopyProfileLimits;
        private PictureBox hlpCopyProfileLimits;
        private CheckBox chkEndDelay;
        private CheckBox chkStartDelay;
        private CheckBox chkDiscardWelds;
        private CheckBox chkMinWeldScore;
        private CheckBox chkWeldDuration;
        private CheckBox chkAmpLimits;
        private CheckBox chkVoltLimits;
        private CheckBox chkWFSLimits;
        private ImageList imageList1;

        //UI stuff
        #region UI setup code

        public ProdMonConfigForm(WeldProfileSelection listWeldProfile, WirePackageTab listWirePackage, OutOfLimitActions listLimitActions, ProfileLimitsTab listprofileLimitSettings, int numberOfProfiles)
        {
            // Must come first, because every later step reads or changes the controls this call
            // creates.
            InitializeComponent();

            //unsubscribe from all UI controls so that auto-generated UI changes don't trigger modification flags being set.
            UnsubscribeChangedEvents();

            //Start by creating a model view controller.
            this.formController = new ProdMonConfig();
            // The profile-limits argument is passed on without a null check; only
            // ConfigureUIForBackupRestore tests it later.
            this.formController.Initialize(listprofileLimitSettings, numberOfProfiles);

            // The dialog font is fixed before any localized text is assigned, so the new strings
            // are laid out in the corrected font.
            GARSAREXFunctions.FixDialogFont(this);

            // The theme fix is applied only to the profile tree control.
            GARSAREXFunctions.FixWindowTheme(treeProfiles);

            // Margins, text and combo items are all set while the handlers are detached, so none
            // of these changes reaches the change handlers.
            InitializeNumericUpDownMargins();

            InitializeUIText();

            // This must run before any code selects an entry in the limit-action boxes, because it
            // creates their items.
            InitializeOutOfLimitComboBoxes();

            //ignore the current status of the module and configure the UI to populate using stored data.
            if (listWeldProfile != null || listWirePackage != null || listLimitActions != null)
            {
                // The same profile-limits object given to the controller is stored here, and it
                // decides whether the limits tab stays.
                ConfigureUIForBackupRestore(listWeldProfile, listWirePackage, listLimitActions, listprofileLimitSettings);
            }

            // Placed after the backup step because it reads lookingAtBackup; if the two calls were
            // swapped, the backup view would stay editable.
            InitializeUIControlsEnabled();

            // Wraps the tab headers onto several rows instead of scrolling them when they do not
            // fit the width.
            tabControl1.Multiline = true;

            // The module, limits and feeder lists all start empty once setup is done.
            pmModuleList = new List<PowerWaveManagerProdMonModule>();
            profileLimits = new List<ProductionMonitoringProfileLimits>();
            wireDriveModuleList = new List<IWireFeederModule>();

            // Reattached last, so only changes made after construction reach
            // LimitSetting_ValueChanged and rbProfileWorkpoint_CheckedChanged.
            SubscribeToChangedEvents();
        }

        //create ValueChanged subscribers to the UI limit settings controls to alert the user of 
        //unapplied limit changes when leaving the Configure Production Monitoring Profile UI.
        private void SubscribeToChangedEvents()
        {
            // All five limit-percentage controls report to one shared handler.
            udDurationWLP.ValueChanged += LimitSetting_ValueChanged;
            udWeldScoreWLP.ValueChanged += LimitSetting_ValueChanged;
            udCurrentWLP.ValueChanged += LimitSetting_ValueChanged;
            udVoltWLP.ValueChanged += LimitSetting_ValueChanged;
            udWFSWLP.ValueChanged += LimitSetting_ValueChanged;

            //changing the workpoint select should trigger changes since it auto-set's the limits
            rbProfileExternal.CheckedChanged += rbProfileWorkpoint_CheckedChanged;
            // Only three of the four profile radio buttons are wired here; rbProfileAI gets no
            // handler.
            rbProfileWorkpoint.CheckedChanged += rbProfileWorkpoint_CheckedChanged;
            rbProfileMemory.CheckedChanged += rbProfileWorkpoint_CheckedChanged;
        }

        //remove subscribers to the UI limit settings controls as described above.
        //this method is called right after InitializeComponent because some limit UI elements
        //must be modified before their .setValues() method is called.
        private void UnsubscribeChangedEvents()
        {
            // In C#, removing a handler that was never added does nothing and does not throw, so
            // this also works right after InitializeComponent. The removals must match the
            // additions in SubscribeToChangedEvents one for one.
            udDurationWLP.ValueChanged -= LimitSetting_ValueChanged;
            udWeldScoreWLP.ValueChanged -= LimitSetting_ValueChanged;
            udCurrentWLP.ValueChanged -= LimitSetting_ValueChanged;
            udVoltWLP.ValueChanged -= LimitSetting_ValueChanged;
            udWFSWLP.ValueChanged -= LimitSetting_ValueChanged;

            //reconfiguring the radio buttons auto-sets the limits, so the limit modify controls would trigger
            rbProfileExternal.CheckedChanged -= rbProfileWorkpoint_CheckedChanged;
            rbProfileWorkpoint.CheckedChanged -= rbProfileWorkpoint_CheckedChanged;
            rbProfileMemory.CheckedChanged -= rbProfileWorkpoint_CheckedChanged;
        }

        /// <summary>
        /// Each chained assignment gives every listed control the same value, !lookingAtBackup. In
        /// backup view, lookingAtBackup is true, so every listed control becomes disabled. Controls
        /// not named here keep the Enabled state the designer gave them.
        /// </summary>
        private void InitializeUIControlsEnabled()
        {
            //Profile Settings
            rbProfileMemory.Enabled = rbProfileAI.Enabled = rbProfileWorkpoint.Enabled = rbProfileExternal.Enabled = !lookingAtBackup;

            //Wire Package
            txtInitialWeight.Enabled = txtCurrentWeight.Enabled = txtWarningWeight.Enabled
            = txtWireDiameter.Enabled = btnReplenish.Enabled = cbMetalDensity.Enabled = txtMetalDensity.Enabled
            = btnApply.Enabled = !lookingAtBackup;

            //Limit Actions
            cbDurationLimit.Enabled = cbWeldScoreLimit.Enabled = cbAmperageLimit.Enabled
            = cbVoltageLimit.Enabled = cbWFSLimit.Enabled
            = udWeldScoreLimitTol.Enabled = udAmperageLimitTol.Enabled = udVoltageLimitTol.Enabled = udWFSLimitTol.Enabled = !lookingAtBackup;

            //Profile limits
            chkEnableLimits.Enabled = udStartDelay.Enabled = udEndDelay.Enabled = chkDiscardStartEnd.Enabled
            = udMinWeldScore.Enabled = chkEnableS.Enabled = txtMinDuration.Enabled = txtMaxDuration.Enabled = chkEnableT.Enabled
            = txtMinA.Enabled = txtMaxA.Enabled = chkEnableA.Enabled = txtMinV.Enabled = txtMaxV.Enabled = chkEnableV.Enabled
            = txtMinW.Enabled = txtMaxW.Enabled = chkEnableW.Enabled = !lookingAtBackup;
        }

        /// <summary>
        /// Stores the backup sections, switches the form into read-only backup view, and removes
        /// the tab of each section that has no data.
        /// </summary>
        private void ConfigureUIForBackupRestore(WeldProfileSelection listWeldProfile, WirePackageTab listWirePackage, OutOfLimitActions listLimitActions, ProfileLimitsTab listprofileLimitSettings)
        {
            this.listWeldProfile = listWeldProfile;
            this.listWirePackage = listWirePackage;
            this.listLimitActions = listLimitActions;
            this.listprofileLimitSettings = listprofileLimitSettings;

            // Must be set before InitializeUIControlsEnabled runs, which then disables the editing
            // controls.
            this.lookingAtBackup = true;

            // Each remaining tab shows only when its own section was supplied.
            if (listWeldProfile == null)
                tabControl1.TabPages.Remove(tabProfileSelect);
            if (listWirePackage == null)
                tabControl1.TabPages.Remove(tabWirePackage);
            if (listLimitActions == null)
                tabControl1.TabPages.Remove(tabLimitActions);
            // The limits tab is removed when the object is null, when its list is null, or when
            // the list is empty. For example, a ProfileLimits list with zero items removes the
            // tab.
            if (listprofileLimitSettings == null || listprofileLimitSettings.ProfileLimits == null || listprofileLimitSettings.ProfileLimits.Count <= 0)
                tabControl1.TabPages.Remove(tabProfileLimits);

            // The misc tab is always removed in backup view, whatever data was passed.
            tabControl1.TabPages.Remove(tabMisc);
        }

        /// <summary>
        /// Fills the action combo boxes for the five limit types with the same entries, taken from
        /// the three localized action strings.
        /// </summary>
        private void InitializeOutOfLimitComboBoxes()
        {
            // The order here (the log, fault and latch keys) sets item positions, so a given index
            // means the same action in all five boxes.
            string[] comboStrings = new string[]
            {
                Localizer.GetLocalizedUIString("pmcfg_limActLog"),
                Localizer.GetLocalizedUIString("pmcfg_limActFault"),
                Localizer.GetLocalizedUIString("pmcfg_limActLatch")
            };
            // When IsTrueEnergy is true, each box gets only the log entry, one item; otherwise
            // each gets all three entries. The comboStrings array is built in both cases.
            if (PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.IsTrueEnergy)
            {
                cbDurationLimit.Items.Add(Localizer.GetLocalizedUIString("pmcfg_limActLog"));
                cbAmperageLimit.Items.Add(Localizer.GetLocalizedUIString("pmcfg_limActLog"));
                cbVoltageLimit.Items.Add(Localizer.GetLocalizedUIString("pmcfg_limActLog"));
                cbWeldScoreLimit.Items.Add(Localizer.GetLocalizedUIString("pmcfg_limActLog"));
                cbWFSLimit.Items.Add(Localizer.GetLocalizedUIString("pmcfg_limActLog"));
            }
            else
            {
                cbDurationLimit.Items.AddRange(comboStrings);
                cbAmperageLimit.Items.AddRange(comboStrings);
                cbVoltageLimit.Items.AddRange(comboStrings);
                cbWeldScoreLimit.Items.AddRange(comboStrings);
                cbWFSLimit.Items.AddRange(comboStrings);
            }
        }

        /// <summary>
        /// Sets control text from the localized string keys; several controls share one key, such
        /// as the three update buttons and the four connecting labels.
        /// </summary>
        private void InitializeUIText()
        {
            //update text fields 
            btnBlinkLight.Text = Localizer.GetLocalizedUIString("msg_blinkLight");
            lblModuleSelect.Text = Localizer.GetLocalizedUIString("feeder_lblFCModuleSelect");
            txtWDModel.Text = Localizer.GetLocalizedUIString("feeder_txtWDModel");
            lblConsSerialNum.Text = Localizer.GetLocalizedUIString("pmcfg_lblConsSerialNum");
            lblWireDriveName.Text = Localizer.GetLocalizedUIString("pmcfg_lblWireDriveName");
            lblMultipleLegacyInfo.Text = Localizer.GetLocalizedUIString("pmcfg_lblMultLegacyInfo");
            lblNeedUpdatedPMFirmware.Text = Localizer.GetLocalizedUIString("pmcfg_lblUpdatePMFirmware");
            btnApply.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");
            btnSetSerialNo.Text = btnSetSerialNo2.Text = btnSetSerialNo3.Text = Localizer.GetLocalizedUIString("msg_Update");
            rbProfileExternal.Text = Localizer.GetLocalizedUIString("pmcfg_rbProfileExternal");
            rbProfileMemory.Text = Localizer.GetLocalizedUIString("pmcfg_rbProfileMemory");
            rbProfileWorkpoint.Text = Localizer.GetLocalizedUIString("pmcfg_rbProfileWorkpoint");
            tabLimitActions.Text = Localizer.GetLocalizedUIString("pmcfg_tabLimitSettings");
            tabMisc.Text = Localizer.GetLocalizedUIString("pmcfg_tabMisc");
            tabProfileLimits.Text = Localizer.GetLocalizedUIString("pmcfg_tabProfileLimits");
            tabProfileSelect.Text = Localizer.GetLocalizedUIString("pmcfg_tabProfileSelect");
            tabWirePackage.Text = Localizer.GetLocalizedUIString("pmcfg_tabWirePackage");
            chkEnableLimits.Text = Localizer.GetLocalizedUIString("pmcfg_chkEnableLimits");
            chkEnableA.Text = chkEnableS.Text = chkEnableT.Text = chkEnableV.Text = chkEnableW.Text = Localizer.GetLocalizedUIString("msg_Enable");
            gbProfileLimits.Text = Localizer.GetLocalizedUIString("pmcfg_gbProfileLimits");
            gbPartSerialNo.Text = Localizer.GetLocalizedUIString("pmcfg_gbPartSerialNo");
            gbOperSerialNo.Text = Localizer.GetLocalizedUIString("pmcfg_gbOperSerialNo");
            gbConsSerialNo.Text = Localizer.GetLocalizedUIString("pmcfg_gbConsSerialNo");
            // Hides and disables the consumable-weights help icon and shows the warning-weight and
            // diameter help icons. The remaining Visible and Enabled states come from the
            // designer.
            hlpConsumableWeightsDisabled.Visible = hlpConsumableWeightsDisabled.Enabled = false;
            hlpWarningWeight.Visible = hlpWarningWeight.Enabled = true;
            hlpHyperFillDiameter.Visible = hlpHyperFillDiameter.Enabled = true;
            lblAmpLim.Text = Localizer.GetLocalizedUIString("pmcfg_lblAmpLim");
            lblAmpLimAct.Text = Localizer.GetLocalizedUIString("pmcfg_lblAmpLimSetting");
            lblCurSerNo.Text = lblCurSerNo2.Text = lblCurSerNo3.Text = Localizer.GetLocalizedUIString("pmcfg_lblCurSerNo");
            lblCurWeight.Text = Localizer.GetLocalizedUIString("pmcfg_lblCurWeight_lb");
            lblEndDelay.Text = Localizer.GetLocalizedUIString("pmcfg_lblEndDelay");
            lblInitWeight.Text = Localizer.GetLocalizedUIString("pmcfg_lblInitWeight_lb");
            lblLimActInfo.Text = Localizer.GetLocalizedUIString("pmcfg_lblLimActInfo");
            lblLimActions.Text = Localizer.GetLocalizedUIString("pmcfg_lblLimActions");
            lblLimTolerance.Text = Localizer.GetLocalizedUIString("pmcfg_lblLimTolerance");
            lblMetalDens.Text = Localizer.GetLocalizedUIString("pmcfg_lblMetalDens_lb_cuin");
            lblMinWeldScore.Text = Localizer.GetLocalizedUIString("pmcfg_lblMinWeldScore");
            lblSerialNumber.Text = lblSerialNumber2.Text = lblSerialNumber3.Text = Localizer.GetLocalizedUIString("pmcfg_lblSerialNumber");
            lblStartDelay.Text = Localizer.GetLocalizedUIString("pmcfg_lblStartDelay");
            lblTimeLim.Text = Localizer.GetLocalizedUIString("pmcfg_lblTimeLim");
            lblTimeLimAct.Text = Localizer.GetLocalizedUIString("pmcfg_lblTimeLimSetting");
            lblTo1.Text = lblTo2.Text = lblTo3.Text = lblTo4.Text = Localizer.GetLocalizedUIString("msg_To");
            lblVoltLim.Text = Localizer.GetLocalizedUIString("pmcfg_lblVoltLim");
            lblVoltLimAct.Text = Localizer.GetLocalizedUIString("pmcfg_lblVoltLimSetting");
            lblWarnWeight.Text = Localizer.GetLocalizedUIString("pmcfg_lblWarnWeight_lb");
            lblWeldScoreLimAct.Text = Localizer.GetLocalizedUIString("pmcfg_lblWeldScoreLimSetting");
            lblWfsLim.Text = Localizer.GetLocalizedUIString("pmcfg_lblWfsLim");
            lblWfsLimAct.Text = Localizer.GetLocalizedUIString("pmcfg_lblWfsLimSetting");
            lblWireDiam.Text = Localizer.GetLocalizedUIString("pmcfg_lblWireDiam_in");
            lblLimRequired.Text = Localizer.GetLocalizedUIString("pmcfg_lblLimRequired");
            // The footnote reuses the string of the required-limits header, prefixed with an
            // asterisk and a space.
            lblRequiredLimitsFootnote.Text = "* " + Localizer.GetLocalizedUIString("pmcfg_lblLimRequired");

            // The replenish button text is replaced only when the lookup returns a non-empty
            // string; otherwise the designer text stays. The lookup runs twice.
            if (Localizer.GetLocalizedUIString("pmcfg_btnReplenish") != string.Empty)
            {
                btnReplenish.Text = Localizer.GetLocalizedUIString("pmcfg_btnReplenish");
            }

            //tooltip titles
            toolTip1.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Help");
            // toolTip2 serves as the warning tooltip, and the warning image reuses the same string
            // as the limit-action info label.
            toolTip2.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Warning");
            toolTip2.ToolTipIcon = ToolTipIcon.Warning;
            toolTip2.SetToolTip(this.imgWarning, Localizer.GetLocalizedUIString("pmcfg_lblLimActInfo"));
            // This tooltip gets only its title and icon here; no control is given text for it in
            // this method.
            toolTipRequiredLimits.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Warning");
            toolTipRequiredLimits.ToolTipIcon = ToolTipIcon.Warning;

            // This block must stay after the earlier lblModuleSelect assignment, because it
            // overwrites that text with the feeder key. It also hides and disables the blink
            // button.
            if (PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.UsesGUIDisplay)
            {
                lblModuleSelect.Text = Localizer.GetLocalizedUIString("feeder_lblFeeder");
                btnBlinkLight.Visible = btnBlinkLight.Enabled = false;
            }
        }

        #endregion
    }
}
