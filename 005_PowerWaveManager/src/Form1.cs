/*
 * Main application window. A tree view on the left chooses which child form is docked in the right
 * panel, and a status strip shows the connection state. The constructor localizes the text, builds
 * the tree and keeps a cloned copy of its nodes so the tree can be rebuilt after a disconnect.
 * When the window is first shown, command-line arguments can open a TCP or serial connection and
 * then drive a restore, snapshot or weld-trace form. Every new connection goes through
 * EndConnection, which installs the shared GARSAREXHelper.BLConnection, starts a once-per-second
 * monitor loop that tokenSource cancels, and adjusts the tree for the detected machine.
 * Disconnects, errors and closing the window stop the monitor, disconnect, and return to the
 * connection node, with currentChildForm as the shared state they all manage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARSAREX;
using GarroRix;
using GARSAREXSerial;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.CustomControls;
using PowerWaveManager.Feedhead;
using PowerWaveManager.Observer;
using PowerWaveManager.Properties;
using PowerWaveManager.Wifi;
using PowerWaveManager.WeldView;

namespace PowerWaveManager
{
    public partial class Form1 : Form
    {
        #region Private Attributes
        #region constants
        // Wifi modules
        private const int GrpidWifi = 0;
        private const string GRPIDWifi = "0x9E";
        // Anybus modules
        private const int GrpidAnybus = 0;
        private const string GRPIDAnybus = "0x9B";
        // Automation Interface modules
        private const int GrpidAutomationInterface = 0;
        private const string GRPIDJobModeInterface = "0x9C";
        private const int WmDeviceChange = 0x0219;
        private const string SocketExceptionMessage = "A connection attempt failed because the connected party did not properly respond after a period of time, or established connection failed because connected host has failed to respond";
        #endregion

        /// <summary>
        /// Created anew by EndConnection for each connection. StopMonitoringConnectionStatus
        /// cancels it, which ends that connection's monitor loop.
        /// </summary>
        private CancellationTokenSource? tokenSource;
        /// <summary>
        /// Stored by the constructor and processed only in Form1_Shown, once the window exists.
        /// </summary>
        private string[] args;
        /// <summary>
        /// Set by ProcessCommandLineArgs before it calls EndConnection, so EndConnection keeps the
        /// connection already installed instead of reading a ConnectForm result; EndConnection
        /// clears it again.
        /// </summary>
        private bool connectFromCmdLine = false;
        private int nodeFeedheadIndex;
        private int nodeAccessoryIndex;
        /// <summary>
        /// The form docked in splitContainer1.Panel2, or null when none is. Most methods copy it
        /// into a local before using it, so a replacement made during the call does not change the
        /// form they act on.
        /// </summary>
        private Form? currentChildForm = null;
        private PWMBaseUserControl? currentUserControl = null;
        private List<UIFeedheadInfoClass> uiNodes = new();
        /// <summary>
        /// Records which dot image lblConnectLight shows, so the image is swapped only when the
        /// connection state changes.
        /// </summary>
        private bool ledConnected = false;
        private bool haveShownCiscoMsg;
        /// <summary>
        /// Set back to true by the monitor loop whenever it sees a connection whose Address differs
        /// from the one it saw last.
        /// </summary>
        private bool isMachineSerialNumberCheckNeeded = true;
        private Logger logger = LogManager.GetCurrentClassLogger();
        private int totalUIModuleCount;
        private int singleUIModuleCount;
        private int dualUIModuleCount;
        /// <summary>
        /// Holds clones of the nodes as built by the constructor; RestoreDefaultTreeView copies
        /// from it after every disconnect.
        /// </summary>
        private TreeView? treeViewDefault;
        private Form1Class form1Controller;
        private bool needToSelectSaveDirectory;
        /// <summary>
        /// The last connection the monitor loop saw. It is compared by Address, so reconnecting to
        /// the same address does not count as a new machine.
        /// </summary>
        private GARSAREX_Connection? chk;
        private System.ComponentModel.IContainer? components;

        public StatusStrip statusStrip1;
        public ToolStripStatusLabel statusLabel;
        public ImageList imageList1;
        private ToolStripStatusLabel lblConnectLight;
        private ToolStripStatusLabel lblConnectedTo;
        private Panel panelBottom;
        private SplitContainer splitContainer1;
        public TreeViewProper treeView1;
        public ImageList imageListPMEnable;
        private TableLayoutPanel tableLayoutPanelUpdater;
        private ToolStripStatusLabel lblVersion;
        private TableLayoutPanel tableLayoutPanelBottom;
        private Button checkForUpdatesButton;
        private PictureBox pictureBoxUpdateStatus;
        private TableLayoutPanel tableLayoutPanelConfig;
        private ComboBox cbLanguage;
        private Label lblLanguage;
        private Button btnPreferences;
        private Button btnAbout;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelBannerMessage;
        #endregion

        #region Public Constructors
        /// <summary>
        /// A value of -1 for formLeft or formTop leaves that coordinate at its default. The
        /// language restart in cbLanguage_SelectedIndexChanged passes the current position on its
        /// command line.
        /// </summary>
        public Form1(string[] args, int formLeft, int formTop)
        {
            InitializeComponent();
            this.FixDialogFont();
            this.treeView1.FixWindowTheme();

            logger.Info($"System started {DateTime.Now}");

            form1Controller = new Form1Class();

            if (formLeft != -1)
            {
                // Left and Top set before the form is shown are only honored with a Manual start
                // position. For example, formLeft 200 with formTop -1 places the window at Left
                // 200 and leaves Top unchanged.
                StartPosition = FormStartPosition.Manual;
                Left = formLeft;
            }

            if (formTop != -1)
            {
                Top = formTop;
            }

            try
            {
                Localizer.InitializeCultureResources();
            }
            catch (Exception ex)
            {
                // HandlingError stays true after this, so the ServerException overload of
                // HandleError returns at once for the rest of the session unless something resets
                // the flag.
                HandlingError = true;
                logger.Error(ex);
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Only a message beginning with the XML read error ends the process, with exit
                // code 1. Any other localization failure is shown, and startup continues.
                if (ex.Message.StartsWith("Error reading XML"))
                {
                    // Bad XML file. No point going on
                    Environment.Exit(1);
                }
            }

            // Must run after the culture resources load, because it fills the language list from
            // them.
            ConfigureLanguageSupport();

            lblVersion.Text = Localizer.GetLocalizedUIString("form1_Version") + Application.ProductVersion;
            btnAbout.Text = Localizer.GetLocalizedUIString("form1_btnAbout");
            btnPreferences.Text = Localizer.GetLocalizedUIString("form1_btnPreferences");
            lblConnectedTo.Text = Localizer.GetLocalizedUIString("msg_notConnected");
            checkForUpdatesButton.Text = Localizer.GetLocalizedUIString("btn_checkForUpdates");

            InitializeTreeView();
            SetTreeViewNodeColor();
            // The tree is built before any connection exists in the normal start, so system info
            // starts greyed out.
            if (GARSAREXHelper.BLConnection == null)
            {
                treeView1.Nodes["nodeSysInfo"].ForeColor = Color.Gray;
            }

            Text = Application.ProductName;

            treeView1.ExpandAll();

            this.args = args;

            // Runs after InitializeTreeView and SetTreeViewNodeColor, so the backup holds the
            // fully built and colored nodes.
            BackUpTreeView();

            labelBannerMessage.Text = String.Empty;

            // Computed last, from the preferences directory check against the startup path.
            needToSelectSaveDirectory = form1Controller.IsPreferencesDirectoryInvalid(Application.StartupPath);
        }
        #endregion

        #region Protected Properties
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extended window style bit into the base styles, so the window keeps
                // every style the base class sets.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion

        #region Public Properties

        #region properties
        public bool IsTrueEnergyBox { get; set; } = false;

        /// <summary>
        /// Gets or sets if we are in the process of handling an error.
        /// </summary>
        /// <remarks>
        /// Set if in the process of handling an error to prevent cascading errors and repeated error handling.
        /// </remarks>
        public bool HandlingError { get; set; } = false;

        /// <summary>
        /// The monitor loop checks the connection's own PauseKeepAlive, not this property.
        /// </summary>
        public bool PauseKeepalive
        {
            get;
            set;
        }
        #endregion
        #endregion

        #region Private Methods

        #region methods
        /// <summary>
        /// Stores a backup of original treeview nodes.
        /// </summary>
        private void BackUpTreeView()
        {
            // The TreeView is never shown; it only serves as a container for the cloned nodes.
            treeViewDefault = new TreeView();
            foreach (TreeNode node in treeView1.Nodes)
            {
                // Clone copies each node with its subtree, so later edits to treeView1 leave the
                // backup untouched.
                treeViewDefault.Nodes.Add((TreeNode)node.Clone());
            }
        }

        /// <summary>
        /// Gets the culture names for all the supported languages, saves them in an array. Populates
        /// the Language Drop Down control w/ the proper strings and sets which language to display.
        /// </summary>
        private void ConfigureLanguageSupport()
        {
            int idx;

            try
            {
                // A non-null Tag makes cbLanguage_SelectedIndexChanged return at once. Filling the
                // list and setting SelectedIndex below therefore never trigger the restart prompt,
                // and the finally block clears the Tag even after an error.
                cbLanguage.Tag = 1;

                for (var i = 0; i < Localizer.SupportedCultures.Count; i++)
                {
                    // Item i must match SupportedCultures[i], because the change handler reads
                    // SupportedCultures by SelectedIndex.
                    cbLanguage.Items.Add(Localizer.GetLocalizedUIString("msg_LangStr", Localizer.SupportedCultures[i]));

                    // List the languages supported on the status bar.
                    if (lblLanguage.Text.Contains(Localizer.GetLocalizedUIString("msg_Language", Localizer.SupportedCultures[i])))
                    {
                        continue;
                    }

                    // Puts " / " before each name after the first culture's, giving a label such
                    // as "English / Deutsch".
                    if (i > 0 && i < Localizer.SupportedCultures.Count)
                    {
                        lblLanguage.Text += " / ";
                    }

                    lblLanguage.Text += Localizer.GetLocalizedUIString("msg_Language", Localizer.SupportedCultures[i]);
                }

                idx = 0;

                // We need to find which culture name the user is using so we highlight it in the Language drop down.
                idx = cbLanguage.Items.IndexOf(Localizer.CultureName != "zh-CN" ?
                    Localizer.GetLocalizedUIString("msg_LangStr", Localizer.CultureName) :
                    Localizer.GetLocalizedUIString("msg_LangStr", "zh-CHS"));

                cbLanguage.SelectedIndex = idx >= 0 ? idx : 0;

                // Turned on for every culture except en-US.
                Localizer.CultureRequiresHelpWithFlyOverSizing = Localizer.CultureName != "en-US";
            }
            catch (Exception ex)
            {
                HandleError(ex.Message);
            }
            finally
            {
                cbLanguage.Tag = null;
            }
        }

        /// <summary>
        /// Opens the form based on the args and disposes the oldform.
        /// </summary>
        /// <param name="args"></param>
        private void ProcessCommandLineArgs(string[] args)
        {
            try
            {
                // With no arguments, nothing happens and the normal startup continues.
                if (args == null)
                {
                    return;
                }

                Form? oldForm = null;
                // Copies the current child into a local. The branches below then use oldForm to
                // keep hold of the form they create.
                Interlocked.Exchange(ref oldForm, currentChildForm);

                for (int i = 0; i < args.Length; i++)
                {
                    // "-ip <address>" connects at once; a failed Connect throws into the catch
                    // below, which clears the connection. Without a value after "-ip", the flag is
                    // ignored.
                    if ((args[i] == "-ip") && (args.Length > (i + 1)))
                    {
                        GARSAREX_Connection tcpConnection = new GARSAREX_TcpConnection(args[i + 1], false);
                        tcpConnection.Connect();
                        GARSAREXHelper.SetConnection(tcpConnection);
                        connectFromCmdLine = true;
                        EndConnection();
                    }

                    // "-serial" takes no value. It installs the serial connection before
                    // connecting through the shared reference.
                    if ((args[i] == "-serial"))
                    {
                        GARSAREXHelper.SetConnection(new GARSAREX_SerialConnection(false, false));
                        GARSAREXHelper.BLConnection.Connect();
                        connectFromCmdLine = true;
                        EndConnection();
                    }

                    if ((args[i] == "-restore") && (args.Length > (i + 1)))
                    {
                        treeView1.SelectedNode = treeView1.Nodes["nodeTools"].Nodes["nodeBackupRestore"];
                        CloseCurrentChildForm();
                        MachineOptions machineFileOptions = form1Controller.GetMachineOptions();
                        currentChildForm = new BackupRestoreForm(machineFileOptions)
                        {
                            Parent = splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };

                        currentChildForm.Show();
                        Interlocked.Exchange(ref oldForm, currentChildForm);
                        Application.DoEvents();
                        ((BackupRestoreForm?)oldForm)?.LoadFile(args[i + 1]);
                        ((BackupRestoreForm?)oldForm)?.btnRestore_Click(null, EventArgs.Empty);
                        Interlocked.Exchange(ref currentChildForm, oldForm);
                    }

                    // "-snapshot <name>" fetches a snapshot under the given name, then closes the
                    // main window so the run ends. For example, "-serial -snapshot unit1" connects
                    // over serial first and then saves the snapshot.
                    if ((args[i] == "-snapshot") && (args.Length > (i + 1)))
                    {
                        treeView1.SelectedNode = treeView1.Nodes["nodeTools"].Nodes["nodeSnapshot"];
                        CloseCurrentChildForm();
                        currentChildForm = new SnapShot()
                        {
                            Parent = splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        currentChildForm.Show();
                        Interlocked.Exchange(ref oldForm, currentChildForm);
                        Application.DoEvents();
                        ((SnapShot?)oldForm)!.preferredName = args[i + 1];
                        ((SnapShot?)oldForm)!.btnGet_Click(null, new EventArgs());
                        Close();
                    }

                    // "-weldview <name> <number>" needs two following values. A non-numeric number
                    // makes Convert.ToInt32 throw FormatException, which takes the catch path and
                    // disconnects.
                    if ((args[i] == "-weldview") && (args.Length > (i + 2)))
                    {
                        treeView1.SelectedNode = treeView1.Nodes["nodeTools"].Nodes["weldView"];
                        CloseCurrentChildForm();
                        currentChildForm = new WeldViewForm()
                        {
                            Parent = splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        currentChildForm.Show();
                        Interlocked.Exchange(ref oldForm, currentChildForm);
                        Application.DoEvents();
                        currentChildForm.Refresh();
                        ((WeldViewForm?)oldForm)!.PreferredName = args[i + 1];
                        ((WeldViewForm?)oldForm)!.PreferredEnObj = Convert.ToInt32(args[i + 2]);
                        ((WeldViewForm?)oldForm)!.Automated = true;
                        ((WeldViewForm?)oldForm)!.btnGetTrace_Click(null, new EventArgs());
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while disconnecting is only logged. This way the shared connection is
                // still cleared and the original error is still shown.
                try
                {
                    GARSAREXHelper.BLConnection?.Disconnect();
                }
                catch (Exception ex2)
                {
                    logger.Error(ex2);
                }
                GARSAREXHelper.SetConnection(null);
                HandleError(ex, true, null);
            }
        }

        private void StopMonitoringConnectionStatus()
        {
            // Does nothing when no connection was ever started.
            tokenSource?.Cancel();
        }

        /// <summary>
        /// Started from the UI thread without being awaited, so each continuation after the delay
        /// resumes on the WinForms synchronization context and may touch controls directly. The
        /// loop checks the connection once per second until cancellation, disposal or hiding ends
        /// it, or a lost connection hands over to HandleDisconnect.
        /// </summary>
        private async void MonitorConnectionStatusAsync(CancellationToken token)
        {
            while (true)
            {
                // A hidden or disposed window also ends the loop; the node colors are refreshed
                // once before leaving.
                if (this.IsDisposed || !this.Visible || token.IsCancellationRequested)
                {
                    SetTreeViewNodeColor();
                    return;
                }

                try
                {
                    // Cancelling during the wait throws TaskCanceledException. The break then
                    // leaves the loop without the color refresh done by the other exits.
                    await Task.Delay(1000, token);
                }
                catch (TaskCanceledException)
                {
                    break;
                }

                if (GARSAREXHelper.BLConnection != null)
                {
                    // While the connection pauses keep-alive, each tick skips all checks and label
                    // updates and just waits again.
                    if (GARSAREXHelper.BLConnection.PauseKeepAlive)
                    {
                        continue;
                    }
                }

                // Checked again after the wait, because cancellation can arrive during the delay
                // without throwing once the delay has already finished.
                if (token.IsCancellationRequested)
                {
                    SetTreeViewNodeColor();
                    return;
                }

                try
                {
                    // A connection that is set but no longer connected goes to HandleDisconnect.
                    // That method cancels this loop's token itself, and the break ends this
                    // instance.
                    if (GARSAREXHelper.BLConnection != null && !GARSAREXHelper.BLConnection.Connected)
                    {
                        HandleDisconnect();
                        break;
                    }
                    else if (GARSAREXHelper.BLConnection != null)
                    {
                        // Only a change of Address counts as a new connection. It re-arms the
                        // serial number check and remembers the new connection.
                        if (chk == null || (GARSAREXHelper.BLConnection.Address != chk.Address))
                        {
                            isMachineSerialNumberCheckNeeded = true;
                            chk = GARSAREXHelper.BLConnection;
                        }

                        // With no TrueIP, the label shows Address and the port name, and serial
                        // connections also show the localized baud rate label and value. Otherwise
                        // TrueIP replaces Address.
                        if (GARSAREXHelper.BLConnection.TrueIP == string.Empty)
                        {
                            if (GARSAREXHelper.BLConnection is GARSAREXSerial.GARSAREX_SerialConnection)
                            {
                                String extra = Localizer.GetLocalizedUIString("dnet_lblBaudRate") + " " + ((GARSAREX_SerialConnection)GARSAREXHelper.BLConnection).BaudRate;
                                lblConnectedTo.Text = String.Format(Localizer.GetLocalizedUIString("msg_connectedTo"), GARSAREXHelper.BLConnection.Address + " (" + GARSAREXHelper.BLConnection.ComPortName + ") " + extra);
                            }
                            else
                            {
                                lblConnectedTo.Text = String.Format(Localizer.GetLocalizedUIString("msg_connectedTo"), GARSAREXHelper.BLConnection.Address + " (" + GARSAREXHelper.BLConnection.ComPortName + ")");
                            }
                        }
                        else
                        {
                            lblConnectedTo.Text = String.Format(Localizer.GetLocalizedUIString("msg_connectedTo"), GARSAREXHelper.BLConnection.TrueIP + " (" + GARSAREXHelper.BLConnection.ComPortName + ")");
                        }

                        // The image is swapped only on a change from disconnected to connected,
                        // not on every tick.
                        if (!ledConnected)
                        {
                            lblConnectLight.Image = Resources.greendot;
                            ledConnected = true;
                        }

                        try
                        {
                            // Errors while detecting Wi-Fi are ignored, so one failed query does
                            // not stop the status updates.
                            form1Controller.SetHasWifi();
                        }
                        catch
                        {
                        }

                        // If the Wi-Fi device disappears while the Wi-Fi form is open, selection
                        // moves to the system info node.
                        if (!form1Controller.HasWifiDevice && (currentChildForm is WifiForm))
                        {
                            treeView1.SelectedNode = treeView1.Nodes["nodeSysInfo"];
                        }

                        SetTreeViewNodeColor();
                    }
                    else
                    {
                        // With no connection at all, the loop keeps polling and shows the
                        // not-connected state.
                        lblConnectedTo.Text = String.Format(Localizer.GetLocalizedUIString("msg_notConnected"));
                        if (ledConnected)
                        {
                            lblConnectLight.Image = Resources.graydot;
                            ledConnected = false;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any other error is logged, and the loop carries on with the next tick.
                    logger.Error(e);
                }
            }
        }

        private void HandleDisconnect()
        {
            // Invoke blocks until the UI thread has run this method. If marshaling fails, for
            // example because the window handle is gone, the error is only logged.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new MethodInvoker(HandleDisconnect));
                }
                catch (Exception e)
                {
                    logger.Warn(e);
                }

                return;
            }

            logger.Trace("Form1.HandleDisconnect.");
            try
            {
                lblConnectedTo.Text = Localizer.GetLocalizedUIString("msg_notConnected");

                if (ledConnected)
                {
                    lblConnectLight.Image = Resources.graydot;
                    ledConnected = false;
                }

                // The monitor is stopped before the teardown so it cannot detect the same loss
                // again. The tree is then rebuilt from the backup and initialized again before the
                // connect form is shown.
                StopMonitoringConnectionStatus();
                DestroyTheConnection(true);
                RestoreDefaultTreeView();
                InitializeTreeView();
                treeView1.ExpandAll();
                SetTreeViewNodeColor();
                GoToConnectForm();
            }
            catch (Exception exception)
            {
                logger.Warn(exception);
            }
        }

        private void RestoreDefaultTreeView()
        {
            // Requires BackUpTreeView to have run, as the constructor ensures. Cloning again keeps
            // the backup reusable for the next disconnect.
            treeView1.Nodes.Clear();
            foreach (TreeNode node in treeViewDefault.Nodes)
            {
                treeView1.Nodes.Add((TreeNode)node.Clone());
            }
        }

        /// <summary>
        /// Call when the connection fails.
        /// </summary>
        public void DisconnectAndChangeForm(string? selection = null)
        {
            // DestroyTheConnection() can leave events waiting to be handled during
            //      the DestroyTheConnection() call so we have to queue the shutdown
            //      of the current window. Do not just remove the explicit
            //      "if(this.InvokeRequired)" - it will throw a System.NotSupported exception.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => DisconnectAndChangeForm(selection)));
                return;
            }

            // With a null selection, ChangeSelectedForm closes the child and ends at the
            // connection node. The GoToConnectForm call after the teardown then does nothing more,
            // because it acts only when another node is selected. With a selection, only
            // monitoring and the connection are torn down.
            if (selection == null)
            {
                ChangeSelectedForm(null);
            }

            StopMonitoringConnectionStatus();
            DestroyTheConnection(true);

            if (selection == null)
            {
                GoToConnectForm();
            }
        }

        private void DestroyTheConnection(bool displayErrors = false)
        {
            GARSAREX_Connection? existingConnection = null;

            // Copies the shared connection into a local, the same as a plain assignment, so a
            // later change to GARSAREXHelper.BLConnection does not affect this method. The shared
            // reference itself is not cleared here.
            Interlocked.Exchange(ref existingConnection, GARSAREXHelper.BLConnection);

            if (existingConnection == null)
            {
                return;
            }

            try
            {
                // Errors from Disconnect never propagate. They are logged only when displayErrors
                // is true.
                existingConnection.Disconnect(false);
            }
            catch (Exception exception)
            {
                if (displayErrors)
                {
                    logger.Error(exception);
                }
            }
        }

        #region connection

        /// <summary>
        /// Prepare to start connecting to a MPS, Robot or Mig.
        /// </summary>
        private void BeginConnection()
        {
            // Disabling the controls also turns on the wait cursor, which makes Form1_FormClosing
            // refuse to close until EndConnection re-enables them.
            ObserverForm.ClearWeldDataCache();
            EnableControls(false);
        }

        /// <summary>
        /// Handle connection to a MPS, Robot or Mig.
        /// </summary>
        private void EndConnection()
        {
            // The ConnectForm is taken before the tree is rebuilt: rebuilding it can select a node
            // and so replace the current child.
            Form? oldForm = null;
            Interlocked.Exchange(ref oldForm, currentChildForm);
            EnableControls(true);
            // The tree is rebuilt from the backup, so any node changes made for a previous machine
            // are discarded before the new machine is set up.
            RestoreDefaultTreeView();
            treeView1.ExpandAll();

            if (!connectFromCmdLine)
            {
                // When the connection did not come from the command line, the current child must
                // be a ConnectForm or null; the cast throws InvalidCastException for any other
                // form.
                ConnectForm? cf = (ConnectForm?)oldForm;
                // Without a result connection, the window shows the not-connected state and
                // returns. No monitor is started.
                if (cf == null || cf.resultConnection == null)
                {
                    lblConnectedTo.Text = Localizer.GetLocalizedUIString("msg_notConnected");
                    if (ledConnected)
                    {
                        lblConnectLight.Image = Resources.graydot;
                        ledConnected = false;
                    }

                    return;
                }

                // The old monitor and the old connection are shut down before the new connection
                // replaces the shared reference.
                StopMonitoringConnectionStatus();
                DestroyTheConnection();

                GARSAREXHelper.SetConnection(cf.resultConnection);
                GARSAREXHelper.BLConnection.TurnOnGARSAREXCache(true);
            }
            // Only the connection made from the command line is already in place; later ones come
            // from the ConnectForm.
            connectFromCmdLine = false;

            GARSAREXHelper.SetConnection(GARSAREXHelper.BLConnection);
            // Each connection gets its own token source, so a later Cancel stops only the loop
            // started here.
            tokenSource = new CancellationTokenSource();
            CancellationToken token = tokenSource.Token;
            // Returns at the loop's first await, so the setup below runs at once.
            MonitorConnectionStatusAsync(token);
            FindAndSetupMachineParticulars();
            SetTreeViewNodeColor();
            // Selecting the system info node after setup makes it the first page shown for the new
            // connection.
            treeView1.SelectedNode = treeView1.Nodes["nodeSysInfo"];
        }
        #endregion
        #endregion

        /// <summary>
        /// Causes the forms change to a new child form.
        /// </summary>
        /// <remarks>
        /// This should be marked as internal so that only the local form can call you.
        /// However, this breaks the backward compatability with form because this method
        ///  is public in earlier versions (and the snapshot function is using it).
        /// </remarks>
        public void ChangeSelectedForm(string? selection)
        {
            // Marshals to the UI thread, because closing and creating child forms must happen
            // there.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { ChangeSelectedForm(selection); }));
                return;
            }
            // The current child is closed whatever the selection turns out to be.
            CloseCurrentChildForm();
            if (selection != null)
            {
                // GoToSelectedForm also returns false when the node is already selected, so that
                // case falls through to the connect form as well.
                if (GoToSelectedForm(selection))
                {
                    return;
                }
            }

            // If we didn't go to the selected form, assume we are changing due to a connection error
            //  and go back to the connection form
            GoToConnectForm();
        }

        /// <summary>
        /// Turns on/off certain controls.
        /// This is separate from EnableTree since ConnectForm would call methods that would only enable the tree control...
        /// </summary>
        /// <param name="enable"></param>
        public void EnableControls(bool enable)
        {
            // The wait cursor is on exactly while the controls are disabled. Form1_FormClosing
            // uses it to tell that a connection is in progress.
            this.UseWaitCursor = !enable;
            treeView1.Enabled = enable;
            btnAbout.Enabled = enable;
            cbLanguage.Enabled = enable;
            btnPreferences.Enabled = enable;
        }

        /// <summary>
        /// Finds the feedhead index by querying the MPS for the ids of all connected modules
        ///   and inspecting the module id to find the feedhead index.
        /// </summary>
        public void FindAndSetupMachineParticulars()
        {
            // Without a connection there is nothing to query, and the tree is left as it is.
            if (GARSAREXHelper.BLConnection == null)
            {
                return;
            }

            // Look to see if this is a TrueEnergy that supports DeviceNet
            // Needed to enable DeviceNet display, set file name base, and add voltage/power forms
            GARSAREXHelper.SetTrueEnergy();

            form1Controller.IsPipefabOr300C = GARSAREXHelper.UsesGUIDisplay;

            // Everything is enabled first, then subsets are disabled. Reversing the order would
            // undo the disables.
            EnableAllForms();

            if (!form1Controller.SupportsCalibration())
            {
                DisableIfNoCalibration();
            }

            if (GARSAREXHelper.IsTrueEnergy)
            {
                DisableIfNotTrueEnergyForms();
            }

            form1Controller.SetMachineParticulars();

            // The DeviceNet node is greyed when DisableDeviceNet returns false.
            if (!form1Controller.DisableDeviceNet())
            {
                treeView1.Nodes["nodeNetwork"].Nodes["nodeDeviceNet"].ForeColor = Color.Gray;
            }

            // Flextec machines get only the Ethernet, Wi-Fi and Flextec setup plus a banner. Other
            // machines also get accessories, Anybus, automation interface, MQTT and weld mode.
            // GUI-display machines use the Pipefab/300C handler instead of the wire feeder
            // handler.
            if (GARSAREXHelper.IsFlextec)
            {
                HandleEthernetTreeView();
                HandleWiFiTreeView();
                HandleFlextec();
                form1Controller.ValidateCheckPointIPAddress();
                labelBannerMessage.Text = Localizer.GetLocalizedUIString("form1_FlextecConnected");
            }
            else
            {
                HandleAccessoriesMajorNodeTreeView();
                HandleAnybusTreeView();
                HandleEthernetTreeView();
                HandleWiFiTreeView();
                HandleAutomationInterfaceTreeView();
                if (GARSAREXHelper.UsesGUIDisplay)
                {
                    HandlePipefabAnd300C();
                    HandleWeldModeTreeView();
                }
                else
                {
                    HandleWireFeederMajorNodeTreeView();
                    HandleWeldModeTreeView();
                }

                HandleMQTT();

                form1Controller.ValidateCheckPointIPAddress();
            }
        }

        /// <summary>
        /// Closes the current sub form that is open, if any.
        /// </summary>
        /// <returns>False only if the child requests it.</returns>
        private bool CloseCurrentChildForm()
        {
            Form? oldForm = null;
            Interlocked.Exchange(ref oldForm, currentChildForm);
            // The status label is cleared even when there is no child to close.
            OnSetStatusLabel(this, string.Empty);

            if (oldForm == null)
            {
                return true;
            }

            this.Cursor = Cursors.WaitCursor;

            UnsubscribeFromChildFormEvents();

            try
            {
                logger.Trace($"Form1:CloseCurrentChildForm - closing currentChildForm {oldForm.Name} tag {oldForm.Tag}");
                // The child can cancel its own closing. It is then not disposed, the method
                // returns false and currentChildForm stays in place.
                oldForm.Close();

                if (oldForm.IsDisposed)
                {
                    oldForm.Tag = 0;
                    oldForm.Visible = false;
                    ResetChildFormPanel();
                    // Cleared only after a successful close, so a child that refuses to close
                    // remains the current form.
                    Interlocked.Exchange(ref currentChildForm, null);
                    return true;
                }
            }
            finally
            {
                // Restores the cursor even if Close throws.
                this.Cursor = Cursors.Default;
            }

            return false;
        }

        public void GoToLookupError(string errCode)
        {
            // Relies on selecting this node leaving an ErrorLookupForm in currentChildForm once
            // DoEvents has processed pending messages. The casts throw if any other form is there.
            treeView1.SelectedNode = treeView1.Nodes["nodeTools"].Nodes["nodeErrorLookup"];
            Application.DoEvents();
            ((ErrorLookupForm?)currentChildForm)!.txtCode.Text = errCode;
            ((ErrorLookupForm?)currentChildForm)!.btnLookup_Click(null, new EventArgs());
        }

        private void GoToConnectForm()
        {
            try
            {
                // The tree is disabled during the switch so clicks cannot interleave, and the
                // finally block re-enables it.
                DisableTree();
                if (treeView1.SelectedNode != treeView1.Nodes["nodeConnection"])
                {
                    DestroyChildForm();
                    ResetChildFormPanel();

                    // A serial connection that is still open is disconnected before the connect
                    // form is shown. Other connection types are left as they are.
                    if ((GARSAREXHelper.BLConnection is GARSAREX_SerialConnection) && GARSAREXHelper.BLConnection.Connected)
                    {
                        GARSAREXHelper.BLConnection.Disconnect();
                    }

                    treeView1.SelectedNode = treeView1.Nodes["nodeConnection"];
                }
            }
            finally
            {
                EnableTree();
            }
        }

        private void EnableTree()
        {
            treeView1.Enabled = true;
        }

        private void DisableTree()
        {
            treeView1.Enabled = false;
        }

        private void DestroyChildForm()
        {
            // Unlike CloseCurrentChildForm, this does not check whether the close was cancelled;
            // the reference is cleared in every case.
            if (currentChildForm != null)
            {
                currentChildForm.Tag = 2;
                currentChildForm.Visible = false;
                currentChildForm.Close();
            }

            currentChildForm = null;
        }

        private bool GoToSelectedForm(string? selection)
        {
            if (selection == null)
            {
                return false;
            }

            // Returns true only when a node with that name exists, is not already selected, and
            // either a connection exists or the name is in the list of forms that work without
            // one. For example, with no connection a name missing from that list returns false.
            TreeNode? nodeFound = SearchForNode(treeView1.Nodes, selection);

            if (nodeFound != null)
            {
                try
                {
                    DisableTree();
                    if (treeView1.SelectedNode != nodeFound)
                    {
                        // Verify we have a connection unless the form specifically requests to not have one.
                        if ((GARSAREXHelper.BLConnection != null) ||
                            (form1Controller.GetFormsWithoutConnection().Contains(selection)))
                        {
                            DestroyChildForm();
                            ResetChildFormPanel();
                            treeView1.SelectedNode = nodeFound;
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                finally
                {
                    EnableTree();
                }
            }

            return false;
        }

        private TreeNode? SearchForNode(TreeNodeCollection nodes, string name)
        {
            TreeNode? searchNode = null;

            // Depth-first, parent before children, and the first node whose Name matches is
            // returned. With a root "nodeTools" holding "nodeSnapshot", searching "nodeSnapshot"
            // checks nodeTools, then recurses into its children and returns there. The method
            // returns null when nothing matches.
            foreach (TreeNode node in nodes)
            {
                if (node.Name == name)
                {
                    return node;
                }

                searchNode = SearchForNode(node.Nodes, name);

                if (searchNode != null)
                {
                    return searchNode;
                }
            }

            return searchNode;
        }

        private void ResetChildFormPanel()
        {
            // Caller is responsible for excluding any forms that should not get disposed.
            splitContainer1.Panel2.Controls.Clear();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // This triggers the treeview to expand the first available node by default
            this.treeView1.SelectedNode = this.treeView1.Nodes[0];
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // This ensures any error displays after the form is constructed so that
            // any pages calling Form1.GoToLookupError() will be ready for it.
            ProcessCommandLineArgs(args);

            // Cancelling the password dialog closes the main window, so the manager cannot be used
            // without the password.
            if (PreferencesForm.PasswordRequired)
            {
                // present password screen before allowing manager to operate
                using PasswordEntry pwEntry = new PasswordEntry();
                if (pwEntry.ShowDialog(this) == DialogResult.Cancel)
                {
                    this.Close();
                }
            }
            // Runs after the command-line actions and the password check.
            UpdateAvailable();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The wait cursor means a connection attempt is still running, so the close is
            // refused.
            if (this.UseWaitCursor)
            {
                // This is b/c the user can queue up commands and then close the window and
                // we won't actually close until all the queued up commands time out.
                // This is bad b/c it looks like the app just crashed and hung and no one knows
                // if it will ever go away...
                e.Cancel = true;
                return;
            }
            else if (!CloseCurrentChildForm())
            {
                if (currentChildForm != null)
                {
                    // Recover this form...
                    currentChildForm.Tag = 0;
                }

                e.Cancel = true;
                return;
            }

            // Monitoring stops before the connection is torn down, so the loop does not react to
            // the disconnect.
            StopMonitoringConnectionStatus();
            DestroyTheConnection();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Free other state (managed objects).
                if (components != null)
                {
                    components.Dispose();
                }

                if (tokenSource != null)
                {
                    // Disposes the most recent token source; by then the window is closing and its
                    // monitor has been cancelled.
                    tokenSource.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Event Handlers
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            Form? oldForm = null;
            Interlocked.Exchange(ref oldForm, currentChildForm);

            // Only these two child types receive key presses; any other child gets none.
            if (oldForm is PowerWaveManagerForm manageForm)
            {
                manageForm.DoKeyDown(e);
            }
            else if (oldForm is ConnectForm cf)
            {
                cf.ConnectForm_KeyDown(this, e);
            }
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            Form? oldForm = null;
            Interlocked.Exchange(ref oldForm, currentChildForm);

            (oldForm as PowerWaveManagerForm)?.DoKeyUp(e);
        }

        /// <summary>
        /// Disables the Observer's trigger output when the app loses activation.
        /// </summary>
        private void Form1_Deactivate(object sender, EventArgs e)
        {
            // The Observer form is recognized by its Name string, not by its type.
            if (currentChildForm?.Name == "ObserverForm")
            {
                ((ObserverForm?)currentChildForm)!.DisableTriggerOutputButton();
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            using (AboutForm aboutForm = new AboutForm())
            {
                aboutForm.ShowDialog();
            }
        }

        private void btnPreferences_Click(object sender, EventArgs e)
        {
            using (PreferencesForm prefForm = new PreferencesForm())
            {
                prefForm.ShowDialog(this);
            }
        }

        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            string newCulture;
            DialogResult result;

            // We must do this or it will get called multiple times in the constructor...
            if (cbLanguage.Tag != null)
            {
                return;
            }

            // No need to restart if the user selected the culture we are in...
            if (Localizer.CultureName == Localizer.SupportedCultures[cbLanguage.SelectedIndex])
            {
                return;
            }

            // The prompt shows the restart message twice: once in the current language and once in
            // the chosen one.
            result = MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_restartLang") + "\n\n" + Localizer.GetLocalizedUIString("msg_restartLang", Localizer.SupportedCultures[cbLanguage.SelectedIndex]),
                        Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                newCulture = Localizer.SupportedCultures[cbLanguage.SelectedIndex];
                // Starts a new process with the chosen culture and this window's position, then
                // closes this one. For example, picking de-DE with the window at 120, 80 passes
                // "-l de-DE -formleft 120 -formtop 80".
                Process.Start(Application.ExecutablePath, $"-l {newCulture}" + " -formleft " + this.Left + " -formtop " + this.Top);
                Close();
            }
        }
        #endregion

        public void HandleError(ServerException err, bool logToFile = true, Icon? icon = null)
        {
            // Re-entrancy guard: an error raised while an error is already being handled returns
            // here without showing a second message.
            if (HandlingError)
            {
                return;
            }

            HandlingError = true;

            try
            {
                if (logToFile)
                {
                    logger.Error(err);
                }

                // The details pane combines the custom message with the stack trace. The main text
                // uses err.Message.
                string details = string.Format("{0}\r\n{1}", err.customMessage, err.StackTrace);

                if (icon != null)
                {
                    UserMessage.Display(err.Message, details, FormStartPosition.CenterParent, icon);
                }
                else
                {
                    UserMessage.Display(err.Message, details, FormStartPosition.CenterParent, SystemIcons.Error);
                }

                // Unless the connection node is already selected, the child form is closed and the
                // connect form is shown before the connection is cleared below.
                if (treeView1.SelectedNode != treeView1.Nodes["nodeConnection"])
                {
                    logger.Trace("HandleError - close currentChildForm and assign ConnectForm.");
                    DisconnectAndChangeForm(null);
                }

                // Returning inside the try still runs the finally block, so the guard is always
                // released.
                if (GARSAREXHelper.BLConnection == null)
                {
                    return;
                }

                if (GARSAREXHelper.BLConnection.Connected)
                {
                    GARSAREXHelper.BLConnection.Disconnect();
                }

                // The shared connection is cleared only here, after an optional disconnect.
                GARSAREXHelper.SetConnection(null);
                SetFontInTreeNodes();
            }
            finally
            {
                HandlingError = false;
            }
        }

        public void HandleError(string error, Icon icon)
        {
            // Forwards with no details text, using the icon the caller supplies.
            HandleError(error, string.Empty, icon);
        }

        public void HandleError(string error)
        {
            // Uses the exclamation icon. The ServerException overload defaults to the error icon.
            HandleError(error, string.Empty, SystemIcons.Exclamation);
        }
    }
}
