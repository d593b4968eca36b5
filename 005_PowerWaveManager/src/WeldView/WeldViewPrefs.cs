/*
 * Shows a modal dialog that loads trace capture settings from the controller's OldWeldTrace into
 * its controls, lets the user edit them, and writes them back on OK. A value of 0 means "off" for
 * both the breakpoint state and the record count, and paired radio buttons display that choice.
 * Server and ArcLink errors from reading or writing are not shown here but passed on through two
 * events.
 */
namespace PowerWaveManager.WeldView
{
    using BusinessLogic;
    using GarroRix;
    using System;
    using System.Windows.Forms;
    using WeldTraceExtraChannels = GARSAREX.WeldTrace.WeldTraceExtraChannels;

    public class WeldViewPrefs : Form
    {
        private WeldViewForm myParent;
        /// <summary>
        /// All settings are read from and written to this controller's OldWeldTrace.
        /// </summary>
        private WeldViewClass controller;
        private System.ComponentModel.IContainer components;
        private GroupBox gbAlternateDisplayFields;
        private GroupBox gbBreakpoint;
        private Label lblBeginState;
        private NumericUpDown udBeginState;
        private RadioButton rbBeginOnState;
        private RadioButton rbBeginOnTrigger;
        private GroupBox gbResolution;
        private RadioButton rbRecordAll;
        private RadioButton rbRecordState;
        private GroupBox gbCaptureMode;
        private Label lblBufferRecs;
        private NumericUpDown udBufferRecs;
        private RadioButton rbBufferStop;
        private RadioButton rbBufferWrap;
        private Button btnCancel;
        private Button btnOK;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelDisplayFields;
        private Label lblExtraChannel1;
        private ComboBox cbExtraChannel2;
        private Label lblExtraChannel2;
        private ComboBox cbExtraChannel1;
        private TableLayoutPanel tableLayoutPanelBreakpoint;
        private TableLayoutPanel tableLayoutPanelResolution;
        private TableLayoutPanel tableLayoutPanelCaptureMode;
        private TableLayoutPanel tableLayoutPanelOKCancel;

        /// <summary>
        /// Errors hit while the constructor reads settings are raised during Load, so a caller must
        /// subscribe before showing the dialog to receive them.
        /// </summary>
        public event EventHandler<GARSAREX.ServerException> ServerException;
        public event EventHandler<GARSAREX.ArcLinkError> ArclinkError;

        public WeldViewPrefs(WeldViewForm myParent, WeldViewClass controller)
        {
            this.InitializeComponent();
            GARSAREXFunctions.FixDialogFont(this);
            this.myParent = myParent;
            this.controller = controller;
            this.btnOK.Text = Localizer.GetLocalizedUIString("msg_ok");
            this.btnCancel.Text = Localizer.GetLocalizedUIString("msg_cancel");
            // Both lists get the same names in the same order, so a list index doubles as the
            // channel number passed to GetExtraChannels and SetExtraChannels.
            foreach (WeldTraceExtraChannels.ExtraChannel channel in WeldTraceExtraChannels.Channels)
            {
                this.cbExtraChannel1.Items.Add(channel.Name);
                this.cbExtraChannel2.Items.Add(channel.Name);
            }
            // Index 0 is preselected so both boxes keep a selection if the read below throws.
            this.cbExtraChannel1.SelectedIndex = 0;
            this.cbExtraChannel2.SelectedIndex = 0;
            // Errors caught here are raised when the dialog loads, after a caller can attach a
            // handler, and OK is disabled so the defaults shown are not written back.
            try
            {
                // These starting values go in by ref, and whatever comes back is used directly as
                // a list index.
                int ch1 = 0;
                int ch2 = 1;
                controller.OldWeldTrace.GetExtraChannels(ref ch1, ref ch2);
                this.cbExtraChannel1.SelectedIndex = ch1;
                this.cbExtraChannel2.SelectedIndex = ch2;
                // The stored value must lie in the control's 0 to 65535 range. A stored 0 selects
                // begin-on-trigger, while 12, for example, checks the state option and shows 12.
                this.udBeginState.Value = controller.OldWeldTrace.BreakpointState;
                this.rbBeginOnState.Checked = this.udBeginState.Value > new decimal(0);
                this.rbBeginOnTrigger.Checked = !this.rbBeginOnState.Checked;
                // Likewise, 0 selects wrap-around and any other count selects stop-at-end with
                // that many records.
                this.udBufferRecs.Value = controller.OldWeldTrace.SingleShotCount;
                this.rbBufferStop.Checked = this.udBufferRecs.Value > new decimal(0);
                this.rbBufferWrap.Checked = !this.rbBufferStop.Checked;
                this.rbRecordState.Checked = controller.OldWeldTrace.StateChangeOnly;
                this.rbRecordAll.Checked = !this.rbRecordState.Checked;
            }
            catch (GARSAREX.ServerException ex)
            {
                this.btnOK.Enabled = false;
                this.Load += (sender, e) => this.OnServerException(ex);
            }
            catch (GARSAREX.ArcLinkError ex)
            {
                this.btnOK.Enabled = false;
                this.Load += (sender, e) => this.OnArclinkError(ex);
            }
        }

