/*
 * Handles navigation for the main window's tree. Each selection handler compares the clicked
 * node's Name with names built from feed head numbers, group IDs and weld process suffixes, then
 * builds the matching child form or user control and docks it in splitContainer1.Panel2. Child
 * forms go through SetAndShowCurrentChildForm, which closes the previous form, wires a
 * PowerWaveManagerForm's events to this window's handlers and shows it; user controls are added to
 * the panel directly and wired by SubscribePWMUserControlEvents. The handlers pass error reports,
 * keep-alive pauses, cursor and status changes and navigation requests into shared state such as
 * HandlingError, the connection's PauseKeepAlive flag and currentChildForm. The other helpers grey
 * out or restore tree nodes, ask for preferences, and restart the application or start the
 * updater.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.Feedhead;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

using PowerWaveManager.CustomControls;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using PowerWaveManager.Wifi;

namespace PowerWaveManager {
    /// ---------------------------------------------------------------------------------
    /// <summary>
    /// This is the IHM for the entire system, this form sets up the tree 
    /// in the navigation pane to provide navigation around the entire system.
    /// </summary>
    /// ---------------------------------------------------------------------------------

    public partial class Form1 : Form {

        #region Helper Methods

        /// <summary>
        /// A new AutomationInterfaceModule is built on every call, and nothing opens when it has no
        /// master object. The job memories node opens a form through SetAndShowCurrentChildForm.
        /// The two ethernet nodes need their own object ids and open a TCPIPSetupControl instead.
        /// That control is added to Panel2 directly and wired with SubscribePWMUserControlEvents
        /// rather than going through the child-form path.
        /// </summary>
        private void SelectAutomationInterfaceNode(TreeViewEventArgs e) {
            AutomationInterfaceModule module = new AutomationInterfaceModule();

            if (!module.MasterObject.HasValue) {
                logger.Error("No Automation Interface found.");
                return;
            }

            if (e.Node.Name == "nodeJobMemories") {
                // Opened without any object-id check beyond the master object tested above.
                JobMemoriesForm currentChildForm = new JobMemoriesForm(null, 0, 0);
                currentChildForm.Parent = splitContainer1.Panel2;
                currentChildForm.Dock = DockStyle.Fill;
                SetAndShowCurrentChildForm(currentChildForm);
                
            } else if (e.Node.Name == "nodeRobotConfiguration") {

                // Robot configuration depends on the Anybus CompactCom object. It shows the same
                // localized "error_noEthernet" text as the external ethernet branch, and only the
                // log line tells the two apart.
                if (!module.AnybusCompactComObjectId.HasValue) {
                    MessageBox.Show(
                        Localizer.GetLocalizedUIString("error_noEthernet"),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    logger.Error("No Automation Interface Anybus CompactCom object found.");
                    return;
                }
                // The settings come from the module that was checked above, so they belong to the
                // same object whose id was just confirmed.
                this.currentUserControl = new TCPIPSetupControl(module.RobotEthernetSettings, true);
                this.currentUserControl.Dock = DockStyle.Fill;
                // Events are wired before the control joins the panel, so anything it raises once
                // it is visible reaches this window's handlers.
                this.SubscribePWMUserControlEvents();
                splitContainer1.Panel2.Controls.Add(this.currentUserControl);
            } else if (e.Node.Name == "nodeExternalEthernet") {

                if (!module.EthernetObjectId.HasValue) {
                    MessageBox.Show(
                        Localizer.GetLocalizedUIString("error_noEthernet"),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    logger.Error("No Automation Interface ethernet object found.");
                    return;
                }
                // Same construction as the robot branch, but it uses the module's external
                // ethernet settings.
                this.currentUserControl = new TCPIPSetupControl(module.ExternalEthernetSettings, true);
                this.currentUserControl.Dock = DockStyle.Fill;
                this.SubscribePWMUserControlEvents();
                splitContainer1.Panel2.Controls.Add(this.currentUserControl);
            }
        }

        /// <summary>
        /// Attaches to whatever currentUserControl holds at call time, so the field must already
        /// point at the new control. Attaching twice to the same control would deliver each event
        /// twice.
        /// </summary>
        private void SubscribePWMUserControlEvents() {
            this.currentUserControl.EnableHandlingError += this.OnEnableHandlingError;
            this.currentUserControl.DisableHandlingError += this.OnDisableHandlingError;
            this.currentUserControl.PauseKeepAlive += this.OnPauseKeepAlive;
            this.currentUserControl.ResumeKeepAlive += this.OnResumeKeepAlive;
            this.currentUserControl.SetCursor += this.OnSetCursor;
            this.currentUserControl.ArclinkError += this.OnArclinkError;
            this.currentUserControl.ServerException += this.OnServerException;
            this.currentUserControl.Exception += this.OnException;
        }

        /// <summary>
        /// Detaches from the control currently held in currentUserControl. It has to run before
        /// that field is overwritten, because the old control cannot be reached from here
        /// afterwards.
        /// </summary>
        private void UnsubscribePWMUserControlEvents() {
            this.currentUserControl.EnableHandlingError -= this.OnEnableHandlingError;
            this.currentUserControl.DisableHandlingError -= this.OnDisableHandlingError;
            this.currentUserControl.PauseKeepAlive -= this.OnPauseKeepAlive;
            this.currentUserControl.ResumeKeepAlive -= this.OnResumeKeepAlive;
            this.currentUserControl.SetCursor -= this.OnSetCursor;
            this.currentUserControl.ArclinkError -= this.OnArclinkError;
            this.currentUserControl.ServerException -= this.OnServerException;
        }

        /// <summary>
        /// The connection object is shared through GARSAREXHelper. A pause raised by any child
        /// stays in effect for everyone until some child raises a resume.
        /// </summary>
        private void OnResumeKeepAlive(object sender, EventArgs e) {
            var blConnection = GARSAREXHelper.BLConnection;
            blConnection.PauseKeepAlive = false;
        }

        private void OnPauseKeepAlive(object sender, EventArgs e) {
            var blConnection = GARSAREXHelper.BLConnection;
            blConnection.PauseKeepAlive = true;
        }

        /// <summary>
        /// HandlingError is main-window state that children switch off and on around their own
        /// work.
        /// </summary>
        private void OnDisableHandlingError(object sender, EventArgs e) {
            this.HandlingError = false;
        }

        private void OnEnableHandlingError(object sender, EventArgs e) {
            this.HandlingError = true;
        }

        /// <summary>
        /// The cursor to show arrives as the event payload and is applied to the whole main window.
        /// </summary>
        private void OnSetCursor(object sender, Cursor e) {
            this.Cursor = e;
        }

        /// <summary>
        /// Server exceptions and general exceptions from user controls go through the same
        /// HandleError overload with identical extra arguments.
        /// </summary>
        private void OnServerException(object sender, GARSAREX.ServerException e) {
            this.HandleError(e, true, null);
        }
        private void OnException(object sender, Exception e) {
            this.HandleError(e, true, null);
        }
        /// <summary>
        /// When none of the three options is set, logging is forced on. Example: LogToFile false,
        /// UseCustomMessage false, MsgIcon null leads to HandleError(error, true, false, null). A
        /// false LogToFile therefore only takes effect when a custom message or an icon is also
        /// given.
        /// </summary>
        private void OnArclinkError(object sender, ArclinkErrorEventArgs e) {
            if (e.LogToFile || e.UseCustomMessage || e.MsgIcon != null) {
                this.HandleError(e.Error, e.LogToFile, e.UseCustomMessage, e.MsgIcon);
            }
            else {
                this.HandleError(e.Error, true, false, null);
            }
        }
        /// <summary>
        /// The node's position among its siblings is passed to the form as its identifier, so
        /// reordering the ethernet nodes changes which one each node opens.
        /// </summary>
        private void SelectEthernetNode(TreeViewEventArgs e) {

            EthernetSetupForm currentChildForm = new EthernetSetupForm(e.Node.Index, null);
            currentChildForm.Parent = splitContainer1.Panel2;
            currentChildForm.Dock = DockStyle.Fill;
            this.SetAndShowCurrentChildForm(currentChildForm);
        }
        
        /// <summary>
        /// Only the Wi-Fi and Bluetooth node names are handled here; any other name leaves the
        /// panel unchanged.
        /// </summary>
        private void SelectWiFiForm(TreeViewEventArgs e) {

            switch (e.Node.Name) {
                case "nodeWifi":
                    var wifiForm = new WifiForm(null);
                    wifiForm.Parent = splitContainer1.Panel2;
                    wifiForm.Dock = DockStyle.Fill;
                    this.SetAndShowCurrentChildForm(wifiForm);
                    break;
                case "nodeBlueTooth":
                    var bluetoothForm = new BluetoothForm(null);
                    bluetoothForm.Parent = splitContainer1.Panel2;
                    bluetoothForm.Dock = DockStyle.Fill;
                    this.SetAndShowCurrentChildForm(bluetoothForm);
                    break;
            }

        }

        /// <summary>
        /// Every UI info entry is checked against the node, with no early exit. Dual entries
        /// compare feed head suffixes as well. A name that matches none of an entry's fixed
        /// patterns is passed on to that entry's process-specific matching.
        /// </summary>
        private void SelectUserInterfaceNode(TreeViewEventArgs e) {
            foreach (UIFeedheadInfoClass uiInfoClass in uiNodes) {
                if (uiInfoClass.IsDual) {
                    this.SelectDualUINode(e, uiInfoClass);
                    continue;
                }

                this.SelectSingleUINode(e, uiInfoClass);
            }
        }

        /// <summary>
        /// Feed heads are numbered from 1 to the controller's count, and the group is always 1
        /// here. Example: with two feed heads, "nodeUserInterface2" matches when i is 1 and opens
        /// UserInterfaceForm(null, 2, 1). Names are compared exactly, so "nodeFeedHeadSettings1"
        /// never matches "nodeFeedHeadSettings10" and at most one iteration opens a form.
        /// </summary>
        private void SelectFeedHeadsWithoutUI(TreeViewEventArgs e) {
            int numfeedheads = form1Controller.NumberOfFeedheads();
            for (int i = 0; i < numfeedheads; i++) {
                int feedHead = i + 1;
                int group = 1;
                string feedHeadNumber = feedHead.ToString();
                if (e.Node.Name == ("nodeFeedHeadSettings" + feedHeadNumber)) {
                    try {
                        FeedHeadDiagForm currentChildForm = new FeedHeadDiagForm(null, feedHead, group, false, 0);
                        currentChildForm.Parent = splitContainer1.Panel2;
                        currentChildForm.Dock = DockStyle.Fill;
                        SetAndShowCurrentChildForm(currentChildForm);
                    } finally {
                        // Re-enables the tree and restores the cursor even if building the form
                        // throws, since SetAndShowCurrentChildForm's own cleanup only runs once it
                        // has been entered.
                        this.EnableTree();
                        this.Cursor = Cursors.Default;
                    }
                } else if (e.Node.Name == ("nodeUserInterface" + feedHeadNumber)) {
                    try {
                        UserInterfaceForm currentChildForm = new UserInterfaceForm(null, feedHead, group);
                        currentChildForm.Parent = splitContainer1.Panel2;
                        currentChildForm.Dock = DockStyle.Fill;
                        SetAndShowCurrentChildForm(currentChildForm);
                    } finally {
                        this.EnableTree();
                        this.Cursor = Cursors.Default;
                    }
                } else if (e.Node.Name == ("nodeSetupParameters" + feedHeadNumber)) {
                    try {
                        SetupParametersForm currentChildForm = new SetupParametersForm(null, feedHead);
                        currentChildForm.Parent = splitContainer1.Panel2;
                        currentChildForm.Dock = DockStyle.Fill;
                        SetAndShowCurrentChildForm(currentChildForm);
                    } finally {
                        this.EnableTree();
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// The settings node matches either the bare group id or the group id followed by FHID1.
        /// Example: with GRPID "2" and FHID1 "1", both "nodeFeedHeadSettings2" and
        /// "nodeFeedHeadSettings21" open the diagnostics form for FeedHeadIdentifier1.
        /// </summary>
        private void SelectSingleUINode(TreeViewEventArgs e, UIFeedheadInfoClass uiInfoClass) {
            if ((e.Node.Name == ("nodeFeedHeadSettings" + uiInfoClass.GRPID)) || 
                (e.Node.Name == ("nodeFeedHeadSettings" + uiInfoClass.GRPID + uiInfoClass.FHID1))) {
                try {
                    FeedHeadDiagForm currentChildForm = new FeedHeadDiagForm(
                        null, 
                        uiInfoClass.Group, 
                        uiInfoClass.FeedHeadIdentifier1,
                        uiInfoClass.IsDual, 
                        0);
                    currentChildForm.Parent = splitContainer1.Panel2;
                    currentChildForm.Dock = DockStyle.Fill;
                    SetAndShowCurrentChildForm(currentChildForm);
                } finally {
                    this.EnableTree();
                    this.Cursor = Cursors.Default;
                }
            } else if (e.Node.Name == ("nodeUserInterface" + uiInfoClass.GRPID)) {
                try {
                    UserInterfaceForm currentChildForm = new UserInterfaceForm(null, uiInfoClass.Group, uiInfoClass.FeedHeadIdentifier1);
                    currentChildForm.Parent = splitContainer1.Panel2;
                    currentChildForm.Dock = DockStyle.Fill;
                    SetAndShowCurrentChildForm(currentChildForm);
                } finally {
                    this.EnableTree();
                    this.Cursor = Cursors.Default;
                }
            } else if (e.Node.Name == ("nodeSetupParameters" + uiInfoClass.GRPID)) {
                try {
                    SetupParametersForm currentChildForm = new SetupParametersForm(null, uiInfoClass.Group);
                    currentChildForm.Parent = splitContainer1.Panel2;
                    currentChildForm.Dock = DockStyle.Fill;
                    SetAndShowCurrentChildForm(currentChildForm);
                } finally {
                    this.EnableTree();
                    this.Cursor = Cursors.Default;
                }
            } else {
                // Anything else may be a process-specific user interface node, such as a name
                // ending in GMAW, FCAW, SMAW or GTAW.
                this.OpenHMIUserInterfaceForm(e, uiInfoClass);
            }
        }

        /// <summary>
        /// Settings and user interface nodes carry the group id followed by FHID1 or FHID2, which
        /// selects FeedHeadIdentifier1 or FeedHeadIdentifier2. Setup parameters stay at group
        /// level, so both heads share one node. Unlike the single case, the bare group id does not
        /// match the settings node.
        /// </summary>
        private void SelectDualUINode(TreeViewEventArgs e, UIFeedheadInfoClass uiInfoClass) {
            if (e.Node.Name == ("nodeFeedHeadSettings" + uiInfoClass.GRPID + uiInfoClass.FHID1)) {
                try {
                    FeedHeadDiagForm currentChildForm = new FeedHeadDiagForm(
                        null, 
                        uiInfoClass.Group, 
                        uiInfoClass.FeedHeadIdentifier1, 
                        uiInfoClass.IsDual, 
                        0);
                    currentChildForm.Parent = splitContainer1.Panel2;
                    currentChildForm.Dock = DockStyle.Fill;
                    SetAndShowCurrentChildForm(currentChildForm);
                } finally {
                    this.EnableTree();
                    this.Cursor = Cursors.Default;
                }
            } else if (e.Node.Name == ("nodeFeedHeadSettings" + uiInfoClass.GRPID + uiInfoClass.FHID2)) {
                try {
                    FeedHeadDiagForm currentChildForm = new FeedHeadDiagForm(
                        null, 
                        uiInfoClass.Group, 
                        uiInfoClass.FeedHeadIdentifier2, 
                        uiInfoClass.IsDual, 
                        0);
                    currentChildForm.Parent = splitContainer1.Panel2;
                    currentChildForm.Dock = DockStyle.Fill;
                    SetAndShowCurrentChildForm(currentChildForm);
                } finally {
                    this.EnableTree();
                    this.Cursor = Cursors.Default;
                }
            } else if (e.Node.Name == ("nodeUserInterface" + uiInfoClass.GRPID + uiInfoClass.FHID1)) {
                try {
                    UserInterfaceForm currentChildForm = new UserInterfaceForm(
                        null, 
                        uiInfoClass.Group, 
                        uiInfoClass.FeedHeadIdentifier1);
                    currentChildForm.Parent = splitContainer1.Panel2;
                    currentChildForm.Dock = DockStyle.Fill;
                    SetAndShowCurrentChildForm(currentChildForm);
                } finally {
                    this.EnableTree();
                    this.Cursor = Cursors.Default;
                }
            } else if (e.Node.Name == ("nodeUserInterface" + uiInfoClass.GRPID + uiInfoClass.FHID2)) {
                try {
                    UserInterfaceForm currentChildForm = new UserInterfaceForm(
                        null, 
                        uiInfoClass.Group, 
                        uiInfoClass.FeedHeadIdentifier2);
                    currentChildForm.Parent = splitContainer1.Panel2;
                    currentChildForm.Dock = DockStyle.Fill;
                    SetAndShowCurrentChildForm(currentChildForm);
                } finally {
                    this.EnableTree();
                    this.Cursor = Cursors.Default;
                }
            } else if (e.Node.Name == ("nodeSetupParameters" + uiInfoClass.GRPID)) {
                try {
                    SetupParametersForm currentChildForm = new SetupParametersForm(
                        null, 
                        uiInfoClass.Group);
                    currentChildForm.Parent = splitContainer1.Panel2;
                    currentChildForm.Dock = DockStyle.Fill;
                    SetAndShowCurrentChildForm(currentChildForm);
                } finally {
                    this.EnableTree();
                    this.Cursor = Cursors.Default;
                }
            } else {
                this.OpenHMIUserInterfaceForm(e, uiInfoClass);
            }
        }
        

        /// <summary>
        /// Used by the process-specific nodes when no UserInterfaceForm is showing yet. The finally
        /// block restores the tree and cursor even if the constructor throws.
        /// </summary>
        private void CreateUserInterfaceForm(WeldProcessType processType, int group, int feedhead) {
            try {
                UserInterfaceForm currentChildForm = new UserInterfaceForm(null, processType, group, feedhead);
                currentChildForm.Parent = splitContainer1.Panel2;
                currentChildForm.Dock = DockStyle.Fill;
                SetAndShowCurrentChildForm(currentChildForm);
            } finally {
                this.EnableTree();
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// The node names add a process suffix. GMAW and FCAW are per feed head; SMAW and GTAW are
        /// per group and use feed head 0. If a UserInterfaceForm is already the current child, it
        /// is switched with SetWeldProcessType instead of being rebuilt. Example: GRPID "1" and
        /// FHID2 "2" give "nodeUserInterface12FCAW", which selects FCAW for FeedHeadIdentifier2.
        /// </summary>
        private void OpenHMIUserInterfaceForm(TreeViewEventArgs e, UIFeedheadInfoClass uiInfoClass) {
            if (e.Node.Name == string.Format("nodeUserInterface" + uiInfoClass.GRPID + uiInfoClass.FHID1 + "GMAW")) {
                if (this.currentChildForm is UserInterfaceForm form) {
                    form.SetWeldProcessType(WeldProcessType.GMAW, uiInfoClass.Group, uiInfoClass.FeedHeadIdentifier1);
                    return;
                }
                this.CreateUserInterfaceForm(WeldProcessType.GMAW, uiInfoClass.Group, uiInfoClass.FeedHeadIdentifier1);
                return;
            }
            if (e.Node.Name == (string.Format("nodeUserInterface" + uiInfoClass.GRPID + uiInfoClass.FHID2 + "GMAW"))) {
                if (this.currentChildForm is UserInterfaceForm form) {
                    form.SetWeldProcessType(WeldProcessType.GMAW, uiInfoClass.Group, uiInfoClass.FeedHeadIdentifier2);
                    return;
                }
                this.CreateUserInterfaceForm(WeldProcessType.GMAW, uiInfoClass.Group, uiInfoClass.FeedHeadIdentifier2);
                return;
            }
            if (e.Node.Name == string.Format("nodeUserInterface" + uiInfoClass.GRPID + uiInfoClass.FHID1 + "FCAW")) {
                if (this.currentChildForm is UserInterfaceForm form) {
                    form.SetWeldProcessType(WeldProcessType.FCAW, uiInfoClass.Group, uiInfoClass.FeedHeadIdentifier1);
                    return;
                }
                this.CreateUserInterfaceForm(WeldProcessType.FCAW, uiInfoClass.Group, uiInfoClass.FeedHeadIdentifier1);
                return;
            }
            if (e.Node.Name == (string.Format("nodeUserInterface" + uiInfoClass.GRPID + uiInfoClass.FHID2 + "FCAW"))) {
                if (this.currentChildForm is UserInterfaceForm form) {
                    form.SetWeldProcessType(WeldProcessType.FCAW, uiInfoClass.Group, uiInfoClass.FeedHeadIdentifier2);
                    return;
                }
                this.CreateUserInterfaceForm(WeldProcessType.FCAW, uiInfoClass.Group, uiInfoClass.FeedHeadIdentifier2);
                return;
            }
            if (e.Node.Name == (string.Format("nodeUserInterface" + uiInfoClass.GRPID + "SMAW"))) {
                if (this.currentChildForm is UserInterfaceForm form) {
                    // When the form is reused, group and feed head are both passed as 0; a newly
                    // created form gets the entry's Group instead.
                    form.SetWeldProcessType(WeldProcessType.SMAW, 0, 0);
                    return;
                }
                this.CreateUserInterfaceForm(WeldProcessType.SMAW, uiInfoClass.Group, 0);
                return;
            }
            if (e.Node.Name == (string.Format("nodeUserInterface" + uiInfoClass.GRPID + "GTAW"))) {
                if (this.currentChildForm is UserInterfaceForm form) {
                    form.SetWeldProcessType(WeldProcessType.GTAW, 0, 0);
                    return;
                }
                this.CreateUserInterfaceForm(WeldProcessType.GTAW, uiInfoClass.Group, 0);
            }
        }

        /// <summary>
        /// Shows a wait cursor and disables the tree for the whole switch so no second selection
        /// can start in the middle of it. The finally block restores both even if closing or
        /// showing fails.
        /// </summary>
        private void SetAndShowCurrentChildForm(Form newChildForm) {
            try {
                this.Cursor = Cursors.WaitCursor;
                this.DisableTree();
                // Runs while currentChildForm still holds the previous form. Once the field is
                // reassigned below, the old form can no longer be reached from this method.
                CloseCurrentChildForm();

                currentChildForm = newChildForm;
                // Only PowerWaveManagerForm subclasses expose the events wired below, so other
                // forms are shown without any subscriptions.
                if ((currentChildForm as PowerWaveManagerForm) != null) {
                    SubscribeToChildFormEvents();
                }
                currentChildForm.Show();
            } finally {
                this.EnableTree();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Casts directly, so it throws if the current child is not a PowerWaveManagerForm;
        /// SetAndShowCurrentChildForm checks this before calling. The local variable hides the
        /// field of the same name.
        /// </summary>
        private void SubscribeToChildFormEvents() {
            logger.Debug("SubscribeToChildFormEvents");
            PowerWaveManagerForm currentChildForm = (PowerWaveManagerForm)this.currentChildForm;
            currentChildForm.Error += new EventHandler<string>(OnError);
            currentChildForm.ArclinkError += new EventHandler<PowerWaveManagerForm.ArclinkErrorEventArgs>(OnArclinkError);
            currentChildForm.ServerException += new EventHandler<ServerException>(OnServerException);
            currentChildForm.Exception += new EventHandler<System.Exception>(OnException);
            currentChildForm.ApplicationException += new EventHandler<ApplicationException>(OnApplicationException);
            currentChildForm.ThreadException += new EventHandler<System.Exception>(OnThreadException);
            currentChildForm.DisplayError += new EventHandler<PowerWaveManagerForm.ErrorMessageEventArgs>(OnDisplayError);

            currentChildForm.PauseKeepAlive += new EventHandler(OnPauseKeepAlive);
            currentChildForm.ResumeKeepAlive += new EventHandler(OnResumeKeepAlive);

            currentChildForm.EnableControls += new EventHandler(OnEnableControls);
            currentChildForm.DisableControls += new EventHandler(OnDisableControls);

            currentChildForm.EnableHandlingError += new EventHandler(OnEnableHandlingError);
            currentChildForm.DisableHandlingError += new EventHandler(OnDisableHandlingError);

            currentChildForm.SetStatusLabel += new EventHandler<string>(OnSetStatusLabel);
            currentChildForm.ChangeSelectedForm += new EventHandler<string>(OnChangeSelectedForm);
            // Navigation requests from the child come back here, so a child can replace itself
            // through ChangeSelectedForm or DisconnectAndChangeForm.
            currentChildForm.DisconnectAndChangeForm += new EventHandler(OnDisconnectAndChangeForm);

            currentChildForm.SetCursor += OnSetCursor;

            currentChildForm.DisplayLookupErrorForm += OnDisplayLookupErrorForm;

            // Lets a child open the modal reset dialog handled by OnResetSystem.
            currentChildForm.ResetSystem += OnResetSystem;
        }

        private void OnDisplayLookupErrorForm(object sender, string e) {
            GoToLookupError(e);
        }

        /// <summary>
        /// Returns without doing anything when the current child is null or not a
        /// PowerWaveManagerForm. It must run while currentChildForm still refers to the subscribed
        /// form.
        /// </summary>
        private void UnsubscribeFromChildFormEvents() {
            PowerWaveManagerForm currentChildForm = this.currentChildForm as PowerWaveManagerForm;
            if (currentChildForm == null) {
                return;
            }

            logger.Debug("UnsubscribeFromChildFormEvents");
            // Removing a newly created delegate works because delegates compare equal when they
            // have the same target and method.
            currentChildForm.Error -= new EventHandler<string>(OnError);
            currentChildForm.ArclinkError -= new EventHandler<PowerWaveManagerForm.ArclinkErrorEventArgs>(OnArclinkError);
            currentChildForm.ServerException -= new EventHandler<ServerException>(OnServerException);
            currentChildForm.Exception -= new EventHandler<System.Exception>(OnException);
            currentChildForm.ApplicationException -= new EventHandler<ApplicationException>(OnApplicationException);
            currentChildForm.ThreadException -= new EventHandler<System.Exception>(OnThreadException);
            currentChildForm.DisplayError -= new EventHandler<PowerWaveManagerForm.ErrorMessageEventArgs>(OnDisplayError);

            currentChildForm.PauseKeepAlive -= new EventHandler(OnPauseKeepAlive);
            currentChildForm.ResumeKeepAlive -= new EventHandler(OnResumeKeepAlive);

            currentChildForm.EnableControls -= new EventHandler(OnEnableControls);
            currentChildForm.DisableControls -= new EventHandler(OnDisableControls);

            currentChildForm.EnableHandlingError -= new EventHandler(OnEnableHandlingError);
            currentChildForm.DisableHandlingError -= new EventHandler(OnDisableHandlingError);

            currentChildForm.SetStatusLabel -= new EventHandler<string>(OnSetStatusLabel);
            currentChildForm.ChangeSelectedForm -= new EventHandler<string>(OnChangeSelectedForm);
            currentChildForm.DisconnectAndChangeForm -= new EventHandler(OnDisconnectAndChangeForm);

            currentChildForm.SetCursor -= OnSetCursor;

            currentChildForm.DisplayLookupErrorForm -= OnDisplayLookupErrorForm;

            currentChildForm.ResetSystem -= OnResetSystem;

        }

        /// <summary>
        /// The event carries no target, so null is passed to DisconnectAndChangeForm.
        /// </summary>
        private void OnDisconnectAndChangeForm(object sender, EventArgs e) {
            this.DisconnectAndChangeForm(null);
        }

        /// <summary>
        /// The string payload names the form to switch to and is passed on unchanged.
        /// </summary>
        private void OnChangeSelectedForm(object sender, string e) {
            this.ChangeSelectedForm(e);
        }

        private void OnSetStatusLabel(object sender, string e) {
            this.statusLabel.Text = e;
        }

        /// <summary>
        /// Children raise this pair around work during which the main window's controls should be
        /// inactive.
        /// </summary>
        private void OnDisableControls(object sender, EventArgs e) {
            this.EnableControls(false);
        }

        private void OnEnableControls(object sender, EventArgs e) {
            this.EnableControls(true);
        }

        /// <summary>
        /// Message, details and icon are taken from the event, so the child decides how the error
        /// is shown.
        /// </summary>
        private void OnDisplayError(object sender, PowerWaveManagerForm.ErrorMessageEventArgs e) {
            this.HandleError(e.Message, e.Details, e.MsgIcon);
        }

        /// <summary>
        /// Thread exceptions go to their own handler instead of the HandleError overloads used by
        /// the other error events.
        /// </summary>
        private void OnThreadException(object sender, System.Exception e) {
            this.HandleThreadException(e);
        }

        private void OnApplicationException(object sender, ApplicationException e) {
            this.HandleError(e, true, null);
        }

        /// <summary>
        /// Same defaulting as the user-control overload, but for the ArclinkErrorEventArgs nested
        /// in PowerWaveManagerForm. With no option set, logging is forced on and no custom message
        /// or icon is used.
        /// </summary>
        private void OnArclinkError(object sender, PowerWaveManagerForm.ArclinkErrorEventArgs e) {
            if (e.LogToFile || e.UseCustomMessage || e.MsgIcon != null) {
                this.HandleError(e.Error, e.LogToFile, e.UseCustomMessage, e.MsgIcon);
            } else {
                this.HandleError(e.Error, true, false, null);
            }
        }

        /// <summary>
        /// Plain string errors always get empty details and the exclamation icon.
        /// </summary>
        private void OnError(object sender, string e) {
            this.HandleError(e, string.Empty, SystemIcons.Exclamation);
        }

        /// <summary>
        /// The handlers are attached only for the dialog's lifetime. ShowDialog blocks until the
        /// dialog closes, and then every handler attached above is detached again.
        /// </summary>
        private void OnResetSystem(object sender, EventArgs e) {
            var resetSystemForm = new ResetSystemForm();
            resetSystemForm.StartPosition = FormStartPosition.CenterParent;
            resetSystemForm.TopLevel = true;

            resetSystemForm.ArclinkError += this.OnArclinkError;
            resetSystemForm.ServerException += this.OnServerException;
            resetSystemForm.Exception += this.OnException;
            resetSystemForm.ThreadException += this.OnThreadException;
            resetSystemForm.PauseKeepAlive += this.OnPauseKeepAlive;
            resetSystemForm.ResumeKeepAlive += this.OnResumeKeepAlive;
            resetSystemForm.EnableHandlingError += this.OnEnableHandlingError;
            resetSystemForm.DisableHandlingError += this.OnDisableHandlingError;

            // Modal: the main window stays blocked while the dialog's events are forwarded to it.
            resetSystemForm.ShowDialog();

            resetSystemForm.ArclinkError -= this.OnArclinkError;
            resetSystemForm.ServerException -= this.OnServerException;
            resetSystemForm.Exception -= this.OnException;
            resetSystemForm.ThreadException -= this.OnThreadException;
            resetSystemForm.PauseKeepAlive -= this.OnPauseKeepAlive;
            resetSystemForm.ResumeKeepAlive -= this.OnResumeKeepAlive;
            resetSystemForm.EnableHandlingError -= this.OnEnableHandlingError;
            resetSystemForm.DisableHandlingError -= this.OnDisableHandlingError;
        }

        /// <summary>
        /// GetSaveDirectory is called first and its result is not used here. If the controller
        /// reports the preferences directory under the startup path as valid, the flag is cleared
        /// and no dialog appears. Otherwise PreferencesForm opens modally with the current flag
        /// value and is disposed by the using block.
        /// </summary>
        private void SetUserPreferences() {
            PreferencesForm.GetSaveDirectory();
            if (!this.form1Controller.IsPreferencesDirectoryInvalid(Application.StartupPath)) {
                needToSelectSaveDirectory = false;
                return;
            }
            using (PreferencesForm set = new PreferencesForm(needToSelectSaveDirectory)) {
                set.ShowDialog();
            }
        }

        /// <summary>
        /// Greys second- and third-level nodes whose names are not in the controller's TrueEnergy
        /// list. Top-level nodes and anything deeper than the third level are left alone. Only the
        /// colour changes here.
        /// </summary>
        private void DisableIfNotTrueEnergyForms() {
            var trueEnergyForms = this.form1Controller.GetTrueEnergyForms();
            foreach (TreeNode topLevelNode in this.treeView1.Nodes) {
                if (topLevelNode.Nodes.Count > 0) {
                    foreach (TreeNode firstLevelNode in topLevelNode.Nodes) {
                        if (!trueEnergyForms.Contains(firstLevelNode.Name)) {
                            firstLevelNode.ForeColor = Color.Gray;
                        }
                        foreach (TreeNode auxLevelNode in firstLevelNode.Nodes) {
                            if (!trueEnergyForms.Contains(auxLevelNode.Name)) {
                                auxLevelNode.ForeColor = Color.Gray;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Greys every node named "nodeCalibration" at the second or third level; top-level nodes
        /// are never checked.
        /// </summary>
        private void DisableIfNoCalibration() {
            foreach (TreeNode topLevelNode in this.treeView1.Nodes) {
                if (topLevelNode.Nodes.Count > 0) {
                    foreach (TreeNode firstLevelNode in topLevelNode.Nodes) {
                        if (firstLevelNode.Name == "nodeCalibration") {
                            firstLevelNode.ForeColor = Color.Gray;
                        }
                        foreach (TreeNode auxLevelNode in firstLevelNode.Nodes) {
                            if (auxLevelNode.Name == "nodeCalibration") {
                                auxLevelNode.ForeColor = Color.Gray;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets all three levels to black, including top-level nodes, which undoes both greying
        /// helpers above.
        /// </summary>
        private void EnableAllForms() {
            foreach (TreeNode topLevelNode in this.treeView1.Nodes) {
                topLevelNode.ForeColor = Color.Black;
                if (topLevelNode.Nodes.Count > 0) {
                    foreach (TreeNode firstLevelNode in topLevelNode.Nodes) {
                        firstLevelNode.ForeColor = Color.Black;
                        if (firstLevelNode.Nodes.Count > 0) {
                            foreach (TreeNode auxLevelNode in firstLevelNode.Nodes) {
                                auxLevelNode.ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }
        }
        
        #endregion

        #region FormEvents

        // ---------------------------------------------------------------------------
        /// <summary>
        /// Called when the application closes to stop monitoring the connection status.
        /// </summary>
        // ---------------------------------------------------------------------------
        public void OnCloseApplication() {
            // Stops connection-status monitoring when the application closes.
            this.StopMonitoringConnectionStatus();
        }
        #endregion

        #region PublicMethods

        /// --------------------------------------------------
        /// <summary>
        /// Restart the application with the selected language
        /// and the current window position.
        /// </summary>
        /// --------------------------------------------------
        public void OnResetApplication() {
            // Logs the calling thread id and InvokeRequired, since this method may be reached from
            // a thread other than the UI thread.
            logger.Trace(String.Format("Form1.OnResetApplication - called on thread={0} invoke required={1}.", Thread.CurrentThread.ManagedThreadId.ToString(), InvokeRequired));
            try {
                // remove this instance and restart a new one
                Close();

                // Starts a new process with the culture chosen by the combo box's index into
                // SupportedCultures, plus the window's position. Example: window at Left 100 and
                // Top 50 gives "-l <culture> -formleft 100 -formtop 50". An exception from Close
                // or Process.Start is shown in full in a message box.
                Process.Start(
                    Application.ExecutablePath,
                    "-l " + Localizer.SupportedCultures[this.cbLanguage.SelectedIndex] +
                    " -formleft " +
                    this.Left.ToString() +
                    " -formtop " +
                    this.Top.ToString()
                );
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        private async void checkForUpdatesButton_Click(object sender, EventArgs e) {
            // Returns with nothing started when no update is found. Otherwise the updater is
            // launched from the startup folder, and this window closes right after.
            if (!await this.UpdateAvailable()) {
                return;
            }
            // The updater is started from the application's install folder, and the tool then closes.
            Process.Start(Path.Combine(Application.StartupPath, "LEUpdate.exe"));
            this.Close();
        }

        #endregion
        
    }
}
