/*
 * Shows and edits the Ethernet settings of either a live welding-system module or a saved backup
 * snapshot, chosen by whether the constructor gets a backup object. In live mode, Load fills the
 * form from the controller's module list and starts a polling loop. The loop wakes every 500 ms
 * and refreshes the diagnostics tab or the ArcLink XT trace controls, depending on the selected
 * tab. In backup mode, Load fills the same controls from stored raw values, removes the trace tab,
 * and no polling runs. On closing, unapplied changes can be applied, then the token that ends the
 * loop is cancelled, and Dispose frees it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.CustomControls;
using GARSAREX;
using GarroRix;

namespace PowerWaveManager
{
    /// <summary>
    /// Change Ethernet Settings
    /// </summary>
    public partial class EthernetSetupForm : PowerWaveManagerForm
    {
        #region Private Fields 

        /// <summary>
        /// Sizes traceItems, which holds MaxTraceRecords + 1 slots, so 4001 entries.
        /// </summary>
        protected internal const int MaxTraceRecords = 4000;
        /// <summary>
        /// Created at the end of the constructor; the module queries and the trace reads through
        /// its EnetAddress all go through it.
        /// </summary>
        private readonly EthernetClass formController;
        /// <summary>
        /// Assigned only in live mode and otherwise left at 0; it is checked against moduleList
        /// bounds both in ConfigureDisplay and on every polling pass.
        /// </summary>
        private readonly int selectedModuleIndex;
        /// <summary>
        /// Null until ConfigureDisplay runs, which is why the polling loop tests it for null before
        /// indexing.
        /// </summary>
        private List<PowerWaveManagerEthernetModule> moduleList;
        /// <summary>
        /// Set only in backup mode; ConfigureDisplayForBackup converts its raw address values to
        /// text.
        /// </summary>
        private EthernetSettings enetBackup;
        /// <summary>
        /// Set once in the constructor; it decides which Load path runs and which editing controls
        /// stay enabled.
        /// </summary>
        private bool lookingAtBackup;
        /// <summary>
        /// Read on closing to decide whether to offer applying the pending settings.
        /// </summary>
        private bool modified = false;
        private bool deleteCommTab;
        /// <summary>
        /// Item count of cb_Enet_Comm, taken right after InitializeComponent, before anything else
        /// can change the combo box.
        /// </summary>
        private int numberOfSpeedAndDuplexItems;

        /// <summary>
        /// While true, the polling loop does not treat the trace tab as displayed; ConfigureDisplay
        /// clears it before DisplaySelectedModuleInfo runs, and backup mode sets it.
        /// </summary>
        private bool deleteTraceTab;
        private ListViewItem[] traceItems = new ListViewItem[MaxTraceRecords + 1];
        private List<TraceRecord> traceRecords = null;
        /// <summary>
        /// Exists only in live mode; it is created in Load, cancelled in FormClosing to stop the
        /// loop, and disposed in Dispose.
        /// </summary>
        private CancellationTokenSource tokenSource = null;
        /// <summary>
        /// When true, the next SetTraceControls call reloads the logging mode and filter from the
        /// device. The polling loop sets it again whenever another tab is selected, so each return
        /// to the trace tab rereads them once.
        /// </summary>
        private bool readTraceItems = true;
        private ushort[] arclinkObjClasses = new ushort[128];

        #endregion Private Fields 

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private Button btnApply;
        private GroupBox gbCurrentSettings;
        private Label lblCurrentIP;
        private Label lblIP;
        private Label lblCurrentMAC;
        private Label lblCurrentGateway;
        private Label lblCurrentSubnet;
        private Label lblMAC;
        private Label lblGateway;
        private Label lblSubnet;
        private TabControl tabControlSetup;
        private TabPage tabPageTCP;
        private TabPage tabPageSecurity;
        private RadioButton radioDHCP;
        private Label labelCustomGateway;
        private Label labelCustomSubnet;
        private Label labelCustomIP;
        private RadioButton radioStaticIP;
        private GroupBox gbIPConnectPermission;
        private GroupBox gbIPControlPermission;
        private Label lblTo2;
        private TextBox txtControlTo;
        private TextBox txtControlFrom;
        private Label lblTo1;
        private TextBox txtConnectTo;
        private TextBox txtConnectFrom;
        private Button btnBlinkLight;
        private TabControl tabControlEnet;
        private TabPage tabConfiguration;
        private TabPage tabDiagnostics;
        private TextBox txtEthernetStats;
        private Label lblEthernetStats;
        private Label lblLinkSpeed;
        private TextBox txtUdpStats;
        private Label lblUdpStats;
        private TextBox txtRxStats;
        private Label lblRxStats;
        private TextBox txtTxStats;
        private Label lblTxStats;
        private Label lblLEDFunctionStatus;
        private Label lblLEDFunction;
        private Label lblDuplexModeStatus;
        private Label lblDuplexMode;
        private Label lblLinkSpeedStatus;
        private Label lblWhoControlIP;
        private Label lblWhoConnectIP;
        private Label lblCpuLoad;
        private ProgressBar pbCpuLoad;
        private LEDLight ledPhysicalLink;
        private Label lblPhysicalLink;
        private ListViewDblBuf lstConnections;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader5;
        private ImageList imageList1;
        private TabPage tabPageComm;
        private Label lb_enet_comm_text;
        private ComboBox cb_Enet_Comm;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelSelectModule;
        private TableLayoutPanel tableLayoutPanelCurrentSettings;
        private TableLayoutPanel tableLayoutPanelTCPIPSetup;
        private TableLayoutPanel tableLayoutPanelSecuritySetup;
        private TableLayoutPanel tableLayoutPanelConnectPowerWave;
        private TableLayoutPanel tableLayoutPanelControlPowerWave;
        private TableLayoutPanel tableLayoutPanelDiagnostics;
        private TableLayoutPanel tableLayoutPanelConfiguration;
        private Label lblModule;
        private Label txtModule;
        private TabPage tabArclinkXTTrace;
        private GroupBox groupBoxDisplayFilterOptions;
        private CheckBox cbTraceLogFeedbacks;
        private TextBox tbTraceRecordCount;
        private Label lbl_trace_no_recs;
        private GroupBox groupBox21;
        private RadioButton rbTraceTypeContinuous;
        private RadioButton rbTraceLoggingFillBuffer;
        private TableLayoutPanel tableLayoutPanel_ArcLinkXTTrace;
        private TableLayoutPanel tableLayoutPanel_Buttons;
        private Button btnStartTrace;
        private Button btnStopTrace;
        private Button btnReadTrace;
        private Button btnSaveTrace;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox grpbox_ArlinkXT;
        private CheckBox cb_XT_Enable;
        private Label lb_XT_sendport;
        private TextBox tb_XT_Send_Port;
        private GroupBox grpbox_XT_directSend;
        private CheckBox cb_XT_Enable_DirectIP;
        private TextBox tb_PC_MAC_LOW;
        private TextBox tb_PC_MAC_HI;
        private TextBox tb_PC_IP;
        private Label label106;
        private Label label105;
        private Label label104;
        private TabPage tabPageFirewall;
        private TableLayoutPanel tableLayoutFirewall;
        private RadioButton rbDisableFirewall;
        private RadioButton rbEnableFirewall;
        private CheckBox cbFilterTCP;
        private CheckBox cbFilterUDP;
        private CheckBox cbFilterAll;
        private GroupBox groupBox2;
        private PictureBox hlpFilterTCPTraffic;
        private PictureBox hlpFilterAllTraffic;
        private PictureBox hlpFilterUDPTraffic;
        private ToolTip toolTip1;
        private TableLayoutPanel tableLayoutPanel3;
        private CheckBox checkboxWCFeedbackFilter;
        private ListViewDblBuf lv_trc;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private CheckBox checkboxWDFeedbackFilter;
        private CheckBox checkboxArcStatusFilter;
        private CheckBox checkboxA520Filter;
        private CheckBox checkboxRobotRqFilter;
        private CheckBox checkboxRsToRobotFilter;
        private CheckBox checkboxCommandsFilter;
        private CheckBox checkboxEventToRobotFilter;
        private CheckBox checkboxRqToRobotFilter;
        private CheckBox checkboxRSFromRobotFilter;
        private CheckBox checkboxWFSFilter;
        private CheckBox EthernetPHYPolarity;
        private Label PHYPolarityLabel;
        private Label labelDHCPHostname;
        private Label labelFQDN;
        private Label labelDomainName;
        private CheckBox checkBoxEnableDHCPTimeout;
        private CheckBox checkBoxSendDHCPHostname;
        private TextBox txtDomainName;
        private TextBox txtFQDNHostname;
        private TextBox txtDHCPHostname;
        private TextBox txtIP;
        private TextBox txtSubnet;
        private TextBox txtGateway;
        private PictureBox hlpDHCPEnableTimeout;
        private TextBox txtHostName;
        private Label labelHostName;

        #endregion Controls

        #region Constructors (1) 

        /// <summary>
        /// A non-null backup switches the form into read-only backup mode; otherwise the index
        /// picks the live module to show.
        /// </summary>
        public EthernetSetupForm(int selectedModuleIndex, EthernetSettings enetBackup)
        {
            InitializeComponent();
            GARSAREXFunctions.FixDialogFont(this);
            GARSAREXFunctions.FixWindowTheme(this.lstConnections);
            // Captured before InitializeControlText or any later step runs.
            numberOfSpeedAndDuplexItems = cb_Enet_Comm.Items.Count;
            InitializeControlText();
            if (enetBackup != null)
            {
                //looking at backup
                this.enetBackup = enetBackup;
                lookingAtBackup = true;
                if (this.tabControlEnet.TabPages.Contains(tabArclinkXTTrace))
                {
                    this.tabArclinkXTTrace.Hide();
                }

                if (this.tabControlEnet.TabPages.Contains(tabDiagnostics))
                {
                    this.tabDiagnostics.Hide();
                }
            }
            else
            {
                //looking at module
                this.selectedModuleIndex = selectedModuleIndex;
            }

            // Must follow the mode selection because it reads lookingAtBackup.
            ConfigureControlsEnabledVisible();
            // Nothing earlier in the constructor uses the controller; Load is its first user.
            formController = new EthernetClass();
        }

        #endregion Constructors 

        #region Private Methods (7) 

        /// <summary>
        /// Every editing control and the Apply and Blink buttons are enabled only in live mode. The
        /// DHCP hostname controls also require Static IP to be unchecked. For example, a live
        /// module with Static IP checked leaves the hostname controls disabled. The state reflects
        /// the radio buttons at the moment of the call, which is during construction.
        /// </summary>
        private void ConfigureControlsEnabledVisible()
        {
            this.btnApply.Enabled =
                radioStaticIP.Enabled =
                radioDHCP.Enabled =
                txtIP.Enabled =
                txtSubnet.Enabled =
                txtGateway.Enabled =
                txtConnectFrom.Enabled =
                txtConnectTo.Enabled =
                txtControlFrom.Enabled =
                txtControlTo.Enabled =
                this.btnBlinkLight.Enabled = !lookingAtBackup;

            this.checkBoxSendDHCPHostname.Enabled =
                this.txtDHCPHostname.Enabled =
                this.txtFQDNHostname.Enabled = (!this.radioStaticIP.Checked && !lookingAtBackup);

        }

        /// <summary>
        /// Fills captions from localized resource keys; chained assignments give several labels the
        /// same text from one key.
        /// </summary>
        private void InitializeControlText()
        {
            lblModule.Text = Localizer.GetLocalizedUIString("enet_lblModule");
            btnBlinkLight.Text = Localizer.GetLocalizedUIString("msg_blinkLight");
            btnApply.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");
            this.lblCurrentIP.Text = this.labelCustomIP.Text = this.lblWhoConnectIP.Text = this.lblWhoControlIP.Text = Localizer.GetLocalizedUIString("enet_ipAddress");
            this.lblCurrentGateway.Text = this.labelCustomGateway.Text = Localizer.GetLocalizedUIString("enet_gateway");
            this.lblCurrentSubnet.Text = this.labelCustomSubnet.Text = Localizer.GetLocalizedUIString("enet_subnetMask");
            this.lblCurrentMAC.Text = Localizer.GetLocalizedUIString("enet_macAddress");

            lblTo1.Text = lblTo2.Text = Localizer.GetLocalizedUIString("msg_To");
            this.labelDomainName.Text = Localizer.GetLocalizedUIString("enet_domain_name");

            radioDHCP.Text = Localizer.GetLocalizedUIString("enet_rbDHCP");
            radioStaticIP.Text = Localizer.GetLocalizedUIString("enet_rbManual");

            gbCurrentSettings.Text = Localizer.GetLocalizedUIString("enet_gbCurrentSettings");
            gbIPConnectPermission.Text = Localizer.GetLocalizedUIString("enet_gbWhoConnect");
            gbIPControlPermission.Text = Localizer.GetLocalizedUIString("enet_gbWhoControl");

            tabConfiguration.Text = Localizer.GetLocalizedUIString("msg_Configuration");
            tabDiagnostics.Text = Localizer.GetLocalizedUIString("enet_tabDiagnostics");
            tabPageTCP.Text = Localizer.GetLocalizedUIString("enet_tabPageTCP");
            tabPageSecurity.Text = Localizer.GetLocalizedUIString("enet_tabPageSecurity");
            lblCpuLoad.Text = Localizer.GetLocalizedUIString("diag_cpuLoad");
            tabPageComm.Text = Localizer.GetLocalizedUIString("enettab_commsetup");
            lb_enet_comm_text.Text = Localizer.GetLocalizedUIString("enettab_commsetup2");

            checkBoxEnableDHCPTimeout.Text = Localizer.GetLocalizedUIString("enettab_enableDHCP_TO");

            this.checkBoxSendDHCPHostname.Text = Localizer.GetLocalizedUIString("enet_enableSendHostname");
            this.labelDHCPHostname.Text = Localizer.GetLocalizedUIString("enet_DHCPHostname");
            this.labelFQDN.Text = Localizer.GetLocalizedUIString("enet_FQDNHostname");
        }

        /// <summary>
        /// Started once from Load without awaiting. Because the await resumes on the WinForms
        /// synchronization context, every pass runs on the UI thread. The three diagnostic display
        /// methods are async void and are not awaited, so a pass does not wait for their results
        /// before sleeping. Any exception is handed to OnException. The loop then still waits 500
        /// ms in finally, so a failing pass does not spin.
        /// </summary>
        private async void UpdateDisplayAsync(CancellationToken token)
        {
            // Declared outside the loop, so a module found on an earlier pass is kept if a later
            // bounds check fails.
            PowerWaveManagerEthernetModule module = null;
            while (!token.IsCancellationRequested)
            {
                try
                {

                    if (moduleList != null
                        && (moduleList.Count > 0)
                        && selectedModuleIndex >= 0
                        && selectedModuleIndex < moduleList.Count)
                    {
                        module = moduleList[selectedModuleIndex];
                    }

                    // True for every tab except Configuration, including the trace tab, so trace
                    // handling sits inside this branch.
                    bool displayingDiag = !ReferenceEquals(this.tabControlEnet.SelectedTab, this.tabConfiguration);
                    bool displayingTrace = (ReferenceEquals(tabControlEnet.SelectedTab, this.tabArclinkXTTrace) && !deleteTraceTab);
                    if (module != null && tabControlEnet.SelectedTab != null)
                    {
                        // Leaving the trace tab arms a one-time reread for the next visit.
                        if (!ReferenceEquals(tabControlEnet.SelectedTab, this.tabArclinkXTTrace))
                        {
                            this.readTraceItems = true;
                        }
                        if (displayingDiag) //not Configuration tab
                        {
                            // Link, connection and statistics queries run only while the
                            // Diagnostics tab itself is selected.
                            if (ReferenceEquals(tabControlEnet.SelectedTab, this.tabDiagnostics))
                            {
                                DisplayLinkInfo(module);
                                DisplayActiveConnectionList(module);
                                DisplayEthernetStats(module);
                            }

                            try
                            {
                                if (displayingTrace)
                                {
                                    SetTraceControls();
                                }
                            }
                            catch
                            {
                                // A failed trace read stops further mode and filter reloads until
                                // the user leaves the tab and comes back.
                                displayingTrace = false;
                                this.readTraceItems = false;
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
                finally
                {
                    try
                    {
                        // When the token is cancelled, the delay throws and the empty catch
                        // swallows it; the while condition then ends the loop.
                        await Task.Delay(500, token);
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// The record count is refreshed on every pass, every 500 ms while the trace tab is open,
        /// but the logging mode and filter are read only once per visit. A logging value of 0
        /// selects fill-buffer mode and any other value selects continuous mode. Bit 0 of the
        /// filter drives the feedback checkbox: a filter of 3 gives 3 &amp; 1 = 1, so it is
        /// checked, and 2 gives 0, so it is unchecked.
        /// </summary>
        private void SetTraceControls()
        {
            this.tbTraceRecordCount.Text = ReadEthernet.GetTraceNumberOfRecords(formController.EnetAddress).ToString();

            if (!this.readTraceItems)
            {
                return;
            }
            if (ReadEthernet.GetTraceLogging(formController.EnetAddress) == 0)
            {
                this.rbTraceLoggingFillBuffer.Checked = true;
                this.rbTraceTypeContinuous.Checked = false;
            }
            else
            {
                this.rbTraceTypeContinuous.Checked = true;
                this.rbTraceLoggingFillBuffer.Checked = false;
            }

            this.cbTraceLogFeedbacks.Checked = (ReadEthernet.GetTraceFilter(formController.EnetAddress) & 1) != 0;

            // Cleared so later passes do not overwrite radio button or checkbox changes the user
            // makes on the trace tab.
            this.readTraceItems = false;
        }

        /// <summary>
        /// Awaits the statistics from the controller and writes the four text boxes after the await
        /// on the UI context. Catching here stops an exception from escaping this async void
        /// method.
        /// </summary>
        private async void DisplayEthernetStats(PowerWaveManagerEthernetModule module)
        {
            try
            {
                EthernetStats stats = await formController.GetEthernetStatsAsync(module.MasterObject);
                txtEthernetStats.Text = stats.Stats;
                txtTxStats.Text = stats.TxStats;
                txtRxStats.Text = stats.RxStats;
                txtUdpStats.Text = stats.UDPStats;
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// ProgressBar.Value throws ArgumentOutOfRangeException for a CPU load outside its Minimum
        /// to Maximum range; this catch sends that, like any query failure, to OnException.
        /// </summary>
        private async void DisplayLinkInfo(PowerWaveManagerEthernetModule module)
        {
            try
            {
                LinkInfo linkInfo = await formController.GetLinkInfoAsync(module.MasterObject);

                lblLinkSpeedStatus.Text = linkInfo.LinkSpeed;
                lblDuplexModeStatus.Text = linkInfo.DuplexMode;
                lblLEDFunctionStatus.Text = linkInfo.LedFunction;
                ledPhysicalLink.On = linkInfo.PhysLink;
                pbCpuLoad.Value = (int)linkInfo.CpuLoad;
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// Both TCP and UDP lists are fetched before the list view is cleared, so the old rows stay
        /// visible while the queries are pending. BeginUpdate and EndUpdate batch the redraw of the
        /// rebuilt list.
        /// </summary>
        private async void DisplayActiveConnectionList(PowerWaveManagerEthernetModule module)
        {
            try
            {
                List<IPConnectionInfo> tcpList = await formController.GetTCPConnectionsAsync(module.MasterObject);
                List<IPConnectionInfo> udpList = await formController.GetUDPConnectionsAsync(module.MasterObject);
                this.lstConnections.BeginUpdate();
                this.lstConnections.Items.Clear();
                foreach (var it in tcpList)
                {
                    ListViewItem item = this.lstConnections.Items.Add(it.IpAddress.ToString());
                    item.SubItems.Add(it.MessageCount.ToString());
                    // Each TCP row goes into the first designer-defined group and each UDP row
                    // into the second, with the message count as the sub-item.
                    item.Group = this.lstConnections.Groups[0];
                }

                foreach (var it in udpList)
                {
                    ListViewItem item = this.lstConnections.Items.Add(it.IpAddress.ToString());
                    item.SubItems.Add(it.MessageCount.ToString());
                    item.Group = this.lstConnections.Groups[1];
                }

                this.lstConnections.EndUpdate();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        #endregion Private Methods 

        /// <summary>
        /// The apply prompt appears only when Tag is not 2, a business-logic connection exists and
        /// is connected, and modified is set. Answering Yes sets Tag to 0 and runs the Apply
        /// handler with the closing arguments. The token is cancelled in every case; the
        /// null-conditional covers backup mode, where no token source exists.
        /// </summary>
        private void EthernetSetupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (((int)this.Tag != 2) && (BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection != null) && BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.Connected)
            {
                if (modified)
                {
                    if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_NotApplied"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.Tag = 0;
                        btnApply_Click(sender, e);
                    }
                }
            }

            this.tokenSource?.Cancel();
        }

        /// <summary>
        /// Frees the designer components and the token source; the token was already cancelled in
        /// FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }

                if (this.tokenSource != null)
                {
                    this.tokenSource.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// ConfigureDisplay sets the wait cursor and can return early or throw, so the finally
        /// block always restores the default cursor. The polling loop starts only after
        /// ConfigureDisplay succeeds, which means moduleList is filled first. If it throws, no loop
        /// starts. Server, ArcLink and other exceptions each go to their own handler.
        /// </summary>
        private void EthernetSetupForm_Load(object sender, EventArgs e)
        {
            // Set before configuring; ConfigureDisplay clears it only when it gets past the
            // connection and module checks.
            deleteCommTab = true;
            try
            {
                if (!lookingAtBackup)
                {
                    ConfigureDisplay();
                    this.tokenSource = new CancellationTokenSource();
                    this.UpdateDisplayAsync(tokenSource.Token);
                }
                else
                {
                    ConfigureDisplayForBackup();
                }
            }
            catch (ServerException SE)
            {
                OnServerException(SE);
            }
            catch (ArcLinkError ALerror)
            {
                OnArclinkError(ALerror);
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
        /// Returns true when it stops early because there is no connection or no Ethernet module,
        /// and false after a full setup. The early returns leave the wait cursor for Load's finally
        /// to reset. An index outside the module list throws, which Load's general handler catches.
        /// The role list is indexed with the same selectedModuleIndex as the module list.
        /// </summary>
        private bool ConfigureDisplay()
        {
            this.Cursor = Cursors.WaitCursor;
            if (GARSAREXHelper.BLConnection == null)
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                return true;
            }

            this.moduleList = formController.GetModuleList();
            if (moduleList.Count == 0)
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_noEthernet"), string.Empty, SystemIcons.Exclamation);
                return true;
            }

            if (this.selectedModuleIndex < 0 || this.selectedModuleIndex >= this.moduleList.Count)
            {
                throw new Exception("Invalid Ethernet module index provided.");
            }

            PowerWaveManagerEthernetModule module = this.moduleList[this.selectedModuleIndex];

            // Without Ethernet security support, both IP permission range groups are disabled.
            if (!module.HasEnetSecurity)
            {
                this.gbIPConnectPermission.Enabled = false;
                this.gbIPControlPermission.Enabled = false;
            }
            // Reset here so DisplaySelectedModuleInfo, called next, can set them.
            this.deleteCommTab = false;
            this.deleteTraceTab = false;
            List<string> roles = formController.GetModuleRoles();

            this.txtModule.Text = module.moduleName + roles[this.selectedModuleIndex];

            // Invoked like an event handler, with a null sender and empty arguments.
            this.DisplaySelectedModuleInfo(null, EventArgs.Empty);
            // Removes the trace tab if DisplaySelectedModuleInfo flagged it; otherwise adds it
            // back if it is missing.
            if (this.deleteTraceTab && this.tabControlEnet.TabPages.Contains(this.tabArclinkXTTrace))
            {
                this.tabControlEnet.TabPages.Remove(this.tabArclinkXTTrace);
            }
            else if (!this.tabControlEnet.TabPages.Contains(this.tabArclinkXTTrace))
            {
                this.tabControlEnet.TabPages.Add(this.tabArclinkXTTrace);
            }

            // The polarity label and checkbox appear only for modules that report PHY polarity
            // support; a value of 1 checks the box and any other value clears it.
            if (ReadEthernet.HasPHYPolarity(module.MasterObject))
            {
                PHYPolarityLabel.Visible = EthernetPHYPolarity.Visible = true;
                EthernetPHYPolarity.Checked = ReadEthernet.GetPHYPolarity(module.MasterObject) == 1 ? true : false;
            }
            else
            {
                PHYPolarityLabel.Visible = EthernetPHYPolarity.Visible = false;
            }

            this.Cursor = Cursors.Default;
            return false;
        }

        /// <summary>
        /// Each stored address value goes through Functions.conv_endian. BitConverter.GetBytes then
        /// turns it into the byte array that IPAddress formats as text. Nothing is read from a
        /// device, so this mode needs no connection.
        /// </summary>
        private void ConfigureDisplayForBackup()
        {
            //Current Settings
            lblIP.Text = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(enetBackup.currentIP))).ToString();
            lblSubnet.Text = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(enetBackup.currentSubnetMask))).ToString();
            lblGateway.Text = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(enetBackup.currentGateway))).ToString();
            lblMAC.Text = enetBackup.MACAddress;

            //TCP/IP
            radioDHCP.Checked = (enetBackup.dhcp != 0);
            // A nonzero dhcp value selects the DHCP radio button; the static address fields are
            // filled either way.
            txtIP.Text = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(enetBackup.staticIP))).ToString();
            txtSubnet.Text = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(enetBackup.staticSubnetMask))).ToString();
            txtGateway.Text = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(enetBackup.staticGateway))).ToString();

            // Security
            txtConnectFrom.Text = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(enetBackup.maskHostLow))).ToString();
            txtConnectTo.Text = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(enetBackup.maskHostHigh))).ToString();
            txtControlFrom.Text = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(enetBackup.maskControlLow))).ToString();
            txtControlTo.Text = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(enetBackup.maskControlHigh))).ToString();
            this.checkBoxSendDHCPHostname.Checked = enetBackup.DHCPSendHostname;
            this.txtDHCPHostname.Text = enetBackup.DHCPHostname;
            this.txtFQDNHostname.Text = enetBackup.FQDNHostname;

            //remove tabs that do not apply
            deleteTraceTab = true;
            // The trace tab is removed because trace reads query a live module through the
            // controller.
            if (this.tabControlEnet.TabPages.Contains(this.tabArclinkXTTrace))
            {
                this.tabControlEnet.TabPages.Remove(this.tabArclinkXTTrace);
            }

            // The ArcLink XT settings group and the firewall filter group are disabled because
            // their values are not shown from the backup.
            this.grpbox_ArlinkXT.Enabled = false;
            this.groupBox2.Enabled = false;
        }
    }
}
