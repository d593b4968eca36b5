/*
 * A modal dialog for editing one value. It offers a drop-down list, a free-text box with no
 * limits, a text box with machine limits, or a text box with machine and user limits. Constructors
 * decide which controls are shown. InitializeEditFields fills in the limit and value texts, and
 * SetEditErrorInformation shows a status or error line. The Off and Auto toggle buttons keep each
 * other exclusive and record the choice in ParameterOperatingStatus, which callers read after the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using Microsoft.CSharp;
using System.Windows.Forms;
using GarroRix;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;

namespace PowerWaveManager.Feedhead
{
    public class SelectDropdownForm : Form
    {
        /// <summary>
        /// Copied from parameter.hasLimits by the MemoryParameter constructor and false otherwise.
        /// The Off and Auto handlers use it to decide whether the user-limits checkbox may be
        /// re-enabled.
        /// </summary>
        private bool userLimitsAvailable;
        /// <summary>
        /// True when the parameter's units are seconds. Leaving Off then writes a starting value
        /// into txtValue.
        /// </summary>
        private bool isTimeParameter;

        private IContainer components;

        public Label lblDescription;
        public ComboBox cbItems;
        public Label lblLimits;
        public Label lblUserLimits;
        public Label lblUserTo;
        public TextBox txtValue;
        public TextBox txtUserLowLimit;
        public TextBox txtUserHighLimit;
        public Label lblMachineLow;
        public Label lblMachineTo;
        public Label lblMachineHigh;
        public Label lblError;
        public Label lblErrorIcon;
        private TableLayoutPanel tableLayoutPanelMain;
        private Button btnCancel;
        private Button button1;
        private TableLayoutPanel tableLayoutPanelOKCancel;
        public CheckBox chkParamUserLimitsEnabled;
        private Panel panelAutoSettings;
        private CheckBox checkBoxAuto;
        private CheckBox checkBoxOff;

        /// <summary>
        /// Stays null unless the MemoryParameter constructor sets it. The Off and Auto handlers
        /// overwrite it whenever they switch between off, automatic and user-defined.
        /// </summary>
        public HMIParameterOperatingStatus? ParameterOperatingStatus { get; private set; }

        /// <summary>
        /// Chooses which controls the constructor hides. TextAllLimits is the only text mode that
        /// keeps the user-limit row visible.
        /// </summary>
        public enum SelectEntryType
        {
            TextNoLimits,
            TextMachineLimits, // Based on machine limits
            TextAllLimits, // Based on machine limits and user limits
            DropDown
        }

        /// <summary>
        /// The auto settings panel and the user-limits checkbox are hidden in every mode here.
        /// Unless isBoolean is set, DropDown needs a non-null choices list.
        /// </summary>
        public SelectDropdownForm(SelectEntryType type, string defaultText, List<AttributeEnumeration> choices = null, string selected = null, bool isBoolean = false)
        {
            InitializeComponent();
            GARSAREXFunctions.FixDialogFont(this);

            chkParamUserLimitsEnabled.Text = Localizer.GetLocalizedUIString("msg_Enable");
            chkParamUserLimitsEnabled.Checked = chkParamUserLimitsEnabled.Visible = false;
            panelAutoSettings.Visible = false;

            switch (type)
            {
                case SelectEntryType.DropDown:
                    txtValue.Visible = false;
                    lblLimits.Visible = false;
                    lblMachineLow.Visible = false;
                    lblMachineHigh.Visible = false;
                    lblMachineTo.Visible = false;
                    lblUserLimits.Visible = false;
                    lblUserTo.Visible = false;
                    txtUserLowLimit.Visible = false;
                    txtUserHighLimit.Visible = false;
                    panelAutoSettings.Visible = false;

                    // Boolean lists always hold "No" at index 0 and "Yes" at index 1, so the
                    // selected index can be read as false or true.
                    if (isBoolean)
                    {
                        cbItems.Items.Add(Localizer.GetLocalizedUIString("msg_No"));
                        cbItems.Items.Add(Localizer.GetLocalizedUIString("msg_Yes"));
                    }
                    else
                    {
                        foreach (AttributeEnumeration enumEntry in choices)
                        {
                            cbItems.Items.Add(enumEntry);
                        }
                    }

                    // When selected is not among the items, the first entry is selected instead.
                    if (cbItems.Items.Contains(selected))
                    {
                        cbItems.SelectedItem = selected;
                    }
                    else
                    {
                        cbItems.SelectedIndex = 0;
                    }

                    cbItems.Focus();
                    break;

                case SelectEntryType.TextNoLimits:
                    cbItems.Visible = false;
                    lblLimits.Visible = false;
                    lblMachineLow.Visible = false;
                    lblMachineHigh.Visible = false;
                    lblMachineTo.Visible = false;
                    lblUserLimits.Visible = false;
                    lblUserTo.Visible = false;
                    txtUserLowLimit.Visible = false;
                    txtUserHighLimit.Visible = false;
                    panelAutoSettings.Visible = false;

                    // Selecting all of the default text lets the first keystroke replace it.
                    txtValue.Text = defaultText;
                    txtValue.SelectAll();
                    txtValue.Focus();
                    break;

                case SelectEntryType.TextMachineLimits:
                    cbItems.Visible = false;
                    lblUserLimits.Visible = false;
                    lblUserTo.Visible = false;
                    txtUserLowLimit.Visible = false;
                    txtUserHighLimit.Visible = false;
                    panelAutoSettings.Visible = false;

                    txtValue.Text = defaultText;
                    txtValue.SelectAll();
                    txtValue.Focus();
                    break;

                // Only the combo box is hidden, so both the machine-limit row and the user-limit
                // row stay visible.
                case SelectEntryType.TextAllLimits:
                    cbItems.Visible = false;

                    txtValue.Text = defaultText;
                    txtValue.SelectAll();
                    txtValue.Focus();
                    break;
            }
        }

        /// <summary>
        /// The chained constructor runs first and lays out the mode. This one then shows the auto
        /// panel and the limits checkbox again. ParameterOperatingStatus must be set before
        /// ConfigureAutoSettingsButtons, because that method turns the stored status into the
        /// checked state of the buttons. In DropDown mode, or with null choices, the panel stays
        /// visible but its buttons are not set up from choices.
        /// </summary>
        public SelectDropdownForm(SelectEntryType type, string defaultText, List<AttributeEnumeration> choices, string selected, bool isBoolean, MemoryParameter parameter)
           : this(type, defaultText, choices, selected, isBoolean)
        {
            panelAutoSettings.Visible = true;
            chkParamUserLimitsEnabled.Visible = true;
            ParameterOperatingStatus = parameter.OperatingStatus;
            userLimitsAvailable = parameter.hasLimits;
            isTimeParameter = parameter.units == Units.seconds;

            if ((type == SelectEntryType.TextMachineLimits || type == SelectEntryType.TextAllLimits) && choices != null)
            {
                ConfigureAutoSettingsButtons(choices);
            }
        }

        /// <summary>
        /// A drive picker that reuses the same dialog. All value and limit controls are hidden, and
        /// the Off and Auto buttons are hidden and disabled one by one. choices must be non-empty
        /// for the index 0 fallback.
        /// </summary>
        public SelectDropdownForm(string description, IList<DriveInfo> choices, DriveInfo selected)
        {
            InitializeComponent();
            GARSAREXFunctions.FixDialogFont(this);

            lblDescription.Text = description;
            txtValue.Visible = false;
            lblLimits.Visible = false;
            lblMachineLow.Visible = false;
            lblMachineHigh.Visible = false;
            lblMachineTo.Visible = false;
            lblUserLimits.Visible = false;
            lblUserTo.Visible = false;
            txtUserLowLimit.Visible = false;
            txtUserHighLimit.Visible = false;
            checkBoxAuto.Visible = checkBoxAuto.Enabled = false;
            checkBoxOff.Visible = checkBoxOff.Enabled = false;

            foreach (DriveInfo enumEntry in choices)
            {
                cbItems.Items.Add(enumEntry);
            }

            if( cbItems.Items.Contains( selected ) )
            {
                cbItems.SelectedItem = selected;
            }
            else
            {
                cbItems.SelectedIndex = 0;
            }

            cbItems.Focus();
        }

        /// <summary>
        /// Draws the system question icon at client point (12, 12) on each repaint.
        /// </summary>
        private void SelectDropdownForm_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawIcon(SystemIcons.Question, 12, 12);
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Enter and Escape reach the form even while
        /// a text box has focus. Setting DialogResult closes a modal dialog with OK or Cancel.
        /// Other keys are ignored.
        /// </summary>
        private void SelectDropdownForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Enter:
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    break;
                case System.Windows.Forms.Keys.Escape:
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    break;
            }
        }

        /// <summary>
        /// With zero or one choice there is nothing to toggle, so the panel is hidden. Otherwise
        /// Off is enabled only if some entry has EnumValue 0, and Auto only if one has EnumValue 2.
        /// Setting Checked fires the handlers below. For example, a RelativeToSynergic status
        /// checks Auto, whose handler disables txtValue and clears the limits checkbox. Assigning
        /// false to a checkbox that is already clear raises no event.
        /// </summary>
        private void ConfigureAutoSettingsButtons(List<AttributeEnumeration> choices)
        {
            if (choices == null || choices.Count <= 1)
            {
                panelAutoSettings.Visible = false;
                return;
            }

            panelAutoSettings.Visible = true;
            checkBoxAuto.Enabled = IsAutoOptionEnabled(choices);
            checkBoxOff.Enabled = choices.Any(x => x.EnumValue == 0);
            checkBoxAuto.Checked = ParameterOperatingStatus == HMIParameterOperatingStatus.RelativeToSynergic;
            checkBoxOff.Checked = ParameterOperatingStatus == HMIParameterOperatingStatus.OperatingModeOff;
        }

        private static bool IsAutoOptionEnabled(List<AttributeEnumeration> choices)
        {
            return choices.Any(x => x.EnumValue == 2);
        }

        /// <summary>
        /// Wired in InitializeComponent. The two user-limit boxes can be edited only while the
        /// checkbox is ticked.
        /// </summary>
        private void OnParamUserLimitsEnabledCheckedChanged(object sender, EventArgs e)
        {
            txtUserLowLimit.Enabled = chkParamUserLimitsEnabled.Checked;
            txtUserHighLimit.Enabled = chkParamUserLimitsEnabled.Checked;
        }

        /// <summary>
        /// Checking Off clears Auto, locks the value box and records OperatingModeOff. Unlike Auto,
        /// it leaves the limits checkbox as it is. When Auto's handler clears Off, Auto is already
        /// checked, so the else branch is skipped and the status is not reset to UserDefined. For a
        /// time parameter, leaving Off puts the user low limit text into the value box when user
        /// limits are ticked, and "0.1" otherwise.
        /// </summary>
        private void OnCheckBoxOffCheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOff.Checked)
            {
                checkBoxAuto.Checked = false;
                txtValue.Enabled = false;
                ParameterOperatingStatus = HMIParameterOperatingStatus.OperatingModeOff;
            }
            else if( !checkBoxAuto.Checked )
            {
                txtValue.Enabled = true;
                chkParamUserLimitsEnabled.Enabled = userLimitsAvailable;
                ParameterOperatingStatus = HMIParameterOperatingStatus.UserDefined;
                if (isTimeParameter)
                {
                    txtValue.Text = chkParamUserLimitsEnabled.Checked ? txtUserLowLimit.Text : "0.1";
                }
            }
        }

        /// <summary>
        /// This mirrors the Off handler. While Auto is checked the user-limits checkbox is unticked
        /// and disabled. Clearing Auto only returns to UserDefined when Off is also clear.
        /// </summary>
        private void OnCheckBoxAutoCheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAuto.Checked)
            {
                checkBoxOff.Checked = false;
                txtValue.Enabled = false;
                chkParamUserLimitsEnabled.Checked = chkParamUserLimitsEnabled.Enabled = false;
                ParameterOperatingStatus = HMIParameterOperatingStatus.RelativeToSynergic;
            }
            else if( !checkBoxOff.Checked )
            {
                txtValue.Enabled = true;
                chkParamUserLimitsEnabled.Enabled = userLimitsAvailable;
                ParameterOperatingStatus = HMIParameterOperatingStatus.UserDefined;
            }
        }

        /// <summary>
        /// Call this after construction. It overwrites the defaultText in txtValue. Each number is
        /// formatted as "{0:fN}" with N = decimalPlaces, so 12.5 with 2 places shows "12.50". The
        /// caption becomes the name followed by the localized units in parentheses.
        /// </summary>
        public void InitializeEditFields(MemoryParameter parameter, bool userLimitsEnabled, bool hasWeldProcessMemories, double? actualLowLimit= null, double? actualHighLimit = null)
        {
            lblMachineLow.Text = String.Format("{0:f" + parameter.decimalPlaces.ToString() + "}", parameter.absoluteLowLimit);
            lblMachineHigh.Text = String.Format("{0:f" + parameter.decimalPlaces.ToString() + "}", parameter.absoluteHighLimit);
            txtUserLowLimit.Text = String.Format("{0:f" + parameter.decimalPlaces.ToString() + "}", parameter.lowLimit);
            txtUserHighLimit.Text = String.Format("{0:f" + parameter.decimalPlaces.ToString() + "}", parameter.highLimit);
            txtUserLowLimit.Enabled = userLimitsEnabled;
            txtUserHighLimit.Enabled = userLimitsEnabled;
            txtValue.Text = String.Format("{0:f" + parameter.decimalPlaces.ToString() + "}", parameter.value);
            this.Text = parameter.name + " (" + GARSAREX.Localizer.GetLocalizedEnumString(parameter.units) + ")";

            if (hasWeldProcessMemories)
            {
                txtUserLowLimit.Visible = parameter.hasLimits;
                txtUserHighLimit.Visible = parameter.hasLimits;
                lblUserLimits.Visible = parameter.hasLimits;
                lblUserTo.Visible = parameter.hasLimits;
                // && binds tighter than ||, so a parameter with user limits already enabled keeps
                // the checkbox usable even without manualEnabled or hasLimits. Setting Checked
                // fires OnParamUserLimitsEnabledCheckedChanged, which sets the two limit boxes to
                // the same state as the two lines above.
                chkParamUserLimitsEnabled.Enabled = parameter.manualEnabled && parameter.hasLimits || parameter.userLimitsEnabled;
                chkParamUserLimitsEnabled.Checked = userLimitsEnabled;
            }

            // Both values must be present to replace the absolute limits. A low limit of 5 with a
            // null high limit leaves both labels showing the absolute limits.
            if (actualLowLimit != null && actualHighLimit != null)
            {
                lblMachineLow.Text = String.Format("{0:f" + parameter.decimalPlaces.ToString() + "}", actualLowLimit);
                lblMachineHigh.Text = String.Format("{0:f" + parameter.decimalPlaces.ToString() + "}", actualHighLimit);
            }
        }

        /// <summary>
        /// Branches are tried in order, and the first match wins. Out-of-range checks use the user
        /// limits (lowLimit and highLimit), and only when limitsEnabled is set. For example, value
        /// 3 with lowLimit 5 shows the "&lt;" message even if autoControlled is true, and the
        /// fields then stay editable because the auto branch never runs.
        /// </summary>
        public void SetEditErrorInformation(MemoryParameter selectedParameter, bool limitsEnabled, bool autoControlled, bool displayTrimLimitsMsg)
        {
            if ((selectedParameter.value < selectedParameter.lowLimit) && limitsEnabled)
            {
                lblError.Text = Localizer.GetLocalizedUIString("msg_CurrentValue") + Environment.NewLine + " < " + Localizer.GetLocalizedUIString("msg_Limits");
                lblError.Visible = lblErrorIcon.Visible = lblErrorIcon.Enabled = lblError.Enabled = true;
            }
            else if ((selectedParameter.value > selectedParameter.highLimit) && limitsEnabled)
            {
                lblError.Text = Localizer.GetLocalizedUIString("msg_CurrentValue") + Environment.NewLine + " > " + Localizer.GetLocalizedUIString("msg_Limits");
                lblError.Visible = lblErrorIcon.Visible = lblErrorIcon.Enabled = lblError.Enabled = true;
            }
            else if (autoControlled)
            {
                // Show message in place of the Error message:
                lblError.Text = Localizer.GetLocalizedUIString("msg_ParameterUnderAutoMaticControl");
                lblError.Visible = lblError.Enabled = true;
                lblErrorIcon.Visible = lblErrorIcon.Enabled = false;

                // Under automatic control the value and both user limits are locked, whatever
                // InitializeEditFields set.
                txtValue.Enabled = txtUserLowLimit.Enabled = txtUserHighLimit.Enabled = false;
            }
            else if (displayTrimLimitsMsg)
            {
                // Show message in place of the Error message:
                lblError.Text = Localizer.GetLocalizedUIString("msg_SynergicParameterCheckTrimLimits");
                lblError.Visible = lblError.Enabled = true;
                lblErrorIcon.Visible = lblErrorIcon.Enabled = true;
            }
            else
            {
                lblError.Text = string.Empty;
                lblError.Visible = lblErrorIcon.Visible = lblErrorIcon.Enabled = lblError.Enabled = false;
            }
        }

        /// <summary>
        /// Disposes the component container when one exists, then lets the base Form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the controls in a 9-column table. OK and Cancel carry DialogResult values, so
        /// clicking either closes a modal dialog. The combo box is a DropDownList, so only listed
        /// items can be chosen. The constructors call FixDialogFont after this method has set the
        /// form font.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDropdownForm));
            this.lblDescription = new System.Windows.Forms.Label();
            this.cbItems = new System.Windows.Forms.ComboBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblLimits = new System.Windows.Forms.Label();
            this.lblUserLimits = new System.Windows.Forms.Label();
            this.txtUserLowLimit = new System.Windows.Forms.TextBox();
            this.txtUserHighLimit = new System.Windows.Forms.TextBox();
            this.lblUserTo = new System.Windows.Forms.Label();
            this.lblMachineLow = new System.Windows.Forms.Label();
            this.lblMachineTo = new System.Windows.Forms.Label();
            this.lblMachineHigh = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.lblErrorIcon = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelOKCancel = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.chkParamUserLimitsEnabled = new System.Windows.Forms.CheckBox();
            this.panelAutoSettings = new System.Windows.Forms.Panel();
            this.checkBoxAuto = new System.Windows.Forms.CheckBox();
            this.checkBoxOff = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelOKCancel.SuspendLayout();
            this.panelAutoSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoEllipsis = true;
            this.lblDescription.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.lblDescription, 9);
            this.lblDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDescription.Location = new System.Drawing.Point(3, 3);
            this.lblDescription.Margin = new System.Windows.Forms.Padding(3);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(190, 13);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "Please select a new value for this item:";
            // 
            // cbItems
            // 
            this.cbItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMain.SetColumnSpan(this.cbItems, 7);
            this.cbItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItems.FormattingEnabled = true;
            this.cbItems.Location = new System.Drawing.Point(94, 86);
            this.cbItems.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.cbItems.Name = "cbItems";
            this.cbItems.Size = new System.Drawing.Size(216, 21);
            this.cbItems.TabIndex = 1;
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMain.SetColumnSpan(this.txtValue, 7);
            this.txtValue.Location = new System.Drawing.Point(94, 118);
            this.txtValue.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(216, 20);
            this.txtValue.TabIndex = 0;
            // 
            // lblLimits
            // 
            this.lblLimits.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLimits.AutoEllipsis = true;
            this.lblLimits.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.lblLimits, 3);
            this.lblLimits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLimits.Location = new System.Drawing.Point(13, 37);
            this.lblLimits.Margin = new System.Windows.Forms.Padding(3);
            this.lblLimits.Name = "lblLimits";
            this.lblLimits.Size = new System.Drawing.Size(76, 13);
            this.lblLimits.TabIndex = 6;
            this.lblLimits.Text = "Machine limits:";
            this.lblLimits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserLimits
            // 
            this.lblUserLimits.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUserLimits.AutoEllipsis = true;
            this.lblUserLimits.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.lblUserLimits, 3);
            this.lblUserLimits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUserLimits.Location = new System.Drawing.Point(32, 63);
            this.lblUserLimits.Margin = new System.Windows.Forms.Padding(3);
            this.lblUserLimits.Name = "lblUserLimits";
            this.lblUserLimits.Size = new System.Drawing.Size(57, 13);
            this.lblUserLimits.TabIndex = 8;
            this.lblUserLimits.Text = "User limits:";
            this.lblUserLimits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUserLowLimit
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.txtUserLowLimit, 2);
            this.txtUserLowLimit.Location = new System.Drawing.Point(95, 60);
            this.txtUserLowLimit.Name = "txtUserLowLimit";
            this.txtUserLowLimit.Size = new System.Drawing.Size(64, 20);
            this.txtUserLowLimit.TabIndex = 9;
            this.txtUserLowLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUserHighLimit
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.txtUserHighLimit, 2);
            this.txtUserHighLimit.Location = new System.Drawing.Point(187, 60);
            this.txtUserHighLimit.Name = "txtUserHighLimit";
            this.txtUserHighLimit.Size = new System.Drawing.Size(64, 20);
            this.txtUserHighLimit.TabIndex = 10;
            this.txtUserHighLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblUserTo
            // 
            this.lblUserTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUserTo.AutoEllipsis = true;
            this.lblUserTo.AutoSize = true;
            this.lblUserTo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUserTo.Location = new System.Drawing.Point(165, 63);
            this.lblUserTo.Margin = new System.Windows.Forms.Padding(3);
            this.lblUserTo.Name = "lblUserTo";
            this.lblUserTo.Size = new System.Drawing.Size(16, 13);
            this.lblUserTo.TabIndex = 11;
            this.lblUserTo.Text = "to";
            this.lblUserTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMachineLow
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.lblMachineLow, 2);
            this.lblMachineLow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMachineLow.Location = new System.Drawing.Point(95, 34);
            this.lblMachineLow.Margin = new System.Windows.Forms.Padding(3);
            this.lblMachineLow.Name = "lblMachineLow";
            this.lblMachineLow.Size = new System.Drawing.Size(64, 20);
            this.lblMachineLow.TabIndex = 12;
            this.lblMachineLow.Text = "0";
            this.lblMachineLow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMachineTo
            // 
            this.lblMachineTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMachineTo.AutoEllipsis = true;
            this.lblMachineTo.AutoSize = true;
            this.lblMachineTo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMachineTo.Location = new System.Drawing.Point(165, 37);
            this.lblMachineTo.Margin = new System.Windows.Forms.Padding(3);
            this.lblMachineTo.Name = "lblMachineTo";
            this.lblMachineTo.Size = new System.Drawing.Size(16, 13);
            this.lblMachineTo.TabIndex = 13;
            this.lblMachineTo.Text = "to";
            this.lblMachineTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMachineHigh
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.lblMachineHigh, 3);
            this.lblMachineHigh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMachineHigh.Location = new System.Drawing.Point(187, 34);
            this.lblMachineHigh.Margin = new System.Windows.Forms.Padding(3);
            this.lblMachineHigh.Name = "lblMachineHigh";
            this.lblMachineHigh.Size = new System.Drawing.Size(49, 20);
            this.lblMachineHigh.TabIndex = 14;
            this.lblMachineHigh.Text = "0";
            this.lblMachineHigh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblError
            // 
            this.lblError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblError.AutoEllipsis = true;
            this.lblError.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.lblError, 7);
            this.lblError.Enabled = false;
            this.lblError.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblError.Location = new System.Drawing.Point(94, 144);
            this.lblError.Margin = new System.Windows.Forms.Padding(3);
            this.lblError.Name = "lblError";
            this.lblError.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblError.Size = new System.Drawing.Size(29, 16);
            this.lblError.TabIndex = 15;
            this.lblError.Text = "Error";
            this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblError.Visible = false;
            // 
            // lblErrorIcon
            // 
            this.lblErrorIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblErrorIcon.Enabled = false;
            this.lblErrorIcon.Image = ((System.Drawing.Image)(resources.GetObject("lblErrorIcon.Image")));
            this.lblErrorIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorIcon.Location = new System.Drawing.Point(3, 143);
            this.lblErrorIcon.Name = "lblErrorIcon";
            this.lblErrorIcon.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblErrorIcon.Size = new System.Drawing.Size(18, 18);
            this.lblErrorIcon.TabIndex = 16;
            this.lblErrorIcon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorIcon.Visible = false;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 9;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.lblDescription, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.lblLimits, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.lblUserLimits, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.lblMachineLow, 3, 2);
            this.tableLayoutPanelMain.Controls.Add(this.lblMachineHigh, 6, 2);
            this.tableLayoutPanelMain.Controls.Add(this.txtUserLowLimit, 3, 3);
            this.tableLayoutPanelMain.Controls.Add(this.txtUserHighLimit, 6, 3);
            this.tableLayoutPanelMain.Controls.Add(this.lblMachineTo, 5, 2);
            this.tableLayoutPanelMain.Controls.Add(this.lblError, 2, 6);
            this.tableLayoutPanelMain.Controls.Add(this.lblErrorIcon, 0, 6);
            this.tableLayoutPanelMain.Controls.Add(this.lblUserTo, 5, 3);
            this.tableLayoutPanelMain.Controls.Add(this.cbItems, 2, 4);
            this.tableLayoutPanelMain.Controls.Add(this.txtValue, 2, 5);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelOKCancel, 0, 8);
            this.tableLayoutPanelMain.Controls.Add(this.chkParamUserLimitsEnabled, 8, 3);
            this.tableLayoutPanelMain.Controls.Add(this.panelAutoSettings, 0, 4);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 9;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(316, 223);
            this.tableLayoutPanelMain.TabIndex = 17;
            // 
            // tableLayoutPanelOKCancel
            // 
            this.tableLayoutPanelOKCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelOKCancel.AutoSize = true;
            this.tableLayoutPanelOKCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelOKCancel.ColumnCount = 2;
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelOKCancel, 9);
            this.tableLayoutPanelOKCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOKCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOKCancel.Controls.Add(this.btnCancel, 1, 0);
            this.tableLayoutPanelOKCancel.Controls.Add(this.button1, 0, 0);
            this.tableLayoutPanelOKCancel.Location = new System.Drawing.Point(193, 191);
            this.tableLayoutPanelOKCancel.Name = "tableLayoutPanelOKCancel";
            this.tableLayoutPanelOKCancel.RowCount = 1;
            this.tableLayoutPanelOKCancel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOKCancel.Size = new System.Drawing.Size(120, 29);
            this.tableLayoutPanelOKCancel.TabIndex = 17;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(63, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(54, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(54, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "&OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // chkParamUserLimitsEnabled
            // 
            this.chkParamUserLimitsEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.chkParamUserLimitsEnabled.AutoSize = true;
            this.chkParamUserLimitsEnabled.Location = new System.Drawing.Point(257, 60);
            this.chkParamUserLimitsEnabled.Name = "chkParamUserLimitsEnabled";
            this.chkParamUserLimitsEnabled.Size = new System.Drawing.Size(56, 20);
            this.chkParamUserLimitsEnabled.TabIndex = 18;
            this.chkParamUserLimitsEnabled.Text = "Enable";
            this.chkParamUserLimitsEnabled.UseVisualStyleBackColor = true;
            this.chkParamUserLimitsEnabled.CheckedChanged += new System.EventHandler(this.OnParamUserLimitsEnabledCheckedChanged);
            // 
            // panelAutoSettings
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.panelAutoSettings, 2);
            this.panelAutoSettings.Controls.Add(this.checkBoxAuto);
            this.panelAutoSettings.Controls.Add(this.checkBoxOff);
            this.panelAutoSettings.Location = new System.Drawing.Point(3, 86);
            this.panelAutoSettings.Name = "panelAutoSettings";
            this.tableLayoutPanelMain.SetRowSpan(this.panelAutoSettings, 2);
            this.panelAutoSettings.Size = new System.Drawing.Size(85, 52);
            this.panelAutoSettings.TabIndex = 19;
            // 
            // checkBoxAuto
            // 
            this.checkBoxAuto.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxAuto.FlatAppearance.BorderSize = 2;
            this.checkBoxAuto.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.checkBoxAuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxAuto.Location = new System.Drawing.Point(9, 28);
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.Size = new System.Drawing.Size(50, 24);
            this.checkBoxAuto.TabIndex = 3;
            this.checkBoxAuto.Text = "Auto";
            this.checkBoxAuto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxAuto.UseVisualStyleBackColor = true;
            this.checkBoxAuto.CheckedChanged += new System.EventHandler(this.OnCheckBoxAutoCheckedChanged);
            // 
            // checkBoxOff
            // 
            this.checkBoxOff.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxOff.FlatAppearance.BorderSize = 2;
            this.checkBoxOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.checkBoxOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxOff.Location = new System.Drawing.Point(9, 3);
            this.checkBoxOff.Name = "checkBoxOff";
            this.checkBoxOff.Size = new System.Drawing.Size(50, 24);
            this.checkBoxOff.TabIndex = 2;
            this.checkBoxOff.Text = "Off";
            this.checkBoxOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxOff.UseVisualStyleBackColor = true;
            this.checkBoxOff.CheckedChanged += new System.EventHandler(this.OnCheckBoxOffCheckedChanged);
            // 
            // SelectDropdownForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(316, 223);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(325, 250);
            this.Name = "SelectDropdownForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SelectDropdownForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectDropdownForm_KeyDown);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelOKCancel.ResumeLayout(false);
            this.tableLayoutPanelOKCancel.PerformLayout();
            this.panelAutoSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
