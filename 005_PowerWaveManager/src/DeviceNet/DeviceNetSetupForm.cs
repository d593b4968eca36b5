/*
 * Builds the settings window for a DeviceNet module and switches between two modes, depending on
 * whether backup settings are passed in. A null argument gives a live view; a non-null one gives a
 * read-only view of stored settings. The constructor runs the designer setup, creates a
 * DeviceNetClass controller, and calls Initialize. Initialize records the mode, removes every tab
 * except configuration in backup mode, localizes the captions, and enables or disables the
 * editable controls. CreateHelperForms then embeds the weld mode and sequence memory child forms,
 * and it depends on the mode flag Initialize has already set. On Load the form fills its controls
 * along the path that matches the mode and ends with the modified flag cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic;
using GARSAREX;
using GarroRix;
using System.Threading;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.BackupClasses;

namespace PowerWaveManager.DeviceNet
{
    public partial class DeviceNetSetupForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Created in the constructor before Initialize and CreateHelperForms run.
        /// </summary>
        private DeviceNetClass controller;
        /// <summary>
        /// The six strings from here to onlyIfLargeFeedbackChanges are localized trace filter
        /// descriptions. Initialize fetches each one once and keeps it in its field.
        /// </summary>
        private string withoutRestrictions;
        private string onlyIfDataHasChanged;
        private string onlyIfIdDataHaveChanged;
        private string onlyIfMaskedIdMatchesValue;
        private string onlyIfDigitalIOChanges;
        private string onlyIfLargeFeedbackChanges;
        /// <summary>
        /// Holds the backup settings when the form is opened on a backup. Initialize assigns it
        /// only for a non-null argument, so in live mode it keeps its default of null.
        /// </summary>
        private PowerWaveManager.BusinessLogic.BackupClasses.DeviceNet deviceNetSettings;

        /// <summary>
        /// True only when the constructor received non-null backup settings. It decides which tabs
        /// are kept, whether the settings controls are enabled, whether the sequence memory form is
        /// created and which population path Load takes.
        /// </summary>
        private bool lookingAtBackup;

        private CancellationTokenSource cancellationToken;

        /// <summary>
        /// Child form docked into the weld limits tab. It is created in both modes, and its events
        /// are forwarded through this form's handlers.
        /// </summary>
        private WeldModeListForm weldModeForm;
        /// <summary>
        /// Child form docked into the sequence memory tab. It is created only in live mode, so it
        /// stays null when a backup is shown.
        /// </summary>
        private WeldSequenceMemoryForm weldSeqForm;
        /// <summary>
        /// Cleared at the end of Load, in a finally block, so the form always starts in the
        /// unmodified state, even if filling the controls threw.
        /// </summary>
        private bool modified;

        #region Designer fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbSysControl;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.Label lblMacId;
        private System.Windows.Forms.GroupBox gbPolledIO;
        private System.Windows.Forms.CheckBox chkReportOuterLim;
        private System.Windows.Forms.CheckBox chkFaultNoPolled;
        private System.Windows.Forms.CheckBox chkRestoreSettings;
        private System.Windows.Forms.CheckBox chkPassiveMode;
        private System.Windows.Forms.ComboBox cbBaudRate;
        private System.Windows.Forms.GroupBox gbEventLogging;
        private System.Windows.Forms.CheckBox chkLogInitErrors;
        private System.Windows.Forms.CheckBox chkLogSwErrors;
        private System.Windows.Forms.CheckBox chkLogBusErrors;
        private System.Windows.Forms.CheckBox chkLogDeallocEvents;
        private System.Windows.Forms.CheckBox chkLogCnxTimeout;
        private System.Windows.Forms.RadioButton rbWPUnscaled;
        private System.Windows.Forms.GroupBox gbANChannels;
        private System.Windows.Forms.CheckBox chkAn3Active;
        private System.Windows.Forms.Label lblAn3Hyst;
        private System.Windows.Forms.CheckBox chkAn2Active;
        private System.Windows.Forms.Label lblAn2Hyst;
        private System.Windows.Forms.CheckBox chkAn1Active;
        private System.Windows.Forms.Label lblActive;
        private System.Windows.Forms.Label lblHysteresis;
        private System.Windows.Forms.Label lblAn1Hyst;
        private System.Windows.Forms.RadioButton rbWPEng;
        private System.Windows.Forms.NumericUpDown udMacID;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabConfig;
        private System.Windows.Forms.TabPage tabStatus;
        private System.Windows.Forms.NumericUpDown udAn3Hyst;
        private System.Windows.Forms.NumericUpDown udAn2Hyst;
        private System.Windows.Forms.NumericUpDown udAn1Hyst;
        private System.Windows.Forms.Button btnBlinkLight;
        private System.Windows.Forms.Label lblModuleSelect;
        private System.Windows.Forms.ComboBox comboModuleSelect;
        private System.Windows.Forms.TextBox txtVendorRev;
        private System.Windows.Forms.TextBox txtProdCode;
        private System.Windows.Forms.Label lblVendorRev;
        private System.Windows.Forms.Label lblProdCode;
        private System.Windows.Forms.GroupBox gbConnState;
        private System.Windows.Forms.Label lblIOPerSec;
        private System.Windows.Forms.TextBox txtIoScansPerSec;
        private System.Windows.Forms.Label lblPollState;
        private System.Windows.Forms.TextBox txtPolledState;
        private System.Windows.Forms.Label lblExplState;
        private System.Windows.Forms.TextBox txtExpState;
        private System.Windows.Forms.Label lblPollEPR;
        private System.Windows.Forms.TextBox txtPolledEPR;
        private System.Windows.Forms.Label lblDnetErrs;
        private System.Windows.Forms.TabPage tabMonitor;
        private System.Windows.Forms.GroupBox groupBox_AnalogFeedback123;
        private System.Windows.Forms.Label lblANFbk3;
        private System.Windows.Forms.Label lblANFbk2;
        private System.Windows.Forms.Label lblANFbk1;
        private System.Windows.Forms.Label labelANFbk3WFS;
        private System.Windows.Forms.Label labelANFbk2Amps;
        private System.Windows.Forms.Label labelANFbk1Volts;
        private System.Windows.Forms.GroupBox groupBox_ConsAssByte0;
        private System.Windows.Forms.Label lbl0DNFault;
        private System.Windows.Forms.Label lbl0WireStick;
        private System.Windows.Forms.Label lbl0InvFault;
        private System.Windows.Forms.Label lbl0WaterFault;
        private System.Windows.Forms.Label lbl0WireFault;
        private System.Windows.Forms.Label lbl0GasFault;
        private System.Windows.Forms.Label lbl0TouchSensed;
        private System.Windows.Forms.Label lbl0ArcDetect;
        private System.Windows.Forms.TextBox txtStateEn2;
        private System.Windows.Forms.Label lblStateEn2;
        private System.Windows.Forms.TextBox txtStateEn1;
        private System.Windows.Forms.Label lblStateEn1;
        private System.Windows.Forms.TextBox txtAN3Fanout;
        private System.Windows.Forms.Label lblAN3Fanout;
        private System.Windows.Forms.TextBox txtAN2Fanout;
        private System.Windows.Forms.Label lblAN2Fanout;
        private System.Windows.Forms.TextBox txtAN1Fanout;
        private System.Windows.Forms.Label lblAN1Fanout;
        private System.Windows.Forms.TextBox txtRawPollIOData;
        private System.Windows.Forms.Label lblRawPollIOData;
        private System.Windows.Forms.RadioButton rbCommandedWFS;
        private System.Windows.Forms.RadioButton rbActualWFS;
        private System.Windows.Forms.TabPage tabTrace;
        private GarroRix.ListViewDblBuf lstTrace;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox gbRecOut;
        private System.Windows.Forms.RadioButton rbTraceOut3;
        private System.Windows.Forms.TextBox txtTraceTxCare;
        private System.Windows.Forms.GroupBox gbRecIn;
        private System.Windows.Forms.TextBox txtTraceRxMatch;
        private System.Windows.Forms.TextBox txtTraceRxCare;
        private System.Windows.Forms.RadioButton rbTraceIn2;
        private System.Windows.Forms.RadioButton rbTraceIn1;
        private System.Windows.Forms.RadioButton rbTraceIn0;
        private System.Windows.Forms.Label lblTraceRxEquals;
        private System.Windows.Forms.RadioButton rbTraceIn3;
        private System.Windows.Forms.TextBox txtTraceTxMatch;
        private System.Windows.Forms.RadioButton rbTraceOut2;
        private System.Windows.Forms.RadioButton rbTraceOut1;
        private System.Windows.Forms.RadioButton rbTraceOut0;
        private System.Windows.Forms.Label lblTraceTxEquals;
        private System.Windows.Forms.GroupBox gbTraceType;
        private System.Windows.Forms.RadioButton rbTraceStop;
        private System.Windows.Forms.RadioButton rbTraceCont;
        private System.Windows.Forms.Button btnStopTrace;
        private System.Windows.Forms.Button btnStartTrace;
        private System.Windows.Forms.TabPage tabWeldLimits;
        private System.Windows.Forms.TabPage tabSeqMemory;
        private System.Windows.Forms.Label lblInterfaceSupport;
        private System.Windows.Forms.CheckBox chkMonitorBus;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnReadTrace;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelModuleSelect;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelControl1;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelMain_tabStatus;
        private System.Windows.Forms.TableLayoutPanel tabStatus_tableLayoutPanel_ProductCodeRevision;
        private System.Windows.Forms.TableLayoutPanel tabStatus_tableLayoutPanel_DeviceNetErrors;
        private System.Windows.Forms.PictureBox pictureBoxDeviceNet;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ConnectionState;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain_tabConfiguration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain_tabMonitor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Various;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_AnalogFeedBack123;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ConsAssByte0;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEventLogging;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ProdAss;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ConsAss;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_PolledIO;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ANChannels;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain_tabTrace;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_WorkpointInput;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_TrimInput;
        private System.Windows.Forms.RadioButton rbTrimEng;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_AnalogOutput;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_RecOut;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_RecIn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_TraceType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_CheckBoxes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_NumericUpDowns;
        private System.Windows.Forms.NumericUpDown udColdInchWFS;
        private System.Windows.Forms.NumericUpDown udAnScansBtwUpdates;
        private System.Windows.Forms.NumericUpDown udMeterTimeConst;
        private System.Windows.Forms.NumericUpDown udTAST;
        private System.Windows.Forms.Label lblTAST;
        private System.Windows.Forms.Label lblColdInchWFS;
        private System.Windows.Forms.Label lblMeterTimeConst;
        private System.Windows.Forms.Label lblAnScansBtwUpdates;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Buttons;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ConnState;
        private System.Windows.Forms.Label lbl0FaultReset;
        private System.Windows.Forms.Label lbl0GasPurge;
        private System.Windows.Forms.Label lbl0ColdInchRev;
        private System.Windows.Forms.Label lbl0TouchSense;
        private System.Windows.Forms.Label lbl0ColdInchFwd;
        private System.Windows.Forms.Label lbl0Trigger;
        private System.Windows.Forms.Label lbl0DisableOut;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ProdAssByte1;
        private System.Windows.Forms.Label lbl1SchedSelectVal;
        private System.Windows.Forms.Label lbl1SchedSelect;
        private System.Windows.Forms.Label lbl1ProcSelReady;
        private System.Windows.Forms.Label lbl1AttrRq;
        private System.Windows.Forms.Label lbl1PMAlarmReset;
        private System.Windows.Forms.GroupBox groupBox_AnalogReference123;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_AnalogReference123;
        private System.Windows.Forms.Label lblANRef1ArcControl;
        private System.Windows.Forms.Label lblANRef1;
        private System.Windows.Forms.Label lblANRef2TrimVolts;
        private System.Windows.Forms.Label lblANRef2;
        private System.Windows.Forms.Label lblANRef3WorkPointWFS;
        private System.Windows.Forms.Label lblANRef3;
        private System.Windows.Forms.RadioButton rbTrimUnscaled;
        private System.Windows.Forms.Panel pnlWorkpointInput;
        private System.Windows.Forms.Panel pnlTrimInput;
        private System.Windows.Forms.Panel pnlAnalogOutput;
        private System.Windows.Forms.Label lblAnalogOutput;
        private System.Windows.Forms.Label lblTrimInput;
        private System.Windows.Forms.Label lblWorkpointInput;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_SysControl;
        private System.Windows.Forms.ComboBox cbInterfaceSupport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_SysConfiguration;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.GroupBox groupBoxProdAssembly;
        private System.Windows.Forms.GroupBox groupBoxConsAssembly;
        private System.Windows.Forms.GroupBox groupBox_ConsAssByte1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ConsAssByte1;
        private System.Windows.Forms.Label lbl1FeedHeadSel;
        private System.Windows.Forms.Label lbl1FeedHead;
        private System.Windows.Forms.Label lbl1AttrRes;
        private System.Windows.Forms.Label lbl1ToggleBit;
        private System.Windows.Forms.Label lbl1ProcSelAck;
        private System.Windows.Forms.Label lbl1LimError;
        private System.Windows.Forms.Label lbl1WeldComp;
        private System.Windows.Forms.Label lbl1PMAlarm;
        private System.Windows.Forms.Label lbl1GasPurge;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTraceRecord;
        private PowerWaveManager.CustomControls.LEDLight ledErrors;
        private System.Windows.Forms.TextBox txtDnErrors;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ProdAssByte0;
        private System.Windows.Forms.GroupBox groupBox_ProdAssByte0;
        private System.Windows.Forms.GroupBox groupBox_ProdAssByte1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanellbl1SchedSelect;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanellbl1FeedHead;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTrace;
        private System.Windows.Forms.Label lblModule;
        /// <summary>
        /// Declared as a Label despite its txt prefix. Initialize hides and disables it together
        /// with lblModule.
        /// </summary>
        private System.Windows.Forms.Label txtModule;
        private System.Windows.Forms.RadioButton rbWeldScore;

        #endregion

        #region Constructors

        /// <summary>
        /// A null argument opens the live view and a non-null argument opens the backup view. The
        /// call order matters: Initialize touches designer controls, so it must follow
        /// InitializeComponent. Initialize also sets lookingAtBackup, which CreateHelperForms reads
        /// to decide whether to build the sequence memory form. Swapping the last two calls would
        /// always take the live-mode branch there.
        /// </summary>
        public DeviceNetSetupForm(PowerWaveManager.BusinessLogic.BackupClasses.DeviceNet deviceNetSettings)
        {
            InitializeComponent();

            controller = new DeviceNetClass();

            Initialize(deviceNetSettings);

            CreateHelperForms();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Packs the three analog channel Active boxes into a bitmask: channel 1 is bit 0, channel
        /// 2 is bit 1 and channel 3 is bit 2. For example, channels 1 and 3 checked give 1 | 4 = 5.
        /// The result always lies between 0 and 7.
        /// </summary>
        private byte AnalogInputMap
        {
            get
            {
                byte map = 0;
                if (this.chkAn1Active.Checked)
                    map |= 1;
                if (this.chkAn2Active.Checked)
                    map |= 2;
                if (this.chkAn3Active.Checked)
                    map |= 4;

                return map;
            }
        }

        /// <summary>
        /// Packs the five event logging check boxes into bits 0 to 4, in this order: connection
        /// timeout, deallocation events, bus errors, software errors and initialization errors. For
        /// example, timeout and bus errors checked give 1 | 4 = 5, and all five checked give 31.
        /// </summary>
        private ushort LoggingMap
        {
            get
            {
                ushort map = 0;
                if (this.chkLogCnxTimeout.Checked)
                    map |= 1;
                if (this.chkLogDeallocEvents.Checked)
                    map |= 2;
                if (this.chkLogBusErrors.Checked)
                    map |= 4;
                if (this.chkLogSwErrors.Checked)
                    map |= 8;
                if (this.chkLogInitErrors.Checked)
                    map |= 16;

                return map;
            }
        }

        /// <summary>
        /// Maps the feedback 3 radio buttons to a source code: commanded WFS gives 1, actual WFS
        /// gives 0, and anything else gives 2. The else branch covers the weld score button, and it
        /// also covers the case where neither WFS button is checked. Commanded is tested first, so
        /// it wins if both WFS buttons somehow read as checked.
        /// </summary>
        private byte AnalogFeedback3Source
        {
            get
            {
                byte bits;

                if (rbCommandedWFS.Checked)
                    bits = 1;
                else if (rbActualWFS.Checked)
                    bits = 0;
                else
                    bits = 2; // weld score
                return bits;
            }
        }

        #endregion

        #region Methods

        private void CreateHelperForms()
        {
            // The only difference between the two branches is the fifth constructor argument,
            // which follows GARSAREXHelper.UsesGUIDisplay. The weld limits page is always created, in
            // backup mode too, even though its tab is removed from the tab control in that case.
            if (GARSAREXHelper.UsesGUIDisplay == true)
            {
                weldModeForm = new WeldModeListForm(false, 0, false, false, true, null)
                {
                    Parent = this.tabWeldLimits,
                    Dock = DockStyle.Fill,
                    Visible = true
                };
            }
            else
            {
                weldModeForm = new WeldModeListForm(false, 0, false, false, false, null)
                {
                    Parent = this.tabWeldLimits,
                    Dock = DockStyle.Fill,
                    Visible = true
                };
            }

            // Each child event is routed to a small handler that raises the matching event on this
            // form. The same handler methods serve both child forms, so any change to them affects
            // both tabs.
            weldModeForm.SetCursor += new EventHandler<Cursor>(WeldModeForm_SetCursor);
            weldModeForm.ArclinkError += new EventHandler<ArclinkErrorEventArgs>(WeldModeForm_ArclinkError);
            weldModeForm.ServerException += new EventHandler<ServerException>(WeldModeForm_ServerException);
            weldModeForm.Exception += new EventHandler<Exception>(WeldModeForm_Exception);
            weldModeForm.ThreadException += new EventHandler<Exception>(WeldModeForm_ThreadException);
            weldModeForm.ResetSystem += new EventHandler(WeldModeFormResetSystem);

            // The sequence memory form exists only in live mode. In backup mode its tab was
            // already removed by Initialize, and weldSeqForm stays null, so code that uses it has
            // to allow for that.
            if (this.lookingAtBackup == false)
            {
                weldSeqForm = new WeldSequenceMemoryForm()
                {
                    Parent = this.tabSeqMemory,
                    Dock = DockStyle.Fill,
                    Visible = true
                };

                weldSeqForm.SetCursor += new EventHandler<Cursor>(WeldModeForm_SetCursor);
                weldSeqForm.ArclinkError += new EventHandler<ArclinkErrorEventArgs>(WeldModeForm_ArclinkError);
                weldSeqForm.ServerException += new EventHandler<ServerException>(WeldModeForm_ServerException);
                weldSeqForm.Exception += new EventHandler<Exception>(WeldModeForm_Exception);
                weldSeqForm.ThreadException += new EventHandler<Exception>(WeldModeForm_ThreadException);

                // This removes the ResetSystem subscription made a few lines above. A new delegate
                // for the same method on the same instance compares equal, so the original
                // subscription is found and dropped. As a result, reset requests from the weld
                // mode form reach OnResetConnection only when a backup is being shown.
                weldModeForm.ResetSystem -= new EventHandler(WeldModeFormResetSystem);
            }
        }

        /// <summary>
        /// Turns a reset request from the weld mode form into this form's connection reset
        /// notification. After CreateHelperForms it stays subscribed only in backup mode.
        /// </summary>
        private void WeldModeFormResetSystem(object sender, EventArgs e)
        {
            OnResetConnection();
        }

        /// <summary>
        /// Passes child-form thread exceptions on unchanged.
        /// </summary>
        private void WeldModeForm_ThreadException(object sender, Exception e)
        {
            OnThreadException(e);
        }

        /// <summary>
        /// Passes general exceptions from either child form on to this form's exception path.
        /// </summary>
        private void WeldModeForm_Exception(object sender, Exception e)
        {
            OnException(e);
        }

        /// <summary>
        /// Passes server exceptions from either child form on unchanged.
        /// </summary>
        private void WeldModeForm_ServerException(object sender, ServerException e)
        {
            OnServerException(e);
        }

        /// <summary>
        /// Only the error value from the event arguments is passed on. The other three arguments
        /// are always false, false and null.
        /// </summary>
        private void WeldModeForm_ArclinkError(object sender, ArclinkErrorEventArgs e)
        {
            OnArclinkError(e.Error, false, false, null);
        }

        /// <summary>
        /// Lets a child form change the cursor through this form, for example while a child
        /// operation is running.
        /// </summary>
        private void WeldModeForm_SetCursor(object sender, Cursor e)
        {
            OnSetCursor(e);
        }

        /// <summary>
        /// Sets the display mode and prepares every control before the helper forms exist. A
        /// non-null argument stores the backup settings, sets the backup flag and removes the
        /// status, trace, weld limits, sequence memory and monitor tabs, which leaves only the
        /// configuration tab. A null argument leaves all tabs in place.
        /// </summary>
        private void Initialize(PowerWaveManager.BusinessLogic.BackupClasses.DeviceNet deviceNetSettings)
        {
            if (deviceNetSettings != null)
            {
                this.deviceNetSettings = deviceNetSettings;
                this.lookingAtBackup = true;
                this.tabControl1.TabPages.Remove(this.tabStatus);
                this.tabControl1.TabPages.Remove(this.tabTrace);
                this.tabControl1.TabPages.Remove(this.tabWeldLimits);
                this.tabControl1.TabPages.Remove(this.tabSeqMemory);
                this.tabControl1.TabPages.Remove(this.tabMonitor);
            }

            // Gives each numeric up-down a uniform 3-pixel margin on every side, replacing
            // whatever margin the designer assigned.
            this.udMacID.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.udTAST.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.udMeterTimeConst.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.udAnScansBtwUpdates.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.udColdInchWFS.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.udAn1Hyst.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.udAn2Hyst.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.udAn3Hyst.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);

            // Lets the configuration page scroll when its content is larger than the visible area.
            this.tableLayoutPanelMain_tabConfiguration.AutoScroll = true;

            GARSAREXFunctions.FixDialogFont(this);
            GARSAREXFunctions.FixWindowTheme(this.lstTrace);

            // Captions come from localized lookups rather than designer text. Tab captions are set
            // even for tabs that were just removed in backup mode, which is harmless because those
            // pages simply are not shown.
            btnBlinkLight.Text = Localizer.GetLocalizedUIString("msg_blinkLight");
            btnApply.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");

            lblModuleSelect.Text = Localizer.GetLocalizedUIString("dnet_lblModuleSelect");
            lblModule.Text = Localizer.GetLocalizedUIString("dnet_lblModule");

            btnSave.Text = Localizer.GetLocalizedUIString("dnet_btnSave");
            btnStartTrace.Text = Localizer.GetLocalizedUIString("dnet_btnStartTrace");
            btnStopTrace.Text = Localizer.GetLocalizedUIString("dnet_btnStopTrace");
            btnReadTrace.Text = Localizer.GetLocalizedUIString("dnet_btnReadTrace");

            tabConfig.Text = Localizer.GetLocalizedUIString("msg_Configuration");
            tabMonitor.Text = Localizer.GetLocalizedUIString("dnet_tabMonitor");
            tabSeqMemory.Text = Localizer.GetLocalizedUIString("dnet_tabSeqMemory");
            tabStatus.Text = Localizer.GetLocalizedUIString("msg_Status");
            tabTrace.Text = Localizer.GetLocalizedUIString("dnet_tabTrace");
            tabWeldLimits.Text = Localizer.GetLocalizedUIString("dnet_tabWeldLimits");

            lblAnScansBtwUpdates.Text = Localizer.GetLocalizedUIString("dnet_lblAnScansBtwUpdates");
            lblColdInchWFS.Text = Localizer.GetLocalizedUIString("dnet_lblColdInchWFS");
            lblDnetErrs.Text = Localizer.GetLocalizedUIString("dnet_lblDnetErrs");
            lblExplState.Text = Localizer.GetLocalizedUIString("dnet_lblExplState");
            lblInterfaceSupport.Text = Localizer.GetLocalizedUIString("dnet_lblInterfaceSupport");
            lblIOPerSec.Text = Localizer.GetLocalizedUIString("dnet_lblIOPerSec");
            lblMeterTimeConst.Text = Localizer.GetLocalizedUIString("dnet_lblMeterTimeConst");
            lblPollEPR.Text = Localizer.GetLocalizedUIString("dnet_lblPollEPR");
            lblPollState.Text = Localizer.GetLocalizedUIString("dnet_lblPollState");
            lblProdCode.Text = Localizer.GetLocalizedUIString("dnet_lblProdCode");
            lblTAST.Text = Localizer.GetLocalizedUIString("dnet_lblTAST");
            lblVendorRev.Text = Localizer.GetLocalizedUIString("dnet_lblVendorRev");
            lblHysteresis.Text = Localizer.GetLocalizedUIString("dnet_lblHysteresis");
            lblActive.Text = Localizer.GetLocalizedUIString("dnet_lblActive");
            lblMacId.Text = Localizer.GetLocalizedUIString("dnet_lblMacId");
            lblBaudRate.Text = Localizer.GetLocalizedUIString("dnet_lblBaudRate");

            groupBoxProdAssembly.Text = Localizer.GetLocalizedUIString("dnet_gbProdAss");
            groupBoxConsAssembly.Text = Localizer.GetLocalizedUIString("dnet_gbConsAss");
            lblAnalogOutput.Text = Localizer.GetLocalizedUIString("dnet_gbAnalogOutput");
            lblTrimInput.Text = Localizer.GetLocalizedUIString("dnet_gbTrimInput");
            lblWorkpointInput.Text = Localizer.GetLocalizedUIString("dnet_gbWorkpointInput");
            gbANChannels.Text = Localizer.GetLocalizedUIString("dnet_gbANChannels");
            gbConnState.Text = Localizer.GetLocalizedUIString("msg_ConnectionState");
            gbEventLogging.Text = Localizer.GetLocalizedUIString("dnet_gbEventLogging");
            gbPolledIO.Text = Localizer.GetLocalizedUIString("dnet_gbPolledIO");
            gbRecIn.Text = Localizer.GetLocalizedUIString("dnet_gbRecIn");
            gbRecOut.Text = Localizer.GetLocalizedUIString("dnet_gbRecOut");
            gbSysControl.Text = Localizer.GetLocalizedUIString("dnet_gbSysControl");
            gbTraceType.Text = Localizer.GetLocalizedUIString("dnet_gbTraceType");

            // Sets the heading shown on the form's tooltips.
            toolTip1.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Help");

            // The chained assignment writes false to all four properties, so the module label and
            // its value are hidden and disabled in both modes.
            this.lblModule.Enabled = this.txtModule.Enabled = this.lblModule.Visible = this.txtModule.Visible = false;

            this.withoutRestrictions = Localizer.GetLocalizedUIString("dnet_traceWithoutRestriction");
            this.onlyIfDataHasChanged = Localizer.GetLocalizedUIString("dnet_traceOnlyIfDataHasChanged");
            this.onlyIfIdDataHaveChanged = Localizer.GetLocalizedUIString("dnet_traceOnlyIfIdDataHaveChanged");
            this.onlyIfMaskedIdMatchesValue = Localizer.GetLocalizedUIString("dnet_traceOnlyIfMaskedIdMatchesValue");
            this.onlyIfDigitalIOChanges = Localizer.GetLocalizedUIString("dnet_traceOnlyIfDigitalIOChanges");
            this.onlyIfLargeFeedbackChanges = Localizer.GetLocalizedUIString("dnet_traceOnlyOnLargeFeedbackChanges");

            // One chained assignment gives every listed control the same value: enabled in live
            // mode and disabled in backup mode. This makes a backup read-only for the settings,
            // the analog channels, the scaling radio buttons, Apply and Blink Light. A control
            // left out of this chain keeps the enabled state set elsewhere.
            this.cbBaudRate.Enabled = this.udMacID.Enabled = this.chkLogSwErrors.Enabled = this.chkLogInitErrors.Enabled =
            this.chkLogBusErrors.Enabled = this.chkLogDeallocEvents.Enabled = this.chkLogCnxTimeout.Enabled =
            this.cbInterfaceSupport.Enabled = this.chkPassiveMode.Enabled = this.chkRestoreSettings.Enabled =
            this.chkFaultNoPolled.Enabled = this.chkReportOuterLim.Enabled = this.btnApply.Enabled =
            this.udTAST.Enabled = this.udMeterTimeConst.Enabled = this.comboModuleSelect.Enabled =
            this.udAnScansBtwUpdates.Enabled = this.udColdInchWFS.Enabled = this.udAn1Hyst.Enabled =
            this.chkAn1Active.Enabled = this.udAn2Hyst.Enabled = this.chkAn2Active.Enabled =
            this.udAn3Hyst.Enabled = this.chkAn3Active.Enabled = this.rbWPUnscaled.Enabled =
            this.rbWPEng.Enabled = this.rbTrimUnscaled.Enabled = this.rbTrimEng.Enabled =
            this.rbActualWFS.Enabled = this.rbCommandedWFS.Enabled = this.btnApply.Enabled =
            this.btnBlinkLight.Enabled = !this.lookingAtBackup;
        }

        /// <summary>
        /// Runs the population routine that matches the mode: ConfigureScreenNormal for live mode
        /// and ConfigureScreenFromBackupFile for a backup. The finally block always restores the
        /// default cursor and clears modified. An exception from either routine still propagates
        /// after that cleanup, but the form never stays with a busy cursor or a stale modified
        /// flag.
        /// </summary>
        private void DeviceNetSetupForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.lookingAtBackup == false)
                    this.ConfigureScreenNormal();
                else
                    this.ConfigureScreenFromBackupFile();
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.modified = false;
            }
        }

        #endregion
    }
}
