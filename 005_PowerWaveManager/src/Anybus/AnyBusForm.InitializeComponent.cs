/*
 * Builds the gateway form's control tree: it creates the tabbed controls, suspends their layout,
 * configures the module selector and status tab, then continues setup in five later part methods.
 */
using GarroRix;
using GARSAREXSerial;
using System;
using System.Windows.Forms;

namespace PowerWaveManager.Anybus
{
    #region Anybus form for managing gateway

    public partial class AnyBusForm : PowerWaveManagerForm
    {

        #region Designer code
        /// <summary>
        /// Control setup is split across methods: InitializeComponentPart2 through Part6 must run
        /// after this body, since txtReadyStatus is left only partly configured here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelModuleSelect = new System.Windows.Forms.TableLayoutPanel();
            this.lblModule = new System.Windows.Forms.Label();
            this.txtModule = new System.Windows.Forms.Label();
            this.lblModuleSelect = new System.Windows.Forms.Label();
            this.comboModuleSelect = new System.Windows.Forms.ComboBox();
            this.btnBlinkLight = new System.Windows.Forms.Button();
            this.tableLayoutPanelControl1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabStatus = new System.Windows.Forms.TabPage();
            this.TableLayoutPanelMain_tabStatus = new System.Windows.Forms.TableLayoutPanel();
            this.gbModuleStatus = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbModuleStatus = new System.Windows.Forms.TableLayoutPanel();
            this.lblState = new System.Windows.Forms.Label();
            this.txtState = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.txtType = new System.Windows.Forms.TextBox();
            this.lblPluggedIn = new System.Windows.Forms.Label();
            this.txtPluggedIn = new System.Windows.Forms.TextBox();
            this.lblBusType = new System.Windows.Forms.Label();
            this.txtBusType = new System.Windows.Forms.TextBox();
            this.lblCPULoad = new System.Windows.Forms.Label();
            this.txtCPULoad = new System.Windows.Forms.TextBox();
            this.lblOnline = new System.Windows.Forms.Label();
            this.txtOnline = new System.Windows.Forms.TextBox();
            this.gbWeldStatus = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbWeldStatus = new System.Windows.Forms.TableLayoutPanel();
            this.lblWeldState = new System.Windows.Forms.Label();
            this.txtWeldState = new System.Windows.Forms.TextBox();
            this.lblReadyStatus = new System.Windows.Forms.Label();
            this.txtReadyStatus = new System.Windows.Forms.TextBox();
            this.lblJobNumber = new System.Windows.Forms.Label();
            this.txtJobNumber = new System.Windows.Forms.TextBox();
            this.lblLimitsNow = new System.Windows.Forms.Label();
            this.txtLimitsNow = new System.Windows.Forms.TextBox();
            this.lblLimitsWeld = new System.Windows.Forms.Label();
            this.txtLimitsWeld = new System.Windows.Forms.TextBox();
            this.lblJMwCorrection = new System.Windows.Forms.Label();
            this.txtJMwCorrection = new System.Windows.Forms.TextBox();
            this.gbCommStatus = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbCommStatus = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_S1_IO_Stats = new System.Windows.Forms.Label();
            this.txt_S1_IO_Stats = new System.Windows.Forms.TextBox();
            this.lbl_S2_IO = new System.Windows.Forms.Label();
            this.txt_S2_IO = new System.Windows.Forms.TextBox();
            this.lbl_WeldState = new System.Windows.Forms.Label();
            this.txt_WeldState = new System.Windows.Forms.Label();
            this.tableLayoutPanel_IOD = new System.Windows.Forms.TableLayoutPanel();
            this.gbIODO0 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbIODO0 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_IODO0_80_Misc_Flt = new System.Windows.Forms.Label();
            this.lbl_IODO0_40_Wire_Stick = new System.Windows.Forms.Label();
            this.lbl_IODO0_20_WC_Flt = new System.Windows.Forms.Label();
            this.lbl_IODO0_10_Water_Flt = new System.Windows.Forms.Label();
            this.lbl_IODO0_08_WD_Flt = new System.Windows.Forms.Label();
            this.lbl_IODO0_04_Gas_Flt = new System.Windows.Forms.Label();
            this.lbl_IODO0_02_Touch_Sense = new System.Windows.Forms.Label();
            this.lbl_IODO0_01_Arc = new System.Windows.Forms.Label();
            this.gbIODO1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbIOD01 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_IODO1_80_Srv_Rq_Cmplt = new System.Windows.Forms.Label();
            this.lbl_IODO1_40_Unused = new System.Windows.Forms.Label();
            this.lbl_IODO1_20_AB_Flt = new System.Windows.Forms.Label();
            this.lbl_IODO1_10_PM_Lim = new System.Windows.Forms.Label();
            this.lbl_IODO1_08_PM_Flt = new System.Windows.Forms.Label();
            this.lbl_IODO1_04_Weld_Done = new System.Windows.Forms.Label();
            this.lbl_IODO1_02_Limit_Err = new System.Windows.Forms.Label();
            this.lbl_IODO1_01_In_Ser_Mode = new System.Windows.Forms.Label();
            this.gbIODI0 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbIODI0 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_IODI0_80_Grp_Num_msb = new System.Windows.Forms.Label();
            this.lbl_IODI0_40_Grp_Num_lsb = new System.Windows.Forms.Label();
            this.lbl_IODI0_20_Ser_Rq = new System.Windows.Forms.Label();
            this.lbl_IODI0_10_Unused = new System.Windows.Forms.Label();
            this.lbl_IODI0_08_Ser_Mode = new System.Windows.Forms.Label();
            this.lbl_IODI0_04_JM_w_Correction = new System.Windows.Forms.Label();
            this.lbl_IODI0_02_Unused = new System.Windows.Forms.Label();
            this.lbl_IODI0_01_Trigger = new System.Windows.Forms.Label();
            this.gbIODI1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbIODI1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_IODI1_80_PM_Flt_Reset = new System.Windows.Forms.Label();
            this.lbl_IODI1_40_Weld_Disable = new System.Windows.Forms.Label();
            this.lbl_IODI1_20_Unused = new System.Windows.Forms.Label();
            this.lbl_IODI1_10_Touch_Sense = new System.Windows.Forms.Label();
            this.lbl_IODI1_08_Flt_Reset = new System.Windows.Forms.Label();
            this.lbl_IODI1_04_CI_Reverse = new System.Windows.Forms.Label();
            this.lbl_IODI1_02_CI_Forward = new System.Windows.Forms.Label();
            this.lbl_IODI1_01_Gas_On = new System.Windows.Forms.Label();
            this.tabConfiguration = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_tabConfiguration = new System.Windows.Forms.TableLayoutPanel();
            this.btnApply = new System.Windows.Forms.Button();
            this.gbGeneralSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbGeneralSettings = new System.Windows.Forms.TableLayoutPanel();
            this.gbWireStickCheck = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbWireStickCheck = new System.Windows.Forms.TableLayoutPanel();
            this.rb_WireStickCheck_Enable = new System.Windows.Forms.RadioButton();
            this.rb_WireStickCheck_Disable = new System.Windows.Forms.RadioButton();
            this.gbWFSFeedbackUnits = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbWFSFeedback = new System.Windows.Forms.TableLayoutPanel();
            this.rb_WFS_Units_English = new System.Windows.Forms.RadioButton();
            this.rb_WFS_Units_Metric = new System.Windows.Forms.RadioButton();
            this.gbEnableBurnbackonFault = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbEnableBurnback = new System.Windows.Forms.TableLayoutPanel();
            this.rb_BurnBack_on_Fault_Enable = new System.Windows.Forms.RadioButton();
            this.rb_BurnBack_on_Fault_Disable = new System.Windows.Forms.RadioButton();
            this.gbSetProductionMonitoringProfile = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbSetProductionMonitoring = new System.Windows.Forms.TableLayoutPanel();
            this.rb_PM_Profile_Write_Enable = new System.Windows.Forms.RadioButton();
            this.rb_PM_Profile_Write_Disable = new System.Windows.Forms.RadioButton();
            this.gb_PM_Profile_SelectMethod = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_PM_Profile_SelectMethod = new System.Windows.Forms.TableLayoutPanel();
            this.rb_PM_Profile_SelectMethod_UsingIO = new System.Windows.Forms.RadioButton();
            this.rb_PM_Profile_SelectMethod_UsingJobParameters = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel_GenSettingsButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Configuration_Get = new System.Windows.Forms.Button();
            this.btn_Configuration_Set = new System.Windows.Forms.Button();
            this.gbDeviceNet = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbDeviceNet = new System.Windows.Forms.TableLayoutPanel();
            this.cb_DN_BaudRate = new System.Windows.Forms.ComboBox();
            this.lbl_DN_MacID = new System.Windows.Forms.Label();
            this.lbl_DN_BaudRate = new System.Windows.Forms.Label();
            this.tableLayoutPanel_DeviceNetButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btn_DN_Get = new System.Windows.Forms.Button();
            this.btn_DN_Set = new System.Windows.Forms.Button();
            this.ud_DN_MacID = new System.Windows.Forms.NumericUpDown();
            this.groupBox44 = new System.Windows.Forms.GroupBox();
            this.nup_Trim_User_Adj_Low = new System.Windows.Forms.NumericUpDown();
            this.label88 = new System.Windows.Forms.Label();
            this.nup_Trim_User_Adj_Hi = new System.Windows.Forms.NumericUpDown();
            this.label89 = new System.Windows.Forms.Label();
            this.groupBox43 = new System.Windows.Forms.GroupBox();
            this.nup_WP_User_Adj_Low = new System.Windows.Forms.NumericUpDown();
            this.label87 = new System.Windows.Forms.Label();
            this.nup_WP_User_Adj_Hi = new System.Windows.Forms.NumericUpDown();
            this.label67 = new System.Windows.Forms.Label();
            this.gbProfibus = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbProfibus = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_PB_Node_Addr = new System.Windows.Forms.Label();
            this.ud_PB_Node_Addr = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel_ProfibusButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btn_PB_Set_Node_Addr = new System.Windows.Forms.Button();
            this.btn_PB_Get_Node_Addr = new System.Windows.Forms.Button();
            this.tabGroups = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_tabGroups = new System.Windows.Forms.TableLayoutPanel();
            this.gbGetDeleteGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbGroupInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Group_Number = new System.Windows.Forms.Label();
            this.ud_Group_Number = new System.Windows.Forms.NumericUpDown();
            this.btn_Get_Jobs_in_Group = new System.Windows.Forms.Button();
            this.btn_Invalidate_Group = new System.Windows.Forms.Button();
            this.gbSetGroupName = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbSetGroupName = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_GroupName = new System.Windows.Forms.Label();
            this.txt_GroupName = new System.Windows.Forms.TextBox();
            this.btn_Set_GroupName = new System.Windows.Forms.Button();
            this.gbSetJobinGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbSetJobInGroup = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Group_Job_Number = new System.Windows.Forms.Label();
            this.ud_Group_Job_Number = new System.Windows.Forms.NumericUpDown();
            this.btn_Set_Group_Job_Number = new System.Windows.Forms.Button();
            this.btn_Clear_Group_Job_Number = new System.Windows.Forms.Button();
            this.gbGroupInformation = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbGroupInformation = new System.Windows.Forms.TableLayoutPanel();
            this.lv_Jobs_in_Group = new GarroRix.ListViewDblBuf();
            this.ch_GroupNumber = new System.Windows.Forms.ColumnHeader();
            this.ch_GroupName = new System.Windows.Forms.ColumnHeader();
            this.ch_JobsInGroup = new System.Windows.Forms.ColumnHeader();
            this.btn_Get_All_Group_Information = new System.Windows.Forms.Button();
            this.gbSaveRestoretoWelder = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbSaveRestoretoWelder = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_Group_FileDate = new System.Windows.Forms.Label();
            this.btn_Group_FileName_Browse = new System.Windows.Forms.Button();
            this.lbl_Group_FileName = new System.Windows.Forms.Label();
            this.txt_Group_FileName = new System.Windows.Forms.TextBox();
            this.txt_Group_Desciption = new System.Windows.Forms.TextBox();
            this.txt_Group_FileDate = new System.Windows.Forms.Label();
            this.btn_Groups_to_File = new System.Windows.Forms.Button();
            this.btn_Groups_to_Welder = new System.Windows.Forms.Button();
            this.tabJobSetup = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_tabJobSetup = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer_tabJobSetup = new System.Windows.Forms.SplitContainer();
            this.gbFileData = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbFileData = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Upload_Jobs_from_Welder = new System.Windows.Forms.Button();
            this.btn_Get_Job_Status_in_Welder = new System.Windows.Forms.Button();
            this.btn_Download_Jobs_to_Welder = new System.Windows.Forms.Button();
            this.btn_View_Jobs_in_File = new System.Windows.Forms.Button();
            this.btn_Print_Job_File = new System.Windows.Forms.Button();
            this.lbl_JobFileName = new System.Windows.Forms.Label();
            this.txt_JobFileName = new System.Windows.Forms.TextBox();
            this.btn_JobFilename_Browse = new System.Windows.Forms.Button();
            this.lbl_FileDate = new System.Windows.Forms.Label();
            this.txt_FileDate = new System.Windows.Forms.Label();
            this.lbl_FileDescription = new System.Windows.Forms.Label();
            this.txt_FileDescription = new System.Windows.Forms.TextBox();
            this.lbl_Jobs_List_status = new System.Windows.Forms.Label();
            this.lv_Jobs_List = new GarroRix.ListViewDblBuf();
            this.ch_JobNumber = new System.Windows.Forms.ColumnHeader();
            this.ch_JobStatus = new System.Windows.Forms.ColumnHeader();
            this.ch_JobName = new System.Windows.Forms.ColumnHeader();
            this.ch_JobWeldMode = new System.Windows.Forms.ColumnHeader();
            this.ch_JobWeldMode_procType = new System.Windows.Forms.ColumnHeader();
            this.ch_JobWeldMode_wireType = new System.Windows.Forms.ColumnHeader();
            this.ch_JobWeldMode_wireSize = new System.Windows.Forms.ColumnHeader();
            this.ch_JobWeldMode_procWaveform = new System.Windows.Forms.ColumnHeader();
            this.ch_JobWeldMode_procName = new System.Windows.Forms.ColumnHeader();
            this.ch_JobWeldMode_procDesc = new System.Windows.Forms.ColumnHeader();
            this.ch_JobWeldMode_gasType = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel_JobCreate = new System.Windows.Forms.TableLayoutPanel();
            this.gbGetJobfromWelder = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbgetJobfromWelder = new System.Windows.Forms.TableLayoutPanel();
            this.ud_GetJob = new System.Windows.Forms.NumericUpDown();
            this.btn_GetJob = new System.Windows.Forms.Button();
            this.gbSendJobtoWelder = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbSendJobtoWelder = new System.Windows.Forms.TableLayoutPanel();
            this.ud_SetJob = new System.Windows.Forms.NumericUpDown();
            this.btn_SendJob = new System.Windows.Forms.Button();
            this.btn_invalidate_job = new System.Windows.Forms.Button();
            this.gbSaveJobtoFile = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbSaveJobtoFile = new System.Windows.Forms.TableLayoutPanel();
            this.ud_SJTF = new System.Windows.Forms.NumericUpDown();
            this.btn_save_job_to_file = new System.Windows.Forms.Button();
            this.btn_IJinFile = new System.Windows.Forms.Button();
            this.tableLayoutPanel_Parameters = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_JobName = new System.Windows.Forms.Label();
            this.txt_JobName = new System.Windows.Forms.MaskedTextBox();
            this.lbl_JobNumber = new System.Windows.Forms.Label();
            this.lv_Parameters_List = new GarroRix.ListViewDblBuf();
            this.ch_Parameter = new System.Windows.Forms.ColumnHeader();
            this.ch_Value = new System.Windows.Forms.ColumnHeader();
            this.tabJobSearch = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_JobSearch = new System.Windows.Forms.TableLayoutPanel();
            this.gbJobSearch = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbJobSearch = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Job_Search = new System.Windows.Forms.Button();
            this.btn_Get_Types = new System.Windows.Forms.Button();
            this.gbSearchCriteria = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbSearchCriteria = new System.Windows.Forms.TableLayoutPanel();
            this.ud_Ending_Job = new System.Windows.Forms.NumericUpDown();
            this.lbl_Starting_Job = new System.Windows.Forms.Label();
            this.ud_Starting_Job = new System.Windows.Forms.NumericUpDown();
            this.lbl_Ending_Job = new System.Windows.Forms.Label();
            this.gbSearchMask = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbMask = new System.Windows.Forms.TableLayoutPanel();
            this.chk_Search2_GasType = new System.Windows.Forms.CheckBox();
            this.chk_Search3_WireSize = new System.Windows.Forms.CheckBox();
            this.chk_Search4_WireType = new System.Windows.Forms.CheckBox();
            this.chk_Search1_ProcessType = new System.Windows.Forms.CheckBox();
            this.cb_Search1_ProcessType = new System.Windows.Forms.ComboBox();
            this.cb_Search3_WireSize = new System.Windows.Forms.ComboBox();
            this.cb_Search4_WireType = new System.Windows.Forms.ComboBox();
            this.cb_Search2_GasType = new System.Windows.Forms.ComboBox();
            this.lv_Found_Jobs = new System.Windows.Forms.ListBox();
            this.lbl_Found_Jobs = new System.Windows.Forms.Label();
            this.tabTrace = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_tabTrace = new System.Windows.Forms.TableLayoutPanel();
            this.lv_Trace = new GarroRix.ListViewDblBuf();
            this.ch_Number = new System.Windows.Forms.ColumnHeader();
            this.ch_Time = new System.Windows.Forms.ColumnHeader();
            this.ch_Type = new System.Windows.Forms.ColumnHeader();
            this.ch_Data = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel_ButtonsSettings = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnStartTrace = new System.Windows.Forms.Button();
            this.btnStopTrace = new System.Windows.Forms.Button();
            this.btnReadTrace = new System.Windows.Forms.Button();
            this.btnSaveTrace = new System.Windows.Forms.Button();
            this.gbTraceLogging = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbTraceLogging = new System.Windows.Forms.TableLayoutPanel();
            this.rb_Trace_Type_Continious = new System.Windows.Forms.RadioButton();
            this.rb_Trace_Type_Stop_on_Full = new System.Windows.Forms.RadioButton();
            this.gbTraceFilter = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbTraceFilter = new System.Windows.Forms.TableLayoutPanel();
            this.cb_F8_Events = new System.Windows.Forms.CheckBox();
            this.cb_F7_IO = new System.Windows.Forms.CheckBox();
            this.cb_F6_Commands = new System.Windows.Forms.CheckBox();
            this.cb_F5_Arc_Status = new System.Windows.Forms.CheckBox();
            this.cb_F4_Set_WFS = new System.Windows.Forms.CheckBox();
            this.cb_F3_A520 = new System.Windows.Forms.CheckBox();
            this.cb_F2_Weld_State = new System.Windows.Forms.CheckBox();
            this.cb_F1_Feedbacks = new System.Windows.Forms.CheckBox();
            this.lbl_Trace_Number_of_Records = new System.Windows.Forms.Label();
            this.txt_Trace_Number_of_Records = new System.Windows.Forms.TextBox();
            this.lbl_Trace_Index = new System.Windows.Forms.Label();
            this.txt_Trace_Index = new System.Windows.Forms.TextBox();
            this.tabDebug = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_tabDebug = new System.Windows.Forms.TableLayoutPanel();
            this.gbFeedbacks = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbFeedbacks = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_SFB1_Voltage = new System.Windows.Forms.Label();
            this.txt_SFB1_Voltage = new System.Windows.Forms.TextBox();
            this.lbl_SFB2_Current = new System.Windows.Forms.Label();
            this.txt_SFB2_Current = new System.Windows.Forms.TextBox();
            this.lbl_SFB3_WFS = new System.Windows.Forms.Label();
            this.txt_SFB3_WFS = new System.Windows.Forms.TextBox();
            this.lbl_SF84_WD_Motor_Current = new System.Windows.Forms.Label();
            this.txt_SFB4_WD_Motor_Current = new System.Windows.Forms.TextBox();
            this.gbWeldController = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gbWeldController = new System.Windows.Forms.TableLayoutPanel();
            this.txtOutputDisable = new System.Windows.Forms.TextBox();
            this.lblOutputDisable = new System.Windows.Forms.Label();
            this.lblWeldMode = new System.Windows.Forms.Label();
            this.txtWeldMode = new System.Windows.Forms.TextBox();
            this.lblWorkPoint = new System.Windows.Forms.Label();
            this.txtWorkPoint = new System.Windows.Forms.TextBox();
            this.lblTrim = new System.Windows.Forms.Label();
            this.txtTrim = new System.Windows.Forms.TextBox();
            this.lblWC1 = new System.Windows.Forms.Label();
            this.txtWC1 = new System.Windows.Forms.TextBox();
            this.lblWC2 = new System.Windows.Forms.Label();
            this.txtWC2 = new System.Windows.Forms.TextBox();
            this.lblWC3 = new System.Windows.Forms.Label();
            this.txtWC3 = new System.Windows.Forms.TextBox();
            this.lblWC4 = new System.Windows.Forms.Label();
            this.txtWC4 = new System.Windows.Forms.TextBox();
            this.lblTouchSenseCommand = new System.Windows.Forms.Label();
            this.txtTouchSenseCommand = new System.Windows.Forms.TextBox();
            this.lblOutputCommand = new System.Windows.Forms.Label();
            this.txtOutputCommand = new System.Windows.Forms.TextBox();
            this.lv_ULimits = new GarroRix.ListViewDblBuf();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.btn_Get_AB_UserData = new System.Windows.Forms.Button();
            this.ssInterfaceInfo = new System.Windows.Forms.StatusStrip();
            this.lbl_Info1_MacID = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_Info2_AuxID = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_Info3_IPAddr = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_Info4_AuxRsvd = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelModuleSelect.SuspendLayout();
            this.tableLayoutPanelControl1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabStatus.SuspendLayout();
            this.TableLayoutPanelMain_tabStatus.SuspendLayout();
            this.gbModuleStatus.SuspendLayout();
            this.tableLayoutPanel_gbModuleStatus.SuspendLayout();
            this.gbWeldStatus.SuspendLayout();
            this.tableLayoutPanel_gbWeldStatus.SuspendLayout();
            this.gbCommStatus.SuspendLayout();
            this.tableLayoutPanel_gbCommStatus.SuspendLayout();
            this.tableLayoutPanel_IOD.SuspendLayout();
            this.gbIODO0.SuspendLayout();
            this.tableLayoutPanel_gbIODO0.SuspendLayout();
            this.gbIODO1.SuspendLayout();
            this.tableLayoutPanel_gbIOD01.SuspendLayout();
            this.gbIODI0.SuspendLayout();
            this.tableLayoutPanel_gbIODI0.SuspendLayout();
            this.gbIODI1.SuspendLayout();
            this.tableLayoutPanel_gbIODI1.SuspendLayout();
            this.tabConfiguration.SuspendLayout();
            this.tableLayoutPanel_tabConfiguration.SuspendLayout();
            this.gbGeneralSettings.SuspendLayout();
            this.tableLayoutPanel_gbGeneralSettings.SuspendLayout();
            this.gbWireStickCheck.SuspendLayout();
            this.tableLayoutPanel_gbWireStickCheck.SuspendLayout();
            this.gbWFSFeedbackUnits.SuspendLayout();
            this.tableLayoutPanel_gbWFSFeedback.SuspendLayout();
            this.gbEnableBurnbackonFault.SuspendLayout();
            this.tableLayoutPanel_gbEnableBurnback.SuspendLayout();
            this.gbSetProductionMonitoringProfile.SuspendLayout();
            this.tableLayoutPanel_gbSetProductionMonitoring.SuspendLayout();
            this.gb_PM_Profile_SelectMethod.SuspendLayout();
            this.tableLayoutPanel_PM_Profile_SelectMethod.SuspendLayout();
            this.tableLayoutPanel_GenSettingsButtons.SuspendLayout();
            this.gbDeviceNet.SuspendLayout();
            this.tableLayoutPanel_gbDeviceNet.SuspendLayout();
            this.tableLayoutPanel_DeviceNetButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DN_MacID)).BeginInit();
            this.groupBox44.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nup_Trim_User_Adj_Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_Trim_User_Adj_Hi)).BeginInit();
            this.groupBox43.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nup_WP_User_Adj_Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_WP_User_Adj_Hi)).BeginInit();
            this.gbProfibus.SuspendLayout();
            this.tableLayoutPanel_gbProfibus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_PB_Node_Addr)).BeginInit();
            this.tableLayoutPanel_ProfibusButtons.SuspendLayout();
            this.tabGroups.SuspendLayout();
            this.tableLayoutPanel_tabGroups.SuspendLayout();
            this.gbGetDeleteGroup.SuspendLayout();
            this.tableLayoutPanel_gbGroupInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Group_Number)).BeginInit();
            this.gbSetGroupName.SuspendLayout();
            this.tableLayoutPanel_gbSetGroupName.SuspendLayout();
            this.gbSetJobinGroup.SuspendLayout();
            this.tableLayoutPanel_gbSetJobInGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Group_Job_Number)).BeginInit();
            this.gbGroupInformation.SuspendLayout();
            this.tableLayoutPanel_gbGroupInformation.SuspendLayout();
            this.gbSaveRestoretoWelder.SuspendLayout();
            this.tableLayoutPanel_gbSaveRestoretoWelder.SuspendLayout();
            this.tabJobSetup.SuspendLayout();
            this.tableLayoutPanel_tabJobSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_tabJobSetup)).BeginInit();
            this.splitContainer_tabJobSetup.Panel1.SuspendLayout();
            this.splitContainer_tabJobSetup.Panel2.SuspendLayout();
            this.splitContainer_tabJobSetup.SuspendLayout();
            this.gbFileData.SuspendLayout();
            this.tableLayoutPanel_gbFileData.SuspendLayout();
            this.tableLayoutPanel_JobCreate.SuspendLayout();
            this.gbGetJobfromWelder.SuspendLayout();
            this.tableLayoutPanel_gbgetJobfromWelder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_GetJob)).BeginInit();
            this.gbSendJobtoWelder.SuspendLayout();
            this.tableLayoutPanel_gbSendJobtoWelder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_SetJob)).BeginInit();
            this.gbSaveJobtoFile.SuspendLayout();
            this.tableLayoutPanel_gbSaveJobtoFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_SJTF)).BeginInit();
            this.tableLayoutPanel_Parameters.SuspendLayout();
            this.tabJobSearch.SuspendLayout();
            this.tableLayoutPanel_JobSearch.SuspendLayout();
            this.gbJobSearch.SuspendLayout();
            this.tableLayoutPanel_gbJobSearch.SuspendLayout();
            this.gbSearchCriteria.SuspendLayout();
            this.tableLayoutPanel_gbSearchCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Ending_Job)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Starting_Job)).BeginInit();
            this.gbSearchMask.SuspendLayout();
            this.tableLayoutPanel_gbMask.SuspendLayout();
            this.tabTrace.SuspendLayout();
            this.tableLayoutPanel_tabTrace.SuspendLayout();
            this.tableLayoutPanel_ButtonsSettings.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.gbTraceLogging.SuspendLayout();
            this.tableLayoutPanel_gbTraceLogging.SuspendLayout();
            this.gbTraceFilter.SuspendLayout();
            this.tableLayoutPanel_gbTraceFilter.SuspendLayout();
            this.tabDebug.SuspendLayout();
            this.tableLayoutPanel_tabDebug.SuspendLayout();
            this.gbFeedbacks.SuspendLayout();
            this.tableLayoutPanel_gbFeedbacks.SuspendLayout();
            this.gbWeldController.SuspendLayout();
            this.tableLayoutPanel_gbWeldController.SuspendLayout();
            this.ssInterfaceInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoScroll = true;
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelModuleSelect, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelControl1, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1067, 788);
            this.tableLayoutPanelMain.TabIndex = 26;
            // 
            // tableLayoutPanelModuleSelect
            // 
            this.tableLayoutPanelModuleSelect.AutoSize = true;
            this.tableLayoutPanelModuleSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelModuleSelect.ColumnCount = 3;
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelModuleSelect.Controls.Add(this.lblModule, 0, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.txtModule, 1, 1);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.lblModuleSelect, 0, 0);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.comboModuleSelect, 1, 0);
            this.tableLayoutPanelModuleSelect.Controls.Add(this.btnBlinkLight, 2, 0);
            this.tableLayoutPanelModuleSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelModuleSelect.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelModuleSelect.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelModuleSelect.Name = "tableLayoutPanelModuleSelect";
            this.tableLayoutPanelModuleSelect.RowCount = 2;
            this.tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelModuleSelect.Size = new System.Drawing.Size(1067, 60);
            this.tableLayoutPanelModuleSelect.TabIndex = 0;
            // 
            // lblModule
            // 
            this.lblModule.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblModule.AutoEllipsis = true;
            this.lblModule.AutoSize = true;
            this.lblModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblModule.Location = new System.Drawing.Point(63, 39);
            this.lblModule.Margin = new System.Windows.Forms.Padding(4);
            this.lblModule.MaximumSize = new System.Drawing.Size(267, 0);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(109, 17);
            this.lblModule.TabIndex = 24;
            this.lblModule.Text = "Anybus module:";
            this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModule.Visible = false;
            // 
            // txtModule
            // 
            this.txtModule.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtModule.AutoEllipsis = true;
            this.txtModule.AutoSize = true;
            this.txtModule.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtModule.Location = new System.Drawing.Point(179, 39);
            this.txtModule.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtModule.Name = "txtModule";
            this.txtModule.Size = new System.Drawing.Size(33, 17);
            this.txtModule.TabIndex = 25;
            this.txtModule.Text = "n/a";
            this.txtModule.Visible = false;
            // 
            // lblModuleSelect
            // 
            this.lblModuleSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblModuleSelect.AutoEllipsis = true;
            this.lblModuleSelect.AutoSize = true;
            this.lblModuleSelect.Location = new System.Drawing.Point(4, 9);
            this.lblModuleSelect.Margin = new System.Windows.Forms.Padding(4);
            this.lblModuleSelect.MaximumSize = new System.Drawing.Size(267, 0);
            this.lblModuleSelect.Name = "lblModuleSelect";
            this.lblModuleSelect.Size = new System.Drawing.Size(168, 17);
            this.lblModuleSelect.TabIndex = 10;
            this.lblModuleSelect.Text = "Selected Anybus module:";
            this.lblModuleSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboModuleSelect
            // 
            this.comboModuleSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboModuleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModuleSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.comboModuleSelect.FormattingEnabled = true;
            this.comboModuleSelect.Location = new System.Drawing.Point(180, 5);
            this.comboModuleSelect.Margin = new System.Windows.Forms.Padding(4);
            this.comboModuleSelect.Name = "comboModuleSelect";
            this.comboModuleSelect.Size = new System.Drawing.Size(760, 25);
            this.comboModuleSelect.TabIndex = 0;
            this.comboModuleSelect.SelectedIndexChanged += new System.EventHandler(this.combModuleSelect_SelectedIndexChanged);
            // 
            // btnBlinkLight
            // 
            this.btnBlinkLight.AutoSize = true;
            this.btnBlinkLight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBlinkLight.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBlinkLight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlinkLight.Location = new System.Drawing.Point(948, 4);
            this.btnBlinkLight.Margin = new System.Windows.Forms.Padding(4);
            this.btnBlinkLight.Name = "btnBlinkLight";
            this.btnBlinkLight.Size = new System.Drawing.Size(115, 27);
            this.btnBlinkLight.TabIndex = 1;
            this.btnBlinkLight.Text = "Blink status light";
            this.btnBlinkLight.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelControl1
            // 
            this.tableLayoutPanelControl1.AutoSize = true;
            this.tableLayoutPanelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelControl1.ColumnCount = 1;
            this.tableLayoutPanelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelControl1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelControl1.Location = new System.Drawing.Point(0, 60);
            this.tableLayoutPanelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelControl1.Name = "tableLayoutPanelControl1";
            this.tableLayoutPanelControl1.RowCount = 1;
            this.tableLayoutPanelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelControl1.Size = new System.Drawing.Size(1067, 728);
            this.tableLayoutPanelControl1.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabStatus);
            this.tabControl1.Controls.Add(this.tabConfiguration);
            this.tabControl1.Controls.Add(this.tabGroups);
            this.tabControl1.Controls.Add(this.tabJobSetup);
            this.tabControl1.Controls.Add(this.tabJobSearch);
            this.tabControl1.Controls.Add(this.tabTrace);
            this.tabControl1.Controls.Add(this.tabDebug);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1059, 720);
            this.tabControl1.TabIndex = 0;
            // 
            // tabStatus
            // 
            this.tabStatus.AutoScroll = true;
            this.tabStatus.Controls.Add(this.TableLayoutPanelMain_tabStatus);
            this.tabStatus.Location = new System.Drawing.Point(4, 26);
            this.tabStatus.Margin = new System.Windows.Forms.Padding(4);
            this.tabStatus.Name = "tabStatus";
            this.tabStatus.Padding = new System.Windows.Forms.Padding(4);
            this.tabStatus.Size = new System.Drawing.Size(1051, 690);
            this.tabStatus.TabIndex = 0;
            this.tabStatus.Text = "Status";
            this.tabStatus.UseVisualStyleBackColor = true;
            // 
            // TableLayoutPanelMain_tabStatus
            // 
            this.TableLayoutPanelMain_tabStatus.AutoScroll = true;
            this.TableLayoutPanelMain_tabStatus.AutoSize = true;
            this.TableLayoutPanelMain_tabStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TableLayoutPanelMain_tabStatus.ColumnCount = 3;
            this.TableLayoutPanelMain_tabStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelMain_tabStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelMain_tabStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelMain_tabStatus.Controls.Add(this.gbModuleStatus, 0, 0);
            this.TableLayoutPanelMain_tabStatus.Controls.Add(this.gbWeldStatus, 1, 0);
            this.TableLayoutPanelMain_tabStatus.Controls.Add(this.gbCommStatus, 0, 2);
            this.TableLayoutPanelMain_tabStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelMain_tabStatus.Location = new System.Drawing.Point(4, 4);
            this.TableLayoutPanelMain_tabStatus.Margin = new System.Windows.Forms.Padding(4);
            this.TableLayoutPanelMain_tabStatus.Name = "TableLayoutPanelMain_tabStatus";
            this.TableLayoutPanelMain_tabStatus.RowCount = 4;
            this.TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelMain_tabStatus.Size = new System.Drawing.Size(1043, 682);
            this.TableLayoutPanelMain_tabStatus.TabIndex = 15;
            // 
            // gbModuleStatus
            // 
            this.gbModuleStatus.AutoSize = true;
            this.gbModuleStatus.Controls.Add(this.tableLayoutPanel_gbModuleStatus);
            this.gbModuleStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbModuleStatus.Location = new System.Drawing.Point(4, 4);
            this.gbModuleStatus.Margin = new System.Windows.Forms.Padding(4);
            this.gbModuleStatus.Name = "gbModuleStatus";
            this.gbModuleStatus.Padding = new System.Windows.Forms.Padding(4);
            this.gbModuleStatus.Size = new System.Drawing.Size(234, 217);
            this.gbModuleStatus.TabIndex = 13;
            this.gbModuleStatus.TabStop = false;
            this.gbModuleStatus.Text = "Module Status";
            // 
            // tableLayoutPanel_gbModuleStatus
            // 
            this.tableLayoutPanel_gbModuleStatus.AutoSize = true;
            this.tableLayoutPanel_gbModuleStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_gbModuleStatus.ColumnCount = 2;
            this.tableLayoutPanel_gbModuleStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbModuleStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbModuleStatus.Controls.Add(this.lblState, 0, 0);
            this.tableLayoutPanel_gbModuleStatus.Controls.Add(this.txtState, 1, 0);
            this.tableLayoutPanel_gbModuleStatus.Controls.Add(this.lblType, 0, 1);
            this.tableLayoutPanel_gbModuleStatus.Controls.Add(this.txtType, 1, 1);
            this.tableLayoutPanel_gbModuleStatus.Controls.Add(this.lblPluggedIn, 0, 2);
            this.tableLayoutPanel_gbModuleStatus.Controls.Add(this.txtPluggedIn, 1, 2);
            this.tableLayoutPanel_gbModuleStatus.Controls.Add(this.lblBusType, 0, 3);
            this.tableLayoutPanel_gbModuleStatus.Controls.Add(this.txtBusType, 1, 3);
            this.tableLayoutPanel_gbModuleStatus.Controls.Add(this.lblCPULoad, 0, 4);
            this.tableLayoutPanel_gbModuleStatus.Controls.Add(this.txtCPULoad, 1, 4);
            this.tableLayoutPanel_gbModuleStatus.Controls.Add(this.lblOnline, 0, 5);
            this.tableLayoutPanel_gbModuleStatus.Controls.Add(this.txtOnline, 1, 5);
            this.tableLayoutPanel_gbModuleStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gbModuleStatus.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel_gbModuleStatus.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel_gbModuleStatus.Name = "tableLayoutPanel_gbModuleStatus";
            this.tableLayoutPanel_gbModuleStatus.RowCount = 7;
            this.tableLayoutPanel_gbModuleStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbModuleStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbModuleStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbModuleStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbModuleStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbModuleStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbModuleStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gbModuleStatus.Size = new System.Drawing.Size(226, 192);
            this.tableLayoutPanel_gbModuleStatus.TabIndex = 11;
            // 
            // lblState
            // 
            this.lblState.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(37, 7);
            this.lblState.Margin = new System.Windows.Forms.Padding(4);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(45, 17);
            this.lblState.TabIndex = 4;
            this.lblState.Text = "State:";
            // 
            // txtState
            // 
            this.txtState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtState.Location = new System.Drawing.Point(90, 4);
            this.txtState.Margin = new System.Windows.Forms.Padding(4);
            this.txtState.MinimumSize = new System.Drawing.Size(132, 4);
            this.txtState.Name = "txtState";
            this.txtState.ReadOnly = true;
            this.txtState.Size = new System.Drawing.Size(132, 24);
            this.txtState.TabIndex = 8;
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(34, 39);
            this.lblType.Margin = new System.Windows.Forms.Padding(4);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(48, 17);
            this.lblType.TabIndex = 5;
            this.lblType.Text = "Type :";
            // 
            // txtType
            // 
            this.txtType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtType.Location = new System.Drawing.Point(90, 36);
            this.txtType.Margin = new System.Windows.Forms.Padding(4);
            this.txtType.MinimumSize = new System.Drawing.Size(132, 4);
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            this.txtType.Size = new System.Drawing.Size(132, 24);
            this.txtType.TabIndex = 9;
            // 
            // lblPluggedIn
            // 
            this.lblPluggedIn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPluggedIn.AutoSize = true;
            this.lblPluggedIn.Location = new System.Drawing.Point(4, 71);
            this.lblPluggedIn.Margin = new System.Windows.Forms.Padding(4);
            this.lblPluggedIn.Name = "lblPluggedIn";
            this.lblPluggedIn.Size = new System.Drawing.Size(78, 17);
            this.lblPluggedIn.TabIndex = 6;
            this.lblPluggedIn.Text = "Plugged In:";
            // 
            // txtPluggedIn
            // 
            this.txtPluggedIn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPluggedIn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPluggedIn.Location = new System.Drawing.Point(90, 68);
            this.txtPluggedIn.Margin = new System.Windows.Forms.Padding(4);
            this.txtPluggedIn.MinimumSize = new System.Drawing.Size(132, 4);
            this.txtPluggedIn.Name = "txtPluggedIn";
            this.txtPluggedIn.ReadOnly = true;
            this.txtPluggedIn.Size = new System.Drawing.Size(132, 24);
            this.txtPluggedIn.TabIndex = 10;
            // 
            // lblBusType
            // 
            this.lblBusType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBusType.AutoSize = true;
            this.lblBusType.Location = new System.Drawing.Point(8, 103);
            this.lblBusType.Margin = new System.Windows.Forms.Padding(4);
            this.lblBusType.Name = "lblBusType";
            this.lblBusType.Size = new System.Drawing.Size(74, 17);
            this.lblBusType.TabIndex = 7;
            this.lblBusType.Text = "Bus Type :";
            // 
            // txtBusType
            // 
            this.txtBusType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtBusType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBusType.Location = new System.Drawing.Point(90, 100);
            this.txtBusType.Margin = new System.Windows.Forms.Padding(4);
            this.txtBusType.MinimumSize = new System.Drawing.Size(132, 4);
            this.txtBusType.Name = "txtBusType";
            this.txtBusType.ReadOnly = true;
            this.txtBusType.Size = new System.Drawing.Size(132, 24);
            this.txtBusType.TabIndex = 11;
            // 
            // lblCPULoad
            // 
            this.lblCPULoad.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCPULoad.AutoSize = true;
            this.lblCPULoad.Location = new System.Drawing.Point(5, 135);
            this.lblCPULoad.Margin = new System.Windows.Forms.Padding(4);
            this.lblCPULoad.Name = "lblCPULoad";
            this.lblCPULoad.Size = new System.Drawing.Size(77, 17);
            this.lblCPULoad.TabIndex = 12;
            this.lblCPULoad.Text = "CPU Load :";
            // 
            // txtCPULoad
            // 
            this.txtCPULoad.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCPULoad.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCPULoad.Location = new System.Drawing.Point(90, 132);
            this.txtCPULoad.Margin = new System.Windows.Forms.Padding(4);
            this.txtCPULoad.MinimumSize = new System.Drawing.Size(132, 4);
            this.txtCPULoad.Name = "txtCPULoad";
            this.txtCPULoad.ReadOnly = true;
            this.txtCPULoad.Size = new System.Drawing.Size(132, 24);
            this.txtCPULoad.TabIndex = 13;
            // 
            // lblOnline
            // 
            this.lblOnline.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOnline.AutoSize = true;
            this.lblOnline.Location = new System.Drawing.Point(19, 167);
            this.lblOnline.Margin = new System.Windows.Forms.Padding(4);
            this.lblOnline.Name = "lblOnline";
            this.lblOnline.Size = new System.Drawing.Size(63, 17);
            this.lblOnline.TabIndex = 14;
            this.lblOnline.Text = "On Line :";
            // 
            // txtOnline
            // 
            this.txtOnline.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtOnline.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOnline.Location = new System.Drawing.Point(90, 164);
            this.txtOnline.Margin = new System.Windows.Forms.Padding(4);
            this.txtOnline.MinimumSize = new System.Drawing.Size(132, 4);
            this.txtOnline.Name = "txtOnline";
            this.txtOnline.ReadOnly = true;
            this.txtOnline.Size = new System.Drawing.Size(132, 24);
            this.txtOnline.TabIndex = 15;
            // 
            // gbWeldStatus
            // 
            this.gbWeldStatus.AutoSize = true;
            this.gbWeldStatus.Controls.Add(this.tableLayoutPanel_gbWeldStatus);
            this.gbWeldStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbWeldStatus.Location = new System.Drawing.Point(246, 4);
            this.gbWeldStatus.Margin = new System.Windows.Forms.Padding(4);
            this.gbWeldStatus.Name = "gbWeldStatus";
            this.gbWeldStatus.Padding = new System.Windows.Forms.Padding(4);
            this.gbWeldStatus.Size = new System.Drawing.Size(272, 217);
            this.gbWeldStatus.TabIndex = 12;
            this.gbWeldStatus.TabStop = false;
            this.gbWeldStatus.Text = "Weld Status";
            // 
            // tableLayoutPanel_gbWeldStatus
            // 
            this.tableLayoutPanel_gbWeldStatus.AutoSize = true;
            this.tableLayoutPanel_gbWeldStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_gbWeldStatus.ColumnCount = 2;
            this.tableLayoutPanel_gbWeldStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbWeldStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_gbWeldStatus.Controls.Add(this.lblWeldState, 0, 0);
            this.tableLayoutPanel_gbWeldStatus.Controls.Add(this.txtWeldState, 1, 0);
            this.tableLayoutPanel_gbWeldStatus.Controls.Add(this.lblReadyStatus, 0, 1);
            this.tableLayoutPanel_gbWeldStatus.Controls.Add(this.txtReadyStatus, 1, 1);
            this.tableLayoutPanel_gbWeldStatus.Controls.Add(this.lblJobNumber, 0, 2);
            this.tableLayoutPanel_gbWeldStatus.Controls.Add(this.txtJobNumber, 1, 2);
            this.tableLayoutPanel_gbWeldStatus.Controls.Add(this.lblLimitsNow, 0, 3);
            this.tableLayoutPanel_gbWeldStatus.Controls.Add(this.txtLimitsNow, 1, 3);
            this.tableLayoutPanel_gbWeldStatus.Controls.Add(this.lblLimitsWeld, 0, 4);
            this.tableLayoutPanel_gbWeldStatus.Controls.Add(this.txtLimitsWeld, 1, 4);
            this.tableLayoutPanel_gbWeldStatus.Controls.Add(this.lblJMwCorrection, 0, 5);
            this.tableLayoutPanel_gbWeldStatus.Controls.Add(this.txtJMwCorrection, 1, 5);
            this.tableLayoutPanel_gbWeldStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gbWeldStatus.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel_gbWeldStatus.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gbWeldStatus.Name = "tableLayoutPanel_gbWeldStatus";
            this.tableLayoutPanel_gbWeldStatus.RowCount = 7;
            this.tableLayoutPanel_gbWeldStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_gbWeldStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gbWeldStatus.Size = new System.Drawing.Size(264, 192);
            this.tableLayoutPanel_gbWeldStatus.TabIndex = 11;
            // 
            // lblWeldState
            // 
            this.lblWeldState.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWeldState.AutoSize = true;
            this.lblWeldState.Location = new System.Drawing.Point(40, 7);
            this.lblWeldState.Margin = new System.Windows.Forms.Padding(4);
            this.lblWeldState.Name = "lblWeldState";
            this.lblWeldState.Size = new System.Drawing.Size(80, 17);
            this.lblWeldState.TabIndex = 4;
            this.lblWeldState.Text = "Weld State:";
            // 
            // txtWeldState
            // 
            this.txtWeldState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtWeldState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWeldState.Location = new System.Drawing.Point(128, 4);
            this.txtWeldState.Margin = new System.Windows.Forms.Padding(4);
            this.txtWeldState.MinimumSize = new System.Drawing.Size(132, 4);
            this.txtWeldState.Name = "txtWeldState";
            this.txtWeldState.ReadOnly = true;
            this.txtWeldState.Size = new System.Drawing.Size(132, 24);
            this.txtWeldState.TabIndex = 8;
            // 
            // lblReadyStatus
            // 
            this.lblReadyStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReadyStatus.AutoSize = true;
            this.lblReadyStatus.Location = new System.Drawing.Point(21, 39);
            this.lblReadyStatus.Margin = new System.Windows.Forms.Padding(4);
            this.lblReadyStatus.Name = "lblReadyStatus";
            this.lblReadyStatus.Size = new System.Drawing.Size(99, 17);
            this.lblReadyStatus.TabIndex = 5;
            this.lblReadyStatus.Text = "Ready Status :";
            // 
            // txtReadyStatus
            // 
            this.txtReadyStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtReadyStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadyStatus.Location = new System.Drawing.Point(128, 36);
            this.txtReadyStatus.Margin = new System.Windows.Forms.Padding(4);
            this.txtReadyStatus.MinimumSize = new System.Drawing.Size(132, 4);
            this.txtReadyStatus.Name = "txtReadyStatus";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
        #endregion DesignerCode

    }

    #endregion
}