        /// <summary>
        /// Both rbBeginOnState and rbBufferStop raise this handler, so it refreshes the enabled
        /// state of both groups whichever one changed.
        /// </summary>
        private void rbBeginOnState_CheckedChanged(object sender, EventArgs e)
        {
            this.udBeginState.Enabled = this.rbBeginOnState.Checked;
            this.lblBeginState.Enabled = this.rbBeginOnState.Checked;
            this.udBufferRecs.Enabled = this.rbBufferStop.Checked;
            this.lblBufferRecs.Enabled = this.rbBufferStop.Checked;
        }

        /// <summary>
        /// Writes the four settings in order. If one throws, the settings before it stay applied,
        /// DialogResult stays unset and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.controller.OldWeldTrace.SetExtraChannels(this.cbExtraChannel1.SelectedIndex, this.cbExtraChannel2.SelectedIndex);
                // An unchecked option writes 0 whatever the spin box holds, so its value is kept
                // only as long as the option is chosen.
                this.controller.OldWeldTrace.BreakpointState = this.rbBeginOnState.Checked ? (int)this.udBeginState.Value : 0;
                this.controller.OldWeldTrace.SingleShotCount = this.rbBufferStop.Checked ? (int)this.udBufferRecs.Value : 0;
                this.controller.OldWeldTrace.StateChangeOnly = this.rbRecordState.Checked;
                // This is set only after every write succeeds, and setting it closes the modal
                // dialog with OK.
                this.DialogResult = DialogResult.OK;
            }
            catch (GARSAREX.ServerException ex)
            {
                this.OnServerException(ex);
            }
            catch (GARSAREX.ArcLinkError ex)
            {
                this.OnArclinkError(ex);
            }
        }

        /// <summary>
        /// With no subscriber the error is dropped.
        /// </summary>
        private void OnServerException(GARSAREX.ServerException e)
        {
            this.ServerException?.Invoke(this, e);
        }

        private void OnArclinkError(GARSAREX.ArcLinkError e)
        {
            this.ArclinkError?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The checked defaults set here are replaced by the constructor when the read succeeds.
        /// Cancel closes through its DialogResult, while OK closes only through btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbAlternateDisplayFields = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelDisplayFields = new System.Windows.Forms.TableLayoutPanel();
            this.lblExtraChannel1 = new System.Windows.Forms.Label();
            this.cbExtraChannel1 = new System.Windows.Forms.ComboBox();
            this.lblExtraChannel2 = new System.Windows.Forms.Label();
            this.cbExtraChannel2 = new System.Windows.Forms.ComboBox();
            this.gbBreakpoint = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelBreakpoint = new System.Windows.Forms.TableLayoutPanel();
            this.rbBeginOnTrigger = new System.Windows.Forms.RadioButton();
            this.rbBeginOnState = new System.Windows.Forms.RadioButton();
            this.udBeginState = new System.Windows.Forms.NumericUpDown();
            this.lblBeginState = new System.Windows.Forms.Label();
            this.gbResolution = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelResolution = new System.Windows.Forms.TableLayoutPanel();
            this.rbRecordState = new System.Windows.Forms.RadioButton();
            this.rbRecordAll = new System.Windows.Forms.RadioButton();
            this.gbCaptureMode = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelCaptureMode = new System.Windows.Forms.TableLayoutPanel();
            this.rbBufferWrap = new System.Windows.Forms.RadioButton();
            this.lblBufferRecs = new System.Windows.Forms.Label();
            this.rbBufferStop = new System.Windows.Forms.RadioButton();
            this.udBufferRecs = new System.Windows.Forms.NumericUpDown();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelOKCancel = new System.Windows.Forms.TableLayoutPanel();
            this.gbAlternateDisplayFields.SuspendLayout();
            this.tableLayoutPanelDisplayFields.SuspendLayout();
            this.gbBreakpoint.SuspendLayout();
            this.tableLayoutPanelBreakpoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udBeginState)).BeginInit();
            this.gbResolution.SuspendLayout();
            this.tableLayoutPanelResolution.SuspendLayout();
            this.gbCaptureMode.SuspendLayout();
            this.tableLayoutPanelCaptureMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udBufferRecs)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelOKCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAlternateDisplayFields
            // 
            this.gbAlternateDisplayFields.AutoSize = true;
            this.gbAlternateDisplayFields.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbAlternateDisplayFields.Controls.Add(this.tableLayoutPanelDisplayFields);
            this.gbAlternateDisplayFields.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAlternateDisplayFields.Location = new System.Drawing.Point(3, 101);
            this.gbAlternateDisplayFields.Name = "gbAlternateDisplayFields";
            this.tableLayoutPanelMain.SetRowSpan(this.gbAlternateDisplayFields, 2);
            this.gbAlternateDisplayFields.Size = new System.Drawing.Size(262, 111);
            this.gbAlternateDisplayFields.TabIndex = 0;
            this.gbAlternateDisplayFields.TabStop = false;
            this.gbAlternateDisplayFields.Text = "Alternate display fields";
            // 
            // tableLayoutPanelDisplayFields
            // 
            this.tableLayoutPanelDisplayFields.AutoSize = true;
            this.tableLayoutPanelDisplayFields.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelDisplayFields.ColumnCount = 1;
            this.tableLayoutPanelDisplayFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDisplayFields.Controls.Add(this.lblExtraChannel1, 0, 0);
            this.tableLayoutPanelDisplayFields.Controls.Add(this.cbExtraChannel1, 0, 1);
            this.tableLayoutPanelDisplayFields.Controls.Add(this.lblExtraChannel2, 0, 2);
            this.tableLayoutPanelDisplayFields.Controls.Add(this.cbExtraChannel2, 0, 3);
            this.tableLayoutPanelDisplayFields.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelDisplayFields.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelDisplayFields.Name = "tableLayoutPanelDisplayFields";
            this.tableLayoutPanelDisplayFields.RowCount = 5;
            this.tableLayoutPanelDisplayFields.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDisplayFields.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDisplayFields.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDisplayFields.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDisplayFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDisplayFields.Size = new System.Drawing.Size(256, 92);
            this.tableLayoutPanelDisplayFields.TabIndex = 4;
            // 
            // lblExtraChannel1
            // 
            this.lblExtraChannel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExtraChannel1.AutoEllipsis = true;
            this.lblExtraChannel1.AutoSize = true;
            this.lblExtraChannel1.Location = new System.Drawing.Point(3, 3);
            this.lblExtraChannel1.Margin = new System.Windows.Forms.Padding(3);
            this.lblExtraChannel1.Name = "lblExtraChannel1";
            this.lblExtraChannel1.Size = new System.Drawing.Size(84, 13);
            this.lblExtraChannel1.TabIndex = 1;
            this.lblExtraChannel1.Text = "Extra channel 1:";
            this.lblExtraChannel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbExtraChannel1
            // 
            this.cbExtraChannel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbExtraChannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExtraChannel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbExtraChannel1.FormattingEnabled = true;
            this.cbExtraChannel1.Location = new System.Drawing.Point(3, 22);
            this.cbExtraChannel1.MinimumSize = new System.Drawing.Size(250, 0);
            this.cbExtraChannel1.Name = "cbExtraChannel1";
            this.cbExtraChannel1.Size = new System.Drawing.Size(250, 21);
            this.cbExtraChannel1.TabIndex = 0;
            // 
            // lblExtraChannel2
            // 
            this.lblExtraChannel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExtraChannel2.AutoEllipsis = true;
            this.lblExtraChannel2.AutoSize = true;
            this.lblExtraChannel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblExtraChannel2.Location = new System.Drawing.Point(3, 49);
            this.lblExtraChannel2.Margin = new System.Windows.Forms.Padding(3);
            this.lblExtraChannel2.Name = "lblExtraChannel2";
            this.lblExtraChannel2.Size = new System.Drawing.Size(84, 13);
            this.lblExtraChannel2.TabIndex = 3;
            this.lblExtraChannel2.Text = "Extra channel 2:";
            this.lblExtraChannel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbExtraChannel2
            // 
            this.cbExtraChannel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbExtraChannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExtraChannel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbExtraChannel2.FormattingEnabled = true;
            this.cbExtraChannel2.Location = new System.Drawing.Point(3, 68);
            this.cbExtraChannel2.MinimumSize = new System.Drawing.Size(250, 0);
            this.cbExtraChannel2.Name = "cbExtraChannel2";
            this.cbExtraChannel2.Size = new System.Drawing.Size(250, 21);
            this.cbExtraChannel2.TabIndex = 2;
            // 
            // gbBreakpoint
            // 
            this.gbBreakpoint.AutoSize = true;
            this.gbBreakpoint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbBreakpoint.Controls.Add(this.tableLayoutPanelBreakpoint);
            this.gbBreakpoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBreakpoint.Location = new System.Drawing.Point(271, 3);
            this.gbBreakpoint.Name = "gbBreakpoint";
            this.gbBreakpoint.Size = new System.Drawing.Size(235, 92);
            this.gbBreakpoint.TabIndex = 1;
            this.gbBreakpoint.TabStop = false;
            this.gbBreakpoint.Text = "Breakpoint";
            // 
            // tableLayoutPanelBreakpoint
            // 
            this.tableLayoutPanelBreakpoint.AutoSize = true;
            this.tableLayoutPanelBreakpoint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelBreakpoint.ColumnCount = 2;
            this.tableLayoutPanelBreakpoint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBreakpoint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBreakpoint.Controls.Add(this.rbBeginOnTrigger, 0, 0);
            this.tableLayoutPanelBreakpoint.Controls.Add(this.rbBeginOnState, 0, 1);
            this.tableLayoutPanelBreakpoint.Controls.Add(this.udBeginState, 0, 2);
            this.tableLayoutPanelBreakpoint.Controls.Add(this.lblBeginState, 1, 2);
            this.tableLayoutPanelBreakpoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelBreakpoint.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelBreakpoint.Name = "tableLayoutPanelBreakpoint";
            this.tableLayoutPanelBreakpoint.RowCount = 3;
            this.tableLayoutPanelBreakpoint.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBreakpoint.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBreakpoint.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBreakpoint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelBreakpoint.Size = new System.Drawing.Size(229, 73);
            this.tableLayoutPanelBreakpoint.TabIndex = 4;
            // 
            // rbBeginOnTrigger
            // 
            this.rbBeginOnTrigger.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbBeginOnTrigger.AutoSize = true;
            this.tableLayoutPanelBreakpoint.SetColumnSpan(this.rbBeginOnTrigger, 2);
            this.rbBeginOnTrigger.Location = new System.Drawing.Point(3, 3);
            this.rbBeginOnTrigger.Name = "rbBeginOnTrigger";
            this.rbBeginOnTrigger.Size = new System.Drawing.Size(147, 17);
            this.rbBeginOnTrigger.TabIndex = 0;
            this.rbBeginOnTrigger.Text = "Begin trace on gun trigger";
            this.rbBeginOnTrigger.UseVisualStyleBackColor = true;
            // 
            // rbBeginOnState
            // 
            this.rbBeginOnState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbBeginOnState.AutoSize = true;
            this.rbBeginOnState.Checked = true;
            this.tableLayoutPanelBreakpoint.SetColumnSpan(this.rbBeginOnState, 2);
            this.rbBeginOnState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbBeginOnState.Location = new System.Drawing.Point(3, 26);
            this.rbBeginOnState.Name = "rbBeginOnState";
            this.rbBeginOnState.Size = new System.Drawing.Size(177, 17);
            this.rbBeginOnState.TabIndex = 1;
            this.rbBeginOnState.TabStop = true;
            this.rbBeginOnState.Text = "Select weld state to begin trace:";
            this.rbBeginOnState.UseVisualStyleBackColor = true;
            this.rbBeginOnState.CheckedChanged += new System.EventHandler(this.rbBeginOnState_CheckedChanged);
            // 
            // udBeginState
            // 
            this.udBeginState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udBeginState.AutoSize = false;
            this.udBeginState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udBeginState.Location = new System.Drawing.Point(3, 49);
            this.udBeginState.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udBeginState.Name = "udBeginState";
            this.udBeginState.Size = new System.Drawing.Size(58, 21);
            this.udBeginState.TabIndex = 2;
            // 
            // lblBeginState
            // 
            this.lblBeginState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBeginState.AutoSize = true;
            this.lblBeginState.Location = new System.Drawing.Point(67, 53);
            this.lblBeginState.Margin = new System.Windows.Forms.Padding(3);
            this.lblBeginState.Name = "lblBeginState";
            this.lblBeginState.Size = new System.Drawing.Size(55, 13);
            this.lblBeginState.TabIndex = 3;
            this.lblBeginState.Text = "Start state";
            this.lblBeginState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbResolution
            // 
            this.gbResolution.AutoSize = true;
            this.gbResolution.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbResolution.Controls.Add(this.tableLayoutPanelResolution);
            this.gbResolution.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbResolution.Location = new System.Drawing.Point(271, 101);
            this.gbResolution.Name = "gbResolution";
            this.gbResolution.Size = new System.Drawing.Size(235, 65);
            this.gbResolution.TabIndex = 2;
            this.gbResolution.TabStop = false;
            this.gbResolution.Text = "Resolution";
            // 
            // tableLayoutPanelResolution
            // 
            this.tableLayoutPanelResolution.AutoSize = true;
            this.tableLayoutPanelResolution.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelResolution.ColumnCount = 1;
            this.tableLayoutPanelResolution.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelResolution.Controls.Add(this.rbRecordState, 0, 0);
            this.tableLayoutPanelResolution.Controls.Add(this.rbRecordAll, 0, 1);
            this.tableLayoutPanelResolution.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelResolution.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelResolution.Name = "tableLayoutPanelResolution";
            this.tableLayoutPanelResolution.RowCount = 3;
            this.tableLayoutPanelResolution.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelResolution.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelResolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelResolution.Size = new System.Drawing.Size(229, 46);
            this.tableLayoutPanelResolution.TabIndex = 2;
            // 
            // rbRecordState
            // 
            this.rbRecordState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbRecordState.AutoSize = true;
            this.rbRecordState.Location = new System.Drawing.Point(3, 3);
            this.rbRecordState.Name = "rbRecordState";
            this.rbRecordState.Size = new System.Drawing.Size(152, 17);
            this.rbRecordState.TabIndex = 0;
            this.rbRecordState.Text = "Record state changes only";
            this.rbRecordState.UseVisualStyleBackColor = true;
            // 
            // rbRecordAll
            // 
            this.rbRecordAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbRecordAll.AutoSize = true;
            this.rbRecordAll.Checked = true;
            this.rbRecordAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbRecordAll.Location = new System.Drawing.Point(3, 26);
            this.rbRecordAll.Name = "rbRecordAll";
            this.rbRecordAll.Size = new System.Drawing.Size(140, 17);
            this.rbRecordAll.TabIndex = 1;
            this.rbRecordAll.TabStop = true;
            this.rbRecordAll.Text = "Record every 1/10th ms";
            this.rbRecordAll.UseVisualStyleBackColor = true;
            // 
            // gbCaptureMode
            // 
            this.gbCaptureMode.AutoSize = true;
            this.gbCaptureMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCaptureMode.Controls.Add(this.tableLayoutPanelCaptureMode);
            this.gbCaptureMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCaptureMode.Location = new System.Drawing.Point(3, 3);
            this.gbCaptureMode.Name = "gbCaptureMode";
            this.gbCaptureMode.Size = new System.Drawing.Size(262, 91);
            this.gbCaptureMode.TabIndex = 3;
            this.gbCaptureMode.TabStop = false;
            this.gbCaptureMode.Text = "Capture mode";
            // 
            // tableLayoutPanelCaptureMode
            // 
            this.tableLayoutPanelCaptureMode.AutoSize = true;
            this.tableLayoutPanelCaptureMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelCaptureMode.ColumnCount = 2;
            this.tableLayoutPanelCaptureMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCaptureMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCaptureMode.Controls.Add(this.rbBufferWrap, 0, 0);
            this.tableLayoutPanelCaptureMode.Controls.Add(this.lblBufferRecs, 1, 2);
            this.tableLayoutPanelCaptureMode.Controls.Add(this.rbBufferStop, 0, 1);
            this.tableLayoutPanelCaptureMode.Controls.Add(this.udBufferRecs, 0, 2);
            this.tableLayoutPanelCaptureMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelCaptureMode.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelCaptureMode.Name = "tableLayoutPanelCaptureMode";
            this.tableLayoutPanelCaptureMode.RowCount = 3;
            this.tableLayoutPanelCaptureMode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCaptureMode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCaptureMode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCaptureMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCaptureMode.Size = new System.Drawing.Size(256, 72);
            this.tableLayoutPanelCaptureMode.TabIndex = 8;
            // 
            // rbBufferWrap
            // 
            this.rbBufferWrap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbBufferWrap.AutoSize = true;
            this.tableLayoutPanelCaptureMode.SetColumnSpan(this.rbBufferWrap, 2);
            this.rbBufferWrap.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbBufferWrap.Location = new System.Drawing.Point(3, 3);
            this.rbBufferWrap.Name = "rbBufferWrap";
            this.rbBufferWrap.Size = new System.Drawing.Size(117, 17);
            this.rbBufferWrap.TabIndex = 4;
            this.rbBufferWrap.Text = "Wrap around buffer";
            this.rbBufferWrap.UseVisualStyleBackColor = true;
            // 
            // lblBufferRecs
            // 
            this.lblBufferRecs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBufferRecs.AutoSize = true;
            this.lblBufferRecs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBufferRecs.Location = new System.Drawing.Point(62, 52);
            this.lblBufferRecs.Margin = new System.Windows.Forms.Padding(3);
            this.lblBufferRecs.MaximumSize = new System.Drawing.Size(0, 26);
            this.lblBufferRecs.Name = "lblBufferRecs";
            this.lblBufferRecs.Size = new System.Drawing.Size(98, 13);
            this.lblBufferRecs.TabIndex = 7;
            this.lblBufferRecs.Text = "Records to capture";
            this.lblBufferRecs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbBufferStop
            // 
            this.rbBufferStop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbBufferStop.AutoSize = true;
            this.rbBufferStop.Checked = true;
            this.tableLayoutPanelCaptureMode.SetColumnSpan(this.rbBufferStop, 2);
            this.rbBufferStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbBufferStop.Location = new System.Drawing.Point(3, 26);
            this.rbBufferStop.Name = "rbBufferStop";
            this.rbBufferStop.Size = new System.Drawing.Size(122, 17);
            this.rbBufferStop.TabIndex = 5;
            this.rbBufferStop.TabStop = true;
            this.rbBufferStop.Text = "Stop at end of buffer";
            this.rbBufferStop.UseVisualStyleBackColor = true;
            this.rbBufferStop.CheckedChanged += new System.EventHandler(this.rbBeginOnState_CheckedChanged);
            // 
            // udBufferRecs
            // 
            this.udBufferRecs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udBufferRecs.AutoSize = false;
            this.udBufferRecs.Location = new System.Drawing.Point(3, 49);
            this.udBufferRecs.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udBufferRecs.Name = "udBufferRecs";
            this.udBufferRecs.Size = new System.Drawing.Size(53, 20);
            this.udBufferRecs.TabIndex = 6;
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
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.AutoSize = true;
            this.btnOK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(54, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoScroll = true;
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.Controls.Add(this.gbCaptureMode, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.gbBreakpoint, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.gbAlternateDisplayFields, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.gbResolution, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelOKCancel, 1, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(509, 269);
            this.tableLayoutPanelMain.TabIndex = 6;
            // 
            // tableLayoutPanelOKCancel
            // 
            this.tableLayoutPanelOKCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelOKCancel.AutoSize = true;
            this.tableLayoutPanelOKCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelOKCancel.ColumnCount = 2;
            this.tableLayoutPanelOKCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOKCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOKCancel.Controls.Add(this.btnOK, 0, 0);
            this.tableLayoutPanelOKCancel.Controls.Add(this.btnCancel, 1, 0);
            this.tableLayoutPanelOKCancel.Location = new System.Drawing.Point(386, 237);
            this.tableLayoutPanelOKCancel.Name = "tableLayoutPanelOKCancel";
            this.tableLayoutPanelOKCancel.RowCount = 1;
            this.tableLayoutPanelOKCancel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelOKCancel.Size = new System.Drawing.Size(120, 29);
            this.tableLayoutPanelOKCancel.TabIndex = 6;
            // 
            // WeldViewPrefs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(509, 269);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(525, 307);
            this.Name = "WeldViewPrefs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WeldView Preferences";
            this.gbAlternateDisplayFields.ResumeLayout(false);
            this.gbAlternateDisplayFields.PerformLayout();
            this.tableLayoutPanelDisplayFields.ResumeLayout(false);
            this.tableLayoutPanelDisplayFields.PerformLayout();
            this.gbBreakpoint.ResumeLayout(false);
            this.gbBreakpoint.PerformLayout();
            this.tableLayoutPanelBreakpoint.ResumeLayout(false);
            this.tableLayoutPanelBreakpoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udBeginState)).EndInit();
            this.gbResolution.ResumeLayout(false);
            this.gbResolution.PerformLayout();
            this.tableLayoutPanelResolution.ResumeLayout(false);
            this.tableLayoutPanelResolution.PerformLayout();
            this.gbCaptureMode.ResumeLayout(false);
            this.gbCaptureMode.PerformLayout();
            this.tableLayoutPanelCaptureMode.ResumeLayout(false);
            this.tableLayoutPanelCaptureMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udBufferRecs)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelOKCancel.ResumeLayout(false);
            this.tableLayoutPanelOKCancel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
