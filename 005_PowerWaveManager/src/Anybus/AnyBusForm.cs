/*
 * Declares the state and the Windows Forms controls of the AnyBusForm partial class, a
 * PowerWaveManagerForm subclass, and contains no methods or logic of its own. The form-level
 * fields are plain values, an array, a thread reference and settings objects. Each keeps its
 * default of null, zero or false until assigned, except the module list and the cancellation token
 * source, which are created with every form instance. The designer fields hold controls typed as
 * tab pages, group boxes, table layout panels, list views with column headers, numeric up-downs,
 * radio buttons, check boxes, combo boxes, a status strip and a timer.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using GARSAREX;
using GarroRix;
using GARSAREXSerial;
using PowerWaveManager.BusinessLogic;
using PWMLib;

namespace PowerWaveManager.Anybus
{
    public partial class AnyBusForm : PowerWaveManagerForm
    {
        #region Form level variable declarations go here
        /// <summary>
        /// The qualified path is required here. Inside namespace PowerWaveManager.Anybus a bare
        /// Anybus would bind to that enclosing namespace rather than to a type, so the name goes
        /// through BusinessLogic, which resolves to PowerWaveManager.BusinessLogic. The field stays
        /// null until assigned.
        /// </summary>
        private BusinessLogic.BackupClasses.Anybus anybusSettings;
        private WeldModeListClass weldModeListClass;
        /// <summary>
        /// Null until an array is assigned, so reading its Length or any element before then throws
        /// a NullReferenceException.
        /// </summary>
        private int[] arcLinkObjects;
        private int gotJobListFrom;
        /// <summary>
        /// Holds an int, not a timer object, and starts at zero for each new form instance.
        /// </summary>
        private int keepAliveTimer;
        /// <summary>
        /// This bool and the two flags below it all start false for every new form instance until
        /// code sets them.
        /// </summary>
        private bool lookingAtBackup;
        private bool updateTraceItems;
        private bool modified;
        /// <summary>
        /// Null until a thread is assigned. A System.Threading.Thread object can be started only
        /// once, so each separate run needs a new Thread instance stored in this field.
        /// </summary>
        private System.Threading.Thread updateThread;
        /// <summary>
        /// Starts false, like the other bool fields, until something sets it.
        /// </summary>
        private bool ThreadTerminate;

        /// <summary>
        /// Created together with the form, so it is an empty, non-null list from construction
        /// onward and can be enumerated or added to without a null check.
        /// </summary>
        private List<AnyBusModuleClass> moduleList = new List<AnyBusModuleClass>();

        /// <summary>
        /// Created together with the form and not yet cancelled, so its Token is usable from
        /// construction. Once Cancel has been called, every token taken from this source reports
        /// cancellation. The source implements IDisposable.
        /// </summary>
        private CancellationTokenSource tokenSource = new CancellationTokenSource();

        #endregion Form level variable declarations go here

        #region Designer controls
        /// <summary>
        /// As an IContainer it can hold the components added to it and dispose them together. It is
        /// null until assigned.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// None of the designer fields from here on has an initializer, so every one of them is
        /// null until assigned. Being private, they can be reached only from code of AnyBusForm
        /// itself.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabStatus;
        private GroupBox gbModuleStatus;
        private TextBox txtOnline;
        private Label lblOnline;
        private TextBox txtCPULoad;
        private Label lblCPULoad;
        private TextBox txtBusType;
        private TextBox txtPluggedIn;
        private TextBox txtType;
        private TextBox txtState;
        private Label lblBusType;
        private Label lblPluggedIn;
        private Label lblType;
        private Label lblState;
        private TabPage tabJobSetup;
        private Label lbl_JobNumber;
        private GroupBox gbSendJobtoWelder;
        private Button btn_invalidate_job;
        private Button btn_SendJob;
        private NumericUpDown ud_SetJob;
        private GroupBox gbGetJobfromWelder;
        private Button btn_GetJob;
        private NumericUpDown ud_GetJob;
        private MaskedTextBox txt_JobName;
        private Label lbl_JobName;
        private ListViewDblBuf lv_Parameters_List;
        private ColumnHeader ch_Parameter;
        private ColumnHeader ch_Value;
        private GroupBox gbFileData;
        private Label txt_FileDate;
        private TextBox txt_FileDescription;
        private Label lbl_Jobs_List_status;
        private Button btn_Get_Job_Status_in_Welder;
        private Button btn_Download_Jobs_to_Welder;
        private TextBox txt_JobFileName;
        private Button btn_View_Jobs_in_File;
        private Button btn_Upload_Jobs_from_Welder;
        private Label lbl_JobFileName;
        private TabPage tabGroups;
        private Button btn_Get_All_Group_Information;
        private Button btn_Invalidate_Group;
        private Button btn_Get_Jobs_in_Group;
        private NumericUpDown ud_Group_Number;
        private GroupBox gbSetJobinGroup;
        private NumericUpDown ud_Group_Job_Number;
        private Label lbl_Group_Job_Number;
        private Button btn_Clear_Group_Job_Number;
        private Button btn_Set_Group_Job_Number;
        private Label lbl_Group_Number;
        private GroupBox gbGroupInformation;
        private GroupBox gbSetGroupName;
        private Label lbl_GroupName;
        private TextBox txt_GroupName;
        private Button btn_Set_GroupName;
        private TabPage tabTrace;
        private TextBox txt_Trace_Index;
        private TextBox txt_Trace_Number_of_Records;
        private Label lbl_Trace_Index;
        private Label lbl_Trace_Number_of_Records;
        private GroupBox gbTraceFilter;
        private CheckBox cb_F8_Events;
        private CheckBox cb_F7_IO;
        private CheckBox cb_F6_Commands;
        private CheckBox cb_F5_Arc_Status;
        private CheckBox cb_F4_Set_WFS;
        private CheckBox cb_F3_A520;
        private CheckBox cb_F2_Weld_State;
        private CheckBox cb_F1_Feedbacks;
        private GroupBox gbTraceLogging;
        private RadioButton rb_Trace_Type_Continious;
        private RadioButton rb_Trace_Type_Stop_on_Full;
        private Button btnSaveTrace;
        private Button btnReadTrace;
        private Button btnStopTrace;
        private Button btnStartTrace;
        private ListViewDblBuf lv_Trace;
        private ColumnHeader ch_Number;
        private ColumnHeader ch_Time;
        private ColumnHeader ch_Type;
        private ColumnHeader ch_Data;
        private TabPage tabConfiguration;
        private GroupBox gbDeviceNet;
        private Label lbl_DN_BaudRate;
        private Button btn_DN_Set;
        private Button btn_DN_Get;
        private Label lbl_DN_MacID;
        private GroupBox gbGeneralSettings;
        private GroupBox gbWFSFeedbackUnits;
        private RadioButton rb_WFS_Units_Metric;
        private RadioButton rb_WFS_Units_English;
        private Button btn_Configuration_Set;
        private GroupBox gbEnableBurnbackonFault;
        private RadioButton rb_BurnBack_on_Fault_Disable;
        private RadioButton rb_BurnBack_on_Fault_Enable;
        private GroupBox gbWireStickCheck;
        private RadioButton rb_WireStickCheck_Disable;
        private RadioButton rb_WireStickCheck_Enable;
        private Button btn_Configuration_Get;
        private StatusStrip ssInterfaceInfo;
        private ToolStripStatusLabel lbl_Info1_MacID;
        private ToolStripStatusLabel lbl_Info2_AuxID;
        private ToolStripStatusLabel lbl_Info3_IPAddr;
        private ToolStripStatusLabel lbl_Info4_AuxRsvd;
        /// <summary>
        /// Written with its full namespace because both System.Threading and System.Windows.Forms
        /// are imported and each declares a Timer type, so a bare Timer would be ambiguous. A
        /// Windows Forms timer raises Tick on the UI thread, so its handler can touch these
        /// controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private GroupBox gbSetProductionMonitoringProfile;
        private RadioButton rb_PM_Profile_Write_Disable;
        private RadioButton rb_PM_Profile_Write_Enable;
        private TabPage tabJobSearch;
        private GroupBox gbJobSearch;
        private Button btn_Get_Types;
        private Label lbl_Starting_Job;
        private ComboBox cb_Search4_WireType;
        private ComboBox cb_Search3_WireSize;
        private ComboBox cb_Search2_GasType;
        private ComboBox cb_Search1_ProcessType;
        private Button btn_Job_Search;
        private GroupBox gbSearchCriteria;
        private ListBox lv_Found_Jobs;
        private GroupBox gbSaveRestoretoWelder;
        private TextBox txt_Group_FileName;
        private Button btn_Groups_to_File;
        private Button btn_Groups_to_Welder;
        private Label txt_Group_FileDate;
        private Label lbl_Group_FileName;
        private TextBox txt_Group_Desciption;
        private Label lblModule;
        private Label txtModule;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelModuleSelect;
        private Label lblModuleSelect;
        private ComboBox comboModuleSelect;
        private Button btnBlinkLight;
        private TableLayoutPanel tableLayoutPanelControl1;
        private TableLayoutPanel TableLayoutPanelMain_tabStatus;
        private TableLayoutPanel tableLayoutPanel_gbModuleStatus;
        private GroupBox gbWeldStatus;
        private TableLayoutPanel tableLayoutPanel_gbWeldStatus;
        private Label lblWeldState;
        private TextBox txtWeldState;
        private Label lblReadyStatus;
        private TextBox txtReadyStatus;
        private Label lblJobNumber;
        private TextBox txtJobNumber;
        private Label lblLimitsNow;
        private TextBox txtLimitsNow;
        private Label lblLimitsWeld;
        private TextBox txtLimitsWeld;
        private Label lblJMwCorrection;
        private TextBox txtJMwCorrection;
        private TableLayoutPanel tableLayoutPanel_tabJobSetup;
        private TableLayoutPanel tableLayoutPanel_Parameters;
        private TableLayoutPanel tableLayoutPanel_gbFileData;
        private TableLayoutPanel tableLayoutPanel_gbgetJobfromWelder;
        private TableLayoutPanel tableLayoutPanel_gbSendJobtoWelder;
        private TableLayoutPanel tableLayoutPanel_tabGroups;
        private TableLayoutPanel tableLayoutPanel_gbSetGroupName;
        private TableLayoutPanel tableLayoutPanel_gbSetJobInGroup;
        private TableLayoutPanel tableLayoutPanel_gbGroupInformation;
        private TableLayoutPanel tableLayoutPanel_gbSaveRestoretoWelder;
        private TableLayoutPanel tableLayoutPanel_tabTrace;
        private TableLayoutPanel tableLayoutPanel_ButtonsSettings;
        private TableLayoutPanel tableLayoutPanelButtons;
        private TableLayoutPanel tableLayoutPanel_gbTraceLogging;
        private TableLayoutPanel tableLayoutPanel_gbTraceFilter;
        private TableLayoutPanel tableLayoutPanel_tabConfiguration;
        private TableLayoutPanel tableLayoutPanel_gbGeneralSettings;
        private TableLayoutPanel tableLayoutPanel_gbWireStickCheck;
        private TableLayoutPanel tableLayoutPanel_gbWFSFeedback;
        private TableLayoutPanel tableLayoutPanel_gbEnableBurnback;
        private TableLayoutPanel tableLayoutPanel_gbSetProductionMonitoring;
        private TableLayoutPanel tableLayoutPanel_GenSettingsButtons;
        private TableLayoutPanel tableLayoutPanel_gbDeviceNet;
        private TableLayoutPanel tableLayoutPanel_DeviceNetButtons;
        private TableLayoutPanel tableLayoutPanel_JobSearch;
        private TableLayoutPanel tableLayoutPanel_gbJobSearch;
        private TableLayoutPanel tableLayoutPanel_gbMask;
        private Button btnApply;
        private NumericUpDown ud_DN_MacID;
        private ComboBox cb_DN_BaudRate;
        private Button btn_JobFilename_Browse;
        private Button btn_Group_FileName_Browse;
        private Label lbl_Group_FileDate;
        private Label lbl_FileDate;
        private Label label1;
        private Label lbl_FileDescription;
        private ListViewDblBuf lv_Jobs_List;
        private ColumnHeader ch_JobNumber;
        private ColumnHeader ch_JobStatus;
        private ColumnHeader ch_JobName;
        private ColumnHeader ch_JobWeldMode;
        private NumericUpDown ud_Starting_Job;
        private ListViewDblBuf lv_Jobs_in_Group;
        private ColumnHeader ch_GroupNumber;
        private ColumnHeader ch_GroupName;
        private ColumnHeader ch_JobsInGroup;
        private GroupBox gbSaveJobtoFile;
        private TableLayoutPanel tableLayoutPanel_gbSaveJobtoFile;
        private NumericUpDown ud_SJTF;
        private Button btn_save_job_to_file;
        private Button btn_IJinFile;
        private ColumnHeader ch_JobWeldMode_gasType;
        private ColumnHeader ch_JobWeldMode_wireType;
        private ColumnHeader ch_JobWeldMode_wireSize;
        private ColumnHeader ch_JobWeldMode_procType;
        private ColumnHeader ch_JobWeldMode_procName;
        private ColumnHeader ch_JobWeldMode_procDesc;
        private ColumnHeader ch_JobWeldMode_procWaveform;
        private Label lbl_Found_Jobs;
        private Label lbl_Ending_Job;
        private NumericUpDown ud_Ending_Job;
        private Button btn_Print_Job_File;
        private TableLayoutPanel tableLayoutPanel_JobCreate;
        private SplitContainer splitContainer_tabJobSetup;
        private TabPage tabDebug;
        private TableLayoutPanel tableLayoutPanel_tabDebug;
        private GroupBox gbFeedbacks;
        private TableLayoutPanel tableLayoutPanel_gbFeedbacks;
        private Label lbl_SFB1_Voltage;
        private TextBox txt_SFB1_Voltage;
        private Label lbl_SFB2_Current;
        private TextBox txt_SFB2_Current;
        private Label lbl_SFB3_WFS;
        private TextBox txt_SFB3_WFS;
        private Label lbl_SF84_WD_Motor_Current;
        private TextBox txt_SFB4_WD_Motor_Current;
        private GroupBox gbWeldController;
        private TableLayoutPanel tableLayoutPanel_gbWeldController;
        private TextBox txtOutputDisable;
        private Label lblOutputDisable;
        private Label lblWeldMode;
        private TextBox txtWeldMode;
        private Label lblWorkPoint;
        private TextBox txtWorkPoint;
        private Label lblTrim;
        private TextBox txtTrim;
        private Label lblWC1;
        private TextBox txtWC1;
        private Label lblWC2;
        private TextBox txtWC2;
        private Label lblWC3;
        private TextBox txtWC3;
        private Label lblWC4;
        private TextBox txtWC4;
        private Label lblTouchSenseCommand;
        private TextBox txtTouchSenseCommand;
        private Label lblOutputCommand;
        private TextBox txtOutputCommand;
        private GroupBox gbCommStatus;
        private TableLayoutPanel tableLayoutPanel_gbCommStatus;
        private Label lbl_S1_IO_Stats;
        private TextBox txt_S1_IO_Stats;
        private Label lbl_S2_IO;
        private TextBox txt_S2_IO;
        private Label lbl_WeldState;
        private Label txt_WeldState;
        private TableLayoutPanel tableLayoutPanel_IOD;
        private GroupBox gbIODO0;
        private TableLayoutPanel tableLayoutPanel_gbIODO0;
        private Label lbl_IODO0_80_Misc_Flt;
        private Label lbl_IODO0_40_Wire_Stick;
        private Label lbl_IODO0_20_WC_Flt;
        private Label lbl_IODO0_10_Water_Flt;
        private Label lbl_IODO0_08_WD_Flt;
        private Label lbl_IODO0_04_Gas_Flt;
        private Label lbl_IODO0_02_Touch_Sense;
        private Label lbl_IODO0_01_Arc;
        private GroupBox gbIODO1;
        private TableLayoutPanel tableLayoutPanel_gbIOD01;
        private Label lbl_IODO1_80_Srv_Rq_Cmplt;
        private Label lbl_IODO1_40_Unused;
        private Label lbl_IODO1_20_AB_Flt;
        private Label lbl_IODO1_10_PM_Lim;
        private Label lbl_IODO1_08_PM_Flt;
        private Label lbl_IODO1_04_Weld_Done;
        private Label lbl_IODO1_02_Limit_Err;
        private Label lbl_IODO1_01_In_Ser_Mode;
        private GroupBox gbIODI0;
        private TableLayoutPanel tableLayoutPanel_gbIODI0;
        private Label lbl_IODI0_80_Grp_Num_msb;
        private Label lbl_IODI0_40_Grp_Num_lsb;
        private Label lbl_IODI0_20_Ser_Rq;
        private Label lbl_IODI0_10_Unused;
        private Label lbl_IODI0_08_Ser_Mode;
        private Label lbl_IODI0_04_JM_w_Correction;
        private Label lbl_IODI0_02_Unused;
        private Label lbl_IODI0_01_Trigger;
        private GroupBox gbIODI1;
        private TableLayoutPanel tableLayoutPanel_gbIODI1;
        private Label lbl_IODI1_80_PM_Flt_Reset;
        private Label lbl_IODI1_40_Weld_Disable;
        private Label lbl_IODI1_20_Unused;
        private Label lbl_IODI1_10_Touch_Sense;
        private Label lbl_IODI1_08_Flt_Reset;
        private Label lbl_IODI1_04_CI_Reverse;
        private Label lbl_IODI1_02_CI_Forward;
        private Label lbl_IODI1_01_Gas_On;
        private CheckBox chk_Search2_GasType;
        private CheckBox chk_Search3_WireSize;
        private CheckBox chk_Search4_WireType;
        private CheckBox chk_Search1_ProcessType;
        private TableLayoutPanel tableLayoutPanel_gbSearchCriteria;
        private GroupBox gbSearchMask;
        private GroupBox gb_PM_Profile_SelectMethod;
        private TableLayoutPanel tableLayoutPanel_PM_Profile_SelectMethod;
        private RadioButton rb_PM_Profile_SelectMethod_UsingIO;
        private RadioButton rb_PM_Profile_SelectMethod_UsingJobParameters;
        private GroupBox gbGetDeleteGroup;
        private TableLayoutPanel tableLayoutPanel_gbGroupInfo;
        private GroupBox groupBox44;
        private NumericUpDown nup_Trim_User_Adj_Low;
        private Label label88;
        private NumericUpDown nup_Trim_User_Adj_Hi;
        private Label label89;
        private GroupBox gbProfibus;
        private TableLayoutPanel tableLayoutPanel_gbProfibus;
        private Label lbl_PB_Node_Addr;
        private NumericUpDown ud_PB_Node_Addr;
        private TableLayoutPanel tableLayoutPanel_ProfibusButtons;
        private Button btn_PB_Set_Node_Addr;
        private Button btn_PB_Get_Node_Addr;
        private GroupBox groupBox43;
        private NumericUpDown nup_WP_User_Adj_Low;
        private Label label87;
        private NumericUpDown nup_WP_User_Adj_Hi;
        private Label label67;
        private ListViewDblBuf lv_ULimits;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private Button btn_Get_AB_UserData;
        #endregion Designer controls
    }
}
