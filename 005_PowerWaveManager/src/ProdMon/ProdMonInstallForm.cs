/*
 * Hosts a settings panel for production monitoring on the connected power source. On Load it
 * builds a ProductionMonitoringMachine, fills pmModuleList and finds the selected, master and comm
 * module indices by serial number. UpdateDisplay then copies device attributes into the controls,
 * and CaptureCurrentSettings snapshots them into the current* fields. btnApply_Click writes
 * changes back: comm port sync, server IP, machine name, and cloud, DNS and proxy settings. It
 * uses IsResetRequired, which compares that snapshot with the controls, to decide whether the
 * connection must be reset. OnSaveCheckpointInstallKeyClicked builds a ProdMonInstallToken,
 * checksums it with MD5 and saves it as XML; UpdateDisplayAsync polls the diagnostics tab every
 * 500 ms until tokenSource is cancelled, and the cached indices stay -1 until Load resolves them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using GARSAREX;
using GARSAREX.ArcLink;
using GarroRix;
using GARSAREXSerial;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using Attributes = GARSAREX.ArcLink.Attributes.ProductionMonitoring;

namespace PowerWaveManager.ProdMon
{
    /// <summary>
    /// State falls into two groups. UpdateDisplay refreshes the values read from the device (IP
    /// settings, module handles). CaptureCurrentSettings snapshots the control values after Load
    /// and after each apply, and IsResetRequired, FormClosing and the comm-port handler compare the
    /// controls against that snapshot.
    /// </summary>
    public class ProdMonInstallForm : PowerWaveManagerForm
    {
        #region Data members

        /// <summary>
        /// Values of the comm-port attribute read by ReadProdMon.GetCommPortUsing and written by
        /// WriteProdMon.SetCommPortUsing. GetCommPortUsedFromPortName and
        /// SetSelectedCheckpointPortFromAttribute map them to and from the "Back Ethernet", "Front
        /// Ethernet" and "Wi-Fi" combo entries.
        /// </summary>
        private const int ControlBoardEthernet = 0;
        private const int CommModuleEthernet = 1;
        /// <summary>
        /// UpdateDisplay compares GetCommPortUsing against the literal 2 when setting
        /// wifiPortSelected, which matches this constant.
        /// </summary>
        private const int CommModuleWiFi = 2;

        /// <summary>
        /// These match the Tag strings "1", "2" and "3" on the three read-weld menu items.
        /// btnReadWelds1_Click converts the clicked item's Tag and switches on these values to pick
        /// the record reader.
        /// </summary>
        private const int FormatV1 = 1;
        private const int FormatV2 = 2;
        private const int FormatV3 = 3;

        private readonly ILogger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Handles device work that goes beyond single attributes: SaaS settings, EULA status,
        /// token file names, data sync between modules and weld-history records. It is created once
        /// in the constructor.
        /// </summary>
        private ProdMonInstallClass formController;
        /// <summary>
        /// This field and the snapshot fields below it hold control values as of the last
        /// CaptureCurrentSettings. They start empty, and cbCommPortToUse_SelectedIndexChanged
        /// treats an empty currentCommPort as having no baseline yet.
        /// </summary>
        private string currentMachineName = string.Empty;
        /// <summary>
        /// Created in Load just before the polling loop starts, cancelled at the start of
        /// FormClosing, and disposed in Dispose. It stays null when Load returns early, which is
        /// why FormClosing uses ?. on it.
        /// </summary>
        private CancellationTokenSource tokenSource;
        /// <summary>
        /// Holds the SaaS-enabled state last read from the device by UpdateDisplay. btnApply_Click
        /// shows the EULA only when the box is checked and this is false, that is, only when cloud
        /// is being switched on.
        /// </summary>
        private bool initialEnableSaasValue;
        /// <summary>
        /// Filled by RealizeObjects in Load. Each entry carries the PmObj, EnObj and WifiObj
        /// handles of one module, and the &gt; -1 tests throughout treat -1 as the module having no
        /// such object.
        /// </summary>
        private List<PowerWaveManagerProdMonModule> pmModuleList;
        private ProductionMonitoringMachine pmMachine;
        private bool currentCloudEnable;
        private string currentDNSServer = string.Empty;
        private bool currentProxyServerEnable;
        private string currentProxyServerName = string.Empty;
        private string currentProxyServerPort = string.Empty;
        private string currentUserName = string.Empty;
        private string currentPassword = string.Empty;
        private string currentCommPort = string.Empty;
        /// <summary>
        /// IP settings of the selected module's Ethernet object, read in UpdateDisplay. When Wi-Fi
        /// is the chosen port, OnSaveCheckpointInstallKeyClicked overwrites currentIP, staticIP and
        /// dhcpEnabled with the Wi-Fi values, and they stay that way until the next UpdateDisplay.
        /// </summary>
        private IPAddress staticIP;
        private IPAddress currentIP;
        private IPAddress alternateIP;
        private bool dhcpEnabled;
        /// <summary>
        /// Wi-Fi counterparts, read only when the comm module has both a PM object and a Wi-Fi
        /// object. Otherwise they keep their earlier values, which are null or false at start.
        /// </summary>
        private IPAddress wifiCurrentIP;
        private IPAddress wifiStaticIP;
        private bool wifiPortSelected;
        private bool wifiDHCPEnabled;
        /// <summary>
        /// Together with wifiPortSelected, this blocks btnTest_Click: the test is refused while the
        /// Wi-Fi radio reports access-point mode.
        /// </summary>
        private bool wifiInAPMode;
        /// <summary>
        /// Positions in pmModuleList matched by Ssn in Load. They stay -1 when the machine reports
        /// no such module, and indexing the list with -1 throws ArgumentOutOfRangeException, which
        /// the surrounding catch blocks absorb or report.
        /// </summary>
        private int selectedModuleIndex = -1;
        private PowerWaveManagerProdMonModule selectedModule;
        private int masterModuleIndex = -1;
        private PowerWaveManagerProdMonModule masterModule;
        private int commModuleIndex = -1;
        private PowerWaveManagerProdMonModule commModule;
        /// <summary>
        /// Set by cbCommPortToUse_SelectedIndexChanged when the combo differs from the captured
        /// currentCommPort. btnApply_Click uses it to sync PM data between boards and clears it
        /// once the port attribute is written; btnTest_Click refuses to run while it is set.
        /// </summary>
        private bool prodMonCommPortChanged;
        /// <summary>
        /// Set by the Ctrl+Alt+Shift+F1 handler, or by a pick in cbDefaultServerIP once that combo
        /// is enabled. btnApply_Click then writes the selected address to every Ethernet object,
        /// and its finally block clears the flag.
        /// </summary>
        private bool serverIPChanged;
        /// <summary>
        /// Copied from pmMachine.HasRobot after UpdateDisplay. With a robot, the install key skips
        /// the static-IP requirement. When cloud is also off and the link is not back Ethernet, the
        /// key records the live connection address instead of a read IP.
        /// </summary>
        private bool hasRobot;
        /// <summary>
        /// Format string for flash-write progress text, set only while InitCommModule writes. A
        /// null value means progress updates show nothing.
        /// </summary>
        private string localizedProgressFormat;

        /// <summary>
        /// Designer container; toolTip1 is the only component created with it, so disposing it in
        /// Dispose also disposes the tooltip.
        /// </summary>
        private IContainer components;
        private Button btnGetKey;
        private Label lblPmRevision;
        private Label lbHeading;
        private TabControl tabControl1;
        private TabPage tabInstallation;
        private ToolTip toolTip1;
        private PictureBox hlpSaaS;
        private TabPage tabDiagnostics;
        private Label lblIsFaulted;
        private Button btnResetFault;
        private GroupBox gbWeldHistory;
        private ColumnHeader columnHeader_Number;
        private ColumnHeader columnHeader_DateTime;
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton btnReadWelds;
        private ToolStripMenuItem btnReadWelds1;
        private ToolStripMenuItem btnReadWelds2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStriplblNumHistory;
        private ToolStripTextBox txtNumHistory;
        private ColumnHeader columnHeader_Duration;
        private ColumnHeader columnHeader_Profile;
        private ColumnHeader columnHeader_Amperage;
        private ColumnHeader columnHeader_WeldScore;
        private ColumnHeader columnHeader_Voltage;
        private ColumnHeader columnHeader_WireFeedSpeed;
        private ColumnHeader columnHeader_Status;
        private ToolStripMenuItem btnReadWelds3;
        private ToolStripButton btnSaveHistory;
        private ToolStripSeparator toolStripSeparator2;
        private ColumnHeader columnHeader_TrueEnergy;
        private ColumnHeader columnHeader_StartEndDelay;
        private ColumnHeader columnHeader_DiameterDensity;
        private ColumnHeader columnHeader_PartSerialNumber;
        private GroupBox gbInternetSetup;
        private TextBox txtMachineName;
        private Label lblMachineName;
        private PictureBox hlpMachineName;
        private CheckBox cbEnableSaaS;
        private GroupBox gbProxyServer;
        private CheckBox cbProxyServerEnabled;
        private PictureBox hlpIGearEnableProxyServer;
        private Label lbProxyServerName;
        private TextBox txtProxyServerName;
        private Label lbProxyServerPort;
        private TextBox txtProxyServerPort;
        private Label lbProxyServerUserName;
        private TextBox txtProxyServerUserName;
        private Button btnTest;
        private Label lbProxyServerPassword;
        private TextBox txtProxyServerPassword;
        private Label lbTestMessageResponse;
        private Label lbTestStatus;
        private Label lbEmailNotifications;
        private GroupBox gbCheckPointTest;
        private TextBox txtDNSServer;
        private Label lblDnsServer;
        private PictureBox pictureBox1;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanel_tabInstallation;
        private TableLayoutPanel tableLayoutPanel_InternetSetup;
        private TableLayoutPanel tableLayoutPanel_CheckpointTest;
        private TableLayoutPanel tableLayoutPanel_tabDiagnostics;
        private TableLayoutPanel tableLayoutPanel_ProxyServer;
        private TableLayoutPanel tableLayoutPanelGetKey;
        private TableLayoutPanel tableLayoutPanel1;
        private ListViewDblBuf lstWeldHistory;
        private TextBox tbTestMessageResponseHelp;
        private Button btnApply;
        private Label lblCommPortToUse;
        private ComboBox comboCheckpointCommPort;
        private TableLayoutPanel tableLayoutPanel2;
        private PictureBox hlpServerIP;
        private Label lblServerIP;
        private ComboBox cbDefaultServerIP;
        private PictureBox hlpComPortUsing;
        #endregion
        
        #region Constructor and destructor

        /// <summary>
        /// InitializeComponent must run first, because the localization, font and theme calls all
        /// touch controls it creates. Device access waits for Load.
        /// </summary>
        public ProdMonInstallForm()
            : base()
        {
            this.InitializeComponent();
            GARSAREXFunctions.FixDialogFont(this);

            this.pmModuleList = new List<PowerWaveManagerProdMonModule>();
            this.InitializeControlsLocalizedText();
            this.lbEmailNotifications.Visible = false;
            this.lbTestMessageResponse.Text = string.Empty;
            this.tbTestMessageResponseHelp.Text = string.Empty;
            GARSAREXFunctions.FixWindowTheme(this.tbTestMessageResponseHelp);

            this.formController = new ProdMonInstallClass();
        }

        #endregion

        #region Private properties

        /// <summary>
        /// Compares controls with the snapshot to decide whether applying needs a connection reset.
        /// Toggling cloud always resets. With cloud off, only a comm-port change resets, so
        /// renaming the machine alone does not. With cloud on, machine name, the proxy toggle, DNS
        /// and comm port count; proxy name, port, user and password count only if proxy was enabled
        /// in the snapshot. Example: cloud on, proxy off at capture, user checks the proxy box: the
        /// proxy-enable test returns true.
        /// </summary>
        private bool IsResetRequired
        {
            get
            {
                if (this.currentCloudEnable != this.cbEnableSaaS.Checked)
                {
                    return true;
                }

                if (!this.currentCloudEnable)
                {
                    return (this.currentCommPort != this.comboCheckpointCommPort.Text);
                }

                if (this.currentMachineName != this.txtMachineName.Text)
                {
                    return true;
                }

                if (this.currentProxyServerEnable != this.cbProxyServerEnabled.Checked)
                {
                    return true;
                }

                if (this.currentProxyServerEnable)
                {
                    if (this.currentProxyServerName != this.txtProxyServerName.Text)
                    {
                        return true;
                    }

                    if (this.currentProxyServerPort != this.txtProxyServerPort.Text)
                    {
                        return true;
                    }

                    if (this.currentUserName != this.txtProxyServerUserName.Text)
                    {
                        return true;
                    }

                    if (this.currentPassword != this.txtProxyServerPassword.Text)
                    {
                        return true;
                    }
                }

                if (this.currentDNSServer != this.txtDNSServer.Text)
                {
                    return true;
                }

                return (this.currentCommPort != this.comboCheckpointCommPort.Text);
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Replaces designer text with localized strings. For the reset-fault button and the
        /// installation tab, the designer text stays when the key resolves to an empty string. The
        /// diagnostics tab falls back to the enet_tabDiagnostics key the same way.
        /// </summary>
        private void InitializeControlsLocalizedText()
        {
            this.toolTip1.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Help");
            this.lblMachineName.Text = Localizer.GetLocalizedUIString("pmcfg_lblMachineName");
            this.cbEnableSaaS.Text = Localizer.GetLocalizedUIString("pm_SaaSEnabled");
            this.gbProxyServer.Text = Localizer.GetLocalizedUIString("pm_SaaSgbProxyServer");
            this.cbProxyServerEnabled.Text = Localizer.GetLocalizedUIString("pm_SaaSProxyServerEnabled");
            this.lbProxyServerName.Text = Localizer.GetLocalizedUIString("pm_SaaSProxyServerName");
            this.lbProxyServerPort.Text = Localizer.GetLocalizedUIString("pm_SaaSProxyServerPort");
            this.lbProxyServerUserName.Text = Localizer.GetLocalizedUIString("msg_UserName");
            this.lbProxyServerPassword.Text = Localizer.GetLocalizedUIString("msg_Password");
            this.btnTest.Text = Localizer.GetLocalizedUIString("pm_SaaSTestButton");
            this.lbTestStatus.Text = Localizer.GetLocalizedUIString("pm_SaaSStatus");
            this.btnGetKey.Text = Localizer.GetLocalizedUIString("pm_ButtonSave");
            this.lbHeading.Text = Localizer.GetLocalizedUIString("pm_Heading");
            this.lbEmailNotifications.Text = Localizer.GetLocalizedUIString("msg_emailwithcloud");
            this.lbTestMessageResponse.Text = string.Empty;
            this.lblDnsServer.Text = Localizer.GetLocalizedUIString("pmcfg_lblDnsServer");
            if (Localizer.GetLocalizedUIString("prodmoninstall_btnResetFault") != string.Empty)
            {
                this.btnResetFault.Text = Localizer.GetLocalizedUIString("prodmoninstall_btnResetFault");
            }
            this.tabDiagnostics.Text = Localizer.GetLocalizedUIString(Localizer.GetLocalizedUIString("prodmoninstall_tabDiagnostics") != string.Empty ? "prodmoninstall_tabDiagnostics" : "enet_tabDiagnostics");
            this.lstWeldHistory.Columns[0].Text = "#";
            if (Localizer.GetLocalizedUIString("prodmoninstall_tabRegistration") != string.Empty)
            {
                this.tabInstallation.Text = Localizer.GetLocalizedUIString("prodmoninstall_tabRegistration");
            }

            this.btnApply.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");
            this.gbCheckPointTest.Text = Localizer.GetLocalizedUIString("prodmoninstall_checkpointTest");
            this.gbInternetSetup.Text = Localizer.GetLocalizedUIString("prodmoninstall_checkpointSetup");
        }

        /// <summary>
        /// Polling loop started fire-and-forget from Load on the UI thread. The delay sits in the
        /// finally block, so even the continue paths pause 500 ms instead of spinning. It reads the
        /// device only while the diagnostics tab shows, a module is selected and a connection
        /// exists. The three reads run on a pool thread, and the await resumes on the UI thread, so
        /// the controls are set from there.
        /// </summary>
        private async void UpdateDisplayAsync(CancellationToken token)
        {
            PowerWaveManagerProdMonModule module = null;
            byte readyStatus = 0;
            ushort pmRev = 0;
            ushort weldsInRam = 0;
            while (!token.IsCancellationRequested)
            {
                try
                {
                    try
                    {
                        if ((this.pmModuleList.Count == 0) || (this.selectedModuleIndex < 0))
                        {
                            continue;
                        }

                        module = ((this.selectedModuleIndex != -1) ? this.pmModuleList[this.selectedModuleIndex] : null);
                        if ((this.tabControl1.SelectedTab != this.tabDiagnostics) || (module == null) || (GARSAREXHelper.BLConnection == null))
                        {
                            continue;
                        }

                        await Task.Run(
                            () =>
                            {
                                pmRev = GARSAREXHelper.CheckProdMonVersion(module.PmObj);
                                readyStatus = ReadGeneral.GetReadyStatus(module.PmObj);
                                weldsInRam = Convert.ToUInt16(ReadHelpers.GetAttributeHighLimitProperty(module.PmObj, Attributes.ProdMon_NumWeldsInWeldRecordRam_BR));
                            },
                            token);

                        // Only a ready-status byte of 0xFF counts as ready. Any other value shows
                        // the not-ready text in red and enables btnResetFault.
                        bool ready = (0xFF == readyStatus);
                        this.lblPmRevision.Text = string.Format(Localizer.GetLocalizedUIString("msg_ProdMonRev"), pmRev);
                        this.btnResetFault.Enabled = !ready;
                        this.lblIsFaulted.Text = ready ? Localizer.GetLocalizedUIString("prodmoninstall_diagIsReady") : Localizer.GetLocalizedUIString("prodmoninstall_diagNotReady");
                        this.lblIsFaulted.ForeColor = ready ? SystemColors.Highlight : Color.Red;
                        this.txtNumHistory.Text = weldsInRam.ToString();
                    }
                    catch (TaskCanceledException)
                    {
                    }
                    catch (Exception e)
                    {
                        // Other failures are reported but do not end the loop, which keeps polling
                        // until the token is cancelled.
                        this.OnThreadException(e);
                    }
                }
                finally
                {
                    try
                    {
                        // Cancellation makes Task.Delay throw; the empty catch swallows that, and
                        // the while test then ends the loop.
                        await Task.Delay(500, token);
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void ProdMonInstallForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops polling first. After that, it offers to apply only when a connection is up and
            // either the machine name differs from the snapshot or a server IP change is pending;
            // other unapplied edits close without a prompt. Answering Yes sets Tag to 1 so
            // UserDeniesReset skips its reset question, and passes these FormClosingEventArgs on.
            // btnApply_Click's validation runs before its first await, so a failed check can still
            // set Cancel and keep the form open.
            tokenSource?.Cancel();
            // A Tag of 2 skips the unapplied-changes prompt entirely. A null or non-int Tag
            // does not skip it.
            if (((this.Tag as int?) == 2) || (GARSAREXHelper.BLConnection == null) || !GARSAREXHelper.BLConnection.Connected)
            {
                return;
            }

            if ((this.currentMachineName == this.txtMachineName.Text) && !this.serverIPChanged)
            {
                return;
            }

            if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_NotApplied"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Tag = 1;
                this.btnApply_Click(sender, e);
            }
        }

        /// <summary>
        /// Releases the designer components and the polling token source, which is null if Load
        /// returned early.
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

        #endregion

        #region Event handlers

        /// <summary>
        /// Order matters here. Modules must be realized before the port selection and the index
        /// lookups. Indices must be resolved before UpdateDisplay reads pmModuleList.
        /// CaptureCurrentSettings must follow UpdateDisplay so the snapshot holds device values
        /// rather than designer defaults. With no connection or no module, Load shows a message and
        /// returns, leaving every index at -1 and starting no polling loop.
        /// </summary>
        private void ProdMonInstall_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (GARSAREXHelper.BLConnection == null)
                {
                    this.OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), System.Drawing.SystemIcons.Information);
                    return;
                }

                this.pmMachine = new ProductionMonitoringMachine();
                this.pmMachine.RealizeObjects(this.pmModuleList);
                if (!this.IsEthernetModulePresent(this.pmMachine))
                {
                    return;
                }

                this.InitializeCheckpointPortSelection();

                this.selectedModule = this.pmMachine.GetSelectedProdMonModule();
                this.masterModule = this.pmMachine.GetMasterProdMonModule();
                this.commModule = this.pmMachine.GetCommProdMonModule();
                // Modules are matched by Ssn, not by reference; if two entries share an Ssn, the
                // last one wins.
                for (int i = 0; i < this.pmModuleList.Count; i++)
                {
                    if ((this.selectedModule != null) && (this.pmModuleList[i].Ssn == this.selectedModule.Ssn))
                    {
                        this.selectedModuleIndex = i;
                    }

                    if ((this.masterModule != null) && (this.pmModuleList[i].Ssn == this.masterModule.Ssn))
                    {
                        this.masterModuleIndex = i;
                    }

                    if ((this.commModule != null) && (this.pmModuleList[i].Ssn == this.commModule.Ssn))
                    {
                        this.commModuleIndex = i;
                    }
                }

                this.pmMachine.CheckProdMonVersion();
                new ProductionMonitoringMachineSerialNumbers(this.pmMachine)
                    .CorrectBadSerialNumbersOnTheMachine();

                this.UpdateDisplay();
                this.hasRobot = this.pmMachine.HasRobot;

                this.CaptureCurrentSettings();

                this.tokenSource = new CancellationTokenSource();
                // Not awaited: the loop runs for the life of the form and is stopped through
                // tokenSource.
                this.UpdateDisplayAsync(this.tokenSource.Token);
            }
            catch (ServerException se)
            {
                this.OnServerException(se);
            }
            catch (ArcLinkError ae)
            {
                this.OnArclinkError(ae);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void InitializeCheckpointPortSelection()
        {
            // The combo, its label and its help icon show only when the machine needs a port
            // choice. Because && binds tighter than ||, the removal below happens when there is
            // exactly one module and it has a Wi-Fi object, or when IsFlextec is set. Removing the
            // first entry shifts the later entries down one index.
            this.comboCheckpointCommPort.Visible = this.lblCommPortToUse.Visible = this.hlpComPortUsing.Visible = this.pmMachine.IsCommPortToUseSelectionRequired();
            if (this.pmMachine.ProdMonModules.Count == 1 && this.pmMachine.ProdMonModules.First().WifiObj >= 0 || GARSAREXHelper.IsFlextec)
            {
                this.comboCheckpointCommPort.Items.Remove("Back Ethernet");
            }
        }

        /// <summary>
        /// Inverse of SetSelectedCheckpointPortFromAttribute. Any other string, including a null
        /// SelectedItem, falls to the default and yields ControlBoardEthernet (0).
        /// </summary>
        private int GetCommPortUsedFromPortName(string portname)
        {
            switch (portname)
            {
                case "Front Ethernet":
                    {
                        return ProdMonInstallForm.CommModuleEthernet;
                    }
                case "Wi-Fi":
                    {
                        return ProdMonInstallForm.CommModuleWiFi;
                    }
                default:
                    {
                        return ProdMonInstallForm.ControlBoardEthernet;
                    }
            }
        }

        /// <summary>
        /// Returns true as soon as any module was realized. Otherwise it shows the bootstrap
        /// message if the machine is in bootstrap, then always the no-Ethernet message, so a
        /// bootstrapped machine shows two messages in a row.
        /// </summary>
        private bool IsEthernetModulePresent(ProductionMonitoringMachine pmMachine)
        {
            if (0 != this.pmModuleList.Count)
            {
                return true;
            }

            if (pmMachine.isInBootStrap())
            {
                this.OnDisplayError(string.Format(Localizer.GetLocalizedUIString("diag_inBoot"), pmMachine.GetModuleName()), string.Empty, System.Drawing.SystemIcons.Exclamation);
            }

            this.OnDisplayError(Localizer.GetLocalizedUIString("error_noEthernet"), string.Empty, System.Drawing.SystemIcons.Exclamation);
            return false;
        }

        /// <summary>
        /// Baseline for IsResetRequired, FormClosing and the comm-port handler. It is taken after
        /// Load's UpdateDisplay and after each apply, so any edit made since then counts as
        /// pending.
        /// </summary>
        private void CaptureCurrentSettings()
        {
            this.currentMachineName = this.txtMachineName.Text;
            this.currentCloudEnable = this.cbEnableSaaS.Checked;
            this.currentProxyServerEnable = this.cbProxyServerEnabled.Checked;
            this.currentDNSServer = this.txtDNSServer.Text;
            this.currentProxyServerName = this.txtProxyServerName.Text;
            this.currentProxyServerPort = this.txtProxyServerPort.Text;
            this.currentUserName = this.txtProxyServerUserName.Text;
            this.currentPassword = this.txtProxyServerPassword.Text;
            this.currentCommPort = this.comboCheckpointCommPort.Text;
        }

        /// <summary>
        /// Copies device attributes for the selected module into the controls. Each read group has
        /// its own try, so a failing revision, server IP or IP-settings read leaves only those
        /// values unchanged. Because tab changes call it too, it also overwrites unapplied edits
        /// such as a typed machine name.
        /// </summary>
        private void UpdateDisplay()
        {
            if (0 == this.pmModuleList.Count)
            {
                return;
            }

            try
            {
                if (this.selectedModuleIndex < 0)
                {
                    return;
                }

                int propMonObj = this.pmModuleList[this.selectedModuleIndex].PmObj;
                int enetObj = this.pmModuleList[this.selectedModuleIndex].EnObj;

                // The comm module's handles stay -1 when there is no comm module. The Wi-Fi reads
                // and the port selection below are then skipped.
                int commModuleSelectedIndex = this.GetCommModuleSelectedIndex();
                int commBoardPmOjb = -1;
                int commBoardWifiObj = -1;
                if (commModuleSelectedIndex > -1)
                {
                    commBoardPmOjb = this.pmModuleList[commModuleSelectedIndex].PmObj;
                    commBoardWifiObj = this.pmModuleList[commModuleSelectedIndex].WifiObj;
                }

                try
                {
                    this.lblPmRevision.Text = string.Format(
                        Localizer.GetLocalizedUIString("msg_ProdMonRev"),
                        ReadProdMon.GetProdMonRev(propMonObj));
                }
                catch
                {
                }

                this.txtMachineName.Text = ReadEthernet.GetEmailMachineName(enetObj);
                try
                {
                    // The stored server IP is endian-swapped with conv_endian before building the
                    // IPAddress, then matched against the combo entries by string. An unknown
                    // address is appended and selected. While the combo is still disabled, that
                    // selection does not set serverIPChanged.
                    var epServerIP = new IPAddress(GARSAREX.Functions.conv_endian(ReadSaaS.ReadDefaultServerIP(enetObj)));

                    bool foundInItemList = false;

                    foreach (var item in this.cbDefaultServerIP.Items)
                    {
                        if (epServerIP.ToString() == item.ToString())
                        {
                            this.cbDefaultServerIP.SelectedItem = item;
                            foundInItemList = true;
                        }
                    }

                    if (!foundInItemList)
                    {
                        this.cbDefaultServerIP.Items.Add(epServerIP);
                        this.cbDefaultServerIP.SelectedIndex = this.cbDefaultServerIP.Items.Count - 1;
                    }
                }
                catch
                {
                }

                try
                {
                    this.dhcpEnabled = ReadEthernet.GetDHCP(enetObj);
                    // Each address is endian-swapped with conv_endian and its bytes passed to
                    // IPAddress. The results feed the token's IP choice in
                    // OnSaveCheckpointInstallKeyClicked.
                    this.currentIP = new IPAddress(BitConverter.GetBytes((GARSAREX.Functions.conv_endian(ReadEthernet.GetIPAddress(enetObj)))));
                    this.staticIP = new IPAddress(BitConverter.GetBytes((GARSAREX.Functions.conv_endian(ReadEthernet.GetStaticIP(enetObj)))));
                    this.alternateIP = new IPAddress(BitConverter.GetBytes((GARSAREX.Functions.conv_endian(ReadEthernet.GetAlternateIP(enetObj)))));

                    if ((commBoardWifiObj > -1) && (commBoardPmOjb > -1))
                    {
                        // Wi-Fi counts as the chosen port only when the comm module's attribute
                        // equals 2, the CommModuleWiFi value.
                        this.wifiPortSelected = ReadProdMon.GetCommPortUsing(commBoardPmOjb) == 2;
                        this.wifiDHCPEnabled = ReadWiFi.GetDHCP(commBoardWifiObj);
                        this.wifiCurrentIP = new IPAddress(BitConverter.GetBytes((GARSAREX.Functions.conv_endian(ReadWiFi.GetIPAddress(commBoardWifiObj)))));
                        this.wifiStaticIP = new IPAddress(BitConverter.GetBytes((GARSAREX.Functions.conv_endian(ReadWiFi.GetStaticIPAddress(commBoardWifiObj)))));
                        this.wifiInAPMode = ReadWiFi.GetWiFiInAPMode(commBoardWifiObj);
                    }
                }
                catch (Exception)
                {
                }

                this.btnGetKey.Enabled = true;
                // The save-key button stays enabled only on the master machine;
                // OnSaveCheckpointInstallKeyClicked repeats the check.
                if (!CommonHelpers.IsMasterMachine(0))
                {
                    this.btnGetKey.Enabled = false;
                }

                // Cloud settings are read only when the selected Ethernet object supports cloud.
                // Otherwise the group stays disabled and cbEnableSaaS keeps its earlier state.
                this.gbInternetSetup.Enabled = GARSAREXHelper.DoesMachineHaveCloud(this.pmModuleList[this.selectedModuleIndex].EnObj);

                if (this.gbInternetSetup.Enabled)
                {
                    try
                    {
                        // If this changes the box, cbEnableSaaS_CheckedChanged reruns
                        // UpdateDNSAndProxyServer. When the device reports cloud off, that handler
                        // also records EULA status false.
                        this.cbEnableSaaS.Checked = ReadSaaS.GetSaasEnabled(enetObj);
                        this.txtDNSServer.Enabled = this.lblDnsServer.Enabled = this.cbEnableSaaS.Checked && ReadEthernet.HasDNS(enetObj);
                        this.txtDNSServer.Text = ReadEthernet.HasDNS(enetObj) ? ReadEthernet.GetDNS(enetObj).ToString() : string.Empty;
                        this.lbTestMessageResponse.Text = string.Empty;
                        this.tbTestMessageResponseHelp.Text = string.Empty;
                        this.btnTest.Enabled = this.cbEnableSaaS.Checked;
                        bool hasProxyServer = ReadSaaS.HasProxyServer(enetObj);
                        this.cbProxyServerEnabled.Enabled = this.cbEnableSaaS.Checked && hasProxyServer;
                        // The proxy box can end up checked only if it is enabled, which needs both
                        // cloud on and proxy support.
                        this.cbProxyServerEnabled.Checked = this.cbProxyServerEnabled.Enabled && ReadSaaS.GetUseProxyServer(enetObj);
                        uint proxyServerIP = ReadSaaS.ReadProxyServerIP(enetObj);
                        // The proxy address is shown only when proxy use is on and the stored
                        // value is nonzero. The raw value passes through NetworkToHostOrder before
                        // its bytes build the IPAddress.
                        this.txtProxyServerName.Text = ((this.cbProxyServerEnabled.Checked) && (proxyServerIP > 0))
                                                           ? new IPAddress(BitConverter.GetBytes(IPAddress.NetworkToHostOrder((int)proxyServerIP))).ToString()
                                                           : string.Empty;
                        this.initialEnableSaasValue = this.cbEnableSaaS.Checked;
                    }
                    catch (Exception)
                    {
                    }
                } //gbInternetSetup.Enabled

                // Selecting the item raises cbCommPortToUse_SelectedIndexChanged. During Load
                // currentCommPort is still empty, so prodMonCommPortChanged stays false; on later
                // calls the device value is compared with the snapshot.
                if (this.comboCheckpointCommPort.Visible)
                {
                    if (commBoardPmOjb <= -1)
                    {
                        return; //M355D/P/640 open protocol has no PM object
                    }

                    byte commPortUsed = ReadProdMon.GetCommPortUsing(commBoardPmOjb);
                    this.SetSelectedCheckpointPortFromAttribute(commPortUsed);
                }
                else if (!this.comboCheckpointCommPort.Visible && commBoardPmOjb > 1 && ReadGeneral.GetHardwareVersion(commBoardPmOjb).Contains("G7761"))
                {
                    // Field update issue - if comboCheckpointCommPort.Visible==false and hardware G7761
                    // set comboCheckpointCommPort to use the front port.
                    this.comboCheckpointCommPort.SelectedIndex = 1;
                }
            }
            catch (ServerException se)
            {
                this.OnServerException(se);
            }
            catch (ArcLinkError ae)
            {
                this.OnArclinkError(ae);
            }
        }

        /// <summary>
        /// Enables the DNS and proxy controls according to the module that carries the cloud
        /// traffic. That is the comm module for front Ethernet or Wi-Fi, and the master module for
        /// back Ethernet. When the chosen index is -1, the list access throws and the empty catch
        /// leaves the controls as they were.
        /// </summary>
        private void UpdateDNSAndProxyServer()
        {
            try
            {
                int commPortToUse = this.GetCommPortUsedFromPortName((string)this.comboCheckpointCommPort.SelectedItem);
                int pmModuleIndex;
                if ((commPortToUse == ProdMonInstallForm.CommModuleEthernet) || (commPortToUse == ProdMonInstallForm.CommModuleWiFi))
                {
                    pmModuleIndex = this.GetCommModuleSelectedIndex();
                }
                else
                {
                    pmModuleIndex = this.GetMasterModuleSelectedIndex();
                }

                int enableModuleObj = this.pmModuleList[pmModuleIndex].EnObj;

                bool epServiceEnabled = this.cbEnableSaaS.Checked;
                bool hasDNS = ReadEthernet.HasDNS(enableModuleObj);

                this.txtDNSServer.Enabled = this.lblDnsServer.Enabled = epServiceEnabled && hasDNS;

                // Without DNS support the field is cleared. A field that is only disabled because
                // cloud is off keeps its text.
                if (!hasDNS)
                {
                    this.txtDNSServer.Text = string.Empty;
                }
                bool hasProxyServer = ReadSaaS.HasProxyServer(enableModuleObj);
                this.cbProxyServerEnabled.Enabled = epServiceEnabled && hasProxyServer;
                // If the box was checked, unchecking it here also raises
                // cbProxyServerEnabled_CheckedChanged, which clears the same four fields.
                if (!this.cbProxyServerEnabled.Enabled)
                {
                    this.cbProxyServerEnabled.Checked = false;
                    this.txtProxyServerName.Text = this.txtProxyServerPort.Text = this.txtProxyServerUserName.Text = this.txtProxyServerPassword.Text = string.Empty;
                }

                this.txtProxyServerName.Enabled = this.cbProxyServerEnabled.Checked;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Values other than 0, 1 and 2 leave the current selection unchanged.
        /// </summary>
        private void SetSelectedCheckpointPortFromAttribute(int commPortUsed)
        {
            switch (commPortUsed)
            {
                case ProdMonInstallForm.ControlBoardEthernet:
                    {
                        this.comboCheckpointCommPort.SelectedItem = "Back Ethernet";
                        break;
                    }
                case ProdMonInstallForm.CommModuleEthernet:
                    {
                        this.comboCheckpointCommPort.SelectedItem = "Front Ethernet";
                        break;
                    }
                case ProdMonInstallForm.CommModuleWiFi:
                    {
                        this.comboCheckpointCommPort.SelectedItem = "Wi-Fi";
                        break;
                    }
            }
        }

        private void OnSaveCheckpointInstallKeyClicked(object sender, EventArgs e)
        {
            // Rejects an invalid machine name or a non-master machine, disabling the button in
            // both cases; UpdateDisplay or a successful apply enables it again. The rest of the
            // method decides which IP goes into the token, based on how the tool is connected and
            // the DHCP settings UpdateDisplay read.
            if (!CommonHelpers.IsValidMachineName(CommonHelpers.ToValidMachineNameString(this.txtMachineName.Text)))
            {
                UserMessage.Display(Localizer.GetLocalizedUIString("msg_populateMachineName"), string.Empty, FormStartPosition.CenterParent, SystemIcons.Exclamation);
                this.btnGetKey.Enabled = false;
                return;
            }

            if (!CommonHelpers.IsMasterMachine(0))
            {
                UserMessage.Display(Localizer.GetLocalizedUIString("msg_isSlaveMachine"), string.Empty, FormStartPosition.CenterParent, SystemIcons.Information);
                this.btnGetKey.Enabled = false;
                return;
            }

            // The link counts as back Ethernet when its address equals that of a new
            // GARSAREX_SerialConnection(false, false), and as front Ethernet when it equals
            // alternateIP. usingDHCP needs DHCP on and neither of those links, so a DHCP address
            // applies only to a connection through some other address.
            bool connectionIsBackEthernet = GARSAREXHelper.BLConnection.Address == new GARSAREX_SerialConnection(false, false).Address;
            bool connectionIsFrontEthernet = (this.alternateIP != null) && (GARSAREXHelper.BLConnection.Address == this.alternateIP.ToString());
            bool usingDHCP = this.dhcpEnabled && (this.currentIP != null) && !connectionIsBackEthernet && !connectionIsFrontEthernet;
            bool tokenHasStaticIP = !this.dhcpEnabled && (this.staticIP != null);

            // wifi stuff
            bool hasCommModule = false;
            bool useWifi = false;
            bool wifiTokenHasStaticIP = false;

            // When the comm module has Wi-Fi and Wi-Fi is the chosen port, the Wi-Fi DHCP state,
            // addresses and static-IP flag replace the wired ones. The link then stops counting as
            // front Ethernet. These assignments overwrite the form's own fields.
            if ((this.commModule != null) && (this.commModule.WifiObj > -1))
            {
                bool wifiUsingDHCP = this.wifiDHCPEnabled && (this.currentIP != null) && !connectionIsBackEthernet;
                wifiTokenHasStaticIP = !this.wifiDHCPEnabled && (this.wifiStaticIP != null);

                hasCommModule = true;
                useWifi = this.wifiPortSelected;
                if (useWifi)
                {
                    usingDHCP = wifiUsingDHCP;
                    tokenHasStaticIP = wifiTokenHasStaticIP;
                    this.currentIP = this.wifiCurrentIP;
                    this.staticIP = this.wifiStaticIP;
                    this.dhcpEnabled = this.wifiDHCPEnabled;
                    connectionIsFrontEthernet = false;
                }
            }

            // Without a robot and with cloud off, the token needs a static IP. useWifi is only
            // ever true together with hasCommModule, and with Wi-Fi tokenHasStaticIP already
            // equals wifiTokenHasStaticIP. The three-way test therefore reduces to "cloud off and
            // no static IP". Example: cloud off, wired, DHCP on gives tokenHasStaticIP false, so
            // the message shows.
            if (!this.hasRobot)
            {
                // if cloud is enabled, no need for static IP, as devices will provision
                if ((!this.cbEnableSaaS.Checked && !tokenHasStaticIP &&
                     ((!hasCommModule && !useWifi) || (hasCommModule && !useWifi) || (hasCommModule && useWifi && !wifiTokenHasStaticIP))))
                {
                    UserMessage.Display(Localizer.GetLocalizedUIString("msg_needStaticIP"), string.Empty, FormStartPosition.CenterParent, SystemIcons.Information);
                    return;
                }
            }

            // With a static IP on a direct front or back link, the user must confirm that the
            // static address goes into the token; Cancel stops here.
            if (!this.cbEnableSaaS.Checked && tokenHasStaticIP && (connectionIsFrontEthernet || connectionIsBackEthernet))
            {
                string errMsg = string.Format(Localizer.GetLocalizedUIString("msg_confirmStaticIPInTokenFile"), this.staticIP);
                if (DialogResult.OK != MessageBox.Show(errMsg, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    return;
                }
            }

            try
            {
                int enetObj = this.pmModuleList[this.selectedModuleIndex].EnObj;

                ProdMonInstallToken token = new ProdMonInstallToken();
                // The current DHCP address is used only with cloud on and usingDHCP; given how
                // usingDHCP was built, the back/front part of this test always holds then. Every
                // other case uses staticIP, which can be null and then leaves IpAddress unset.
                IPAddress ip = (this.cbEnableSaaS.Checked && usingDHCP && (connectionIsBackEthernet || !connectionIsFrontEthernet)) ? this.currentIP : this.staticIP;
                // With a robot and cloud off, the token records the live connection address unless
                // the link is back Ethernet.
                if (this.hasRobot && !this.cbEnableSaaS.Checked && !connectionIsBackEthernet)
                {
                    token.IpAddress = GARSAREXHelper.BLConnection.Address;
                }
                else if (ip != null)
                {
                    token.IpAddress = ip.ToString();
                }
                token.MacAddress = ReadEthernet.GetMACAddress(enetObj, false);
                token.RoutedPortName = GARSAREXHelper.BLConnection.ComPortName;
                token.ModelName = ReadGeneral.GetModelNumber(0);

                // WP-15612 CheckPoint token for R/Flextec robot controllers needs MAC address field populated
                if (GARSAREXHelper.IsFlextec)
                {
                    token.BoardSerialNo = token.MacAddress;
                }
                else
                {
                    token.BoardSerialNo = ReadModule.GetBoardSerialNumber(0);
                }

                token.CheckPoint = GARSAREXHelper.DoesMachineHaveCloud(enetObj) ? "true" : "false";
                // The checksum covers these six fields, concatenated in this order and encoded as
                // UTF-16 little-endian; a null field adds nothing. Changing the order, the
                // encoding or any field after this line breaks the match between checksum and
                // saved fields.
                byte[] rawBytes = Encoding.Unicode.GetBytes(token.IpAddress + token.MacAddress + token.RoutedPortName + token.ModelName + token.BoardSerialNo + token.CheckPoint);
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    byte[] checksum = md5.ComputeHash(rawBytes);
                    // The 16-byte digest is wrapped in a Guid and written as 32 hex digits. Guid
                    // stores its first three groups little-endian, so bytes 0-3, 4-5 and 6-7 each
                    // appear reversed: a digest starting 01 02 03 04 gives a string starting
                    // 04030201.
                    token.Checksum = new Guid(checksum).ToString("N");
                }

                string initialDir = PreferencesForm.GetSaveDirectory();
                // When IsValidSaveDirectory rejects the preference directory, the save stops
                // before any dialog shows.
                if (!CommonHelpers.IsValidSaveDirectory(initialDir))
                {
                    MessageBox.Show(Localizer.GetLocalizedUIString("msg_preferencesSaveDirectoryEmpty"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The controller builds the suggested file name from the Ethernet object and the
                // chosen IP; OverwritePrompt asks before replacing an existing file.
                SaveFileDialog dlg = new SaveFileDialog
                                     {
                                         DefaultExt = ".tok",
                                         OverwritePrompt = true,
                                         Title = "Save file...",
                                         Filter = "Token Files (*.tok)|*.tok|All Files (*.*)|*.*",
                                         FilterIndex = 1,
                                         FileName = this.formController.SaveTokenFileName(".tok", enetObj, ip),
                                         InitialDirectory = initialDir
                                     };

                if (DialogResult.Cancel == dlg.ShowDialog())
                {
                    return;
                }

                XmlSerializer serializer = new XmlSerializer(token.GetType());
                // FileMode.Create truncates an existing file, so the new XML fully replaces any
                // earlier key.
                using (FileStream fs = new FileStream(dlg.FileName, FileMode.Create))
                {
                    serializer.Serialize(fs, token);
                    fs.Flush();
                }
            }
            catch (ServerException se)
            {
                this.OnServerException(se);
            }
            catch (ArcLinkError ae)
            {
                this.OnArclinkError(ae);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
        }

        // handles help icon mouse over, click, and leave
        private void hlpSaaS_Click(object sender, EventArgs e)
        {
            // Shared by all five help icons, each of which holds a localization key in its Tag.
            // The tip appears 4 pixels right of and below the cursor, in the icon's client
            // coordinates, and stays up to 60000 ms unless MouseLeave hides it.
            Point p = ((Control)sender).PointToClient(Cursor.Position);
            p.X += 4;
            p.Y += 4;
            this.toolTip1.Show(Localizer.GetLocalizedUIString(Convert.ToString(((Control)sender).Tag)), (Control)sender, p, 60000);
        }

        private void hlpSaaS_MouseLeave(object sender, EventArgs e)
        {
            this.toolTip1.Hide((Control)sender);

            // clear out any queued popups (in case of multiple clicks)
            this.toolTip1.RemoveAll();
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            // Resizes help tips only for cultures flagged as needing it. It acts only when the
            // computed tip is wider than the control's MaximumSize width and that width is
            // nonzero; the help icons set 640 in the designer.
            if (!Localizer.CultureRequiresHelpWithFlyOverSizing)
            {
                return;
            }

            Font font = e.AssociatedControl.Font;

            if (e.ToolTipSize.Width > e.AssociatedControl.MaximumSize.Width)
            {
                if (e.AssociatedControl.MaximumSize.Width > 0)
                {
                    e.ToolTipSize = UILocalizer.AdjustFlyoverHelpSize(this.toolTip1.GetToolTip(e.AssociatedControl), ((ToolTip)sender).ToolTipTitle, font, e.ToolTipSize, e.AssociatedControl.MaximumSize, e.AssociatedControl.MinimumSize, this.toolTip1.IsBalloon);
                }
            }
        }

        private async void btnApply_Click(object sender, EventArgs e)
        {
            // Moving the port away from back Ethernet forces a reset and a comm-module reformat,
            // even when IsResetRequired finds nothing else.
            bool switchedToOpenProtocol = (this.prodMonCommPortChanged && (string)this.comboCheckpointCommPort.SelectedItem != "Back Ethernet");
            bool resetRequired = this.IsResetRequired | switchedToOpenProtocol;
            // Apply runs in this order: confirm the reset, pause keep-alive and lock the UI, sync
            // PM data if the port changed, and write the server IP. It then validates and writes
            // the machine name and validates and pushes the cloud settings. Last come the port
            // write, re-enabling monitoring, an optional reformat, a 1 s wait and a new snapshot.
            // Failed checks and a declined EULA return early.
            if (this.UserDeniesReset(resetRequired))
            {
                return;
            }

            this.OnSetStatusLabel(string.Empty);
            try
            {
                this.OnDisableControls();
                this.PauseKeepAliveThreadAndNormalErrorHandling();
                this.tabControl1.Enabled = this.btnApply.Enabled = false;
                // Saved before SyncProdMonObjects can change selectedModuleIndex, and restored if
                // the machine name proves invalid.
                int pmModuleIndex = this.selectedModuleIndex;
                int? commModulePmObject;

                int commModuleIndex = this.GetCommModuleSelectedIndex();
                commModulePmObject = null;
                if (commModuleIndex > -1)
                {
                    commModulePmObject = this.pmModuleList[commModuleIndex].PmObj;
                }

                // Update PM data structures and comm port fields
                if (this.prodMonCommPortChanged)
                {
                    this.SyncProdMonObjects(commModulePmObject);
                }

                // Update checkpoint server IP, if changed
                if (this.serverIPChanged)
                {
                    // Parses the entry's text, so an IPAddress entry appended by UpdateDisplay
                    // works as well as a string entry. Both the default and the actual server IP
                    // are written to every module that has an Ethernet object.
                    IPAddress newServerIP = IPAddress.Parse(this.cbDefaultServerIP.Items[this.cbDefaultServerIP.SelectedIndex].ToString());
                    foreach (var item in this.pmModuleList)
                    {
                        if (item.EnObj > -1)
                        {
                            WriteHelpers.SetSaaSDefaultServerIP(item.EnObj, newServerIP);
                            WriteHelpers.SetSaaSActualServerIP(item.EnObj, newServerIP);
                        }
                    }
                }

                try
                {
                    if (CommonHelpers.IsValidMachineName(CommonHelpers.ToValidMachineNameString(this.txtMachineName.Text)))
                    {
                        this.WriteMachineName(CommonHelpers.ToValidMachineNameString(this.txtMachineName.Text));
                        this.btnGetKey.Enabled = true;
                    }
                    else
                    {
                        UserMessage.Display(Localizer.GetLocalizedUIString("msg_populateMachineName"), string.Empty, FormStartPosition.CenterParent, SystemIcons.Exclamation);
                        FormClosingEventArgs fc = e as FormClosingEventArgs;
                        if (fc != null)
                        {
                            fc.Cancel = true;
                        }

                        this.selectedModuleIndex = pmModuleIndex;
                        this.selectedModule = this.pmModuleList[this.selectedModuleIndex];
                        return;
                    }

                    // Cloud fields are checked and written only when the selected Ethernet object
                    // supports SaaS. An enabled proxy must be a valid IP, and with cloud on the
                    // DNS text must be one too; without DNS support waitTime is fixed at 0.0.0.0.
                    // Both failures cancel a pending close.
                    if (ReadSaaS.GetSaasSupported(this.pmModuleList[this.selectedModuleIndex].EnObj))
                    {
                        string waitTime;
                        if (this.cbProxyServerEnabled.Checked && !this.formController.IsValidIP(this.txtProxyServerName.Text))
                        {
                            UserMessage.Display(Localizer.GetLocalizedUIString("pm_SaaSProxyServerEmptyMessage"), string.Empty, FormStartPosition.CenterParent, SystemIcons.Exclamation);
                            FormClosingEventArgs fc = e as FormClosingEventArgs;
                            if (fc != null)
                            {
                                fc.Cancel = true;
                            }

                            return;
                        }

                        if (ReadEthernet.HasDNS(this.pmModuleList[this.selectedModuleIndex].EnObj))
                        {
                            waitTime = this.txtDNSServer.Text;
                        }
                        else
                        {
                            waitTime = "0.0.0.0";
                        }

                        if (this.cbEnableSaaS.Checked && !this.formController.IsValidIP(waitTime))
                        {
                            UserMessage.Display(Localizer.GetLocalizedUIString("pm_DNS_EmptyMessage"), string.Empty, FormStartPosition.CenterParent, SystemIcons.Exclamation);
                            FormClosingEventArgs fc = e as FormClosingEventArgs;
                            if (fc != null)
                            {
                                fc.Cancel = true;
                            }

                            return;
                        }

                        // The EULA appears only when cloud is being switched on. Declining records
                        // false and returns before the cloud settings are written, but the machine
                        // name and server IP already written stay.
                        if (this.cbEnableSaaS.Checked && !this.initialEnableSaasValue)
                        {
                            EULA eula = new EULA();
                            if (DialogResult.Yes == eula.ShowDialog())
                            {
                                this.formController.SaveEULAStatus(true);
                            }
                            else
                            {
                                this.formController.SaveEULAStatus(false);
                                return;
                            }
                        }

                        this.formController.UpdateSaasSettings(
                            this.pmModuleList,
                            this.pmModuleList[this.selectedModuleIndex].EnObj,
                            this.pmModuleList[this.selectedModuleIndex].PmObj,
                            this.cbEnableSaaS.Checked,
                            this.cbProxyServerEnabled.Checked,
                            waitTime,
                            this.txtProxyServerName.Text);
                    }

                    // Only with a comm module: writes the chosen port, ignoring write failures,
                    // and clears the change flag. It then disables monitoring on every module
                    // before enabling it on the selected one, so the selected module is enabled
                    // last.
                    if (commModulePmObject.HasValue)
                    {
                        // The combo text maps to 0, 1 or 2, and an empty selection maps to 0.
                        byte commPortUsed = (byte)this.GetCommPortUsedFromPortName((string)this.comboCheckpointCommPort.SelectedItem);

                        try
                        {
                            WriteProdMon.SetCommPortUsing(commModulePmObject.Value, commPortUsed);
                        }
                        catch
                        {
                        }

                        this.prodMonCommPortChanged = false;
                        ReadSaaS.GetSaasEnabled(this.selectedModule.EnObj);
                        foreach (var item in this.pmModuleList)
                        {
                            this.formController.DisableProdMonCheckpoint(item);
                        }

                        this.formController.EnableProdMonCheckpoint(this.selectedModule.PmObj, this.selectedModule.EnObj, this.cbEnableSaaS.Checked);
                    }

                    // WP-16680
                    if (switchedToOpenProtocol)
                    {
                        // Copies control-board data into the comm module after a move off back
                        // Ethernet. InitCommModule reports its own errors, so apply continues
                        // afterwards.
                        await this.InitCommModule();
                    }
                }
                catch (ServerException se)
                {
                    this.OnServerException(se);
                }
                catch (ArcLinkError ae)
                {
                    this.OnArclinkError(ae);
                }

                // Runs even after an inner ServerException or ArcLinkError, so the snapshot is
                // retaken whether or not every write succeeded.
                await Task.Delay(1000);
                this.CaptureCurrentSettings();
                if (!resetRequired)
                {
                    MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_settingsSuccess"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // After a reset, OnResetConnection refreshes the display, so the finally block
                // skips UpdateDisplay. Success goes to the status label only once the system
                // reports ready.
                this.OnResetConnection();
                if (GARSAREXHelper.SystemIsReady())
                {
                    this.OnSetStatusLabel(Localizer.GetLocalizedUIString("msg_settingsSuccess"));
                }
            }
            catch (ServerException se)
            {
                this.OnServerException(se);
            }
            catch (ArcLinkError ae)
            {
                this.OnArclinkError(ae);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {
                this.ResumeKeepAliveThreadAndNormalErrorHandling();
                this.OnEnableControls();
                this.serverIPChanged = false;
                this.tabControl1.Enabled = this.btnApply.Enabled = true;

                // only update display attriubtes if no reset
                // otherwise OnResetConnection does the display
                // because of threading with modal forms
                if (!resetRequired)
                {
                    this.UpdateDisplay();
                }
            }
        }

        private void SyncProdMonObjects(int? commModuleProdMonObject)
        {
            // Moves PM data between boards before the port is written, assuming entry 0 is the
            // control board and entry 1, if present, the comm board. Front Ethernet or Wi-Fi
            // copies control data to the comm board and selects the comm module. Back Ethernet
            // selects the master module and copies comm data back when a second entry exists. With
            // no comm module it does nothing.
            if (commModuleProdMonObject == null)
            {
                return;
            }

            int controlBoardProdMonObject = this.pmModuleList[0].PmObj;
            int commBoardProdMonObject = this.pmModuleList.Count > 1 ? this.pmModuleList[1].PmObj : -1;
            int commPortToUse = this.GetCommPortUsedFromPortName((string)this.comboCheckpointCommPort.SelectedItem);
            if ((commPortToUse == ProdMonInstallForm.CommModuleEthernet) || (commPortToUse == ProdMonInstallForm.CommModuleWiFi))
            {
                /* Write control board data to comm board, and select the comm board */
                this.selectedModuleIndex = this.GetCommModuleSelectedIndex();
                this.selectedModule = this.pmModuleList[this.selectedModuleIndex];
                this.formController.SyncPMDataControlBoardToCommModule(controlBoardProdMonObject, commBoardProdMonObject);
            }
            else
            {
                /* Write comm board data to control board, and select the control board */
                this.selectedModuleIndex = this.GetMasterModuleSelectedIndex();
                this.selectedModule = this.pmModuleList[this.selectedModuleIndex];
                if (commBoardProdMonObject != -1)
                {
                    this.formController.SyncPMDataCommModuleToControlBoard(commBoardProdMonObject, controlBoardProdMonObject);
                }
            }
        }

        private bool UserDeniesReset(bool resetRequired)
        {
            // Asks only when a reset is needed and Tag holds a value other than 1; a null Tag, or
            // the 1 set by FormClosing, skips the question. Returns true only when the user
            // answers anything but Yes.
            if ((this.Tag != null && (int)this.Tag != 1) && resetRequired)
            {
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_MachineReset"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return true;
                }
            }

            return false;
        }

        public async Task InitCommModule()
        {
            // Reformats the comm module from the control board. It rebuilds pmMachine, checks PM
            // version and weld-score support, copies the data, then flash-writes a buffer to the
            // selected PM object and waits for the system to be ready. It needs at least two
            // modules, because this check reads entry 1 before the try, and returns at once when
            // both share a PM object. Errors inside the try are reported here, not thrown.
            if (this.pmModuleList[0].PmObj == this.pmModuleList[1].PmObj)
            {
                return;
            }

            // create a new object to format commmodule and add to member variable
            this.pmMachine = new ProductionMonitoringMachine();
            this.pmMachine.RealizeObjects(this.pmModuleList);

            // Check for PM nvmems version mismatch
            int standardize = this.pmMachine.CheckProdMonVersion();

            // fix for WP-16058, check to see if MachineHasWeldScore so the copy will not crash
            bool weldScore = GARSAREXHelper.MachineHasWeldScore();

            this.Cursor = Cursors.WaitCursor;
            this.OnPauseKeepAlive();

            int pm0 = this.pmModuleList[0].PmObj;
            int pm1 = this.pmModuleList[1].PmObj;
            int selectedMachineObject = this.pmModuleList[this.selectedModuleIndex].PmObj;

            try
            {
                {
                    this.formController.CopyControlBoardDataToCommBoard(
                        pm0,
                        pm1,
                        standardize,
                        weldScore,
                        this.pmMachine,
                        selectedMachineObject);
                    string warning = Localizer.GetLocalizedUIString("msg_200ProfilesAddressNotFound");
                    var buffer = this.formController.BufferFlashWrites(pm0, standardize, selectedMachineObject, out bool otherModel);
                    // otherModel reports that the profile address was not found; the warning shows
                    // but the flash write still goes ahead.
                    if (otherModel)
                    {
                        UserMessage.Display(warning, string.Empty, FormStartPosition.CenterScreen, SystemIcons.Error);
                    }

                    bool result;
                    try
                    {
                        this.InitProgress(Localizer.GetLocalizedUIString("msg_writePercentComplete"));
                        // The progress handler is attached only for this write and detached in
                        // finally, so other transfers on the shared connection do not update this
                        // form.
                        GARSAREXHelper.BLConnection.OnSendFileProgress += this.ProgressCallback;
                        result = await FlashFileWriter.FlashWriteWithTimeoutAsync(this.pmModuleList[this.selectedModuleIndex].PmObj, buffer);
                    }
                    finally
                    {
                        GARSAREXHelper.BLConnection.OnSendFileProgress -= this.ProgressCallback;
                        this.ClearProgress();
                    }

                    if (result)
                    {
                        // Runs through Task.Run, so WaitForSystemIsReady(10000) executes off the
                        // UI thread.
                        await Task.Run(() => CommonHelpers.WaitForSystemIsReady(10000));
                    }
                    else
                    {
                        throw new Exception("Profile data did not copy correctly");
                    }
                }
            }
            catch (ServerException se)
            {
                this.OnServerException(se);
            }
            catch (ArcLinkError ae)
            {
                this.OnArclinkError(ae);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
        }

        private void InitProgress(string format)
        {
            // Keeps the format only if it contains a {0} placeholder; otherwise progress updates
            // show nothing.
            this.localizedProgressFormat = format.Contains("{0}") ? format : null;
        }

        private bool ProgressCallback(double percent)
        {
            // Progress can arrive off the UI thread, so it is marshalled with BeginInvoke when
            // needed. The callback always returns true.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => this.UpdateProgress(percent)));
            }
            else
            {
                this.UpdateProgress(percent);
            }

            return true;
        }

        private void UpdateProgress(double percent)
        {
            // The percent is truncated, not rounded: 42.9 shows as 42. DoEvents lets the label
            // repaint while the write is running.
            if (this.localizedProgressFormat != null)
            {
                this.OnSetStatusLabel(string.Format(this.localizedProgressFormat, ((int)percent).ToString()));
            }

            System.Windows.Forms.Application.DoEvents();
        }

        private void ClearProgress()
        {
            this.OnSetStatusLabel(string.Empty);
            this.localizedProgressFormat = null;
        }

        private void WriteMachineName(string machineName)
        {
            // Sends the name as a 62-byte record to the Ethernet objects of the master and comm
            // modules, skipping any handle of 0 or below. Example: "PW1" gives bytes 0-2 =
            // 'P','W','1', bytes 3-59 = 0, byte 60 = 16, byte 61 = 0.
            int masterMachineEnetObj = -1;
            int commMachineEnetObj = -1;
            int masterModuleIndex = this.GetMasterModuleSelectedIndex();
            if (masterModuleIndex > -1)
            {
                masterMachineEnetObj = this.pmModuleList[masterModuleIndex].EnObj;
            }

            int commModuleIndex = this.GetCommModuleSelectedIndex();
            if (commModuleIndex > -1)
            {
                commMachineEnetObj = this.pmModuleList[commModuleIndex].EnObj;
            }

            int nameEditField = 16;
            try
            {
                byte[] mn = new byte[62];
                // Copies machineName.Length bytes, one per character in ASCII. A name longer than
                // 62 characters makes Array.Copy throw ArgumentException, which is not an
                // ArcLinkError and so leaves this method.
                Array.Copy(Encoding.ASCII.GetBytes(machineName), 0, mn, 0, machineName.Length); // machine name padded with 0's
                mn[60] = (byte)nameEditField;
                if (masterMachineEnetObj > 0)
                {
                    BusinessLogic.GARSAREXHelpers.Action.SetEmailString(masterMachineEnetObj, mn);
                }

                if (commMachineEnetObj > 0)
                {
                    BusinessLogic.GARSAREXHelpers.Action.SetEmailString(commMachineEnetObj, mn);
                }
            }
            catch (ArcLinkError ae)
            {
                this.OnArclinkError(ae);
            }
        }

        private void btnResetFault_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes the alarm-reset attribute on the selected PM object; the polling loop
                // reads the new ready status on a later tick and disables this button once the
                // module is ready.
                WriteProdMon.SetAlarmReset(this.pmModuleList[this.selectedModuleIndex].PmObj, true);
            }
            catch (ServerException ex)
            {
                this.OnServerException(ex);
            }
            catch (ArcLinkError ae)
            {
                this.OnArclinkError(ae);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
        }

        private void btnReadWelds1_Click(object sender, EventArgs e)
        {
            try
            {
                // Shared by all three read-weld menu items, with the clicked item's Tag choosing
                // the format. The row count is the high limit of the welds-in-RAM attribute, read
                // for indices 0 to count-1. lowWeldId is used only by format 3 and stays 0 if
                // reading it fails.
                int propMonObj = this.pmModuleList[this.selectedModuleIndex].PmObj;
                int historyFormat = Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
                int weldHistoryCount = Convert.ToInt32(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(propMonObj, Attributes.ProdMon_NumWeldsInWeldRecordRam_BR));
                int lowWeldId = 0;

                try
                {
                    lowWeldId = ReadProdMon.GetLowWeldID(propMonObj);
                }
                catch (Exception)
                {
                }

                this.lstWeldHistory.Items.Clear();

                this.lstWeldHistory.BeginUpdate();
                this.Cursor = Cursors.WaitCursor;

                try
                {
                    // Date and time use the localizer's culture ("d" short date plus "T" long
                    // time), while duration and WeldScore use the thread's current culture.
                    CultureInfo userCultureInfo = new CultureInfo(Localizer.CultureName);

                    for (int weldHistoryIndex = 0; weldHistoryIndex < weldHistoryCount; weldHistoryIndex++)
                    {
                        ProductionMonitoringWeldRecord history = null;
                        switch (historyFormat)
                        {
                            case FormatV1:
                                history = this.formController.ReadProdMonHistoryRecV1(this.pmModuleList[this.selectedModuleIndex].EnObj, propMonObj, weldHistoryIndex);
                                break;
                            case FormatV2:
                                history = this.formController.ReadProdMonHistoryRecV2(this.pmModuleList[this.selectedModuleIndex].EnObj, propMonObj, weldHistoryIndex);
                                break;
                            case FormatV3:
                                history = this.formController.ReadProdMonHistoryRecV3(this.pmModuleList[this.selectedModuleIndex].EnObj, propMonObj, weldHistoryIndex, lowWeldId);
                                break;
                        }

                        ListViewItem row = this.lstWeldHistory.Items.Add(weldHistoryIndex.ToString());
                        row.SubItems.Add(history.weldTime.ToString("d", userCultureInfo) + " " + history.weldTime.ToString("T", userCultureInfo));
                        row.SubItems.Add(history.Duration.ToString(CultureInfo.CurrentCulture));
                        // Profiles are shown one-based: a stored 0 displays as 1. A negative
                        // WeldScore average shows as a dash.
                        row.SubItems.Add((history.Profile + 1).ToString());
                        row.SubItems.Add(history.WeldScore.avg < 0 ? "-" : history.WeldScore.avg.ToString(CultureInfo.CurrentCulture));
                        row.SubItems.Add(history.Amperage.avg + " (" + history.Amperage.min + "/" + history.Amperage.max + ")");
                        row.SubItems.Add(history.Voltage.avg + " (" + history.Voltage.min + "/" + history.Voltage.max + ")");
                        row.SubItems.Add(history.Wfs.avg + " (" + history.Wfs.min + "/" + history.Wfs.max + ")");
                        row.SubItems.Add(history.TrueEnergy.ToString("0.######"));
                        row.SubItems.Add(history.StartDelay + " / " + history.EndDelay);
                        row.SubItems.Add(history.WireDiameter.ToString("0.######") + " / " + history.ConsumableDensity.ToString("0.######"));

                        // Joins part serial, operator ID and consumable serial with ", ", skipping
                        // empty ones. Example: part "A1", operator "", consumable "C9" gives "A1,
                        // C9".
                        string partSerialString = history.PartSerialNumber;
                        if (history.OperatorID != string.Empty)
                        {
                            if (partSerialString != string.Empty)
                            {
                                partSerialString += ", ";
                            }

                            partSerialString += history.OperatorID;
                        }

                        if (history.ConsumableSerialNumber != string.Empty)
                        {
                            if (partSerialString != string.Empty)
                            {
                                partSerialString += ", ";
                            }

                            partSerialString += history.ConsumableSerialNumber;
                        }

                        row.SubItems.Add(partSerialString);

                        // Status flags are appended in a fixed order with the same separator rule,
                        // so a short weld that also latched a fault shows "Weld too short, Fault
                        // latch". These texts are not localized.
                        string statusString = string.Empty;
                        if (history.IsRunt)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "Weld too short";
                        }

                        if (history.CausedFaultLatch)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "Fault latch";
                        }

                        if (history.CausedFault)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "Fault";
                        }

                        if (history.CausedAlarmLatch)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "Alarm latch";
                        }

                        if (history.CausedAlarm)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "Alarm";
                        }

                        if (history.ExceededAmperageHigh)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "Amperage high";
                        }

                        if (history.ExceededAmperageLow)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "Amperage low";
                        }

                        if (history.ExceededVoltageHigh)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "Voltage high";
                        }

                        if (history.ExceededVoltageLow)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "Voltage low";
                        }

                        if (history.ExceededWfsHigh)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "Wfs high";
                        }

                        if (history.ExceededWfsLow)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "Wfs low";
                        }

                        if (history.ExceededDurationHigh)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "Duration high";
                        }

                        if (history.ExceededDurationLow)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "Duration low";
                        }

                        if (history.ExceededWeldScoreLow)
                        {
                            if (statusString != string.Empty)
                            {
                                statusString += ", ";
                            }

                            statusString += "WeldScore low";
                        }

                        row.SubItems.Add(statusString);
                    }
                }
                finally
                {
                    // Runs even when a record read throws partway, so the rows already added stay
                    // in the list.
                    this.lstWeldHistory.EndUpdate();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (ServerException se)
            {
                this.OnServerException(se);
            }
            catch (ArcLinkError ae)
            {
                this.OnArclinkError(ae);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
        }

        private void cbEnableSaaS_Click(object sender, EventArgs e)
        {
            // When Click is raised the box already holds its new state, so this acts only when
            // cloud was just turned on. If the model number contains 355, 455 or 655 and
            // GetEnableArclinkXT returns true, it unchecks and disables cloud, proxy and test,
            // then shows a message. A read failure is only logged and leaves the box checked.
            if (!this.cbEnableSaaS.Checked)
            {
                return;
            }

            try
            {
                string model = ReadGeneral.GetModelNumber(0);
                if (!(model.Contains("355") || model.Contains("455") || model.Contains("655")))
                {
                    return;
                }

                if (!ReadEthernet.GetEnableArclinkXT(this.pmModuleList[this.selectedModuleIndex].EnObj))
                {
                    return;
                }

                // Unchecking here raises cbEnableSaaS_CheckedChanged again, which records EULA
                // status false.
                this.cbEnableSaaS.Checked = this.cbProxyServerEnabled.Enabled = this.btnTest.Enabled = this.cbEnableSaaS.Enabled = false;
                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_cloudnotsupported"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                this.logger.Error(ex);
            }
        }

        private void cbEnableSaaS_CheckedChanged(object sender, EventArgs e)
        {
            // Also fires on programmatic changes, such as UpdateDisplay loading the device value;
            // any change to unchecked records EULA status false.
            this.UpdateDNSAndProxyServer();
            if (!this.cbEnableSaaS.Checked)
            {
                this.formController.SaveEULAStatus(false);
            }
        }

        private void cbProxyServerEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears all four proxy fields, including the port, user and password boxes
            // the designer hides; checking moves focus to the proxy name.
            this.txtProxyServerName.Enabled = this.cbProxyServerEnabled.Checked;
            if (!this.cbProxyServerEnabled.Checked)
            {
                this.txtProxyServerName.Text = this.txtProxyServerPort.Text = this.txtProxyServerUserName.Text = this.txtProxyServerPassword.Text = string.Empty;
            }
            else
            {
                this.txtProxyServerName.Focus();
            }
        }

        private async void btnTest_Click(object sender, EventArgs e)
        {
            // Refuses to test while a port change is unapplied, or while Wi-Fi is the port and in
            // access-point mode. The button is disabled during the test and re-enabled in finally.
            if (this.prodMonCommPortChanged)
            {
                UserMessage.Display(string.Format(Localizer.GetLocalizedUIString("msg_cloudPleaseApplyChangesBeforeTesting") + Environment.NewLine), null, FormStartPosition.CenterParent, SystemIcons.Exclamation);
                return;
            }

            if (this.wifiPortSelected && this.wifiInAPMode)
            {
                this.tbTestMessageResponseHelp.Text = string.Format(Localizer.GetLocalizedUIString("msg_ckptOverWIFINotSupportedAPMode") + Environment.NewLine);
                UserMessage.Display(this.tbTestMessageResponseHelp.Text, null, FormStartPosition.CenterParent, SystemIcons.Exclamation);
                return;
            }

            try
            {
                this.btnTest.Enabled = false;
                this.lbTestMessageResponse.Text = string.Empty;
                this.lbTestMessageResponse.ForeColor = Color.Black;
                this.lbTestMessageResponse.Text = Localizer.GetLocalizedUIString("msg_cloudChecking");
                this.lbTestMessageResponse.Refresh();
                this.tbTestMessageResponseHelp.Text = string.Empty;
                this.tbTestMessageResponseHelp.ForeColor = Color.Green;
                this.tbTestMessageResponseHelp.Refresh();

                int index = this.pmModuleList[this.selectedModuleIndex].EnObj;
                var testTask = this.formController.TestSaaS(index);

                // wait up to 41 seconds for task to complete (controller internet connection
                // timeout is 40 seconds - WP-6317)
                var actionTask = await Task.WhenAny(testTask, Task.Delay(41000));

                // Awaiting the winner rethrows a failed test into the catch below, where it is
                // logged. If the 41 s delay wins, only a log entry is written, the status keeps
                // its checking text and the test task keeps running.
                await actionTask;
                if (actionTask == testTask)
                {
                    if (testTask.Result.Error != string.Empty)
                    {
                        UserMessage.Display(testTask.Result.Error, null, FormStartPosition.CenterParent, SystemIcons.Exclamation);
                    }

                    if (testTask.Result.ResponseText != string.Empty)
                    {
                        // Any response text containing "200" counts as success. The raw text goes
                        // into the help box either way.
                        if (testTask.Result.ResponseText.Contains("200"))
                        {
                            this.lbTestMessageResponse.Text = Localizer.GetLocalizedUIString("msg_cloudTestSuccess");
                            this.lbTestMessageResponse.ForeColor = Color.Green;
                            this.tbTestMessageResponseHelp.ForeColor = Color.Green;
                        }
                        else
                        {
                            this.lbTestMessageResponse.Text = Localizer.GetLocalizedUIString("msg_cloudTestFailure");
                            this.logger.Error(new Exception(testTask.Result.ResponseText));
                            this.lbTestMessageResponse.ForeColor = Color.Red;
                            this.tbTestMessageResponseHelp.ForeColor = Color.Red;
                        }

                        this.tbTestMessageResponseHelp.Text = string.Format(Localizer.GetLocalizedUIString("msg_cloudTestResponseText"), testTask.Result.ResponseText);
                    }
                    else if (testTask.Result.ResponseExpected)
                    {
                        // An empty response that was expected counts as a failure with no detail;
                        // otherwise the status is simply cleared.
                        this.lbTestMessageResponse.Text = Localizer.GetLocalizedUIString("msg_cloudTestFailure");
                        this.lbTestMessageResponse.ForeColor = Color.Red;
                        this.tbTestMessageResponseHelp.ForeColor = Color.Red;
                        this.tbTestMessageResponseHelp.Text = string.Empty;
                    }
                    else
                    {
                        this.lbTestMessageResponse.Text = string.Empty;
                    }
                }
                else
                {
                    this.logger.Error("Send test message timed out");
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex);
            }
            finally
            {
                this.btnTest.Enabled = true;
            }
        }

        private void txtMachineName_KeyPress(object sender, KeyPressEventArgs e)
        {
            char newchar = e.KeyChar;
            bool handled;
            // The filter may replace the typed character or mark it handled, which drops it from
            // the text box.
            CommonHelpers.FilterMachineNameKeyPress(((TextBoxBase)sender).Text, ref newchar, out handled);
            e.KeyChar = newchar;
            e.Handled = handled;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rereads the device on every tab switch, which also overwrites unapplied edits in the
            // installation fields.
            this.UpdateDisplay();
        }

        /// <summary>
        /// Return the indices cached in Load, where -1 means there is no such module.
        /// </summary>
        private int GetMasterModuleSelectedIndex()
        {
            return this.masterModuleIndex;
        }

        private int GetCommModuleSelectedIndex()
        {
            return this.commModuleIndex;
        }

        private void cbCommPortToUse_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty snapshot, before CaptureCurrentSettings or when no port was selected at
            // capture, never counts as a change. Otherwise the flag follows whether the text
            // differs from the snapshot, so choosing the original port again clears it.
            if (this.currentCommPort == string.Empty)
            {
                this.prodMonCommPortChanged = false;
            }
            else if (this.currentCommPort != this.comboCheckpointCommPort.Text)
            {
                this.prodMonCommPortChanged = true;
            }
            else
            {
                this.prodMonCommPortChanged = false;
            }

            this.UpdateDNSAndProxyServer();
        }

        private void ProdMonInstallForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+Alt+Shift+F1 reveals and enables the server IP controls. It also marks the
            // server IP as changed, so the next apply rewrites the selected address even if the
            // user picks nothing.
            if ((!e.Control) || (!e.Alt) || (!e.Shift) || (e.KeyCode != Keys.F1))
            {
                return;
            }

            this.hlpServerIP.Visible = this.cbDefaultServerIP.Visible = this.lblServerIP.Visible = true;
            this.hlpServerIP.Enabled = this.cbDefaultServerIP.Enabled = this.lblServerIP.Enabled = true;

            this.serverIPChanged = true;
        }

        private void cbDefaultServerIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while the combo is disabled, so UpdateDisplay's own selection does not count
            // as a change before the controls are revealed.
            if (this.cbDefaultServerIP.Enabled)
            {
                this.serverIPChanged = true;
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds and wires the controls. The code above relies on these designer settings:
        /// comboCheckpointCommPort lists Back Ethernet, Front Ethernet and Wi-Fi in the order of
        /// the 0-2 port constants, and the read-weld items carry Tags "1" to "3". The server IP
        /// controls start hidden and disabled with one preset entry, and the proxy port, user and
        /// password fields start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProdMonInstallForm));
            this.toolTip1 = new ToolTip(this.components);
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.tabControl1 = new TabControl();
            this.tabInstallation = new TabPage();
            this.tableLayoutPanel_tabInstallation = new TableLayoutPanel();
            this.btnApply = new Button();
            this.lbHeading = new Label();
            this.hlpMachineName = new PictureBox();
            this.lblMachineName = new Label();
            this.gbInternetSetup = new GroupBox();
            this.tableLayoutPanel_InternetSetup = new TableLayoutPanel();
            this.txtDNSServer = new TextBox();
            this.cbEnableSaaS = new CheckBox();
            this.lbEmailNotifications = new Label();
            this.gbCheckPointTest = new GroupBox();
            this.tableLayoutPanel_CheckpointTest = new TableLayoutPanel();
            this.tbTestMessageResponseHelp = new TextBox();
            this.lbTestMessageResponse = new Label();
            this.lbTestStatus = new Label();
            this.btnTest = new Button();
            this.hlpSaaS = new PictureBox();
            this.gbProxyServer = new GroupBox();
            this.tableLayoutPanel_ProxyServer = new TableLayoutPanel();
            this.txtProxyServerPassword = new TextBox();
            this.lbProxyServerPassword = new Label();
            this.cbProxyServerEnabled = new CheckBox();
            this.txtProxyServerPort = new TextBox();
            this.lbProxyServerPort = new Label();
            this.lbProxyServerUserName = new Label();
            this.lbProxyServerName = new Label();
            this.txtProxyServerName = new TextBox();
            this.txtProxyServerUserName = new TextBox();
            this.hlpIGearEnableProxyServer = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.lblDnsServer = new Label();
            this.txtMachineName = new TextBox();
            this.tableLayoutPanelGetKey = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.lblCommPortToUse = new Label();
            this.hlpComPortUsing = new PictureBox();
            this.comboCheckpointCommPort = new ComboBox();
            this.btnGetKey = new Button();
            this.hlpServerIP = new PictureBox();
            this.lblServerIP = new Label();
            this.cbDefaultServerIP = new ComboBox();
            this.tabDiagnostics = new TabPage();
            this.tableLayoutPanel_tabDiagnostics = new TableLayoutPanel();
            this.lblIsFaulted = new Label();
            this.btnResetFault = new Button();
            this.gbWeldHistory = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.toolStrip1 = new ToolStrip();
            this.btnReadWelds = new ToolStripDropDownButton();
            this.btnReadWelds1 = new ToolStripMenuItem();
            this.btnReadWelds2 = new ToolStripMenuItem();
            this.btnReadWelds3 = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.btnSaveHistory = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStriplblNumHistory = new ToolStripLabel();
            this.txtNumHistory = new ToolStripTextBox();
            this.lstWeldHistory = new ListViewDblBuf();
            this.columnHeader_Number = new ColumnHeader();
            this.columnHeader_DateTime = new ColumnHeader();
            this.columnHeader_Duration = new ColumnHeader();
            this.columnHeader_Profile = new ColumnHeader();
            this.columnHeader_WeldScore = new ColumnHeader();
            this.columnHeader_Amperage = new ColumnHeader();
            this.columnHeader_Voltage = new ColumnHeader();
            this.columnHeader_WireFeedSpeed = new ColumnHeader();
            this.columnHeader_TrueEnergy = new ColumnHeader();
            this.columnHeader_StartEndDelay = new ColumnHeader();
            this.columnHeader_DiameterDensity = new ColumnHeader();
            this.columnHeader_PartSerialNumber = new ColumnHeader();
            this.columnHeader_Status = new ColumnHeader();
            this.lblPmRevision = new Label();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabInstallation.SuspendLayout();
            this.tableLayoutPanel_tabInstallation.SuspendLayout();
            ((ISupportInitialize)this.hlpMachineName).BeginInit();
            this.gbInternetSetup.SuspendLayout();
            this.tableLayoutPanel_InternetSetup.SuspendLayout();
            this.gbCheckPointTest.SuspendLayout();
            this.tableLayoutPanel_CheckpointTest.SuspendLayout();
            ((ISupportInitialize)this.hlpSaaS).BeginInit();
            this.gbProxyServer.SuspendLayout();
            this.tableLayoutPanel_ProxyServer.SuspendLayout();
            ((ISupportInitialize)this.hlpIGearEnableProxyServer).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.tableLayoutPanelGetKey.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)this.hlpComPortUsing).BeginInit();
            ((ISupportInitialize)this.hlpServerIP).BeginInit();
            this.tabDiagnostics.SuspendLayout();
            this.tableLayoutPanel_tabDiagnostics.SuspendLayout();
            this.gbWeldHistory.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // toolTip1
            //
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 20;
            this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
            this.toolTip1.Popup += new PopupEventHandler(this.toolTip1_Popup);
            //
            // tableLayoutPanelMain
            //
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Margin = new Padding(2);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 1;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.Size = new Size(551, 442);
            this.tableLayoutPanelMain.TabIndex = 6;
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabInstallation);
            this.tabControl1.Controls.Add(this.tabDiagnostics);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(2, 2);
            this.tabControl1.Margin = new Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(547, 438);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            //
            // tabInstallation
            //
            this.tabInstallation.Controls.Add(this.tableLayoutPanel_tabInstallation);
            this.tabInstallation.Location = new Point(4, 22);
            this.tabInstallation.Margin = new Padding(2);
            this.tabInstallation.Name = "tabInstallation";
            this.tabInstallation.Padding = new Padding(2);
            this.tabInstallation.Size = new Size(539, 412);
            this.tabInstallation.TabIndex = 0;
            this.tabInstallation.Text = "Installation";
            this.tabInstallation.UseVisualStyleBackColor = true;
            //
            // tableLayoutPanel_tabInstallation
            //
            this.tableLayoutPanel_tabInstallation.AutoScroll = true;
            this.tableLayoutPanel_tabInstallation.AutoSize = true;
            this.tableLayoutPanel_tabInstallation.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabInstallation.ColumnCount = 4;
            this.tableLayoutPanel_tabInstallation.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_tabInstallation.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_tabInstallation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_tabInstallation.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_tabInstallation.Controls.Add(this.btnApply, 0, 6);
            this.tableLayoutPanel_tabInstallation.Controls.Add(this.lbHeading, 0, 0);
            this.tableLayoutPanel_tabInstallation.Controls.Add(this.hlpMachineName, 0, 1);
            this.tableLayoutPanel_tabInstallation.Controls.Add(this.lblMachineName, 1, 1);
            this.tableLayoutPanel_tabInstallation.Controls.Add(this.gbInternetSetup, 0, 5);
            this.tableLayoutPanel_tabInstallation.Controls.Add(this.txtMachineName, 2, 1);
            this.tableLayoutPanel_tabInstallation.Controls.Add(this.tableLayoutPanelGetKey, 2, 2);
            this.tableLayoutPanel_tabInstallation.Controls.Add(this.hlpServerIP, 0, 4);
            this.tableLayoutPanel_tabInstallation.Controls.Add(this.lblServerIP, 1, 4);
            this.tableLayoutPanel_tabInstallation.Controls.Add(this.cbDefaultServerIP, 2, 4);
            this.tableLayoutPanel_tabInstallation.Dock = DockStyle.Fill;
            this.tableLayoutPanel_tabInstallation.Location = new Point(2, 2);
            this.tableLayoutPanel_tabInstallation.Margin = new Padding(2);
            this.tableLayoutPanel_tabInstallation.Name = "tableLayoutPanel_tabInstallation";
            this.tableLayoutPanel_tabInstallation.RowCount = 7;
            this.tableLayoutPanel_tabInstallation.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabInstallation.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabInstallation.RowStyles.Add(new RowStyle(SizeType.Absolute, 7F));
            this.tableLayoutPanel_tabInstallation.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabInstallation.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.tableLayoutPanel_tabInstallation.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabInstallation.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabInstallation.Size = new Size(535, 408);
            this.tableLayoutPanel_tabInstallation.TabIndex = 13;
            //
            // btnApply
            //
            this.btnApply.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.btnApply.AutoSize = true;
            this.btnApply.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabInstallation.SetColumnSpan(this.btnApply, 2);
            this.btnApply.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.btnApply.Image = Properties.Resources.go_next;
            this.btnApply.ImeMode = ImeMode.NoControl;
            this.btnApply.Location = new Point(2, 383);
            this.btnApply.Margin = new Padding(2);
            this.btnApply.Name = "btnApply";
            this.btnApply.Padding = new Padding(2);
            this.btnApply.Size = new Size(119, 27);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "Apply Settings";
            this.btnApply.TextAlign = ContentAlignment.MiddleRight;
            this.btnApply.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            //
            // lbHeading
            //
            this.lbHeading.AutoEllipsis = true;
            this.lbHeading.AutoSize = true;
            this.tableLayoutPanel_tabInstallation.SetColumnSpan(this.lbHeading, 3);
            this.lbHeading.ImeMode = ImeMode.NoControl;
            this.lbHeading.Location = new Point(2, 2);
            this.lbHeading.Margin = new Padding(2);
            this.lbHeading.MaximumSize = new Size(412, 0);
            this.lbHeading.MinimumSize = new Size(0, 20);
            this.lbHeading.Name = "lbHeading";
            this.lbHeading.Size = new Size(409, 39);
            this.lbHeading.TabIndex = 2;
            this.lbHeading.Text = "Please click the button below to save a Checkpoint Install Key for this machine. After the key is saved, you may use it to add this machine to your Production Monitoring asset tree.";
            //
            // hlpMachineName
            //
            this.hlpMachineName.Anchor = AnchorStyles.Left;
            this.hlpMachineName.Cursor = Cursors.Hand;
            this.hlpMachineName.ErrorImage = Properties.Resources.help;
            this.hlpMachineName.Image = Properties.Resources.help;
            this.hlpMachineName.ImeMode = ImeMode.NoControl;
            this.hlpMachineName.InitialImage = Properties.Resources.help;
            this.hlpMachineName.Location = new Point(2, 45);
            this.hlpMachineName.Margin = new Padding(2);
            this.hlpMachineName.MaximumSize = new Size(640, 0);
            this.hlpMachineName.Name = "hlpMachineName";
            this.hlpMachineName.Size = new Size(22, 22);
            this.hlpMachineName.SizeMode = PictureBoxSizeMode.AutoSize;
            this.hlpMachineName.TabIndex = 12;
            this.hlpMachineName.TabStop = false;
            this.hlpMachineName.Tag = "msg_hlpMachineName";
            this.hlpMachineName.Click += new EventHandler(this.hlpSaaS_Click);
            this.hlpMachineName.MouseLeave += new EventHandler(this.hlpSaaS_MouseLeave);
            //
            // lblMachineName
            //
            this.lblMachineName.Anchor = AnchorStyles.Right;
            this.lblMachineName.AutoEllipsis = true;
            this.lblMachineName.AutoSize = true;
            this.lblMachineName.Location = new Point(28, 49);
            this.lblMachineName.Margin = new Padding(2);
            this.lblMachineName.Name = "lblMachineName";
            this.lblMachineName.RightToLeft = RightToLeft.No;
            this.lblMachineName.Size = new Size(106, 13);
            this.lblMachineName.TabIndex = 5;
            this.lblMachineName.Text = "Power Source name:";
            this.lblMachineName.TextAlign = ContentAlignment.MiddleLeft;
            //
            // gbInternetSetup
            //
            this.gbInternetSetup.AutoSize = true;
            this.gbInternetSetup.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabInstallation.SetColumnSpan(this.gbInternetSetup, 4);
            this.gbInternetSetup.Controls.Add(this.tableLayoutPanel_InternetSetup);
            this.gbInternetSetup.Dock = DockStyle.Top;
            this.gbInternetSetup.Location = new Point(2, 163);
            this.gbInternetSetup.Margin = new Padding(2);
            this.gbInternetSetup.Name = "gbInternetSetup";
            this.gbInternetSetup.Padding = new Padding(2);
            this.gbInternetSetup.Size = new Size(531, 216);
            this.gbInternetSetup.TabIndex = 4;
            this.gbInternetSetup.TabStop = false;
            this.gbInternetSetup.Text = "Checkpoint web service setup";
            //
            // tableLayoutPanel_InternetSetup
            //
            this.tableLayoutPanel_InternetSetup.AutoSize = true;
            this.tableLayoutPanel_InternetSetup.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_InternetSetup.ColumnCount = 5;
            this.tableLayoutPanel_InternetSetup.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_InternetSetup.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_InternetSetup.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_InternetSetup.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            this.tableLayoutPanel_InternetSetup.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_InternetSetup.Controls.Add(this.txtDNSServer, 2, 3);
            this.tableLayoutPanel_InternetSetup.Controls.Add(this.cbEnableSaaS, 1, 0);
            this.tableLayoutPanel_InternetSetup.Controls.Add(this.lbEmailNotifications, 1, 1);
            this.tableLayoutPanel_InternetSetup.Controls.Add(this.gbCheckPointTest, 3, 5);
            this.tableLayoutPanel_InternetSetup.Controls.Add(this.hlpSaaS, 0, 0);
            this.tableLayoutPanel_InternetSetup.Controls.Add(this.gbProxyServer, 0, 5);
            this.tableLayoutPanel_InternetSetup.Controls.Add(this.pictureBox1, 4, 0);
            this.tableLayoutPanel_InternetSetup.Controls.Add(this.lblDnsServer, 1, 3);
            this.tableLayoutPanel_InternetSetup.Dock = DockStyle.Fill;
            this.tableLayoutPanel_InternetSetup.Location = new Point(2, 15);
            this.tableLayoutPanel_InternetSetup.Margin = new Padding(2);
            this.tableLayoutPanel_InternetSetup.Name = "tableLayoutPanel_InternetSetup";
            this.tableLayoutPanel_InternetSetup.RowCount = 6;
            this.tableLayoutPanel_InternetSetup.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_InternetSetup.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_InternetSetup.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_InternetSetup.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_InternetSetup.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_InternetSetup.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_InternetSetup.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            this.tableLayoutPanel_InternetSetup.Size = new Size(527, 199);
            this.tableLayoutPanel_InternetSetup.TabIndex = 27;
            //
            // txtDNSServer
            //
            this.txtDNSServer.Anchor = AnchorStyles.Left;
            this.txtDNSServer.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtDNSServer.Location = new Point(97, 45);
            this.txtDNSServer.Margin = new Padding(2);
            this.txtDNSServer.Name = "txtDNSServer";
            this.txtDNSServer.Size = new Size(91, 21);
            this.txtDNSServer.TabIndex = 24;
            //
            // cbEnableSaaS
            //
            this.cbEnableSaaS.Anchor = AnchorStyles.Left;
            this.cbEnableSaaS.AutoSize = true;
            this.tableLayoutPanel_InternetSetup.SetColumnSpan(this.cbEnableSaaS, 3);
            this.cbEnableSaaS.Location = new Point(28, 4);
            this.cbEnableSaaS.Margin = new Padding(2);
            this.cbEnableSaaS.Name = "cbEnableSaaS";
            this.cbEnableSaaS.Size = new Size(190, 17);
            this.cbEnableSaaS.TabIndex = 10;
            this.cbEnableSaaS.Text = "Enable Checkpoint Over The Web";
            this.cbEnableSaaS.UseVisualStyleBackColor = true;
            this.cbEnableSaaS.CheckedChanged += new EventHandler(this.cbEnableSaaS_CheckedChanged);
            this.cbEnableSaaS.Click += new EventHandler(this.cbEnableSaaS_Click);
            //
            // lbEmailNotifications
            //
            this.lbEmailNotifications.AutoEllipsis = true;
            this.lbEmailNotifications.AutoSize = true;
            this.tableLayoutPanel_InternetSetup.SetColumnSpan(this.lbEmailNotifications, 2);
            this.lbEmailNotifications.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbEmailNotifications.ForeColor = Color.Red;
            this.lbEmailNotifications.Location = new Point(28, 28);
            this.lbEmailNotifications.Margin = new Padding(2);
            this.lbEmailNotifications.MaximumSize = new Size(225, 0);
            this.lbEmailNotifications.Name = "lbEmailNotifications";
            this.tableLayoutPanel_InternetSetup.SetRowSpan(this.lbEmailNotifications, 2);
            this.lbEmailNotifications.Size = new Size(132, 13);
            this.lbEmailNotifications.TabIndex = 22;
            this.lbEmailNotifications.Text = "email notification text";
            this.lbEmailNotifications.Visible = false;
            //
            // gbCheckPointTest
            //
            this.gbCheckPointTest.AutoSize = true;
            this.gbCheckPointTest.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_InternetSetup.SetColumnSpan(this.gbCheckPointTest, 2);
            this.gbCheckPointTest.Controls.Add(this.tableLayoutPanel_CheckpointTest);
            this.gbCheckPointTest.Dock = DockStyle.Fill;
            this.gbCheckPointTest.Location = new Point(211, 70);
            this.gbCheckPointTest.Margin = new Padding(2);
            this.gbCheckPointTest.MinimumSize = new Size(131, 0);
            this.gbCheckPointTest.Name = "gbCheckPointTest";
            this.gbCheckPointTest.Padding = new Padding(2);
            this.gbCheckPointTest.Size = new Size(314, 127);
            this.gbCheckPointTest.TabIndex = 23;
            this.gbCheckPointTest.TabStop = false;
            this.gbCheckPointTest.Text = "Checkpoint Test";
            //
            // tableLayoutPanel_CheckpointTest
            //
            this.tableLayoutPanel_CheckpointTest.AutoSize = true;
            this.tableLayoutPanel_CheckpointTest.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_CheckpointTest.ColumnCount = 2;
            this.tableLayoutPanel_CheckpointTest.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_CheckpointTest.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_CheckpointTest.Controls.Add(this.tbTestMessageResponseHelp, 0, 2);
            this.tableLayoutPanel_CheckpointTest.Controls.Add(this.lbTestMessageResponse, 1, 1);
            this.tableLayoutPanel_CheckpointTest.Controls.Add(this.lbTestStatus, 0, 1);
            this.tableLayoutPanel_CheckpointTest.Controls.Add(this.btnTest, 0, 0);
            this.tableLayoutPanel_CheckpointTest.Dock = DockStyle.Fill;
            this.tableLayoutPanel_CheckpointTest.Location = new Point(2, 15);
            this.tableLayoutPanel_CheckpointTest.Margin = new Padding(2);
            this.tableLayoutPanel_CheckpointTest.Name = "tableLayoutPanel_CheckpointTest";
            this.tableLayoutPanel_CheckpointTest.RowCount = 3;
            this.tableLayoutPanel_CheckpointTest.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_CheckpointTest.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_CheckpointTest.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_CheckpointTest.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            this.tableLayoutPanel_CheckpointTest.Size = new Size(310, 110);
            this.tableLayoutPanel_CheckpointTest.TabIndex = 27;
            //
            // tbTestMessageResponseHelp
            //
            this.tbTestMessageResponseHelp.BackColor = SystemColors.Control;
            this.tbTestMessageResponseHelp.BorderStyle = BorderStyle.None;
            this.tableLayoutPanel_CheckpointTest.SetColumnSpan(this.tbTestMessageResponseHelp, 2);
            this.tbTestMessageResponseHelp.Dock = DockStyle.Fill;
            this.tbTestMessageResponseHelp.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tbTestMessageResponseHelp.ForeColor = SystemColors.ControlText;
            this.tbTestMessageResponseHelp.Location = new Point(2, 46);
            this.tbTestMessageResponseHelp.Margin = new Padding(2);
            this.tbTestMessageResponseHelp.MaximumSize = new Size(0, 50);
            this.tbTestMessageResponseHelp.MinimumSize = new Size(0, 13);
            this.tbTestMessageResponseHelp.Multiline = true;
            this.tbTestMessageResponseHelp.Name = "tbTestMessageResponseHelp";
            this.tbTestMessageResponseHelp.ReadOnly = true;
            this.tbTestMessageResponseHelp.ScrollBars = ScrollBars.Vertical;
            this.tbTestMessageResponseHelp.ShortcutsEnabled = false;
            this.tbTestMessageResponseHelp.Size = new Size(306, 50);
            this.tbTestMessageResponseHelp.TabIndex = 24;
            this.tbTestMessageResponseHelp.Text = "Status help";
            //
            // lbTestMessageResponse
            //
            this.lbTestMessageResponse.AutoEllipsis = true;
            this.lbTestMessageResponse.AutoSize = true;
            this.lbTestMessageResponse.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lbTestMessageResponse.ImeMode = ImeMode.NoControl;
            this.lbTestMessageResponse.Location = new Point(46, 29);
            this.lbTestMessageResponse.Margin = new Padding(2);
            this.lbTestMessageResponse.MinimumSize = new Size(94, 0);
            this.lbTestMessageResponse.Name = "lbTestMessageResponse";
            this.lbTestMessageResponse.Size = new Size(94, 13);
            this.lbTestMessageResponse.TabIndex = 17;
            this.lbTestMessageResponse.Text = "Response";
            //
            // lbTestStatus
            //
            this.lbTestStatus.Anchor = AnchorStyles.Left;
            this.lbTestStatus.AutoSize = true;
            this.lbTestStatus.ImeMode = ImeMode.NoControl;
            this.lbTestStatus.Location = new Point(2, 29);
            this.lbTestStatus.Margin = new Padding(2);
            this.lbTestStatus.Name = "lbTestStatus";
            this.lbTestStatus.Size = new Size(40, 13);
            this.lbTestStatus.TabIndex = 21;
            this.lbTestStatus.Text = "Status:";
            //
            // btnTest
            //
            this.btnTest.Anchor = AnchorStyles.Left;
            this.btnTest.AutoSize = true;
            this.btnTest.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_CheckpointTest.SetColumnSpan(this.btnTest, 2);
            this.btnTest.Location = new Point(2, 2);
            this.btnTest.Margin = new Padding(2);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(112, 23);
            this.btnTest.TabIndex = 12;
            this.btnTest.Text = "Send Test Message";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            //
            // hlpSaaS
            //
            this.hlpSaaS.Anchor = AnchorStyles.Right;
            this.hlpSaaS.Cursor = Cursors.Hand;
            this.hlpSaaS.ErrorImage = Properties.Resources.help;
            this.hlpSaaS.Image = Properties.Resources.help;
            this.hlpSaaS.ImeMode = ImeMode.NoControl;
            this.hlpSaaS.InitialImage = Properties.Resources.help;
            this.hlpSaaS.Location = new Point(2, 2);
            this.hlpSaaS.Margin = new Padding(2);
            this.hlpSaaS.MaximumSize = new Size(640, 0);
            this.hlpSaaS.Name = "hlpSaaS";
            this.hlpSaaS.Size = new Size(22, 22);
            this.hlpSaaS.SizeMode = PictureBoxSizeMode.AutoSize;
            this.hlpSaaS.TabIndex = 8;
            this.hlpSaaS.TabStop = false;
            this.hlpSaaS.Tag = "msg_hlpSaaS";
            this.hlpSaaS.Click += new EventHandler(this.hlpSaaS_Click);
            this.hlpSaaS.MouseLeave += new EventHandler(this.hlpSaaS_MouseLeave);
            //
            // gbProxyServer
            //
            this.gbProxyServer.AutoSize = true;
            this.gbProxyServer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_InternetSetup.SetColumnSpan(this.gbProxyServer, 3);
            this.gbProxyServer.Controls.Add(this.tableLayoutPanel_ProxyServer);
            this.gbProxyServer.Dock = DockStyle.Fill;
            this.gbProxyServer.Location = new Point(2, 70);
            this.gbProxyServer.Margin = new Padding(2);
            this.gbProxyServer.Name = "gbProxyServer";
            this.gbProxyServer.Padding = new Padding(2);
            this.gbProxyServer.Size = new Size(205, 127);
            this.gbProxyServer.TabIndex = 11;
            this.gbProxyServer.TabStop = false;
            this.gbProxyServer.Text = "Proxy Server";
            //
            // tableLayoutPanel_ProxyServer
            //
            this.tableLayoutPanel_ProxyServer.AutoSize = true;
            this.tableLayoutPanel_ProxyServer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_ProxyServer.ColumnCount = 3;
            this.tableLayoutPanel_ProxyServer.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_ProxyServer.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_ProxyServer.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_ProxyServer.Controls.Add(this.txtProxyServerPassword, 2, 4);
            this.tableLayoutPanel_ProxyServer.Controls.Add(this.lbProxyServerPassword, 2, 3);
            this.tableLayoutPanel_ProxyServer.Controls.Add(this.cbProxyServerEnabled, 1, 0);
            this.tableLayoutPanel_ProxyServer.Controls.Add(this.txtProxyServerPort, 2, 2);
            this.tableLayoutPanel_ProxyServer.Controls.Add(this.lbProxyServerPort, 2, 1);
            this.tableLayoutPanel_ProxyServer.Controls.Add(this.lbProxyServerUserName, 0, 3);
            this.tableLayoutPanel_ProxyServer.Controls.Add(this.lbProxyServerName, 0, 1);
            this.tableLayoutPanel_ProxyServer.Controls.Add(this.txtProxyServerName, 0, 2);
            this.tableLayoutPanel_ProxyServer.Controls.Add(this.txtProxyServerUserName, 0, 4);
            this.tableLayoutPanel_ProxyServer.Controls.Add(this.hlpIGearEnableProxyServer, 0, 0);
            this.tableLayoutPanel_ProxyServer.Dock = DockStyle.Fill;
            this.tableLayoutPanel_ProxyServer.Location = new Point(2, 15);
            this.tableLayoutPanel_ProxyServer.Margin = new Padding(2);
            this.tableLayoutPanel_ProxyServer.Name = "tableLayoutPanel_ProxyServer";
            this.tableLayoutPanel_ProxyServer.RowCount = 5;
            this.tableLayoutPanel_ProxyServer.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_ProxyServer.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_ProxyServer.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_ProxyServer.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_ProxyServer.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_ProxyServer.Size = new Size(201, 110);
            this.tableLayoutPanel_ProxyServer.TabIndex = 13;
            //
            // txtProxyServerPassword
            //
            this.txtProxyServerPassword.Anchor = AnchorStyles.Left;
            this.txtProxyServerPassword.Enabled = false;
            this.txtProxyServerPassword.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtProxyServerPassword.Location = new Point(107, 87);
            this.txtProxyServerPassword.Margin = new Padding(2);
            this.txtProxyServerPassword.Name = "txtProxyServerPassword";
            this.txtProxyServerPassword.Size = new Size(91, 21);
            this.txtProxyServerPassword.TabIndex = 19;
            this.txtProxyServerPassword.Visible = false;
            //
            // lbProxyServerPassword
            //
            this.lbProxyServerPassword.Anchor = AnchorStyles.Left;
            this.lbProxyServerPassword.AutoEllipsis = true;
            this.lbProxyServerPassword.AutoSize = true;
            this.lbProxyServerPassword.ImeMode = ImeMode.NoControl;
            this.lbProxyServerPassword.Location = new Point(107, 70);
            this.lbProxyServerPassword.Margin = new Padding(2);
            this.lbProxyServerPassword.Name = "lbProxyServerPassword";
            this.lbProxyServerPassword.Size = new Size(56, 13);
            this.lbProxyServerPassword.TabIndex = 20;
            this.lbProxyServerPassword.Text = "Password:";
            this.lbProxyServerPassword.Visible = false;
            //
            // cbProxyServerEnabled
            //
            this.cbProxyServerEnabled.Anchor = AnchorStyles.Left;
            this.cbProxyServerEnabled.AutoSize = true;
            this.tableLayoutPanel_ProxyServer.SetColumnSpan(this.cbProxyServerEnabled, 2);
            this.cbProxyServerEnabled.Enabled = false;
            this.cbProxyServerEnabled.Location = new Point(28, 4);
            this.cbProxyServerEnabled.Margin = new Padding(2);
            this.cbProxyServerEnabled.Name = "cbProxyServerEnabled";
            this.cbProxyServerEnabled.Size = new Size(122, 17);
            this.cbProxyServerEnabled.TabIndex = 12;
            this.cbProxyServerEnabled.Text = "Enable Proxy Server";
            this.cbProxyServerEnabled.UseVisualStyleBackColor = true;
            this.cbProxyServerEnabled.CheckedChanged += new EventHandler(this.cbProxyServerEnabled_CheckedChanged);
            //
            // txtProxyServerPort
            //
            this.txtProxyServerPort.Anchor = AnchorStyles.Left;
            this.txtProxyServerPort.Enabled = false;
            this.txtProxyServerPort.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtProxyServerPort.Location = new Point(107, 45);
            this.txtProxyServerPort.Margin = new Padding(2);
            this.txtProxyServerPort.Name = "txtProxyServerPort";
            this.txtProxyServerPort.Size = new Size(91, 21);
            this.txtProxyServerPort.TabIndex = 15;
            this.txtProxyServerPort.Visible = false;
            //
            // lbProxyServerPort
            //
            this.lbProxyServerPort.Anchor = AnchorStyles.Left;
            this.lbProxyServerPort.AutoEllipsis = true;
            this.lbProxyServerPort.AutoSize = true;
            this.lbProxyServerPort.ImeMode = ImeMode.NoControl;
            this.lbProxyServerPort.Location = new Point(107, 28);
            this.lbProxyServerPort.Margin = new Padding(2);
            this.lbProxyServerPort.Name = "lbProxyServerPort";
            this.lbProxyServerPort.Size = new Size(92, 13);
            this.lbProxyServerPort.TabIndex = 16;
            this.lbProxyServerPort.Text = "Proxy Server Port:";
            this.lbProxyServerPort.Visible = false;
            //
            // lbProxyServerUserName
            //
            this.lbProxyServerUserName.Anchor = AnchorStyles.Left;
            this.lbProxyServerUserName.AutoEllipsis = true;
            this.lbProxyServerUserName.AutoSize = true;
            this.tableLayoutPanel_ProxyServer.SetColumnSpan(this.lbProxyServerUserName, 2);
            this.lbProxyServerUserName.ImeMode = ImeMode.NoControl;
            this.lbProxyServerUserName.Location = new Point(2, 70);
            this.lbProxyServerUserName.Margin = new Padding(2);
            this.lbProxyServerUserName.Name = "lbProxyServerUserName";
            this.lbProxyServerUserName.Size = new Size(63, 13);
            this.lbProxyServerUserName.TabIndex = 18;
            this.lbProxyServerUserName.Text = "User Name:";
            this.lbProxyServerUserName.Visible = false;
            //
            // lbProxyServerName
            //
            this.lbProxyServerName.Anchor = AnchorStyles.Left;
            this.lbProxyServerName.AutoEllipsis = true;
            this.lbProxyServerName.AutoSize = true;
            this.tableLayoutPanel_ProxyServer.SetColumnSpan(this.lbProxyServerName, 2);
            this.lbProxyServerName.ImeMode = ImeMode.NoControl;
            this.lbProxyServerName.Location = new Point(2, 28);
            this.lbProxyServerName.Margin = new Padding(2);
            this.lbProxyServerName.Name = "lbProxyServerName";
            this.lbProxyServerName.Size = new Size(101, 13);
            this.lbProxyServerName.TabIndex = 14;
            this.lbProxyServerName.Text = "Proxy Server Name:";
            //
            // txtProxyServerName
            //
            this.txtProxyServerName.Anchor = AnchorStyles.Left;
            this.tableLayoutPanel_ProxyServer.SetColumnSpan(this.txtProxyServerName, 2);
            this.txtProxyServerName.Enabled = false;
            this.txtProxyServerName.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtProxyServerName.Location = new Point(2, 45);
            this.txtProxyServerName.Margin = new Padding(2);
            this.txtProxyServerName.Name = "txtProxyServerName";
            this.txtProxyServerName.Size = new Size(91, 21);
            this.txtProxyServerName.TabIndex = 13;
            //
            // txtProxyServerUserName
            //
            this.txtProxyServerUserName.Anchor = AnchorStyles.Left;
            this.tableLayoutPanel_ProxyServer.SetColumnSpan(this.txtProxyServerUserName, 2);
            this.txtProxyServerUserName.Enabled = false;
            this.txtProxyServerUserName.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtProxyServerUserName.Location = new Point(2, 87);
            this.txtProxyServerUserName.Margin = new Padding(2);
            this.txtProxyServerUserName.Name = "txtProxyServerUserName";
            this.txtProxyServerUserName.Size = new Size(91, 21);
            this.txtProxyServerUserName.TabIndex = 17;
            this.txtProxyServerUserName.Visible = false;
            //
            // hlpIGearEnableProxyServer
            //
            this.hlpIGearEnableProxyServer.Anchor = AnchorStyles.Right;
            this.hlpIGearEnableProxyServer.Cursor = Cursors.Hand;
            this.hlpIGearEnableProxyServer.ErrorImage = Properties.Resources.help;
            this.hlpIGearEnableProxyServer.Image = Properties.Resources.help;
            this.hlpIGearEnableProxyServer.ImeMode = ImeMode.NoControl;
            this.hlpIGearEnableProxyServer.InitialImage = Properties.Resources.help;
            this.hlpIGearEnableProxyServer.Location = new Point(2, 2);
            this.hlpIGearEnableProxyServer.Margin = new Padding(2);
            this.hlpIGearEnableProxyServer.MaximumSize = new Size(640, 0);
            this.hlpIGearEnableProxyServer.Name = "hlpIGearEnableProxyServer";
            this.hlpIGearEnableProxyServer.Size = new Size(22, 22);
            this.hlpIGearEnableProxyServer.SizeMode = PictureBoxSizeMode.AutoSize;
            this.hlpIGearEnableProxyServer.TabIndex = 11;
            this.hlpIGearEnableProxyServer.TabStop = false;
            this.hlpIGearEnableProxyServer.Tag = "msg_hlpSaaSEnableProxyServer";
            this.hlpIGearEnableProxyServer.Click += new EventHandler(this.hlpSaaS_Click);
            this.hlpIGearEnableProxyServer.MouseLeave += new EventHandler(this.hlpSaaS_MouseLeave);
            //
            // pictureBox1
            //
            this.pictureBox1.ErrorImage = Properties.Resources.CheckPointTransparent;
            this.pictureBox1.Image = Properties.Resources.CheckPointTransparent;
            this.pictureBox1.InitialImage = Properties.Resources.CheckPointTransparent;
            this.pictureBox1.Location = new Point(226, 2);
            this.pictureBox1.Margin = new Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.tableLayoutPanel_InternetSetup.SetRowSpan(this.pictureBox1, 4);
            this.pictureBox1.Size = new Size(180, 47);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;
            //
            // lblDnsServer
            //
            this.lblDnsServer.Anchor = AnchorStyles.Right;
            this.lblDnsServer.AutoEllipsis = true;
            this.lblDnsServer.AutoSize = true;
            this.lblDnsServer.ImeMode = ImeMode.NoControl;
            this.lblDnsServer.Location = new Point(28, 49);
            this.lblDnsServer.Margin = new Padding(2);
            this.lblDnsServer.Name = "lblDnsServer";
            this.lblDnsServer.RightToLeft = RightToLeft.No;
            this.lblDnsServer.Size = new Size(65, 13);
            this.lblDnsServer.TabIndex = 25;
            this.lblDnsServer.Text = "DNS server:";
            this.lblDnsServer.TextAlign = ContentAlignment.MiddleRight;
            //
            // txtMachineName
            //
            this.txtMachineName.Anchor = AnchorStyles.Left;
            this.txtMachineName.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtMachineName.Location = new Point(138, 45);
            this.txtMachineName.Margin = new Padding(2);
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.Size = new Size(241, 21);
            this.txtMachineName.TabIndex = 6;
            this.txtMachineName.KeyPress += new KeyPressEventHandler(this.txtMachineName_KeyPress);
            //
            // tableLayoutPanelGetKey
            //
            this.tableLayoutPanelGetKey.AutoSize = true;
            this.tableLayoutPanelGetKey.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelGetKey.ColumnCount = 2;
            this.tableLayoutPanel_tabInstallation.SetColumnSpan(this.tableLayoutPanelGetKey, 4);
            this.tableLayoutPanelGetKey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 57.83133F));
            this.tableLayoutPanelGetKey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 42.16867F));
            this.tableLayoutPanelGetKey.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanelGetKey.Controls.Add(this.btnGetKey, 0, 0);
            this.tableLayoutPanelGetKey.Dock = DockStyle.Fill;
            this.tableLayoutPanelGetKey.Location = new Point(0, 76);
            this.tableLayoutPanelGetKey.Margin = new Padding(0);
            this.tableLayoutPanelGetKey.Name = "tableLayoutPanelGetKey";
            this.tableLayoutPanelGetKey.RowCount = 1;
            this.tableLayoutPanelGetKey.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelGetKey.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            this.tableLayoutPanelGetKey.Size = new Size(535, 54);
            this.tableLayoutPanelGetKey.TabIndex = 13;
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel2.Controls.Add(this.lblCommPortToUse, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.hlpComPortUsing, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.comboCheckpointCommPort, 0, 1);
            this.tableLayoutPanel2.Location = new Point(311, 2);
            this.tableLayoutPanel2.Margin = new Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.86243F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 66.13757F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            this.tableLayoutPanel2.Size = new Size(190, 50);
            this.tableLayoutPanel2.TabIndex = 3;
            //
            // lblCommPortToUse
            //
            this.lblCommPortToUse.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lblCommPortToUse, 2);
            this.lblCommPortToUse.Location = new Point(2, 2);
            this.lblCommPortToUse.Margin = new Padding(2);
            this.lblCommPortToUse.Name = "lblCommPortToUse";
            this.lblCommPortToUse.Size = new Size(110, 12);
            this.lblCommPortToUse.TabIndex = 1;
            this.lblCommPortToUse.Text = "Run Checkpoint from:";
            //
            // hlpComPortUsing
            //
            this.hlpComPortUsing.Cursor = Cursors.Hand;
            this.hlpComPortUsing.ErrorImage = Properties.Resources.help;
            this.hlpComPortUsing.Image = Properties.Resources.help;
            this.hlpComPortUsing.ImeMode = ImeMode.NoControl;
            this.hlpComPortUsing.InitialImage = Properties.Resources.help;
            this.hlpComPortUsing.Location = new Point(164, 18);
            this.hlpComPortUsing.Margin = new Padding(2);
            this.hlpComPortUsing.MaximumSize = new Size(640, 0);
            this.hlpComPortUsing.Name = "hlpComPortUsing";
            this.hlpComPortUsing.Size = new Size(22, 22);
            this.hlpComPortUsing.SizeMode = PictureBoxSizeMode.AutoSize;
            this.hlpComPortUsing.TabIndex = 13;
            this.hlpComPortUsing.TabStop = false;
            this.hlpComPortUsing.Tag = "msg_hlpComPortUsing";
            this.hlpComPortUsing.Click += new EventHandler(this.hlpSaaS_Click);
            this.hlpComPortUsing.MouseLeave += new EventHandler(this.hlpSaaS_MouseLeave);
            //
            // comboCheckpointCommPort
            //
            this.comboCheckpointCommPort.Dock = DockStyle.Fill;
            this.comboCheckpointCommPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboCheckpointCommPort.FormattingEnabled = true;
            this.comboCheckpointCommPort.Items.AddRange(new object[] { "Back Ethernet", "Front Ethernet", "Wi-Fi" });
            this.comboCheckpointCommPort.Location = new Point(2, 18);
            this.comboCheckpointCommPort.Margin = new Padding(2);
            this.comboCheckpointCommPort.Name = "comboCheckpointCommPort";
            this.comboCheckpointCommPort.Size = new Size(158, 21);
            this.comboCheckpointCommPort.TabIndex = 2;
            this.comboCheckpointCommPort.SelectedIndexChanged += new EventHandler(this.cbCommPortToUse_SelectedIndexChanged);
            //
            // btnGetKey
            //
            this.btnGetKey.Anchor = AnchorStyles.Bottom;
            this.btnGetKey.AutoSize = true;
            this.btnGetKey.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnGetKey.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.btnGetKey.Image = (Image)resources.GetObject("btnGetKey.Image");
            this.btnGetKey.ImeMode = ImeMode.NoControl;
            this.btnGetKey.Location = new Point(54, 20);
            this.btnGetKey.Margin = new Padding(2);
            this.btnGetKey.Name = "btnGetKey";
            this.btnGetKey.Padding = new Padding(2);
            this.btnGetKey.Size = new Size(200, 32);
            this.btnGetKey.TabIndex = 0;
            this.btnGetKey.Text = "Save Checkpoint Install Key";
            this.btnGetKey.TextAlign = ContentAlignment.MiddleRight;
            this.btnGetKey.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnGetKey.UseVisualStyleBackColor = true;
            this.btnGetKey.Click += new EventHandler(this.OnSaveCheckpointInstallKeyClicked);
            //
            // hlpServerIP
            //
            this.hlpServerIP.Anchor = AnchorStyles.Left;
            this.hlpServerIP.Cursor = Cursors.Hand;
            this.hlpServerIP.Enabled = false;
            this.hlpServerIP.ErrorImage = Properties.Resources.help;
            this.hlpServerIP.Image = Properties.Resources.help;
            this.hlpServerIP.ImeMode = ImeMode.NoControl;
            this.hlpServerIP.InitialImage = Properties.Resources.help;
            this.hlpServerIP.Location = new Point(2, 134);
            this.hlpServerIP.Margin = new Padding(2);
            this.hlpServerIP.MaximumSize = new Size(640, 0);
            this.hlpServerIP.Name = "hlpServerIP";
            this.hlpServerIP.Size = new Size(22, 22);
            this.hlpServerIP.SizeMode = PictureBoxSizeMode.AutoSize;
            this.hlpServerIP.TabIndex = 14;
            this.hlpServerIP.TabStop = false;
            this.hlpServerIP.Tag = "msg_hlpServerIP";
            this.hlpServerIP.Visible = false;
            this.hlpServerIP.Click += new EventHandler(this.hlpSaaS_Click);
            this.hlpServerIP.MouseLeave += new EventHandler(this.hlpSaaS_MouseLeave);
            //
            // lblServerIP
            //
            this.lblServerIP.Anchor = AnchorStyles.Right;
            this.lblServerIP.AutoEllipsis = true;
            this.lblServerIP.AutoSize = true;
            this.lblServerIP.Enabled = false;
            this.lblServerIP.Location = new Point(80, 139);
            this.lblServerIP.Margin = new Padding(2);
            this.lblServerIP.Name = "lblServerIP";
            this.lblServerIP.RightToLeft = RightToLeft.No;
            this.lblServerIP.Size = new Size(54, 13);
            this.lblServerIP.TabIndex = 15;
            this.lblServerIP.Text = "Server IP:";
            this.lblServerIP.TextAlign = ContentAlignment.MiddleLeft;
            this.lblServerIP.Visible = false;
            //
            // cbDefaultServerIP
            //
            this.cbDefaultServerIP.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDefaultServerIP.Enabled = false;
            this.cbDefaultServerIP.FormattingEnabled = true;
            this.cbDefaultServerIP.Items.AddRange(new object[] { "203.0.113.2" });
            this.cbDefaultServerIP.Location = new Point(138, 132);
            this.cbDefaultServerIP.Margin = new Padding(2);
            this.cbDefaultServerIP.Name = "cbDefaultServerIP";
            this.cbDefaultServerIP.Size = new Size(112, 21);
            this.cbDefaultServerIP.TabIndex = 16;
            this.cbDefaultServerIP.Visible = false;
            this.cbDefaultServerIP.SelectedIndexChanged += new EventHandler(this.cbDefaultServerIP_SelectedIndexChanged);
            //
            // tabDiagnostics
            //
            this.tabDiagnostics.Controls.Add(this.tableLayoutPanel_tabDiagnostics);
            this.tabDiagnostics.Location = new Point(4, 22);
            this.tabDiagnostics.Margin = new Padding(2);
            this.tabDiagnostics.Name = "tabDiagnostics";
            this.tabDiagnostics.Padding = new Padding(2);
            this.tabDiagnostics.Size = new Size(539, 412);
            this.tabDiagnostics.TabIndex = 2;
            this.tabDiagnostics.Text = "Diagnostics";
            this.tabDiagnostics.UseVisualStyleBackColor = true;
            //
            // tableLayoutPanel_tabDiagnostics
            //
            this.tableLayoutPanel_tabDiagnostics.AutoScroll = true;
            this.tableLayoutPanel_tabDiagnostics.AutoSize = true;
            this.tableLayoutPanel_tabDiagnostics.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabDiagnostics.ColumnCount = 1;
            this.tableLayoutPanel_tabDiagnostics.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_tabDiagnostics.Controls.Add(this.lblIsFaulted, 0, 0);
            this.tableLayoutPanel_tabDiagnostics.Controls.Add(this.btnResetFault, 0, 1);
            this.tableLayoutPanel_tabDiagnostics.Controls.Add(this.gbWeldHistory, 0, 2);
            this.tableLayoutPanel_tabDiagnostics.Controls.Add(this.lblPmRevision, 0, 3);
            this.tableLayoutPanel_tabDiagnostics.Dock = DockStyle.Fill;
            this.tableLayoutPanel_tabDiagnostics.Location = new Point(2, 2);
            this.tableLayoutPanel_tabDiagnostics.Margin = new Padding(2);
            this.tableLayoutPanel_tabDiagnostics.Name = "tableLayoutPanel_tabDiagnostics";
            this.tableLayoutPanel_tabDiagnostics.RowCount = 5;
            this.tableLayoutPanel_tabDiagnostics.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabDiagnostics.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabDiagnostics.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_tabDiagnostics.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabDiagnostics.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_tabDiagnostics.Size = new Size(535, 408);
            this.tableLayoutPanel_tabDiagnostics.TabIndex = 5;
            //
            // lblIsFaulted
            //
            this.lblIsFaulted.Anchor = AnchorStyles.Left;
            this.lblIsFaulted.AutoEllipsis = true;
            this.lblIsFaulted.AutoSize = true;
            this.lblIsFaulted.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblIsFaulted.ForeColor = SystemColors.Highlight;
            this.lblIsFaulted.Location = new Point(2, 2);
            this.lblIsFaulted.Margin = new Padding(2);
            this.lblIsFaulted.Name = "lblIsFaulted";
            this.lblIsFaulted.Size = new Size(63, 13);
            this.lblIsFaulted.TabIndex = 2;
            this.lblIsFaulted.Text = "Is Faulted";
            //
            // btnResetFault
            //
            this.btnResetFault.AutoSize = true;
            this.btnResetFault.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnResetFault.Enabled = false;
            this.btnResetFault.Location = new Point(2, 19);
            this.btnResetFault.Margin = new Padding(2);
            this.btnResetFault.Name = "btnResetFault";
            this.btnResetFault.Size = new Size(68, 23);
            this.btnResetFault.TabIndex = 1;
            this.btnResetFault.Text = "Reset fault";
            this.btnResetFault.UseVisualStyleBackColor = true;
            this.btnResetFault.Click += new EventHandler(this.btnResetFault_Click);
            //
            // gbWeldHistory
            //
            this.gbWeldHistory.AutoSize = true;
            this.gbWeldHistory.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbWeldHistory.Controls.Add(this.tableLayoutPanel1);
            this.gbWeldHistory.Dock = DockStyle.Fill;
            this.gbWeldHistory.Location = new Point(2, 46);
            this.gbWeldHistory.Margin = new Padding(2);
            this.gbWeldHistory.Name = "gbWeldHistory";
            this.gbWeldHistory.Padding = new Padding(2);
            this.gbWeldHistory.Size = new Size(531, 343);
            this.gbWeldHistory.TabIndex = 4;
            this.gbWeldHistory.TabStop = false;
            this.gbWeldHistory.Text = "Welding history";
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.toolStrip1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lstWeldHistory, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(2, 15);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(527, 326);
            this.tableLayoutPanel1.TabIndex = 23;
            //
            // toolStrip1
            //
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.btnReadWelds, this.toolStripSeparator1, this.btnSaveHistory, this.toolStripSeparator2, this.toolStriplblNumHistory, this.txtNumHistory });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new Padding(0);
            this.toolStrip1.Size = new Size(527, 25);
            this.toolStrip1.TabIndex = 22;
            this.toolStrip1.Text = "toolStrip1";
            //
            // btnReadWelds
            //
            this.btnReadWelds.AutoToolTip = false;
            this.btnReadWelds.DropDownItems.AddRange(new ToolStripItem[] { this.btnReadWelds1, this.btnReadWelds2, this.btnReadWelds3 });
            this.btnReadWelds.ImageTransparentColor = Color.Magenta;
            this.btnReadWelds.Margin = new Padding(3);
            this.btnReadWelds.Name = "btnReadWelds";
            this.btnReadWelds.Size = new Size(113, 19);
            this.btnReadWelds.Text = "Read weld history";
            //
            // btnReadWelds1
            //
            this.btnReadWelds1.Name = "btnReadWelds1";
            this.btnReadWelds1.Size = new Size(163, 22);
            this.btnReadWelds1.Tag = "1";
            this.btnReadWelds1.Text = "...Using Format 1";
            this.btnReadWelds1.Click += new EventHandler(this.btnReadWelds1_Click);
            //
            // btnReadWelds2
            //
            this.btnReadWelds2.Name = "btnReadWelds2";
            this.btnReadWelds2.Size = new Size(163, 22);
            this.btnReadWelds2.Tag = "2";
            this.btnReadWelds2.Text = "...Using Format 2";
            this.btnReadWelds2.Click += new EventHandler(this.btnReadWelds1_Click);
            //
            // btnReadWelds3
            //
            this.btnReadWelds3.Name = "btnReadWelds3";
            this.btnReadWelds3.Size = new Size(163, 22);
            this.btnReadWelds3.Tag = "3";
            this.btnReadWelds3.Text = "...Using Format 3";
            this.btnReadWelds3.Click += new EventHandler(this.btnReadWelds1_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            //
            // btnSaveHistory
            //
            this.btnSaveHistory.AutoToolTip = false;
            this.btnSaveHistory.ImageTransparentColor = Color.Magenta;
            this.btnSaveHistory.Margin = new Padding(3);
            this.btnSaveHistory.Name = "btnSaveHistory";
            this.btnSaveHistory.Size = new Size(44, 19);
            this.btnSaveHistory.Text = "Save...";
            this.btnSaveHistory.Visible = false;
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            this.toolStripSeparator2.Visible = false;
            //
            // toolStriplblNumHistory
            //
            this.toolStriplblNumHistory.Margin = new Padding(3);
            this.toolStriplblNumHistory.Name = "toolStriplblNumHistory";
            this.toolStriplblNumHistory.Size = new Size(162, 19);
            this.toolStriplblNumHistory.Text = "Number of welds in memory:";
            //
            // txtNumHistory
            //
            this.txtNumHistory.Font = new Font("Segoe UI", 9F);
            this.txtNumHistory.Name = "txtNumHistory";
            this.txtNumHistory.ReadOnly = true;
            this.txtNumHistory.Size = new Size(31, 25);
            //
            // lstWeldHistory
            //
            this.lstWeldHistory.AllowColumnReorder = true;
            this.lstWeldHistory.Columns.AddRange(new ColumnHeader[] { this.columnHeader_Number, this.columnHeader_DateTime, this.columnHeader_Duration, this.columnHeader_Profile, this.columnHeader_WeldScore, this.columnHeader_Amperage, this.columnHeader_Voltage, this.columnHeader_WireFeedSpeed, this.columnHeader_TrueEnergy, this.columnHeader_StartEndDelay, this.columnHeader_DiameterDensity, this.columnHeader_PartSerialNumber, this.columnHeader_Status });
            this.lstWeldHistory.Dock = DockStyle.Fill;
            this.lstWeldHistory.FullRowSelect = true;
            this.lstWeldHistory.HideSelection = false;
            this.lstWeldHistory.Location = new Point(2, 27);
            this.lstWeldHistory.Margin = new Padding(2);
            this.lstWeldHistory.Name = "lstWeldHistory";
            this.lstWeldHistory.Size = new Size(523, 317);
            this.lstWeldHistory.TabIndex = 19;
            this.lstWeldHistory.UseCompatibleStateImageBehavior = false;
            this.lstWeldHistory.View = View.Details;
            //
            // columnHeader_Number
            //
            this.columnHeader_Number.Text = "#";
            this.columnHeader_Number.Width = 48;
            //
            // columnHeader_DateTime
            //
            this.columnHeader_DateTime.Text = "Date/time";
            this.columnHeader_DateTime.Width = 120;
            //
            // columnHeader_Duration
            //
            this.columnHeader_Duration.Text = "Duration (s)";
            this.columnHeader_Duration.Width = 91;
            //
            // columnHeader_Profile
            //
            this.columnHeader_Profile.Text = "Profile";
            //
            // columnHeader_WeldScore
            //
            this.columnHeader_WeldScore.Text = "WeldScore";
            this.columnHeader_WeldScore.Width = 100;
            //
            // columnHeader_Amperage
            //
            this.columnHeader_Amperage.Text = "Amperage";
            this.columnHeader_Amperage.Width = 85;
            //
            // columnHeader_Voltage
            //
            this.columnHeader_Voltage.Text = "Voltage";
            this.columnHeader_Voltage.Width = 79;
            //
            // columnHeader_WireFeedSpeed
            //
            this.columnHeader_WireFeedSpeed.Text = "Wire feed speed";
            this.columnHeader_WireFeedSpeed.Width = 103;
            //
            // columnHeader_TrueEnergy
            //
            this.columnHeader_TrueEnergy.Text = "True energy";
            this.columnHeader_TrueEnergy.Width = 80;
            //
            // columnHeader_StartEndDelay
            //
            this.columnHeader_StartEndDelay.Text = "Start/end delay";
            this.columnHeader_StartEndDelay.Width = 120;
            //
            // columnHeader_DiameterDensity
            //
            this.columnHeader_DiameterDensity.Text = "Diameter/density";
            this.columnHeader_DiameterDensity.Width = 120;
            //
            // columnHeader_PartSerialNumber
            //
            this.columnHeader_PartSerialNumber.Text = "Part Serial number";
            this.columnHeader_PartSerialNumber.Width = 140;
            //
            // columnHeader_Status
            //
            this.columnHeader_Status.Text = "Status";
            this.columnHeader_Status.Width = 300;
            //
            // lblPmRevision
            //
            this.lblPmRevision.Anchor = AnchorStyles.Left;
            this.lblPmRevision.AutoEllipsis = true;
            this.lblPmRevision.AutoSize = true;
            this.lblPmRevision.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPmRevision.ForeColor = SystemColors.Highlight;
            this.lblPmRevision.ImeMode = ImeMode.NoControl;
            this.lblPmRevision.Location = new Point(2, 393);
            this.lblPmRevision.Margin = new Padding(2);
            this.lblPmRevision.Name = "lblPmRevision";
            this.lblPmRevision.Size = new Size(237, 13);
            this.lblPmRevision.TabIndex = 0;
            this.lblPmRevision.Text = "Production Monitoring firmware revision:";
            //
            // ProdMonInstallForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(551, 442);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(2);
            this.Name = "ProdMonInstallForm";
            this.Text = "ProdMonInstall";
            this.FormClosing += new FormClosingEventHandler(this.ProdMonInstallForm_FormClosing);
            this.Load += new EventHandler(this.ProdMonInstall_Load);
            this.KeyDown += new KeyEventHandler(this.ProdMonInstallForm_KeyDown);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabInstallation.ResumeLayout(false);
            this.tabInstallation.PerformLayout();
            this.tableLayoutPanel_tabInstallation.ResumeLayout(false);
            this.tableLayoutPanel_tabInstallation.PerformLayout();
            ((ISupportInitialize)this.hlpMachineName).EndInit();
            this.gbInternetSetup.ResumeLayout(false);
            this.gbInternetSetup.PerformLayout();
            this.tableLayoutPanel_InternetSetup.ResumeLayout(false);
            this.tableLayoutPanel_InternetSetup.PerformLayout();
            this.gbCheckPointTest.ResumeLayout(false);
            this.gbCheckPointTest.PerformLayout();
            this.tableLayoutPanel_CheckpointTest.ResumeLayout(false);
            this.tableLayoutPanel_CheckpointTest.PerformLayout();
            ((ISupportInitialize)this.hlpSaaS).EndInit();
            this.gbProxyServer.ResumeLayout(false);
            this.gbProxyServer.PerformLayout();
            this.tableLayoutPanel_ProxyServer.ResumeLayout(false);
            this.tableLayoutPanel_ProxyServer.PerformLayout();
            ((ISupportInitialize)this.hlpIGearEnableProxyServer).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.tableLayoutPanelGetKey.ResumeLayout(false);
            this.tableLayoutPanelGetKey.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)this.hlpComPortUsing).EndInit();
            ((ISupportInitialize)this.hlpServerIP).EndInit();
            this.tabDiagnostics.ResumeLayout(false);
            this.tabDiagnostics.PerformLayout();
            this.tableLayoutPanel_tabDiagnostics.ResumeLayout(false);
            this.tableLayoutPanel_tabDiagnostics.PerformLayout();
            this.gbWeldHistory.ResumeLayout(false);
            this.gbWeldHistory.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Nested types

        /// <summary>
        /// Serialized as the install-key XML with root element prodmontoken. Element names come
        /// from the attributes, so renaming a property leaves the file format alone but changing an
        /// attribute does not. Every value is a string, and CheckPoint holds "true" or "false".
        /// </summary>
        [XmlRoot("prodmontoken")]
        public class ProdMonInstallToken
        {
            [XmlElement("modelName")]
            public string ModelName { get; set; }

            [XmlElement("boardSerialNo")]
            public string BoardSerialNo { get; set; }

            [XmlElement("macAddress")]
            public string MacAddress { get; set; }

            [XmlElement("ipAddress")]
            public string IpAddress { get; set; }

            [XmlElement("routedPortName")]
            public string RoutedPortName { get; set; }

            [XmlElement("CheckPoint")]
            public string CheckPoint { get; set; }

            /// <summary>
            /// MD5 of the other six values, built in OnSaveCheckpointInstallKeyClicked; it is not
            /// part of its own input.
            /// </summary>
            [XmlElement("checksum")]
            public string Checksum { get; set; }
        }

        #endregion
    }
}
