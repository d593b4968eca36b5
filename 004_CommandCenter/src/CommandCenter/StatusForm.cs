/*
 * Builds a diagnostic tree of one arc welding machine's status inside an embedded, borderless
 * form, reading attributes, event logs and fatal logs over the machine's ArcLink connection.
 * UpdateControls is the entry point, run by the Refresh button and again after a fault reset. It
 * reads the machine, adds a top node for ready, not ready or faulted, and then, depending on the
 * sequencer's last state and the fault flag, walks every object the connection reports through
 * UpdateNodeStatus or through UpdateSystemStatus and UpdateObjectStatus. Those hand off to helpers
 * that add sequencer state, decoded latched-fault bits, latest events and fatal logs as child
 * nodes, each tagged with an image key. The usingUTC flag is set at the start of each refresh and
 * decides, in every timestamp formatter, whether device time is shifted to local time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;

namespace CommandCenter
{
    public partial class StatusForm : Form
    {
        /// <summary>
        /// Hosting form: its cursor is switched during a refresh and its HandleError overloads
        /// receive the exceptions caught here.
        /// </summary>
        public Form1 myParent;
        /// <summary>
        /// All reads go through this machine's connection (cnx) and its object numbers (objAO,
        /// objWS, objEN); its faulted, ready, touchSenseCommand, oldSystem and artificialFaultReset
        /// flags decide which nodes are built.
        /// </summary>
        public SubArcMachine myMachine;
        public int myArcNumber;
        /// <summary>
        /// Null until setPreferences is called; on old systems it is passed to the reset helper in
        /// resetMachineFault.
        /// </summary>
        public CommandCenterPrefs myPrefs;
        /// <summary>
        /// Set by each UpdateControls run before any node is built, so every formatter called later
        /// in the same refresh sees the current value; when true, device timestamps are treated as
        /// UTC and converted to local time.
        /// </summary>
        bool usingUTC = false;

        public static readonly uint ClearLogTimeDefault = 1210122240;

        /// <summary>
        /// Only stores its arguments; nothing is read from the machine until UpdateControls runs.
        /// </summary>
        public StatusForm(Form1 parent, SubArcMachine machine, int arcNumber)
        {
            InitializeComponent();
            // With TopLevel false the form can be added as a child control of another container
            // instead of opening as its own window.
            TopLevel = false;
            myParent = parent;
            myMachine = machine;
            myArcNumber = arcNumber;

            // The button starts enabled and visible; each UpdateControls run then shows it only
            // while the machine is faulted.
            this.btnResetFault.Enabled = this.btnResetFault.Visible = true;
            // Old systems keep the designer label "Reset fault"; newer ones read "Clear faults",
            // matching the two reset paths in resetMachineFault.
            if (!myMachine.oldSystem)
            {
                this.btnResetFault.Text = "Clear faults";
            }
        }

        /// <summary>
        /// Must be called before a reset on an old system, since resetMachineFault hands this
        /// object to the reset helper.
        /// </summary>
        public void setPreferences(CommandCenterPrefs prefs)
        {
            this.myPrefs = prefs;
        }

        /// <summary>
        /// Rebuilds the tree from scratch on every call: one status node, optionally a list of
        /// objects that are not ready, then at most one of two detail sections, chosen by the
        /// sequencer's last state and the machine's fault flag.
        /// </summary>
        public void UpdateControls()
        {
            // Becomes true when the faulted branch already listed at least one object, which
            // suppresses the "Last weld ended with a fault" section so the same problems are not
            // listed twice.
            bool showedError = false;
            // Always holds the most recently added top-level node; the expand and collapse step
            // near the end acts on whichever node this is by then.
            TreeNode theParent;

            // Clear existing nodes.
            treeStatus.Nodes.Clear();

            // Any error stops the tree part-way, but the finally block still ends the update and
            // restores both cursors.
            try
            {
                // Set the cursor to wait for this operation.
                myParent.Cursor = Cursors.WaitCursor;
                this.Cursor = Cursors.WaitCursor;
                // Suppresses repainting while many nodes are added; the matching EndUpdate sits in
                // the finally block so the tree repaints even after an exception.
                treeStatus.BeginUpdate();

                // Assign the machine. This essentially reads everything on the weld system.
                myMachine.UpdateData();
                // Read right after UpdateData and before any timestamp is formatted, because every
                // formatter below checks usingUTC.
                usingUTC = Program.IsMachineOnUtcTime(myMachine.cnx, myMachine.objEN);

                // On old systems the fault flag is read directly from the arc object's Faulted
                // attribute; otherwise the value already held in myMachine is used.
                if (myMachine.oldSystem)
                {
                    myMachine.faulted = myMachine.cnx.ReadBooleanAttribute(myMachine.objAO, (int)ArcObject.Faulted);
                }

                // Ties the reset button to the fault flag read just above.
                this.btnResetFault.Visible = myMachine.faulted;
                // For a machine that is not faulted, touch sense wins over the ready flag: touch
                // sense gives "not ready" with a child note, a false ready flag gives "not ready"
                // alone, and only otherwise is the arc shown as ready.
                if (!myMachine.faulted)
                {
                    // Change name based on readiness
                    theParent = new TreeNode();
                    if (myMachine.touchSenseCommand)
                    {
                        theParent.Text = "Arc is not ready";
                        theParent.ImageKey = theParent.SelectedImageKey = "exclamation";
                        TreeNode tNode = new TreeNode();
                        tNode.Text = "Touch Sense detected.";
                        // Only the selected image is set, so when unselected this node shows the
                        // tree's default image, index 0 of the image list.
                        tNode.SelectedImageKey = "imgPage";
                        theParent.Nodes.Add(tNode);
                    }
                    else if (!myMachine.ready)
                    {
                        theParent.Text = "Arc is not ready";
                        theParent.ImageKey = theParent.SelectedImageKey = "exclamation";
                    }
                    else
                    {
                        theParent.Text = "Arc is ready";
                        theParent.ImageKey = theParent.SelectedImageKey = "imgCheck";
                    }
                    this.treeStatus.Nodes.Add(theParent);
                }
                else
                {
                    // Faulted branch: the parent node always shows a cross, and each object that
                    // is not ready is listed beneath it.
                    theParent = new TreeNode();
                    theParent.Text = "Arc is faulted";
                    theParent.ImageKey = theParent.SelectedImageKey = "imgCross";
                    if (myMachine.touchSenseCommand)
                    {
                        TreeNode tNode = new TreeNode();
                        tNode.Text = "Touch Sense detected.";
                        tNode.SelectedImageKey = "imgPage";
                        theParent.Nodes.Add(tNode);
                    }
                    bool didCheckFaults = false;
                    // Every object number on the connection is checked with all three flags false,
                    // so only objects that are not ready or in bootstrap with fatals get a child
                    // node, without events or fatal logs.
                    int[] objs = myMachine.cnx.SearchObjects();

                    for (int i = 0; i < objs.Length; i++)
                    {
                        // The loop does not stop at the first hit; every object that adds a node
                        // is kept, and one hit is enough to set the flag.
                        if (UpdateNodeStatus(theParent, objs[i], false, false, false))
                        {
                            didCheckFaults = true;
                        }
                    }
                    // When no object added a node, a single "ready" child is added so the faulted
                    // parent is not left empty.
                    if (!didCheckFaults)
                    {
                        TreeNode tNode = new TreeNode();
                        theParent.Nodes.Add(tNode);
                        tNode.Text = "The machine is ready.";
                        tNode.ImageKey = tNode.SelectedImageKey = "imgCheck";
                    }
                    this.treeStatus.Nodes.Add(theParent);
                    // Records whether specific objects were listed, which decides below whether
                    // the last-weld section is shown.
                    showedError = didCheckFaults;
                }
                // The sequencer's previous state is read once and used both to choose the section
                // below and, in the faulted section, to compare with the current state.
                WeldSeqState WSState = (WeldSeqState)(myMachine.cnx.ReadByteAttribute(myMachine.objWS, WeldSequencer.LastWSState));

                // The two sections are exclusive: the last-weld report is used when the previous
                // state was FAULT and nothing was listed above; otherwise a current fault gets the
                // "machine is faulted" report.
                if ((WSState == WeldSeqState.FAULT) && !showedError)
                {
                    theParent = new TreeNode();
                    theParent.Text = "Last weld ended with a fault";
                    // The icon follows the current fault flag, so a fault that has since been
                    // cleared shows a check mark even though the last weld ended in a fault.
                    if (myMachine.faulted)
                        theParent.ImageKey = theParent.SelectedImageKey = "imgCross";
                    else
                        theParent.ImageKey = theParent.SelectedImageKey = "imgCheck";
                    treeStatus.Nodes.Add(theParent);
                    // Event log of the weld sequencer object; only its first entry is used below.
                    List<EventLogEntry> logWS = myMachine.cnx.ReadEventLog(myMachine.objWS);

                    EventLogEntry latestEvent = null;
                    // Both paths of the loop body break, so only the first entry is examined and
                    // latestEvent is set only when that entry carries the code tested here.
                    foreach (EventLogEntry evnt in logWS)
                    {
                        if (evnt.Code != 0x21)      // Weld Exited event code.
                            break;
                        else
                        {
                            latestEvent = evnt;
                            break;
                        }
                    }
                    if (latestEvent != null)
                    {
                        // The code reads Data[1] as the number of the object whose name is
                        // reported and Data[2] as the sequencer state before the fault.
                        int objFault = latestEvent.Data[1];
                        TreeNode errorNode = new TreeNode();
                        errorNode.Text = "Weld Sequencer went from " + ((WeldSeqState)latestEvent.Data[2]).ToString() + " to " + WeldSeqState.FAULT.ToString() + " because of " + myMachine.cnx.ReadStringAttribute(objFault, General.ObjectName) + ":";
                        if (myMachine.faulted)
                            errorNode.ImageKey = errorNode.SelectedImageKey = "imgCross";
                        else
                            errorNode.ImageKey = errorNode.SelectedImageKey = "imgCheck";
                        theParent.Nodes.Add(errorNode);
                    }
                    TreeNode theNode = theParent;
                    // Adds the per-object details under the last-weld node with latched-error
                    // lists off and events on; the null model number leaves this node's icon
                    // unchanged.
                    UpdateSystemStatus(treeStatus, theNode, null, showDetails: true, showErrors: false, showEvents: true);
                }
                else if (myMachine.faulted)
                {
                    theParent = new TreeNode();
                    theParent.Text = "The machine is faulted!";
                    theParent.ImageKey = theParent.SelectedImageKey = "imgCross";
                    treeStatus.Nodes.Add(theParent);
                    // Current sequencer state, compared with the previous state read earlier to
                    // choose the wording of the child node.
                    WeldSeqState state = (WeldSeqState)(myMachine.cnx.ReadByteAttribute(myMachine.objWS, WeldSequencer.WSState));

                    TreeNode theNode = new TreeNode();
                    theNode.Text = "";
                    // Example: current FAULT and previous FAULT give "Weld Sequencer is in FAULT";
                    // current FAULT with a different previous state names both states.
                    if (state == WSState)
                        theNode.Text = "Weld Sequencer is in " + state.ToString();
                    else
                        theNode.Text = "Weld Sequencer is in " + state.ToString() + " and was previously in " + WSState.ToString();
                    theNode.ImageKey = theNode.SelectedImageKey = "imgCross";
                    theParent.Nodes.Add(theNode);
                    TreeNode tr = theParent; string mn = null;
                    // Unlike the last-weld path, latched errors and fatal logs are included here
                    // because showErrors is true.
                    UpdateSystemStatus(treeStatus, tr, mn, showErrors: true, showEvents: true);
                }
                // Everything is expanded first, then each child of the first top node stays open
                // while its own children are collapsed; Nodes[0] exists because both branches
                // above add a top node before this point.
                treeStatus.ExpandAll();
                foreach (TreeNode node in treeStatus.Nodes[0].Nodes)
                {
                    node.ExpandAll();
                    foreach (TreeNode child in node.Nodes)
                    {
                        child.Collapse();
                    }
                }
                // A faulted machine leaves the last top node fully expanded; otherwise that node
                // and all its descendants are collapsed.
                if (myMachine.faulted)
                {
                    theParent.ExpandAll();
                }
                else if (myMachine.touchSenseCommand)
                {
                    theParent.Collapse(true);
                }
                else
                {
                    theParent.Collapse(true);
                }
                // Scrolls the tree so the last top node is in view.
                theParent.EnsureVisible();
            }
            catch (ArcLinkError ex)
            {
                // Connection errors are caught first so the handler also receives the connection;
                // any other exception goes to the two-flag overload below.
                myParent.HandleError(ex, myMachine.cnx, false, false);
            }
            catch (Exception ex)
            {
                myParent.HandleError(ex, false, false);
            }
            finally
            {
                // Runs on success and failure alike, balancing BeginUpdate and returning both
                // cursors to the default.
                treeStatus.EndUpdate();

                // Set the cursor back to default
                myParent.Cursor = Cursors.Default;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Refresh rebuilds the whole tree; nothing is updated incrementally.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Builds one node for an object and attaches it to parentNode only when returning true, so
        /// the return value means "a node was added". Ready status 255 counts as ready; any other
        /// value as not ready.
        /// </summary>
        private bool UpdateNodeStatus(TreeNode parentNode, int obj, bool showIfReady = false, bool showEvents = false, bool showFatals = false)
        {
            bool didHaveFaults = false;
            // With showIfReady true the result is preset to true, so even a ready object gets a
            // node.
            if (showIfReady)
                didHaveFaults = true;
            // This read is outside any try block, so a failure here propagates to the caller's
            // handler.
            string name = myMachine.cnx.ReadStringAttribute(obj, General.ObjectName);

            bool bootstrap = false;

            try
            {
                // An exception leaves bootstrap false, so the object is then judged by its ready
                // status alone.
                bootstrap = myMachine.cnx.ReadBooleanAttribute(obj, General.Bootstrap);    //not implemented in every node, so it may cause an error
            }
            catch { }

            byte ReadyStatus = myMachine.cnx.ReadByteAttribute(obj, General.ReadyStatus);
            myMachine.cnx.ReadByteAttribute(obj, General.PowerStatus);

            List<EventLogEntry> events = null;
            // A failed event-log read is reported but leaves events null, so the node is still
            // built, just without events.
            if (showEvents)
            {
                try
                {
                    events = myMachine.cnx.ReadEventLog(obj);
                }
                catch (Exception ex)
                {
                    myParent.HandleError(ex, false, false);
                }
            }

            List<FatalLogEntry> fatals = null;
            if (showFatals)
            {
                // Unlike the event log, the fatal log read is not wrapped, so its errors reach the
                // caller.
                fatals = myMachine.cnx.ReadFatalLogFull(obj);
            }

            TreeNode txtNode = new TreeNode();
            // Bootstrap mode takes precedence over ready status; this node is attached only when
            // showIfReady is true or at least one fatal entry was found and showFatals is true.
            if (bootstrap)
            {
                txtNode.Text = name + " is in bootstrap mode.";
                txtNode.SelectedImageKey = txtNode.ImageKey = "imgCross";
                if (showFatals)
                {
                    if (fatals != null && fatals.Count > 0)
                    {
                        txtNode.Nodes.Add(getLatestError(parentNode, fatals));
                        didHaveFaults = true;
                    }
                }
            }
            else
            {
                // A ready object gets a node only with showIfReady; otherwise the result becomes
                // false and nothing is attached.
                if (ReadyStatus == 255)
                {
                    if (showIfReady)
                    {
                        txtNode.Text = name + " is ready.";
                        txtNode.SelectedImageKey = txtNode.ImageKey = "imgCheck";
                        didHaveFaults = true;
                    }
                    else
                    {
                        didHaveFaults = false;
                    }
                }
                else
                {
                    // An object that is not ready is always listed, whatever the flags.
                    txtNode.Text = name + " is not ready.";
                    txtNode.SelectedImageKey = txtNode.ImageKey = "error";
                    didHaveFaults = true;
                }

                if (didHaveFaults)
                {
                    if (showEvents)
                    {
                        if (events != null && events.Count > 0)
                        {
                            string localString = Localizer.GetLocalizedUIString("diag_eventLatest");
                            if (localString == "")
                                localString = "Latest event(s)";
                            TreeNode parent = txtNode.Nodes.Add(localString);
                            parent.ImageKey = "book_event";
                            parent.SelectedImageKey = "book_event";

                            bool foundLog = false;
                            // The first entry is used as the reference time; an entry is kept when
                            // the reference minus its timestamp is at most 3. Example: reference
                            // 1000 keeps 998 (difference 2) but drops 995 (difference 5), and an
                            // entry at 1002 makes the unsigned difference wrap to a huge value, so
                            // it is dropped too.
                            uint baseTime = events[0].TimeStamp;

                            for (int i = 0; i < events.Count; i++)
                            {
                                if (foundLog || baseTime - events[i].TimeStamp <= 3)       // display all - OR - there's another log for the one we want also
                                {
                                    string txt = "";
                                    DateTime final = Functions.GetEventDateStamp(events[i].TimeStamp);
                                    //get the local time equivalent
                                    if (usingUTC)
                                        final = DateTime.SpecifyKind(final, DateTimeKind.Utc).ToLocalTime();

                                    // Dates after the year 2000 are shown as short date and long
                                    // time in the current culture; otherwise the raw timestamp is
                                    // shown as hours, minutes and seconds.
                                    if (final.Year > 2000)
                                        txt = "[" + final.ToString("d") + ", " + final.ToString("T") + "] ";
                                    else
                                    {
                                        uint time = events[i].TimeStamp;
                                        // Example: timestamp 3725 gives ":05", then 62 minutes
                                        // gives ":02:05", then 1 hour gives "[01:02:05] ".
                                        txt = ":" + (time % 60).ToString("00");
                                        time /= 60;
                                        txt = ":" + (time % 60).ToString("00") + txt;
                                        time /= 60;
                                        txt = "[" + (time % 24).ToString("00") + txt + "] ";
                                    }

                                    // Event code is printed in hexadecimal with no padding, for
                                    // example 33 as "21".
                                    txt += events[i].Code.ToString("X");
                                    txt = txt + " - " + Localizer.GetEventName(events[i].Code);

                                    // Parsed event data is appended in parentheses only when the
                                    // parser returns a non-empty string.
                                    string eventData = Functions.ParseEventData(events[i].Code, events[i].Data);
                                    if (eventData != "")
                                    {
                                        txt = txt + " (" + eventData + ")";
                                    }

                                    TreeNode node = new TreeNode(txt);
                                    node.SelectedImageKey = node.ImageKey = "information";

                                    // The hexadecimal code is kept in Tag so other code can
                                    // identify the entry without parsing the node text.
                                    node.Tag = events[i].Code.ToString("X");

                                    parent.Nodes.Add(node);
                                }
                            }
                        }

                    }

                    // Fatal entries for an object that is not in bootstrap are attached only when
                    // one exists, and do not change the return value, which is already true here.
                    if (showFatals)
                    {
                        if (fatals != null && fatals.Count > 0)
                        {
                            txtNode.Nodes.Add(getLatestError(parentNode, fatals));
                        }
                    }
                }
            }
            // The node is built in every case but attached only here, so a ready object without
            // showIfReady leaves no trace in the tree.
            if (didHaveFaults)
            {
                parentNode.Nodes.Add(txtNode);
            }
            return didHaveFaults;
        }

        /// <summary>
        /// Returns a detached "Latest fatal error" node holding one child for the last list entry,
        /// which is taken as the newest; callers only pass a non-empty list.
        /// </summary>
        private TreeNode getLatestError(TreeNode baseNode, List<FatalLogEntry> fatals)
        {
            // Create the initial node. If possible, we want to add the timestamp, do this later
            string title = Localizer.GetLocalizedUIString("diag_fatalLatest");
            if (title == "")
                title = "Latest fatal error";
            TreeNode parent = new TreeNode(title);
            parent.ImageKey = "book_open";
            parent.SelectedImageKey = "book_open";

            string txt = "";
            // A timestamp of uint.MaxValue suppresses the date prefix, so the line starts with the
            // error word.
            if (fatals[fatals.Count - 1].TimeStamp != uint.MaxValue)
            {
                DateTime final = Functions.GetEventDateStamp(fatals[fatals.Count - 1].TimeStamp);
                if (usingUTC)
                    final = DateTime.SpecifyKind(final, DateTimeKind.Utc).ToLocalTime();
                txt += "[" + final.ToShortDateString() + ", " + final.ToLongTimeString() + "] ";
            }

            string localString = Localizer.GetLocalizedUIString("msg_error");
            if (localString == "")
                localString = "Error";
            // The code is padded to four hex digits, for example 42 becomes "0x002A".
            txt = txt + localString + " 0x" + fatals[fatals.Count - 1].Code.ToString("X4") + " - " + Localizer.GetFatalName(fatals[fatals.Count - 1].Code);

            TreeNode child = parent.Nodes.Add(txt);
            child.ImageKey = "page";
            child.SelectedImageKey = "page";
            // The Tag holds the code without padding, for example "2A", matching the event nodes'
            // Tag format.
            child.Tag = fatals[fatals.Count - 1].Code.ToString("X");

            return parent;
        }

        /// <summary>
        /// Optionally sets the root icon from the model number, then passes every object on the
        /// connection to UpdateObjectStatus. Both calls in UpdateControls pass a null model number,
        /// so the icon step is skipped there.
        /// </summary>
        private void UpdateSystemStatus(TreeView treeViewSystem, TreeNode nodeRoot, string modelNumber, bool showDetails = true, bool showErrors = true, bool showEvents = true)
        {
            try
            {
                if (modelNumber != null)
                {
                    // Example: a model containing "1000" whose sequencer ProcessID contains "4800"
                    // gets "imgACDC2"; other "1000" models get "imgACDC1".
                    if (modelNumber.Contains("1000"))
                    {
                        if (myMachine.cnx.ReadStringAttribute(myMachine.objWS, General.ProcessID).Contains("4800"))
                        {
                            nodeRoot.ImageKey = "imgACDC2";
                            nodeRoot.SelectedImageKey = "imgACDC2";
                        }
                        else
                        {
                            nodeRoot.ImageKey = "imgACDC1";
                            nodeRoot.SelectedImageKey = "imgACDC1";
                        }
                    }
                    else if (modelNumber.Contains("DNGEN"))
                    {
                        nodeRoot.ImageKey = "imgSysInt";
                        nodeRoot.SelectedImageKey = "imgSysInt";
                    }
                    else
                    {
                        nodeRoot.ImageKey = "img455M";
                        nodeRoot.SelectedImageKey = "img455M";
                    }
                }

                int[] objs = myMachine.cnx.SearchObjects();

                // Created once per call and passed by ref, so each UpdateObjectStatus call sees
                // every sequencer, controller, wire drive and latch word recorded by earlier calls
                // in SearchObjects order.
                List<int> WS_objects = new List<int>();
                List<int> WC_objects = new List<int>();
                List<int> WD_objects = new List<int>();
                List<uint> WD_latchedFaults = new List<uint>();
                // -1 means no arc object has been recorded yet; isArcObjectFaulted treats -1 as
                // faulted.
                int AO_object = -1;

                for (int i = 0; i < objs.Length; i++)
                {
                    // The per-object result is not used; each call adds its nodes directly under
                    // nodeRoot.
                    UpdateObjectStatus(treeViewSystem, nodeRoot, objs[i], ref WS_objects, ref WC_objects, ref WD_objects, ref WD_latchedFaults, ref AO_object, modelNumber, showDetails, showErrors, showEvents);
                }
            }
            catch (ServerException ex)
            {
                // Server and connection errors end the whole loop at the failing object; other
                // exception types propagate to UpdateControls.
                myParent.HandleError(ex, false, false);
            }
            catch (ArcLinkError ex)
            {
                myParent.HandleError(ex, false, false);
            }
        }

        /// <summary>
        /// Handles one object: it records the object in the lists by class, reading that class's
        /// fault word into locals that start at zero on each call, then checks those locals and the
        /// wire-drive list. Any fault indicator adds detail nodes for every recorded object of the
        /// relevant kind and returns; otherwise the object's ready status decides whether a "not
        /// ready" node is added.
        /// </summary>
        private bool UpdateObjectStatus(TreeView treeViewSystem, TreeNode nodeRoot, int theObj, ref List<int> WS_objects, ref List<int> WC_objects, ref List<int> WD_objects, ref List<uint> WD_latchedFaults, ref int AO_object, string modelNumber, bool showDetails = true, bool showErrors = true, bool showEvents = true)
        {
            bool objectFaulted = false;
            try
            {
                // Same model-number icon selection as UpdateSystemStatus, repeated per object.
                if (modelNumber != null)
                {
                    if (modelNumber.Contains("1000"))
                    {
                        if (myMachine.cnx.ReadStringAttribute(myMachine.objWS, General.ProcessID).Contains("4800"))
                        {
                            nodeRoot.ImageKey = "imgACDC2";
                            nodeRoot.SelectedImageKey = "imgACDC2";
                        }
                        else
                        {
                            nodeRoot.ImageKey = "imgACDC1";
                            nodeRoot.SelectedImageKey = "imgACDC1";
                        }
                    }
                    else if (modelNumber.Contains("DNGEN"))
                    {
                        nodeRoot.ImageKey = "imgSysInt";
                        nodeRoot.SelectedImageKey = "imgSysInt";
                    }
                    else
                    {
                        nodeRoot.ImageKey = "img455M";
                        nodeRoot.SelectedImageKey = "img455M";
                    }
                }

                // These locals are reset on every call, so after the switch they reflect only the
                // current object's class.
                ushort bootParam = 0;
                WeldSeqState WSState = 0;
                uint WC_27lf = 0, AO_527 = 0;
                bool stopProcessing = false;
                TreeNode txtNode = new TreeNode();
                byte ReadyStatus = 0;
                // Objects whose DeviceID is not 1 are skipped entirely and return false.
                ushort deviceType = myMachine.cnx.ReadShortAttribute(theObj, General.DeviceID);

                if (deviceType != 1)
                {
                    return objectFaulted;
                }

                ObjectClass objectType = (ObjectClass)myMachine.cnx.ReadShortAttribute(theObj, General.ObjectClass);
                switch (objectType)
                {
                    // Weld Sequencer
                    case ObjectClass.WeldingSequencer:
                    case ObjectClass.LASTWeldingSequencer:
                        WS_objects.Add(theObj);
                        // bootParam is still 0 here, so the read always happens; a non-zero value
                        // later selects the sequencer path.
                        if (bootParam == 0)
                            bootParam = myMachine.cnx.ReadShortAttribute(theObj, WeldSequencer.BootParam);
                        if (WSState != WeldSeqState.FAULT)
                            WSState = (WeldSeqState)(myMachine.cnx.ReadByteAttribute(theObj, WeldSequencer.WSState));
                        break;
                    // Weld Controller
                    case ObjectClass.WeldingController:
                    case ObjectClass.LASTWeldingController:
                        WC_objects.Add(theObj);
                        // WC_27lf is still 0 on entry to this case, so the controller's latch word
                        // is always read for a controller.
                        if (WC_27lf == 0)
                            WC_27lf = myMachine.cnx.ReadLongAttribute(theObj, WeldController.WeldLatchFault);
                        break;
                    // Wire Drive
                    case ObjectClass.WireDrive:
                        WD_objects.Add(theObj);
                        // Latch words are appended in step with WD_objects, so index i in both
                        // lists refers to the same wire drive.
                        WD_latchedFaults.Add(myMachine.cnx.ReadLongAttribute(theObj, WireDrive.WireDriveLatchFault));
                        break;
                    // Arc Object
                    case ObjectClass.ArcObject:
                        // A later arc object replaces an earlier one; only one arc object number
                        // is kept.
                        AO_object = theObj;
                        if (AO_527 == 0)
                            AO_527 = myMachine.cnx.ReadLongAttribute(theObj, ArcObject.FaultSummary);
                        break;
                    // These classes are reported as being in bootstrap mode without checking ready
                    // status; fatal logs are added when showErrors is set, and processing stops
                    // with a true result.
                    case ObjectClass.BiL:
                    case ObjectClass.BiMPlus:
                    case ObjectClass.BiM:
                    case ObjectClass.BiMConfig:
                        string nm = "";
                        string tg = "";

                        try
                        {
                            tg = myMachine.cnx.ReadStringAttribute(theObj, General.ObjectName);
                            // The tag is preferred for display and the name is the fallback when
                            // the tag is empty; if a read throws, both may stay empty and the text
                            // shows an empty name.
                            nm = myMachine.cnx.ReadStringAttribute(theObj, General.ObjectTag);
                        }
                        catch (Exception ex)
                        {
                            myParent.HandleError(ex, false, false);
                        }

                        if (nm == "")
                        {
                            nm = tg;
                        }
                        string bootString = Localizer.GetLocalizedUIString("diag_inBoot");
                        if (bootString == "")
                            bootString = "{0} is in Bootstrap mode";
                        // The {0} placeholder in the localized or default text is replaced by the
                        // chosen display name.
                        txtNode = nodeRoot.Nodes.Add(String.Format(bootString, nm));
                        txtNode.ImageKey = "exclamation";
                        txtNode.SelectedImageKey = "exclamation";
                        if (showErrors)
                        {
                            AddFatalLogs(txtNode, theObj);
                        }
                        stopProcessing = true;
                        objectFaulted = true;
                        break;
                }

                if (stopProcessing)
                    return objectFaulted;

                bool WD_701isBad = false;
                // Every recorded wire drive is scanned, but the flag is set only when the current
                // object is itself a wire drive with a non-zero latch word and a ready status
                // other than 255.
                for (int i = 0; i < WD_objects.Count; i++)
                {
                    if (WD_latchedFaults[i] != 0)
                    {
                        ReadyStatus = myMachine.cnx.ReadByteAttribute(WD_objects[i], General.ReadyStatus);
                        if (ReadyStatus != 255)
                        {
                            if (theObj == WD_objects[i])
                            {
                                WD_701isBad = true;
                            }
                        }
                    }
                }

                // Any fault indicator takes the detail path and returns, so the ready-status check
                // below runs only for objects with no indicator.
                if ((bootParam != 0) || (WC_27lf != 0) || (AO_527 != 0) || (WD_701isBad) || (WSState == WeldSeqState.FAULT))
                {
                    // Sequencer boot parameter or FAULT state takes precedence; controllers, the
                    // arc object and wire drives are then not examined in this call.
                    if ((bootParam != 0) || (WSState == WeldSeqState.FAULT))
                    {
                        foreach (int wsObj in WS_objects)
                        {
                            // State and latched errors are added for every sequencer recorded so
                            // far, not just the current object.
                            AddSequencerStateStatus(nodeRoot, wsObj, false, showDetails);
                            AddSequencerLatchedErrors(nodeRoot, wsObj, false, showErrors, showEvents);
                            // A sequencer still in FAULT marks the result faulted. Otherwise, if
                            // the machine is not faulted, crosses are turned to checks: only the
                            // first child of the root when artificialFaultReset is false, the
                            // whole subtree when it is true.
                            if (isSequencerFaulted(wsObj))
                            {
                                objectFaulted = true;
                            }
                            else if (!myMachine.faulted)
                            {
                                showChildNodesAsNotFaulted(nodeRoot, !myMachine.artificialFaultReset);
                            }
                            else if (WSState == WeldSeqState.NOT_FAULTED)   // wsObj faulted, but we are in a not-faulted state. Must have reset the machine already.
                            {
                                // The machine flag still says faulted but this sequencer reads
                                // NOT_FAULTED, so only the first child of the root is recoloured.
                                showChildNodesAsNotFaulted(nodeRoot, true);
                            }
                        }
                    }
                    else
                    {
                        // Controllers are listed whenever any has been recorded, even when the
                        // current object triggered this path for another reason.
                        if (WC_objects.Count > 0)
                        {
                            foreach (int wcObj in WC_objects)
                            {
                                AddWeldControllerLatchedErrors(nodeRoot, wcObj, false, showErrors, showEvents);
                                if (isObjectFaulted(wcObj))
                                {
                                    objectFaulted = true;
                                }
                            }
                        }

                        if (AO_527 != 0)
                        {
                            // Uses the last recorded arc object number, which is this object in
                            // this case.
                            AddArcObjectLatchedErrors(nodeRoot, AO_object, false, showErrors, showEvents);
                            if (isArcObjectFaulted(AO_object))
                            {
                                objectFaulted = true;
                            }
                        }

                        if (WD_701isBad)
                        {
                            // The flag depends only on the current object, but every recorded wire
                            // drive is passed to the helper.
                            foreach (int wdObj in WD_objects)
                            {
                                AddWireDriveLatchedErrors(nodeRoot, wdObj, false, showErrors, showEvents);
                                if (isObjectFaulted(wdObj))
                                {
                                    objectFaulted = true;
                                }
                            }
                        }
                    }
                    return objectFaulted;
                }

                // No fault indicator was found, so the object's own ready status decides the
                // outcome; 255 returns false with no node.
                ReadyStatus = myMachine.cnx.ReadByteAttribute(theObj, General.ReadyStatus);

                // DeviceID and class are read again here; the DeviceID check repeats the one at
                // the top of the method.
                deviceType = myMachine.cnx.ReadShortAttribute(theObj, General.DeviceID);
                if (deviceType != 1)
                {
                    return objectFaulted;
                }
                objectType = (ObjectClass)myMachine.cnx.ReadShortAttribute(theObj, General.ObjectClass);
                if (deviceType == 1)
                {
                    if (ReadyStatus != 255)
                    {
                        string nm = "";
                        string tg = "";
                        try
                        {
                            tg = myMachine.cnx.ReadStringAttribute(theObj, General.ObjectName);
                            nm = myMachine.cnx.ReadStringAttribute(theObj, General.ObjectTag);
                        }
                        catch (Exception ex)
                        {
                            myParent.HandleError(ex, false, false);
                        }

                        if (nm == "")
                        {
                            nm = tg;
                        }
                        string localString;
                        if (objectType == ObjectClass.WeldingController || objectType == ObjectClass.LASTWeldingController)
                        {
                            // Example: a ready status of 0xF7 has bit 3 clear, so the controller
                            // is reported as being configured, with its name rather than its tag,
                            // and no "not ready" node is added.
                            if ((ReadyStatus & 0x08) == 0)       // Bit 3 set to zero indicates that the weld controller is being configured
                            {
                                localString = Localizer.GetLocalizedUIString("diag_beingConfigured");
                                if (localString == "")
                                    localString = "{0} is being configured.";

                                txtNode = nodeRoot.Nodes.Add(String.Format(localString, tg));
                                txtNode.ImageKey = "error";
                                txtNode.SelectedImageKey = "error";
                                objectFaulted = true;

                                return objectFaulted;
                            }
                        }
                        localString = Localizer.GetLocalizedUIString("diag_notReady");
                        if (localString == "")
                            localString = "{0} is not ready";

                        // Every other non-ready object gets this node, named by tag with the name
                        // as fallback.
                        txtNode = nodeRoot.Nodes.Add(String.Format(localString, nm));
                        txtNode.ImageKey = "error";
                        txtNode.SelectedImageKey = "error";

                        List<TreeNode> eventNodes = new List<TreeNode>();
                        if (showEvents)
                        {
                            // Only events close to the newest one are fetched; with showEvents
                            // false the list stays empty and no event group is added.
                            eventNodes = getLatestEvents(theObj, false);
                        }
                        if (eventNodes.Count > 0)
                        {
                            localString = Localizer.GetLocalizedUIString("diag_eventLatest");
                            if (localString == "")
                                localString = "Latest event(s)";
                            TreeNode node2 = txtNode.Nodes.Add(localString);
                            node2.ImageKey = "book_event";
                            node2.SelectedImageKey = "book_event";
                            for (int i = 0; i < eventNodes.Count; i++)
                            {
                                node2.Nodes.Add(eventNodes[i]);
                            }
                        }
                        // A non-ready object counts as faulted even when no events were found.
                        objectFaulted = true;
                    }
                }
            }
            catch (ServerException ex)
            {
                myParent.HandleError(ex, false, false);
            }
            catch (ArcLinkError ex)
            {
                // After an error the method returns whatever result was set before it, and any
                // nodes already added remain.
                myParent.HandleError(ex, false, false);
            }
            return objectFaulted;
        }

        /// <summary>
        /// Adds nothing for an empty log. Otherwise builds a "Fatal error log" node containing
        /// "Latest fatal error" with the last entry, then "All fatal errors" listing every entry
        /// from last to first.
        /// </summary>
        private void AddFatalLogs(TreeNode baseNode, int obj)
        {
            string txt;
            TreeNode node;

            List<FatalLogEntry> fatals = myMachine.cnx.ReadFatalLogFull(obj);

            if (fatals.Count == 0)
            {
                return;
            }

            txt = Localizer.GetLocalizedUIString("diag_fatalLog");
            if (txt == "")
                txt = "Fatal error log";
            // The parameter is reused to point at the new log node, so the following nodes are
            // nested under it rather than under the caller's node.
            baseNode = baseNode.Nodes.Add(txt);
            baseNode.ImageKey = "book_fatal";
            baseNode.SelectedImageKey = "book_fatal";

            txt = Localizer.GetLocalizedUIString("diag_fatalAll");
            if (txt == "")
                txt = "All fatal errors";
            node = baseNode.Nodes.Add(txt);
            node.ImageKey = "book_open";
            node.SelectedImageKey = "book_open";

            // The last list entry is shown first, consistent with the "latest" node treating the
            // last entry as newest.
            for (int i = fatals.Count - 1; i >= 0; i--)        // display fatals in reverse
            {
                txt = "";
                if (fatals[i].TimeStamp != uint.MaxValue)
                {
                    DateTime final = Functions.GetEventDateStamp(fatals[i].TimeStamp);
                    //get the local time equivalent
                    if(usingUTC)
                        final = DateTime.SpecifyKind(final, DateTimeKind.Utc).ToLocalTime();

                    txt += "[" + final.ToShortDateString() + ", " + final.ToLongTimeString() + "] ";
                }

                string localString = Localizer.GetLocalizedUIString("msg_error");
                if (localString == "")
                    localString = "Error";
                txt = txt + localString + " 0x" + fatals[i].Code.ToString("X4") + " - " + Localizer.GetFatalName(fatals[i].Code);

                TreeNode child = node.Nodes.Add(txt);
                child.ImageKey = "page";
                child.SelectedImageKey = "page";
                child.Tag = fatals[i].Code.ToString("X");
            }
            // assign latest fatal to root
            txt = Localizer.GetLocalizedUIString("diag_fatalLatest");
            if (txt == "")
                txt = "Latest fatal error";
            // Inserted at index 0 after the full list was added, so the latest entry sits above
            // "All fatal errors".
            node = baseNode.Nodes.Insert(0, txt);
            node.ImageKey = "book_open";
            node.SelectedImageKey = "book_open";

            txt = "";
            // Same timestamp and code formatting as getLatestError, applied to the last entry.
            if (fatals[fatals.Count - 1].TimeStamp != uint.MaxValue)
            {
                DateTime final = Functions.GetEventDateStamp(fatals[fatals.Count - 1].TimeStamp);
                //get the local time equivalent
                if (usingUTC)
                    final = DateTime.SpecifyKind(final, DateTimeKind.Utc).ToLocalTime();
                txt += "[" + final.ToShortDateString() + ", " + final.ToLongTimeString() + "] ";
            }

            string localString2 = Localizer.GetLocalizedUIString("msg_error");
            if (localString2 == "")
                localString2 = "Error";
            txt = txt + localString2 + " 0x" + fatals[fatals.Count - 1].Code.ToString("X4") + " - " + Localizer.GetFatalName(fatals[fatals.Count - 1].Code);

            TreeNode child2 = node.Nodes.Add(txt);
            child2.ImageKey = "page";
            child2.SelectedImageKey = "page";
            child2.Tag = fatals[fatals.Count - 1].Code.ToString("X");
        }

        /// <summary>
        /// Returns detached nodes that callers place under a "Latest event(s)" group; an unreadable
        /// or empty log yields an empty list, never null.
        /// </summary>
        private List<TreeNode> getLatestEvents(int obj, bool getAll)
        {
            List<TreeNode> leaves = new List<TreeNode>();
            List<EventLogEntry> events = null;

            try
            {
                events = myMachine.cnx.ReadEventLog(obj);
            }
            catch (Exception ex)
            {
                myParent.HandleError(ex, false, false);
            }

            if (events == null)
            {
                return leaves;
            }

            if (events.Count == 0)
            {
                return leaves;
            }

            // With getAll false only entries within 3 ticks before the first entry are kept;
            // because the subtraction is unsigned, an entry with a later timestamp wraps to a huge
            // difference and is dropped. Example: reference 500 keeps 498, drops 495 and drops
            // 502.
            uint baseTime = events[0].TimeStamp;
            for (int i = 0; i < events.Count; i++)
            {
                // With getAll true every entry in the log is turned into a node.
                if (getAll || (baseTime - events[i].TimeStamp <= 3))       // display all - OR - there's another log for the one we want also
                {
                    string txt = "";
                    DateTime final = Functions.GetEventDateStamp(events[i].TimeStamp);
                    //get the local time equivalent
                    if (usingUTC)
                        final = DateTime.SpecifyKind(final, DateTimeKind.Utc).ToLocalTime();

                    if (final.Year > 2000)
                        txt = "[" + final.ToString("d") + ", " + final.ToString("T") + "] ";
                    else
                    {
                        uint time = events[i].TimeStamp;
                        txt = ":" + (time % 60).ToString("00");
                        time /= 60;
                        txt = ":" + (time % 60).ToString("00") + txt;
                        time /= 60;
                        txt = "[" + (time % 24).ToString("00") + txt + "] ";
                    }

                    txt += events[i].Code.ToString("X");
                    txt = txt + " - " + Localizer.GetEventName(events[i].Code);

                    string eventData = Functions.ParseEventData(events[i].Code, events[i].Data);
                    if (eventData != "")
                    {
                        txt = txt + " (" + eventData + ")";
                    }

                    TreeNode node = new TreeNode(txt);
                    node.ImageKey = "information";
                    node.SelectedImageKey = "information";

                    node.Tag = events[i].Code.ToString("X");
                    leaves.Add(node);
                }
            }
            return leaves;
        }

        /// <summary>
        /// Adds three sibling nodes to baseNode: faulted or not faulted, previous state, and exit
        /// condition. Adds nothing when showDetails is false, or when the sequencer is not in FAULT
        /// and alwaysDisplay is false.
        /// </summary>
        private void AddSequencerStateStatus(TreeNode baseNode, int obj, bool alwaysDisplay, bool showDetails = true)
        {
            if (!showDetails)
            {
                return;
            }
            WeldSeqState State = (WeldSeqState)(myMachine.cnx.ReadByteAttribute(obj, WeldSequencer.WSState));
            // Callers in this document pass alwaysDisplay false, so only a sequencer currently in
            // FAULT is described.
            if ((State != WeldSeqState.FAULT) && !alwaysDisplay)
            {
                return;
            }
            WeldSeqState LastState;
            WeldSeqExitCondition ExitID;

            string localString;

            TreeNode txtNode;
            if (State == WeldSeqState.FAULT)
            {
                localString = Localizer.GetLocalizedUIString("diag_seqFaulted");
                if (localString == "")
                    localString = "Weld Sequencer is faulted";
                txtNode = baseNode.Nodes.Add(localString);
                txtNode.ImageKey = "error";
                txtNode.SelectedImageKey = "error";
            }
            else
            {
                localString = Localizer.GetLocalizedUIString("diag_seqNotFaulted");
                if (localString == "")
                    localString = "Weld Sequencer is not faulted";

                txtNode = baseNode.Nodes.Add(localString);
                txtNode.ImageKey = "check";
                txtNode.SelectedImageKey = "check";
            }

            // The exit condition and previous state are read only after the early returns, so they
            // are skipped for a sequencer that is not reported.
            ExitID = (WeldSeqExitCondition)(myMachine.cnx.ReadShortAttribute(obj, WeldSequencer.ExitID));
            LastState = (WeldSeqState)(myMachine.cnx.ReadByteAttribute(obj, WeldSequencer.LastWSState));

            localString = Localizer.GetLocalizedUIString("diag_seqPrevState");
            if (localString == "")
                localString = "Previous state: {0}";
            txtNode = baseNode.Nodes.Add(String.Format(localString, Localizer.GetLocalizedEnumString(LastState)));
            txtNode.ImageKey = "information";
            txtNode.SelectedImageKey = "information";

            localString = Localizer.GetLocalizedUIString("diag_seqExitCond");
            if (localString == "")
                localString = "Exit condition: {0}";
            txtNode = baseNode.Nodes.Add(String.Format(localString, Localizer.GetLocalizedEnumString(ExitID)));
            txtNode.ImageKey = "information";
            txtNode.SelectedImageKey = "information";
        }

        /// <summary>
        /// True only when the sequencer's current state equals FAULT; any other state, including
        /// one never seen before, counts as not faulted.
        /// </summary>
        private bool isSequencerFaulted(int obj)
        {
            bool isFaulted = false;
            WeldSeqState State = (WeldSeqState)(myMachine.cnx.ReadByteAttribute(obj, WeldSequencer.WSState));
            if (State == WeldSeqState.FAULT)
            {
                isFaulted = true;
            }
            else
            {
                isFaulted = false;
            }
            return isFaulted;
        }

        /// <summary>
        /// Reports the object the sequencer's boot parameter points at: a zero parameter adds
        /// nothing, and the low byte gives the object number, for example 0x0107 gives object 7.
        /// </summary>
        private void AddSequencerLatchedErrors(TreeNode baseNode, int obj, bool alwaysDisplay, bool showErrors = true, bool showEvents = true)
        {
            ushort bootParam = myMachine.cnx.ReadShortAttribute(obj, WeldSequencer.BootParam);
            if (bootParam == 0)
            {
                return;
            }

            byte bootObj = (byte)(bootParam & 0xFF);
            ushort deviceID = 0;
            ObjectClass objectClass = 0;

            // If that object's DeviceID or class cannot be read, the method returns without adding
            // any node.
            try
            {
                deviceID = myMachine.cnx.ReadShortAttribute(bootObj, General.DeviceID);
                objectClass = (ObjectClass)myMachine.cnx.ReadShortAttribute(bootObj, General.ObjectClass);
            }
            catch
            {
                return;
            }

            // The tag read is outside the try block, so a failure here propagates to the caller.
            string nm = myMachine.cnx.ReadStringAttribute(bootObj, General.ObjectTag);

            string localString = Localizer.GetLocalizedUIString("diag_seqErrorIn");
            if (localString == "")
                localString = "Weld Sequencer detected an error in {0}";
            TreeNode nodeErrorParent = baseNode.Nodes.Add(String.Format(localString, nm));
            nodeErrorParent.ImageKey = "imgCross";
            nodeErrorParent.SelectedImageKey = "imgCross";

            List<string> allErrors = new List<string>();
            // Latched-error lists exist only for weld controllers and wire drives with DeviceID 1;
            // any other object gets the parent node alone.
            if (showErrors)
            {
                if ((deviceID == 1) && ((objectClass == ObjectClass.WeldingController) || (objectClass == ObjectClass.LASTWeldingController)))
                {
                    allErrors = getWCLatchedErrors(bootObj);
                }
                else if ((deviceID == 1) && (objectClass == ObjectClass.WireDrive))
                {
                    allErrors = getWDLatchedErrors(bootObj);
                }

                if (allErrors.Count > 0)
                {
                    localString = Localizer.GetLocalizedUIString("diag_latchedErrors");
                    if (localString == "")
                        localString = "Latched errors";
                    TreeNode errorChild = nodeErrorParent.Nodes.Add(localString);
                    errorChild.ImageKey = "error";
                    errorChild.SelectedImageKey = "error";
                    for (int errors = 0; errors < allErrors.Count; errors++)
                    {
                        TreeNode node = errorChild.Nodes.Add(allErrors[errors]);
                        node.ImageKey = "information";
                        node.SelectedImageKey = "information";
                    }
                }
            }

            if (showEvents)
            {
                List<TreeNode> eventNodes = getLatestEvents(bootObj, false);
                // Events are shown only when no latched errors were listed, so the two groups
                // never appear together.
                if ((eventNodes.Count > 0) && (allErrors.Count == 0))
                {
                    localString = Localizer.GetLocalizedUIString("diag_eventLatest");
                    if (localString == "")
                        localString = "Latest event(s)";
                    TreeNode node2 = nodeErrorParent.Nodes.Add(localString);
                    node2.ImageKey = "book_event";
                    node2.SelectedImageKey = "book_event";
                    for (int i = 0; i < eventNodes.Count; i++)
                    {
                        node2.Nodes.Add(eventNodes[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Changes "imgCross" icons to "imgCheck" and leaves other icons alone. With the flag true
        /// only the first direct child is changed and there is no recursion; with false every child
        /// is changed and each subtree is walked, since the recursive call uses the default false.
        /// </summary>
        private void showChildNodesAsNotFaulted(TreeNode thisNode, bool showOnlyFirstasNotFaulted = false)
        {
            if (thisNode.Nodes.Count > 0)
            {
                int max = thisNode.Nodes.Count;
                if (showOnlyFirstasNotFaulted)
                    max = 1;
                for (int i = 0; i < max; i++)
                {
                    TreeNode node = thisNode.Nodes[i];
                    if (node.ImageKey == "imgCross")
                    {
                        node.SelectedImageKey = node.ImageKey = "imgCheck";
                    }
                    if (node.Nodes.Count > 0 && !showOnlyFirstasNotFaulted)
                    {
                        showChildNodesAsNotFaulted(node);
                    }
                }
            }
        }

        /// <summary>
        /// Each enum value is used as a bit mask against the latch word. Example: a word of 0x5
        /// with members 1, 2 and 4 lists the members 1 and 4.
        /// </summary>
        private List<string> getWCLatchedErrors(int obj)
        {
            List<string> allErrors = new List<string>();
            uint WC_27lf;

            WC_27lf = myMachine.cnx.ReadLongAttribute(obj, WeldController.WeldLatchFault);

            foreach (int code in Enum.GetValues(typeof(WeldContLatchFault)))
            {
                if ((WC_27lf & code) != 0)
                {
                    allErrors.Add(Localizer.GetLocalizedEnumString((WeldContLatchFault)code));
                }
            }
            return allErrors;
        }

        /// <summary>
        /// Same bit-mask decoding as getWCLatchedErrors, applied to the wire drive latch word and
        /// its enum.
        /// </summary>
        private List<string> getWDLatchedErrors(int obj)
        {
            List<string> allErrors = new List<string>();
            uint latchedFaults = myMachine.cnx.ReadLongAttribute(obj, WireDrive.WireDriveLatchFault);

            foreach (int code in Enum.GetValues(typeof(WireDriveLatchFault)))
            {
                if ((latchedFaults & code) != 0)
                {
                    allErrors.Add(Localizer.GetLocalizedEnumString((WireDriveLatchFault)code));
                }
            }
            return allErrors;
        }

        /// <summary>
        /// Adds a latched-fault count and list for a weld controller with device ID 1; other
        /// objects return without adding anything. When ShowErrors is true and nothing is listed,
        /// only the optional "no errors" node can be added.
        /// </summary>
        private void AddWeldControllerLatchedErrors(TreeNode baseNode, int obj, bool alwaysDisplay, bool ShowErrors = true, bool showEvents = true)
        {
            // The latch word is read before the class check; the decoded list comes from
            // getWCLatchedErrors, which reads the word again.
            uint WC_27lf = myMachine.cnx.ReadLongAttribute(obj, WeldController.WeldLatchFault);
            ushort deviceID = myMachine.cnx.ReadShortAttribute(obj, General.DeviceID);
            ObjectClass objectClass = (ObjectClass)myMachine.cnx.ReadShortAttribute(obj, General.ObjectClass);

            List<string> allErrors = new List<string>();
            List<TreeNode> eventNodes = new List<TreeNode>();

            if ((deviceID == 1) && ((objectClass == ObjectClass.WeldingController) || (objectClass == ObjectClass.LASTWeldingController)))
            {
                if (ShowErrors)
                {
                    allErrors = getWCLatchedErrors(obj);
                }
                if (showEvents)
                {
                    eventNodes = getLatestEvents(obj, false);
                }
            }
            else return;


            // With ShowErrors true and no latched bits, the method returns here, so the count
            // header and events are never added in that case.
            if (ShowErrors && allErrors.Count == 0)
            {
                if (alwaysDisplay)
                {
                    string localString = Localizer.GetLocalizedUIString("diag_wcNoError");
                    if (localString == "")
                        localString = "No detected errors in Weld Controller";
                    TreeNode txtNode = baseNode.Nodes.Add(localString);
                    txtNode.ImageKey = "check";
                    txtNode.SelectedImageKey = "check";
                }
                return;
            }

            // With ShowErrors false the list stays empty, so the header reads "0 latched fault(s)"
            // and the events below are attached to it; the last-weld path in UpdateControls uses
            // this case.
            string localString2 = Localizer.GetLocalizedUIString("diag_wcLatch");
            if (localString2 == "")
                localString2 = "Weld Controller has {0} latched fault(s)";
            TreeNode txtNode2 = baseNode.Nodes.Add(String.Format(localString2, allErrors.Count));
            txtNode2.ImageKey = "imgCross";
            txtNode2.SelectedImageKey = "imgCross";
            if (ShowErrors)
            {
                localString2 = Localizer.GetLocalizedUIString("diag_latchedErrors");
                if (localString2 == "")
                    localString2 = "Latched errors";
                TreeNode child = txtNode2.Nodes.Add(localString2);
                child.ImageKey = "error";
                child.SelectedImageKey = "error";
                for (int control = 0; control < allErrors.Count; control++)
                {
                    TreeNode node = child.Nodes.Add(allErrors[control]);
                    node.ImageKey = "information";
                    node.SelectedImageKey = "information";
                }
            }

            // Events appear only when no latched errors were listed, which in practice means
            // ShowErrors was false.
            if ((eventNodes.Count > 0) && (allErrors.Count == 0))
            {
                localString2 = Localizer.GetLocalizedUIString("diag_eventLatest");
                if (localString2 == "")
                    localString2 = "Latest event(s)";
                TreeNode node2 = txtNode2.Nodes.Add(localString2);
                node2.ImageKey = "book_event";
                node2.SelectedImageKey = "book_event";
                for (int i = 0; i < eventNodes.Count; i++)
                {
                    node2.Nodes.Add(eventNodes[i]);
                }
            }
        }

        /// <summary>
        /// Decodes the arc object's fault summary word into text lines, hard-coded in English, for
        /// a DeviceID 1 arc object; other objects return without adding anything.
        /// </summary>
        private void AddArcObjectLatchedErrors(TreeNode baseNode, int obj, bool alwaysDisplay, bool showErrors = true, bool showEvents = true)
        {
            uint AO_527 = myMachine.cnx.ReadLongAttribute(obj, ArcObject.FaultSummary);
            ushort deviceID = myMachine.cnx.ReadShortAttribute(obj, General.DeviceID);
            ObjectClass objectClass = (ObjectClass)myMachine.cnx.ReadShortAttribute(obj, General.ObjectClass);

            List<string> allErrors = new List<string>();
            List<TreeNode> eventNodes = new List<TreeNode>();

            if ((deviceID == 1) && (objectClass == ObjectClass.ArcObject))
            {
                if (showErrors)
                {
                    if (AO_527 != 0)
                    {
                        int o;
                        const int numSlaves = 6;
                        string txt;
                        // Bits 0 to 20 are read in groups of three: bits 0 to 2 belong to the
                        // master and each later group to slaves 1 to 6. Example: bit 4 gives o =
                        // 4, slave 4/3 = 1 and kind 4%3 = 1, so the line reads "Slave 1
                        // communication fault - lost connection with slave".
                        for (o = 0; o < (numSlaves * 3 + 3); o++)
                        {
                            txt = "Master ";
                            if (o >= 3)
                            {
                                txt = "Slave " + (o / 3).ToString() + " ";
                            }

                            // Each of the 21 bits adds at most one line, so a word with several
                            // bits set lists them in bit order.
                            if ((AO_527 & (1 << o)) != 0)
                            {
                                if (o % 3 == 0)
                                {
                                    txt += "system fault";
                                }
                                else if (o % 3 == 1)
                                {
                                    txt += "communication fault - lost connection with slave";
                                }
                                else if (o % 3 == 2)
                                {
                                    txt += "session ID error - slave reset connection";
                                }
                                allErrors.Add(txt);
                            }
                        }
                        // Bit 30 stands apart from the master and slave groups and adds its own
                        // mode-change line.
                        if ((AO_527 & (1 << 30)) != 0)
                        {
                            txt = "Mode change fault - Failed to change the weld mode";
                            allErrors.Add(txt);
                        }
                    }
                }
                if (showEvents)
                {
                    eventNodes = getLatestEvents(obj, false);
                }
            }
            else return;


            // With errors shown and nothing decoded, the method returns after an optional "no
            // errors" node.
            if (showErrors && allErrors.Count == 0)
            {
                if (alwaysDisplay)
                {
                    string localString = Localizer.GetLocalizedUIString("diag_aoNoError");
                    if (localString == "")
                        localString = "No detected errors in Arc Object";
                    TreeNode txtNode = baseNode.Nodes.Add(localString);
                    txtNode.ImageKey = "check";
                    txtNode.SelectedImageKey = "check";
                }
                return;
            }

            // Unlike the controller and wire drive headers, this header carries no fault count.
            string localString2 = Localizer.GetLocalizedUIString("diag_aoLatch");
            if (localString2 == "")
                localString2 = "Arc Object has latched fault(s)";
            TreeNode txtNode2 = baseNode.Nodes.Add(localString2);
            txtNode2.ImageKey = "imgCross";
            txtNode2.SelectedImageKey = "imgCross";
            if (showErrors)
            {
                localString2 = Localizer.GetLocalizedUIString("diag_latchedErrors");
                if (localString2 == "")
                    localString2 = "Latched errors";
                TreeNode child = txtNode2.Nodes.Add(localString2);
                child.ImageKey = "error";
                child.SelectedImageKey = "error";
                for (int i = 0; i < allErrors.Count; i++)
                {
                    TreeNode node = child.Nodes.Add(allErrors[i]);
                    node.ImageKey = "information";
                    node.SelectedImageKey = "information";
                }
            }

            // Events appear only when showEvents is set and no decoded errors were listed.
            if (showEvents && (eventNodes.Count > 0) && (allErrors.Count == 0))
            {
                localString2 = Localizer.GetLocalizedUIString("diag_eventLatest");
                if (localString2 == "")
                    localString2 = "Latest event(s)";
                TreeNode node2 = txtNode2.Nodes.Add(localString2);
                node2.ImageKey = "book_event";
                node2.SelectedImageKey = "book_event";
                for (int i = 0; i < eventNodes.Count; i++)
                {
                    node2.Nodes.Add(eventNodes[i]);
                }
            }
        }

        /// <summary>
        /// Returns true when the arc object's Faulted attribute is true, when no arc object was
        /// recorded (-1), or when the read throws; otherwise false.
        /// </summary>
        private bool isArcObjectFaulted(int obj)
        {
            bool isFaulted = false;
            try
            {
                if (obj != -1)
                {
                    if (myMachine.cnx.ReadBooleanAttribute(obj, ArcObject.Faulted))
                    {
                        isFaulted = true;
                    }
                }
                else
                {
                    isFaulted = true;
                }
            }
            catch
            {
                isFaulted = true;
            }
            return isFaulted;
        }

        /// <summary>
        /// Adds a latched-fault count and list for a wire drive with device ID 1; other objects
        /// return without adding anything. With errors shown and nothing listed, only the optional
        /// "no errors" node can be added.
        /// </summary>
        private void AddWireDriveLatchedErrors(TreeNode baseNode, int obj, bool alwaysDisplay, bool showErrors = true, bool showEvents = true)
        {
            // The latch word is read before the class check; getWDLatchedErrors reads it again to
            // build the list.
            uint WD_701 = myMachine.cnx.ReadLongAttribute(obj, WireDrive.WireDriveLatchFault);
            ushort deviceID = myMachine.cnx.ReadShortAttribute(obj, General.DeviceID);
            ObjectClass objectClass = (ObjectClass)myMachine.cnx.ReadShortAttribute(obj, General.ObjectClass);

            List<string> allErrors = new List<string>();
            List<TreeNode> eventNodes = new List<TreeNode>();

            if ((deviceID == 1) && (objectClass == ObjectClass.WireDrive))
            {
                if (showErrors)
                {
                    allErrors = getWDLatchedErrors(obj);
                }
                if (showEvents)
                {
                    eventNodes = getLatestEvents(obj, false);
                }
            }
            else return;


            // With errors shown and no latched bits, the method returns here, so no count header
            // or events are added.
            if (showErrors && allErrors.Count == 0)
            {
                if (alwaysDisplay)
                {
                    string localString = Localizer.GetLocalizedUIString("diag_wdNoError");
                    if (localString == "")
                        localString = "No detected errors in Wire Drive";
                    TreeNode txtNode = baseNode.Nodes.Add(localString);
                    txtNode.ImageKey = "check";
                    txtNode.SelectedImageKey = "check";
                }
                return;
            }

            // With showErrors false the list is empty and the header shows a count of 0, with any
            // events attached below it.
            string localString2 = Localizer.GetLocalizedUIString("diag_wdLatch");
            if(localString2 == "")
                localString2 = "Wire Drive has {0} latched fault(s)";
            TreeNode txtNode2 = baseNode.Nodes.Add(String.Format(localString2, allErrors.Count));
            txtNode2.ImageKey = "imgCross";
            txtNode2.SelectedImageKey = "imgCross";

            if (showErrors)
            {
                localString2 = Localizer.GetLocalizedUIString("diag_latchedErrors");
                if (localString2 == "")
                    localString2 = "Latched errors";
                TreeNode child = txtNode2.Nodes.Add(localString2);
                child.ImageKey = "error";
                child.SelectedImageKey = "error";
                for (int i = 0; i < allErrors.Count; i++)
                {
                    TreeNode node = child.Nodes.Add(allErrors[i]);
                    node.ImageKey = "information";
                    node.SelectedImageKey = "information";
                }
            }

            // Events appear only when no latched errors were listed.
            if ((eventNodes.Count > 0) && (allErrors.Count == 0))
            {
                localString2 = Localizer.GetLocalizedUIString("diag_eventLatest");
                if (localString2 == "")
                    localString2 = "Latest event(s)";
                TreeNode node2 = txtNode2.Nodes.Add(localString2);
                node2.ImageKey = "book_event";
                node2.SelectedImageKey = "book_event";
                for (int i = 0; i < eventNodes.Count; i++)
                {
                    node2.Nodes.Add(eventNodes[i]);
                }
            }
        }

        /// <summary>
        /// An object counts as faulted when its LastError byte is above 0, when the number is -1,
        /// or when the read throws.
        /// </summary>
        private bool isObjectFaulted(int obj)
        {
            bool isFaulted = false;
            try
            {
                if (obj != -1)
                {
                    byte lastError = myMachine.cnx.ReadByteAttribute(obj, General.LastError);
                    if (lastError > 0)
                    {
                        isFaulted = true;
                    }
                }
                else
                {
                    isFaulted = true;
                }
            }
            catch
            {
                isFaulted = true;
            }
            return isFaulted;
        }

        /// <summary>
        /// Converts the fatal entry's device timestamp to a DateTime and delegates to the common
        /// formatter, keeping the raw value for the fallback format.
        /// </summary>
        private string GetDateTime(FatalLogEntry fatal, bool showdate)
        {
            DateTime final = Functions.GetEventDateStamp(fatal.TimeStamp);
            return GetDateTime(final, fatal.TimeStamp, showdate);
        }

        /// <summary>
        /// Same delegation as the fatal overload, for an event entry.
        /// </summary>
        private string GetDateTime(EventLogEntry evnt, bool showdate)
        {
            DateTime final = Functions.GetEventDateStamp(evnt.TimeStamp);
            return GetDateTime(final, evnt.TimeStamp, showdate);
        }

        /// <summary>
        /// Formats a timestamp: converted to local time when usingUTC is set; dates after 2000 give
        /// either date and time or, without showdate, a fixed run of spaces before the time;
        /// earlier dates fall back to the raw seconds shown as hours, minutes and seconds.
        /// </summary>
        private string GetDateTime(DateTime dt, uint timestamp, bool showdate)
        {
            string txt = "";
            //get the local time equivalent
            if (usingUTC)
                dt = DateTime.SpecifyKind(dt, DateTimeKind.Utc).ToLocalTime();
            if (dt.Year > 2000)
            {
                if (showdate)
                {
                    txt = "[" + dt.ToString("d") + ", " + dt.ToString("T") + "] ";
                }
                else
                {
                    txt = "                      [" + dt.ToString("T") + "] ";
                }
            }
            else
            {
                // Example: 7384 seconds gives ":04", then 123 minutes gives ":03:04", then 2 hours
                // gives "[02:03:04] ".
                uint time = timestamp;
                txt = ":" + (time % 60).ToString("00");
                time /= 60;
                txt = ":" + (time % 60).ToString("00") + txt;
                time /= 60;
                txt = "[" + (time % 24).ToString("00") + txt + "] ";
            }

            return txt;
        }

        /// <summary>
        /// Sets artificialFaultReset first, which UpdateObjectStatus later reads to decide how many
        /// crosses turn to checks, then resets by the old-system or newer path and always refreshes
        /// the tree.
        /// </summary>
        private void resetMachineFault(object sender, EventArgs e)
        {
            myMachine.artificialFaultReset = true;
            if (myMachine.oldSystem)
            {
                CRedMachineResetFault myReset = new CRedMachineResetFault();
                myReset.setPreferences(myPrefs);
                myReset.setMachine(myMachine);
                // The reset command comes first and the three reads follow it in this order;
                // readRedMachineFaults then decides whether the failure message is shown.
                myReset.cmdDiagnosticResetFault();      // send a reset to the machine
                myReset.readFaults();
                myReset.readFaultsLatched();
                myReset.readReadyStatus();
                bool hasFault = myReset.readRedMachineFaults();
                if (hasFault)
                {
                    MessageBox.Show("System Did Not Reset", "AC/DC 1000 Machine Error", MessageBoxButtons.OK);
                }
            }
            else
            {
                try
                {
                    // On newer systems the reset is done through SetOutput(false); any exception
                    // is swallowed so the refresh below still runs.
                    myMachine.SetOutput(false);
                    myMachine.artificialFaultReset = true;
                }
                catch { }
            }
            // Rebuilds the tree so it shows the state after the reset attempt and shows or hides
            // the reset button again.
            btnRefresh_Click(sender, e);
        }
    }
}
