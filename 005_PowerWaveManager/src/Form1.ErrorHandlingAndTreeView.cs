/*
 * Reports errors to the user and keeps the main navigation tree in step with what the current
 * connection exposes. The HandleError overloads share the HandlingError flag so only one runs at a
 * time; they log, show a UserMessage, and the string overload also closes the open child form and
 * moves the tree selection. HandleThreadException lets another thread pass ArcLink and server
 * failures to the UI thread, where they are shown through the Exception overload. The tree
 * handlers ask form1Controller for the present hardware, then add, remove or gray nodes by key
 * between BeginUpdate and EndUpdate, and route their own failures back into HandleError. The
 * wire-feeder handler fills shared fields (uiNodes and the module counts) that its helper methods
 * read, so those helpers depend on being called from it in its order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using PowerWaveManager.CustomControls;
using GARSAREXSerial;
using System.Linq;
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.UtilityClasses;
using GARSAREX.ArcLink;
using NLog;

namespace PowerWaveManager
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Logs the error through ErrorUtilities, shows it, and then, unless the Connection node is
        /// already selected, closes the current child form, resets the child panel and selects
        /// either System Info (serial link still connected) or Connection. Unlike the other
        /// overloads, this one changes what the user is looking at, so it suits errors that leave
        /// the open page unusable.
        /// </summary>
        public void HandleError(string error, string details, Icon icon = null)
        {
            // All overloads share this flag, so a call that arrives while any HandleError is still
            // running returns at once without logging or showing anything; this stops an error
            // raised during display or navigation from opening a second message or recursing.
            if (HandlingError)
            {
                return;
            }

            HandlingError = true;
            try
            {
                ErrorUtilities.LogError(error, details);
                // The caller's icon is used when given, otherwise the standard error icon.
                UserMessage.Display(error, details, FormStartPosition.CenterParent, icon == null ? SystemIcons.Error : icon);
                // When the user is already on the Connection page there is no child form to tear
                // down and no better place to send them, so the method stops after showing the
                // message.
                if (treeView1.SelectedNode == treeView1.Nodes["nodeConnection"])
                {
                    return;
                }

                logger.Trace("HandleError - close current child window and assign ConnectForm.");
                //This is my way of making sure the form is no longer visible so that it no longer give the user the ability to interact with it.
                Form form = Interlocked.Exchange(ref currentChildForm, null);
                if (form != null)
                {
                    // Stores the int value of displayToolTransitionButtonState.hide in Tag before
                    // the form closes, so any handler that reads Tag during closing sees the hide
                    // state.
                    form.Tag = (int)displayToolTransitionButtonState.hide;
                    // Hiding first takes the form off screen at once, before Close runs.
                    form.Visible = false;
                    form.Close();
                }
                // The panel is reset even when currentChildForm was already null, so the panel
                // never keeps a stale view.
                ResetChildFormPanel();
                // Only a serial connection that is still connected keeps the user on System Info;
                // any other connection type, or a dropped link, sends them back to Connection to
                // reconnect.
                if (GARSAREXHelper.BLConnection is GARSAREX_SerialConnection && GARSAREXHelper.BLConnection.Connected)
                {
                    treeView1.SelectedNode = this.treeView1.Nodes["nodeSysInfo"];
                }
                else
                {
                    treeView1.SelectedNode = this.treeView1.Nodes["nodeConnection"];
                }
            }
            finally
            {
                HandlingError = false;
            }
        }

        /// <summary>
        /// Shows an ArcLink error in one of two ways: a short custom message with an exclamation
        /// icon and no details or logging, or the full error text with the custom message and stack
        /// trace as details. This overload does not close child forms or change the tree selection.
        /// </summary>
        public void HandleError(ArcLinkError err, bool logToFile = true, bool useCustomMessage = false, Icon icon = null)
        {
            if (HandlingError)
            {
                return;
            }

            HandlingError = true;
            try
            {
                // Logging happens only for the full-detail path and only when logToFile is true;
                // with useCustomMessage the error is never written to the log.
                if (!useCustomMessage)
                {
                    if (logToFile)
                    {
                        logger.Error(err);
                    }
                }

                if (useCustomMessage)
                {
                    UserMessage.Display(err.customMessage, string.Empty, FormStartPosition.CenterParent, icon == null ? SystemIcons.Exclamation : icon);
                }
                else
                {
                    // The details text is the custom message, a CRLF, then the stack trace; for
                    // customMessage "Timeout" and a trace "at Read()" the details read
                    // "Timeout\r\nat Read()".
                    string details = string.Format("{0}\r\n{1}", err.customMessage, err.StackTrace);
                    UserMessage.Display(err.Message, details, FormStartPosition.CenterParent, icon == null ? SystemIcons.Error : icon);
                }
            }
            finally
            {
                HandlingError = false;
            }
        }

        /// <summary>
        /// Logs (when logToFile is true) and shows a general exception, using its Message as the
        /// headline and a stack trace as details.
        /// </summary>
        public void HandleError(Exception ex, bool logToFile = true, Icon display_icon = null)
        {
            if (HandlingError)
            {
                return;
            }

            HandlingError = true;
            try
            {
                if (logToFile)
                {
                    logger.Error(ex);
                }

                // Exceptions that were created but never thrown, such as the wrappers built in
                // HandleThreadException, have no stack trace of their own; in that case the inner
                // exception's trace is shown instead. If both are empty the details are empty.
                string error_details = ex.StackTrace;
                if (string.IsNullOrEmpty(error_details))
                {
                    if (ex.InnerException != null)
                    {
                        error_details = ex.InnerException.StackTrace;
                    }
                }

                // A caller-supplied icon replaces the default error icon.
                if (display_icon != null)
                {
                    UserMessage.Display(ex.Message, error_details, FormStartPosition.CenterParent, display_icon);
                }
                else
                {
                    UserMessage.Display(ex.Message, error_details, FormStartPosition.CenterParent, SystemIcons.Error);
                }
            }
            finally
            {
                HandlingError = false;
            }
        }

        /// <summary>
        /// Routes to the Exception overload so the same guard, logging and display apply, always
        /// with the exclamation icon.
        /// </summary>
        public void HandleError(ApplicationException err, bool logToFile = true, Icon display_icon = null)
        {
            HandleError((Exception)err, logToFile, SystemIcons.Exclamation);
        }

        /// <summary>
        /// Called from non-UI threads: each handled exception type is passed to the UI thread with
        /// BeginInvoke, which queues the work and returns at once, so the caller does not wait for
        /// the message to be closed.
        /// </summary>
        public void HandleThreadException(Exception ex)
        {
            if (ex is ArcLinkError)
            {
                // The cast runs inside the delegate on the UI thread; the captured ex is the same
                // object tested above.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    ArcLinkError arcLinkError = (ArcLinkError)ex;
                    // Wrapping puts the ArcLink custom message in Message, which the Exception
                    // overload shows as the headline, while the original error stays as
                    // InnerException and so supplies the stack trace shown as details.
                    HandleError(new Exception(arcLinkError.customMessage, arcLinkError));
                });
                return;
            }

            if (ex is ServerException)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    ServerException serverException = (ServerException)ex;
                    // A lost link or a failed connect attempt gets a fixed localized message with
                    // the exclamation icon instead of the server's own text; every other server
                    // error is shown with its custom message and the default error icon.
                    if (serverException.error == ArcLinkErrors.eLastErrorConstants.kErrConnectionLost | serverException.error == ArcLinkErrors.eLastErrorConstants.kErrConnectFailed)
                    {
                        HandleError(new Exception(Localizer.GetLocalizedUIString("error_ConnectionLost"), serverException), true, SystemIcons.Exclamation);
                    }
                    else
                    {
                        HandleError(new Exception(serverException.customMessage, serverException));
                    }
                });
                return;
            }
        }

        /// <summary>
        /// Replaces the text of the designer-created nodes with localized strings, looking each
        /// node up by key; the string indexer returns null for a missing key, so renaming or
        /// removing one of these nodes in the designer makes this method throw.
        /// </summary>
        private void InitializeTreeView()
        {
            // Top-level nodes are addressed through treeView1.Nodes, child nodes through their
            // parent's Nodes, so each key must sit at exactly the level used here.
            treeView1.Nodes["nodeConnection"].Text = Localizer.GetLocalizedUIString("form1_nodeConnection");
            treeView1.Nodes["nodeSysInfo"].Text = Localizer.GetLocalizedUIString("form1_nodeSysInfo");
            treeView1.Nodes["nodeSystemSettings"].Text = Localizer.GetLocalizedUIString("form1_nodeSystemSettings");
            treeView1.Nodes["nodeSystemSettings"].Nodes["nodeCalibration"].Text = Localizer.GetLocalizedUIString("form1_nodeCalibration");
            treeView1.Nodes["nodeSystemSettings"].Nodes["nodeCables"].Text = Localizer.GetLocalizedUIString("form1_nodeCables");
            treeView1.Nodes["nodeSystemSettings"].Nodes["nodeMiscellaneous"].Text = Localizer.GetLocalizedUIString("form1_nodeMiscellaneous");
            treeView1.Nodes["nodeNetwork"].Text = Localizer.GetLocalizedUIString("form1_nodeNetwork");
            treeView1.Nodes["nodeNetwork"].Nodes["nodeEthernet"].Text = Localizer.GetLocalizedUIString("form1_nodeEthernet");
            treeView1.Nodes["nodeNetwork"].Nodes["nodeDeviceNet"].Text = Localizer.GetLocalizedUIString("form1_nodeDeviceNet");
            treeView1.Nodes["nodeNetwork"].Nodes["nodeArcLink"].Text = Localizer.GetLocalizedUIString("form1_nodeArcLink");
            treeView1.Nodes["nodeNetwork"].Nodes["nodeCommunicationStatus"].Text = Localizer.GetLocalizedUIString("form1_nodeCommunicationStatus");
            treeView1.Nodes["nodeFeedHead"].Text = Localizer.GetLocalizedUIString("form1_nodeFeedHead");
            treeView1.Nodes["nodeFeedHead"].Nodes["nodeFeedHeadSettings"].Text = Localizer.GetLocalizedUIString("form1_nodeFeedHeadSettings");
            treeView1.Nodes["nodeFeedHead"].Nodes["nodeUserInterface"].Text = Localizer.GetLocalizedUIString("form1_nodeUserMemories");
            treeView1.Nodes["nodeFeedHead"].Nodes["nodeSetupParameters"].Text = Localizer.GetLocalizedUIString("form1_nodeSetupParameters");
            treeView1.Nodes["nodeTools"].Text = Localizer.GetLocalizedUIString("form1_nodeTools");
            treeView1.Nodes["nodeTools"].Nodes["nodeErrorLookup"].Text = Localizer.GetLocalizedUIString("form1_nodeErrorLookup");
            treeView1.Nodes["nodeTools"].Nodes["nodeUSBOperKey"].Text = Localizer.GetLocalizedUIString("form1_nodeUSBOperKey");
            treeView1.Nodes["nodeTools"].Nodes["nodeSnapShot"].Text = Localizer.GetLocalizedUIString("form1_nodeSnapShot");
            treeView1.Nodes["nodeTools"].Nodes["nodeBackupRestore"].Text = Localizer.GetLocalizedUIString("form1_nodeBackupRestore");
            treeView1.Nodes["nodeTools"].Nodes["weldView"].Text = Localizer.GetLocalizedUIString("form1_nodeWeldView");
            treeView1.Nodes["nodeTools"].Nodes["nodeObserver"].Text = Localizer.GetLocalizedUIString("form1_nodeObserver");
            treeView1.Nodes["nodeProdMon"].Text = Localizer.GetLocalizedUIString("form1_nodeProdMon");
            treeView1.Nodes["nodeProdMon"].Nodes["nodeProdMonInstall"].Text = Localizer.GetLocalizedUIString("form1_nodeProdMonRegister");
            treeView1.Nodes["nodeProdMon"].Nodes["nodeProdMonConfig"].Text = Localizer.GetLocalizedUIString("form1_nodeProdMonConfig");
            treeView1.Nodes["nodeProdMon"].Nodes["nodeWeldScoreTrain"].Text = Localizer.GetLocalizedUIString("form1_nodeWeldScoreTrain");

            // The accessory node is placed directly after System Settings; if System Settings sits
            // at top-level index 2 the accessory index becomes 3. IndexOfKey returns -1 for a
            // missing key, which would give 0 here.
            nodeAccessoryIndex = treeView1.Nodes.IndexOfKey("nodeSystemSettings") + 1;
            nodeFeedheadIndex = treeView1.Nodes.IndexOfKey("nodeFeedHead");
        }

        /// <summary>
        /// Resets every child and grandchild to a regular font and grays the entries that cannot be
        /// used in the current state: with no connection, anything not in the controller's
        /// no-connection list; on a TrueEnergy machine with a connection, anything not in its
        /// TrueEnergy list; and the Wi-Fi entry when no Wi-Fi device exists.
        /// </summary>
        private void SetTreeViewNodeColor()
        {
            // The method can be called while the form is closing; touching a disposed tree would
            // throw, so it exits early.
            if (treeView1.IsDisposed || treeView1.Disposing)
            {
                return;
            }

            foreach (TreeNode node in treeView1.Nodes)
            {
                //we need to know how many nodes there are in the grouping so we know if we want to gray out the grouping.
                //recursive = true will get the child node count.
                int totalNodeCount = node.GetNodeCount(true);
                // Counts how many descendants of this top-level group end up gray, to compare
                // later with the group's recursive node count.
                int grayedGroupingCount = 0;
                var formsWithoutConnection = new List<string>();
                var formsForTrueEnergy = new List<string>();
                // The lists stay empty unless their condition holds; an empty no-connection list
                // with no connection grays every child.
                if (GARSAREXHelper.BLConnection == null)
                {
                    formsWithoutConnection = form1Controller.GetFormsWithoutConnection();
                }
                // A null connection and a TrueEnergy connection are tested separately below; since
                // one needs BLConnection null and the other non-null, at most one of the two list
                // checks can gray a given node.
                if (GARSAREXHelper.IsTrueEnergy)
                {
                    formsForTrueEnergy = form1Controller.GetTrueEnergyForms();
                }

                //here we go through the Children of the actual groupings
                foreach (TreeNode childNode in node.Nodes)
                {
                    childNode.NodeFont = new Font(treeView1.Font.FontFamily.Name, treeView1.Font.Size, FontStyle.Regular);

                    //now we determine if we need to gray out the individual nodes, if we gray them out increment our counter so we can gray out the group.
                    if (GARSAREXHelper.IsTrueEnergy && !formsForTrueEnergy.Contains(childNode.Name) && GARSAREXHelper.BLConnection != null)
                    {
                        childNode.ForeColor = Color.Gray;
                        grayedGroupingCount = grayedGroupingCount + 1;
                    }
                    // With no connection, only nodes named in the no-connection list stay in their
                    // normal color.
                    if (!formsWithoutConnection.Contains(childNode.Name) && GARSAREXHelper.BLConnection == null)
                    {
                        childNode.ForeColor = Color.Gray;
                        grayedGroupingCount = grayedGroupingCount + 1;
                    }

                    // Wi-Fi is judged by whether a device exists, not by connection, and its text
                    // switches between the normal and the no-device label; it is set back to black
                    // when a device exists.
                    if (childNode.Name == "nodeWifi")
                    {
                        if (!form1Controller.HasWifiDevice)
                        {
                            childNode.ForeColor = Color.Gray;
                            childNode.Text = Localizer.GetLocalizedUIString("form1_nodeWifiNoDevice");
                            grayedGroupingCount = grayedGroupingCount + 1;
                        }
                        else
                        {
                            childNode.ForeColor = Color.Black;
                            childNode.Text = Localizer.GetLocalizedUIString("form1_nodeWifi");
                        }
                    }

                    // Grandchildren are grayed by testing their parent's name against the lists,
                    // so a whole sub-branch follows its parent's state.
                    foreach (TreeNode grandChildNode in childNode.Nodes)
                    {
                        grandChildNode.NodeFont = new Font(treeView1.Font.FontFamily.Name, treeView1.Font.Size, FontStyle.Regular);

                        if (GARSAREXHelper.IsTrueEnergy && !formsForTrueEnergy.Contains(childNode.Name) && GARSAREXHelper.BLConnection != null)
                        {
                            grandChildNode.ForeColor = Color.Gray;
                            grayedGroupingCount = grayedGroupingCount + 1;
                        }
                        if (!formsWithoutConnection.Contains(childNode.Name) && GARSAREXHelper.BLConnection == null)
                        {
                            grandChildNode.ForeColor = Color.Gray;
                            grayedGroupingCount = grayedGroupingCount + 1;
                        }
                    }
                }
                //here we determine if we need to gray out the entire grouping (ie: network will get grayed out if there is no connection)
                if (grayedGroupingCount > 0 && grayedGroupingCount == totalNodeCount)
                {
                    // The group heading is grayed only when every descendant was counted; for
                    // example Network with four children and no grandchildren, all grayed for lack
                    // of a connection, gives 4 == 4. One usable child leaves the heading in its
                    // current color.
                    node.ForeColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Rebuilds the accessory branch: reads the accessory list, removes the old accessory node,
        /// adds CoolArc and advanced-module nodes for each accessory found, and finally adds or
        /// removes the plain water-cooler entry under System Settings.
        /// </summary>
        private void HandleAccessoriesMajorNodeTreeView()
        {
            // Runs outside the try, so a failure while reading the list reaches the caller instead
            // of HandleError and leaves the tree untouched.
            form1Controller.ReadListofAccessories();

            try
            {
                Cursor = Cursors.WaitCursor;
                // BeginUpdate stops redrawing while nodes are removed and added; the matching
                // EndUpdate sits in finally so drawing resumes even after an error.
                treeView1.BeginUpdate();

                form1Controller.NumberOfAccessories();
                form1Controller.NumberOfAdvancedModules();

                // Removing a top-level node shifts the indices of the nodes after it, so the
                // feed-head index is worked out again right after the removal.
                if (treeView1.Nodes.ContainsKey("nodeAccessory"))
                {
                    treeView1.Nodes["nodeAccessory"].Remove();
                    nodeFeedheadIndex = this.GetCurrentFeedHeadIndex();
                }

                // Count = 0 if none found
                if (form1Controller.Accessories.Count > 0)
                {
                    foreach (AccessoryInfoClass accessory in form1Controller.Accessories)
                    {
                        // A CoolArc accessory replaces the plain water-cooler entry: its node is
                        // added and any existing nodeDumbCooler under System Settings is removed.
                        if (accessory.IsCoolArc)
                        {
                            AddCoolArcNode(accessory.Group);
                            if (treeView1.Nodes["nodeSystemSettings"].Nodes.ContainsKey("nodeDumbCooler"))
                            {
                                TreeNode node = treeView1.Nodes["nodeSystemSettings"].Nodes["nodeDumbCooler"];
                                treeView1.Nodes["nodeSystemSettings"].Nodes.Remove(node);
                            }
                        }
                        else if (accessory.IsAdvancedModule && !(form1Controller.IsPipefabOr300C))
                        {
                            // Advanced modules get their own node only when the controller does
                            // not report a Pipefab or 300C setup.
                            AddAdvancedModuleNode(accessory.Group);
                        }
                    }

                    // Nodes added above can shift the feed-head group, so its index is
                    // recalculated once after all accessories are placed.
                    nodeFeedheadIndex = this.GetCurrentFeedHeadIndex();
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            finally
            {

                // Runs on success and on failure, so the tree redraws again and the wait cursor is
                // always cleared.
                treeView1.EndUpdate();
                Cursor = Cursors.Default;
            }

            // This check runs after the accessory loop, so its result decides whether
            // nodeDumbCooler is finally present; the ContainsKey test keeps repeated calls from
            // adding a second copy.
            if (form1Controller.HasDumbCooler())
            {
                if (!treeView1.Nodes["nodeSystemSettings"].Nodes.ContainsKey("nodeDumbCooler"))
                {
                    var node = new TreeNode(Localizer.GetLocalizedUIString("msg_WaterCooler"))
                    {
                        ImageKey = @"h2o.png",
                        ImageIndex = 49,
                        Name = "nodeDumbCooler",
                        SelectedImageKey = @"h2o.png",
                        SelectedImageIndex = 49,
                        NodeFont = new Font(treeView1.Font.FontFamily.Name, treeView1.Font.Size, FontStyle.Regular)
                    };
                    treeView1.Nodes["nodeSystemSettings"].Nodes.Add(node);
                }
            }
            else
            {
                if (treeView1.Nodes["nodeSystemSettings"].Nodes.ContainsKey("nodeDumbCooler"))
                {
                    treeView1.Nodes["nodeSystemSettings"].Nodes.Remove(treeView1.Nodes["nodeSystemSettings"].Nodes["nodeDumbCooler"]);
                }
            }

            treeView1.Refresh();
        }

        /// <summary>
        /// Shows or hides the Anybus entry under Network according to the controller's Anybus
        /// check.
        /// </summary>
        private void HandleAnybusTreeView()
        {
            // Sets HasAnybus before it is read; an exception from this call is not caught here and
            // goes to the caller.
            form1Controller.SetHasAnybus();
            try
            {
                Cursor = Cursors.WaitCursor;
                treeView1.BeginUpdate();

                // An existing Anybus node is removed when no Anybus is found, and the feed-head
                // index is recalculated because the tree layout changed.
                if (!form1Controller.HasAnybus)
                {
                    if (treeView1.Nodes["nodeNetwork"].Nodes.ContainsKey("nodeAnyBus"))
                    {
                        treeView1.Nodes["nodeNetwork"].Nodes["nodeAnyBus"].Remove();
                        nodeFeedheadIndex = this.GetCurrentFeedHeadIndex();
                    }
                }

                // Add only one anybus node even if have 2 related accessories found 
                if (form1Controller.HasAnybus)
                {
                    // Group 0 is passed for the single Anybus node.
                    AddAnyBusNode(0);
                    nodeFeedheadIndex = this.GetCurrentFeedHeadIndex();
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            finally
            {
                treeView1.EndUpdate();
                Cursor = Cursors.Default;
            }

            treeView1.Refresh();

        }

        /// <summary>
        /// Rebuilds the Ethernet sub-branch from scratch: its children are cleared, the module list
        /// is read again, and one node is added per module, named by moduleName.
        /// </summary>
        private void HandleEthernetTreeView()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                treeView1.BeginUpdate();

                // fill the nodes
                treeView1.Nodes["nodeNetwork"].Nodes["nodeEthernet"].Nodes.Clear();
                // The list is read after clearing, so if reading fails the Ethernet branch is left
                // empty and the error is shown through HandleError.
                form1Controller.ReadListofEthernetModules();
                for (int i = 0; i < form1Controller.EthernetModules.Count; i++)
                {
                    AddEthernetNode(form1Controller.EthernetModules[i].moduleName);
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            finally
            { 
                treeView1.EndUpdate();
                Cursor = Cursors.Default;
            }

            treeView1.Refresh();
        }

        /// <summary>
        /// Updates the Wi-Fi and Bluetooth entries under Network: each is removed when its device
        /// is absent and added when present, with the two checks made independently.
        /// </summary>
        private void HandleWiFiTreeView()
        {
            form1Controller.SetHasWifi();
            try
            {
                Cursor = Cursors.WaitCursor;
                treeView1.BeginUpdate();

                // WiFi already being displayed, removed during connected devices refresh
                if (!form1Controller.HasWifi)
                { 
                    if (treeView1.Nodes["nodeNetwork"].Nodes.ContainsKey("nodeWifi"))
                    {
                        treeView1.Nodes["nodeNetwork"].Nodes["nodeWifi"].Remove();
                        nodeFeedheadIndex = this.GetCurrentFeedHeadIndex();
                    }
                }

                // The Bluetooth state is read after the Wi-Fi removal, and both flags are set
                // before the add steps below use them.
                form1Controller.SetHasBluetooth();
                // Bluetooth already being displayed, removed during connected devices refresh
                if (!form1Controller.HasBluetooth)
                {
                    if (treeView1.Nodes["nodeNetwork"].Nodes.ContainsKey("nodeBlueTooth"))
                    {
                        treeView1.Nodes["nodeNetwork"].Nodes["nodeBlueTooth"].Remove();
                        nodeFeedheadIndex = this.GetCurrentFeedHeadIndex();
                    }
                }

                // Add wifi node
                if (form1Controller.HasWifi)
                {
                    // Group 0 is passed for the single Wi-Fi node; the feed-head index is
                    // recalculated afterwards.
                    AddWifiNode(0);
                    nodeFeedheadIndex = this.GetCurrentFeedHeadIndex();
                }

                // Add bluetooth node
                if (form1Controller.HasBluetooth)
                {
                    // Bluetooth is added with group 0 in the same way.
                    AddBluetoothNode(0);
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            finally
            {
                treeView1.EndUpdate();
                Cursor = Cursors.Default;
            }

            treeView1.Refresh();

        }

        /// <summary>
        /// Adds or removes the automation-interface node according to whether the connected system
        /// reports an automation object.
        /// </summary>
        private void HandleAutomationInterfaceTreeView()
        {
            try
            {
                // An object id greater than 0 counts as present; the lookup sits inside the try so
                // a failure there is shown through HandleError and still restores the cursor and
                // redraw.
                form1Controller.HasAutomationInterface = (GARSAREXHelper.GetObjectId(ObjectClass.kAutomation) > 0);
                Cursor = Cursors.WaitCursor;
                treeView1.BeginUpdate();

                // Exactly one of the two branches runs, because both test the same flag set above.
                if (!form1Controller.HasAutomationInterface)
                {
                   RemoveAutomationInterfaceNode();
                }

                // Add nodeAutomationInterface node
                if (form1Controller.HasAutomationInterface)
                {
                    AddAutomationInterfaceNode(0);
                    nodeFeedheadIndex = this.GetCurrentFeedHeadIndex();
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            finally
            {
                treeView1.EndUpdate();
                Cursor = Cursors.Default;
            }

            treeView1.Refresh();

        }

        /// <summary>
        /// Rebuilds the feed-head part of the tree from the controller's user-interface and
        /// wire-feeder lists, then grays the Setup Parameters, User Interface and Settings entries
        /// that the hardware cannot back.
        /// </summary>
        private void HandleWireFeederMajorNodeTreeView()
        {
            // Stored in the uiNodes field because ConfigureFeederUINodes and
            // ConfigureHeadlessWirefeederNodes read it rather than taking it as a parameter.
            uiNodes = form1Controller.ReadListofUserInterfaces();
            // An early gray-out that happens before the rebuild, based on the controller's own
            // user-interface check.
            if (!form1Controller.HasUserInterface() && treeView1.Nodes.ContainsKey("nodeFeedHead") && treeView1.Nodes["nodeFeedHead"].Nodes.ContainsKey("nodeUserInterface"))
            {
                treeView1.Nodes["nodeFeedHead"].Nodes["nodeUserInterface"].ForeColor = Color.Gray;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                treeView1.BeginUpdate();

                // Count nodes to check how many dual ui modules there are
                int feedheadCount = form1Controller.NumberOfFeedheads();

                // Count nodes to check how many user Interface modules there are
                totalUIModuleCount = form1Controller.NumberOfUserInterfaces(uiNodes);
                // The total, single and dual counts are fields passed on to every AddSingleUINode
                // and AddDualUINode call, so they must be set before the configure steps run.
                singleUIModuleCount = form1Controller.NumberOfSingleUserInterfaces(uiNodes);
                dualUIModuleCount = form1Controller.NumberOfDualUserInterfaces(uiNodes);

                // Existing feed-head nodes are cleared first so the configure steps below start
                // from a known layout.
                ClearFeedheadNodes();

                ConfigureFeederUINodes();

                // ConfigureFeederUINodes acts only when UI modules exist and
                // ConfigureHeadlessWirefeederNodes only when none exist, so at most one of them
                // changes the tree; with neither UI modules nor feed heads a placeholder is
                // created.
                ConfigureHeadlessWirefeederNodes(feedheadCount);
                // No UI modules found
                if (uiNodes.Count == 0 && feedheadCount == 0)
                {
                    CreateNodeForNoUINoFeeder();
                }

            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            finally
            {

                treeView1.EndUpdate();
                Cursor = Cursors.Default;
            }

            treeView1.Refresh();

            // Check if user interface modules found
            bool hasUserInterface = totalUIModuleCount > 0;
            // Coloring below runs after EndUpdate and Refresh, on whatever feed-head nodes the
            // rebuild left; each key is checked first so a missing node is skipped.
            bool hasWireFeeders = form1Controller.NumberofWireFeeders != 0;

            // Both the plain group (nodeFeedHead) and the first numbered group (nodeFeedHead1) are
            // checked, because the rebuild may have produced either layout.
            if (!form1Controller.HasSetupParameters())
            {
                if (treeView1.Nodes.ContainsKey("nodeFeedHead") && treeView1.Nodes["nodeFeedHead"].Nodes.ContainsKey("nodeSetupParameters"))
                {
                    treeView1.Nodes["nodeFeedHead"].Nodes["nodeSetupParameters"].ForeColor = Color.Gray;
                }
                if (treeView1.Nodes.ContainsKey("nodeFeedHead1") && treeView1.Nodes["nodeFeedHead1"].Nodes.ContainsKey("nodeSetupParameters1"))
                {
                    treeView1.Nodes["nodeFeedHead1"].Nodes["nodeSetupParameters1"].ForeColor = Color.Gray;
                }
            }
            if (!hasUserInterface)
            {
                if (treeView1.Nodes.ContainsKey("nodeFeedHead") && treeView1.Nodes["nodeFeedHead"].Nodes.ContainsKey("nodeUserInterface"))
                {
                    treeView1.Nodes["nodeFeedHead"].Nodes["nodeUserInterface"].ForeColor = Color.Gray;
                }
                if (treeView1.Nodes.ContainsKey("nodeFeedHead1") && treeView1.Nodes["nodeFeedHead1"].Nodes.ContainsKey("nodeUserInterface1"))
                {
                    treeView1.Nodes["nodeFeedHead1"].Nodes["nodeUserInterface1"].ForeColor = Color.Gray;
                }
            }
            if (!hasWireFeeders)
            {
                // TreeNodeCollection key lookups ignore case, so "nodeFeedheadSettings" here
                // matches nodes keyed "nodeFeedHeadSettings".
                if (treeView1.Nodes.ContainsKey("nodeFeedHead") && treeView1.Nodes["nodeFeedHead"].Nodes.ContainsKey("nodeFeedheadSettings"))
                {
                    treeView1.Nodes["nodeFeedHead"].Nodes["nodeFeedheadSettings"].ForeColor = Color.Gray;
                }
                if (treeView1.Nodes.ContainsKey("nodeFeedHead1") && treeView1.Nodes["nodeFeedHead1"].Nodes.ContainsKey("nodeFeedheadSettings1"))
                {
                    treeView1.Nodes["nodeFeedHead1"].Nodes["nodeFeedheadSettings1"].ForeColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Used when neither UI modules nor feed heads were found: adds one single-UI layout with
        /// group 0 and feed-head id 0, still passing the current module counts.
        /// </summary>
        private void CreateNodeForNoUINoFeeder()     // if no UI modules .. No feedheads 
        {
            int group = 0;
            int feedheadId = 0;
            AddSingleUINode(group, feedheadId, totalUIModuleCount, singleUIModuleCount, dualUIModuleCount, form1Controller.NumberofWireFeeders);
        }

        /// <summary>
        /// Adds a node set for each UI module in uiNodes: dual modules through AddDualUINode with
        /// both feed-head ids, single modules through AddSingleUINode. Before each add it removes
        /// child nodes from the other layout that would clash with the new ones.
        /// </summary>
        private void ConfigureFeederUINodes()
        {
            if (uiNodes.Count == 0)
            {
                return;
            }

            // we already have UI found and stored in the uiNodes list
            foreach (var node in uiNodes)
            {
                // For dual modules, the plain nodeFeedHead group is cleaned only when no single UI
                // exists; "nodeFeedHead" + string.Empty is the same key as "nodeFeedHead".
                if (node.IsDual)
                {
                    // If only Dual UIs with no Single UIs present, remove the existing Settings Node so new Feedhead Settings node can be added in AddDualUINode.
                    if (singleUIModuleCount == 0 && treeView1.Nodes.ContainsKey("nodeFeedHead" + string.Empty))
                    {
                        if (treeView1.Nodes["nodeFeedHead"].Nodes.ContainsKey(@"nodeFeedHeadSettings"))
                        {
                            treeView1.Nodes["nodeFeedHead"].Nodes.Remove(treeView1.Nodes["nodeFeedHead"].Nodes[@"nodeFeedHeadSettings"]);
                        }
                        if (treeView1.Nodes["nodeFeedHead"].Nodes.ContainsKey(@"nodeUserInterface"))
                        {
                            treeView1.Nodes["nodeFeedHead"].Nodes.Remove(treeView1.Nodes["nodeFeedHead"].Nodes[@"nodeUserInterface"]);
                        }
                        if (treeView1.Nodes["nodeFeedHead"].Nodes.ContainsKey(@"nodeSetupParameters"))
                        {
                            treeView1.Nodes["nodeFeedHead"].Nodes.Remove(treeView1.Nodes["nodeFeedHead"].Nodes[@"nodeSetupParameters"]);
                        }
                    }
                    // Both feed-head identifiers of the dual module are passed so each of its
                    // heads gets its own entries.
                    AddDualUINode(node.Group, node.FeedHeadIdentifier1, node.FeedHeadIdentifier2, totalUIModuleCount, singleUIModuleCount, dualUIModuleCount, form1Controller.NumberofWireFeeders);
                }
                else
                {
                    // If only Single UIs with no Dual UIs present, remove the existing Settings Node so new Feedhead 1 Settings node can be added in AddSingleUINode.
                    if (dualUIModuleCount == 0 && singleUIModuleCount >= 0 && treeView1.Nodes.ContainsKey("nodeFeedHead" + node.GRPID) && treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.Count > 0)
                    {
                        if (treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.ContainsKey(@"nodeFeedHeadOne"))
                        {
                            treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes[@"nodeFeedHeadOne"]);
                        }
                        if (treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.ContainsKey(@"nodeFeedHeadTwo"))
                        {
                            treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes[@"nodeFeedHeadTwo"]);
                        }
                        if (treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.ContainsKey(@"nodeFeedHeadMinusOne"))
                        {
                            treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes[@"nodeFeedHeadMinusOne"]);
                        }
                        if (treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.ContainsKey(@"nodeFeedHeadMinusTwo"))
                        {
                            treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes[@"nodeFeedHeadMinusTwo"]);
                        }
                        if (treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.ContainsKey(@"nodeSetupParameters"))
                        {
                            treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes[@"nodeSetupParameters"]);
                            if (treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.ContainsKey(@"nodeFeedHeadSettings" + node.GRPID))
                            {
                                treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes[@"nodeFeedHeadSettings" + node.GRPID]);
                            }
                            if (treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.ContainsKey(@"nodeUserInterface" + node.GRPID))
                            {
                                treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + node.GRPID].Nodes[@"nodeUserInterface" + node.GRPID]);
                            }
                        }
                    }
                    // The group key is built by appending GRPID, so GRPID 1 gives "nodeFeedHead1"
                    // and "nodeFeedHeadSettings1". The dual-layout children (One, Two, MinusOne,
                    // MinusTwo) are removed only when no dual UI exists and the group already has
                    // children; its Settings and User Interface entries are removed only when a
                    // Setup Parameters node was present.
                    AddSingleUINode(node.Group, node.FeedHeadIdentifier1, totalUIModuleCount, singleUIModuleCount, dualUIModuleCount, form1Controller.NumberofWireFeeders);
                }
            }
        }

        /// <summary>
        /// Adds feed-head groups for wire feeders that have no UI module; returns at once when any
        /// UI module was found.
        /// </summary>
        private void ConfigureHeadlessWirefeederNodes(int feedheadCount)
        {
            // UI modules not found but feeder modules found
            if (uiNodes.Count > 0)
            {
                return;
            }

            // Configure the nodes for wirefeeders without UI.
            // Only two wirefeeders will be configured
            for (int i = 0; i < feedheadCount; ++i)
            {
                // Groups are numbered from 1, so loop index 0 uses key "1" and node
                // "nodeFeedHead1"; feedId is always 1.
                int grpId = i + 1;
                int feedId = 1;
                string key = grpId.ToString();

                // remove any UIs found when connected device list was being displayed
                if (treeView1.Nodes.ContainsKey("nodeFeedHead" + key) && treeView1.Nodes["nodeFeedHead" + key].Nodes.Count > 0)
                {

                    if (treeView1.Nodes["nodeFeedHead" + key].Nodes.ContainsKey(@"nodeFeedHeadOne"))
                    {
                        treeView1.Nodes["nodeFeedHead" + key].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + key].Nodes[@"nodeFeedHeadOne"]);
                    }
                    if (treeView1.Nodes["nodeFeedHead" + key].Nodes.ContainsKey(@"nodeFeedHeadTwo"))
                    {
                        treeView1.Nodes["nodeFeedHead" + key].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + key].Nodes[@"nodeFeedHeadTwo"]);
                    }
                    if (treeView1.Nodes["nodeFeedHead" + key].Nodes.ContainsKey(@"nodeFeedHeadMinusOne"))
                    {
                        treeView1.Nodes["nodeFeedHead" + key].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + key].Nodes[@"nodeFeedHeadMinusOne"]);
                    }
                    if (treeView1.Nodes["nodeFeedHead" + key].Nodes.ContainsKey(@"nodeFeedHeadMinusTwo"))
                    {
                        treeView1.Nodes["nodeFeedHead" + key].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + key].Nodes[@"nodeFeedHeadMinusTwo"]);
                    }
                    if (treeView1.Nodes["nodeFeedHead" + key].Nodes.ContainsKey(@"nodeSetupParameters"))
                    {
                        treeView1.Nodes["nodeFeedHead" + key].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + key].Nodes[@"nodeSetupParameters"]);
                        if (treeView1.Nodes["nodeFeedHead" + key].Nodes.ContainsKey(@"nodeFeedHeadSettings" + key))
                        {
                            treeView1.Nodes["nodeFeedHead" + key].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + key].Nodes[@"nodeFeedHeadSettings" + key]);
                        }
                        if (treeView1.Nodes["nodeFeedHead" + key].Nodes.ContainsKey(@"nodeUserInterface" + key))
                        {
                            treeView1.Nodes["nodeFeedHead" + key].Nodes.Remove(treeView1.Nodes["nodeFeedHead" + key].Nodes[@"nodeUserInterface" + key]);
                        }
                    }
                }
                // After cleanup each group gets a single-UI layout. If the controller reports more
                // than one wire feeder the loop stops after the first group: feedheadCount 2 with
                // 2 wire feeders adds only group 1, while feedheadCount 2 with 1 wire feeder adds
                // groups 1 and 2.
                AddSingleUINode(grpId, feedId, totalUIModuleCount, singleUIModuleCount, dualUIModuleCount, form1Controller.NumberofWireFeeders);

                // Only two wirefeeders will be shown, so stop after one is added
                if (form1Controller.NumberofWireFeeders > 1)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Adds a Weld Mode Settings entry under System Settings when the weld controller supports
        /// weld-mode favorites, and removes it when it does not; with no weld controller module the
        /// tree is left as it is.
        /// </summary>
        private void HandleWeldModeTreeView()
        {
            //Validated controller if null - need this function to not attempt to run if null.
            if (form1Controller.WeldControllerModule == null)
            {
                return;
            }

            //If version supports weld mode favorites add Weld Mode Settings node for masters added to Connection->Manage
            if (form1Controller.SupportsWeldModeFavorites())
            {
                // The ContainsKey guard makes repeated calls add the node only once.
                if (!treeView1.Nodes[@"nodeSystemSettings"].Nodes.ContainsKey(@"nodeWeldModeSettings"))
                {
                    var node = new TreeNode(Localizer.GetLocalizedUIString("form1_weldModeSettings"))
                    {
                        Name = @"nodeWeldModeSettings",
                        NodeFont = new Font(treeView1.Font.FontFamily.Name, treeView1.Font.Size, FontStyle.Regular),
                    };
                    treeView1.Nodes[@"nodeSystemSettings"].Nodes.Add(node);
                }
            }
            else
            {
                if (treeView1.Nodes[@"nodeSystemSettings"].Nodes.ContainsKey(@"nodeWeldModeSettings"))
                {
                    treeView1.Nodes[@"nodeSystemSettings"].Nodes.RemoveByKey(@"nodeWeldModeSettings");
                }
            }
        }

        /// <summary>
        /// Places an MQTT entry under Network when the controller reports MQTT support and removes
        /// it otherwise.
        /// </summary>
        private void HandleMQTT()
        {
            // Clears any top-level nodeMQTT first; RemoveByKey does nothing when the key is
            // absent, so this is harmless on the first call.
            this.treeView1.Nodes.RemoveByKey("nodeMQTT");
            this.form1Controller.SetSupportsMQTT();

            if (this.form1Controller.SupportsMQTT)
            {
                if (!this.treeView1.Nodes["nodeNetwork"].Nodes.ContainsKey("nodeMQTT"))
                {
                    // Added with key nodeMQTT, fixed text "MQTT" and mqtt.png as both normal and
                    // selected image; SetSupportsMQTT above must run first so SupportsMQTT
                    // reflects the current connection.
                    this.treeView1.Nodes["nodeNetwork"].Nodes.Add("nodeMQTT", "MQTT", "mqtt.png", "mqtt.png");
                }
            }
            else
            {
                if (this.treeView1.Nodes["nodeNetwork"].Nodes.ContainsKey("nodeMQTT"))
                {
                    this.treeView1.Nodes["nodeNetwork"].Nodes.RemoveByKey("nodeMQTT");
                }
            }
        }
    }
}
