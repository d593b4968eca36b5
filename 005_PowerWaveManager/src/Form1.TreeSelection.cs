/*
 * Builds and drives the navigation tree of the main window and swaps the content screen on the
 * right each time a tree node is selected. The Add* and Remove* helpers create network and
 * automation nodes whose Name keys are built from a group id or module name, and they skip any key
 * that already exists. treeView1_BeforeSelect screens every selection first: it blocks gray nodes,
 * asks before leaving unsaved changes, sends category and feedhead group nodes to a usable child,
 * and closes the current child form. treeView1_AfterSelect then reads the node Name, builds the
 * matching form and docks it into splitContainer1.Panel2 through SetAndShowCurrentChildForm. The
 * handlers share currentChildForm, currentUserControl, uiNodes, form1Controller and
 * GARSAREXHelper.BLConnection, and they rely on BeforeSelect clearing the panel before AfterSelect
 * fills it.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using GarroRix;
using GARSAREXSerial;
using NLog;
using PowerWaveManager.Accessories;
using PowerWaveManager.Anybus;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.CableSettings;
using PowerWaveManager.CustomControls;
using PowerWaveManager.DeviceNet;
using PowerWaveManager.Feedhead;
using PowerWaveManager.Observer;
using PowerWaveManager.ProdMon;
using PowerWaveManager.WeldView;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace PowerWaveManager
{

    public partial class Form1 : Form
    {
        /**
         * Add the Anybus node with default field based on module number incoming
         */
        private void AddAnyBusNode(int groupId)
        {
            // Builds the key suffix from the group id: group 3 gives "nodeAnyBus3", any negative
            // id gives "nodeAnyBusMinus", and group 0 gives the bare "nodeAnyBus". Only the bare
            // name matches the check in SelectAnybusNode.
            string key = groupId.ToString();
            if (groupId < 0)
            {
                key = "Minus";
            }
            if (groupId == 0)
            {
                key = string.Empty;
            }
            // Only add in new node, if node does not already exist
            if (!this.treeView1.Nodes["nodeNetwork"].Nodes.ContainsKey("nodeAnyBus" + key))
            {
                // Sets image index 52 and a Regular-style font made from the tree's own font
                // family and size, so this node keeps regular weight whatever NodeFont its
                // siblings use.
                TreeNode treeNode = new TreeNode("Anybus")
                {
                    ImageKey = "Anybus.bmp",
                    ImageIndex = 52,
                    Name = "nodeAnyBus" + key,
                    SelectedImageKey = "Anybus.bmp",
                    SelectedImageIndex = 52,
                    Text = Localizer.GetLocalizedUIString("form1_nodeAnyBus"),
                    NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, System.Drawing.FontStyle.Regular)
                 };
                this.treeView1.Nodes["nodeNetwork"].Nodes.Add(treeNode);
            }
            // Graying runs after the existence check, so it applies both to a new node and to an
            // existing "Minus" node. treeView1_BeforeSelect cancels any selection of a gray node.
            if (key == "Minus")
            {
                this.treeView1.Nodes["nodeNetwork"].Nodes["nodeAnyBus" + key].ForeColor = Color.Gray;
            }
            // Expands the Network branch so the new or existing entry shows at once.
            this.treeView1.Nodes["nodeNetwork"].ExpandAll();
        }
        /// <summary>
        /// Add an Ethernet node to the tree
        /// </summary>
        private void AddEthernetNode(string moduleName)
        {
            // The Ethernet parent sits under nodeNetwork. Each child node uses the module name as
            // both its Name and its Text, so a second call with the same name adds nothing.
            TreeNode parentNode = this.treeView1.Nodes["nodeNetwork"].Nodes["nodeEthernet"];
            if (!parentNode.Nodes.ContainsKey(moduleName))
            {
                TreeNode newNode = new TreeNode("Ethernet")
                {
                    ImageKey = "enet.png",
                    ImageIndex = 28,
                    Name = moduleName,
                    SelectedImageKey = "enet.png",
                    SelectedImageIndex = 28,
                    Text = moduleName,
                    NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, System.Drawing.FontStyle.Regular)
                };

                // AfterSelect dispatches children of nodeEthernet by their parent's name, so these
                // module-named nodes reach SelectEthernetNode.
                parentNode.Nodes.Add(newNode);
            }
            // Expands only the Ethernet branch, not the whole Network branch.
            parentNode.ExpandAll();
        }
        private void AddWifiNode(int groupId)
        {
            // Uses the same key scheme as AddAnyBusNode: a positive id is appended as-is, a
            // negative id becomes "Minus" and 0 adds nothing.
            string key = groupId.ToString();
            if (groupId < 0)
            {
                key = "Minus";
            }
            if (groupId == 0)
            {
                key = string.Empty;
            }
            // Only add in new node, if node does not already exist
            if (!this.treeView1.Nodes["nodeNetwork"].Nodes.ContainsKey("nodeWifi" + key))
            {
                TreeNode treeNode = new TreeNode("Wifi")
                {
                    ImageKey = "wifi.png",
                    ImageIndex = 53,
                    Name = "nodeWifi" + key,
                    SelectedImageKey = "Wifi.png",
                    SelectedImageIndex = 53,
                    Text = Localizer.GetLocalizedUIString("form1_nodeWifi"),
                    NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, System.Drawing.FontStyle.Regular)
                };
                // Here graying happens only when the node is first created, so a node added
                // earlier with another key is not recolored.
                if (key == "Minus")
                {
                    treeNode.ForeColor = Color.Gray;
                }
                // When form1Controller reports no Wifi device, the node gets the no-device caption
                // and turns gray, so BeforeSelect will refuse it.
                if (!form1Controller.HasWifiDevice)
                {
                    treeNode.Text = Localizer.GetLocalizedUIString("form1_nodeWifiNoDevice");
                    treeNode.ForeColor = Color.Gray;
                }

                // The node is added under Network after its text and color are final.
                this.treeView1.Nodes["nodeNetwork"].Nodes.Add(treeNode);
            }
            this.treeView1.Nodes["nodeNetwork"].ExpandAll();
        }
        private void AddBluetoothNode(int groupId)
        {
            // Uses the same suffix rule as the Anybus and Wifi helpers, with the base name
            // "nodeBlueTooth".
            string key = groupId.ToString();
            if (groupId < 0)
            {
                key = "Minus";
            }
            if (groupId == 0)
            {
                key = string.Empty;
            }
            // Only add in new node, if node does not already exist
            if (!this.treeView1.Nodes["nodeNetwork"].Nodes.ContainsKey("nodeBlueTooth" + key))
            {
                TreeNode treeNode = new TreeNode("Bluetooth")
                {
                    ImageKey = "bluetooth.png",
                    ImageIndex = 54,
                    Name = "nodeBlueTooth" + key,
                    SelectedImageKey = "Wifi.png",
                    SelectedImageIndex = 54,
                    Text = Localizer.GetLocalizedUIString("form1_nodeBluetooth"),
                    NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, System.Drawing.FontStyle.Regular)
                };

                this.treeView1.Nodes["nodeNetwork"].Nodes.Add(treeNode);
            }
            // As in AddAnyBusNode, the gray color is applied after the existence check, so an
            // existing "Minus" node is grayed again on every call.
            if (key == "Minus")
            {
                this.treeView1.Nodes["nodeNetwork"].Nodes["nodeBlueTooth" + key].ForeColor = Color.Gray;
            }
            this.treeView1.Nodes["nodeNetwork"].ExpandAll();
        }
        /// <summary>
        /// Add the Automation Interface node (robot) after connecting to a robot connected Power Source
        /// </summary>
        private void AddAutomationInterfaceNode(int groupId)
        {
            // Unlike the network helpers, this node lives at the root of the tree, next to the
            // top-level categories.
            if (!this.treeView1.Nodes.ContainsKey("nodeAutomationInterface")) // Only add in new node, if node does not already exist
            {
                TreeNode treeNode = new TreeNode("Automation Interface")
                {
                    ImageKey = "Robot Icon White on Black.png",
                    Name = "nodeAutomationInterface",
                    SelectedImageKey = "Robot Icon White on Black.png",
                    Text = Localizer.GetLocalizedUIString("form1_nodeAutomationInterface"),
                    NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, System.Drawing.FontStyle.Regular)
                };
                // Inserts the node at the index of nodeTools, so it appears directly above Tools
                // rather than at the end of the root list.
                this.treeView1.Nodes.Insert(this.treeView1.Nodes.IndexOfKey("nodeTools"), treeNode);
                // The child checks run only inside the block that created the parent, so each
                // child is added once with the parent. Job Memories goes first, and BeforeSelect
                // relies on that order when it opens Nodes[0].
                if (!this.treeView1.Nodes["nodeAutomationInterface"].Nodes.ContainsKey("nodeJobMemories"))
                {
                    TreeNode newNode1 = new TreeNode("Job Memories")
                    {
                        ImageKey = "ui_fresh.png",
                        Name = "nodeJobMemories",
                        SelectedImageKey = "ui_fresh.png",
                        Text = Localizer.GetLocalizedUIString("form1_nodeJobMemories"),
                        NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, System.Drawing.FontStyle.Bold)
                    };
                    // Child nodes use a Bold font, unlike the Regular font of the network entries.
                    this.treeView1.Nodes["nodeAutomationInterface"].Nodes.Add(newNode1);
                }
                if (!this.treeView1.Nodes["nodeAutomationInterface"].Nodes.ContainsKey("nodeRobotConfiguration"))
                {
                    TreeNode newNode2 = new TreeNode("Robot Configuration")
                    {
                        ImageKey = "Anybus.bmp",
                        Name = "nodeRobotConfiguration",
                        SelectedImageKey = "Anybus.bmp",
                        Text = Localizer.GetLocalizedUIString("form1_nodeRobotConfiguration"),
                        NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, System.Drawing.FontStyle.Bold)
                    };
                    // Robot Configuration uses the Anybus image.
                    this.treeView1.Nodes["nodeAutomationInterface"].Nodes.Add(newNode2);
                }
                if (!(treeView1.Nodes["nodeAutomationInterface"].Nodes.ContainsKey("form1_nodeAutomationExternalEthernet")))
                {
                    TreeNode newNode3 = new TreeNode("External Ethernet")
                    {
                        ImageKey = "enet.png",
                        Name = "nodeExternalEthernet",
                        SelectedImageKey = "enet.png",
                        Text = Localizer.GetLocalizedUIString("form1_nodeAutomationExternalEthernet"),
                        NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, System.Drawing.FontStyle.Bold)
                    };
                    // External Ethernet is the third and last child added under Automation
                    // Interface.
                    treeView1.Nodes["nodeAutomationInterface"].Nodes.Add(newNode3);
                }
            }
            (this.treeView1.Nodes["nodeAutomationInterface"] as TreeNode).ExpandAll();
        }
        /// <summary>
        /// Remove the Automation Interface node if there is no robot connection
        /// </summary>
        private void RemoveAutomationInterfaceNode()
        {
            // This searches at the root of the tree, where the add method places the node.
            if (this.treeView1.Nodes.ContainsKey("nodeAutomationInterface")) // If the node exists, remove it...
            {
                // Removing a root node shifts the positions of the root nodes after it, so
                // nodeFeedheadIndex is recalculated through GetCurrentFeedHeadIndex right after
                // the removal.
                this.treeView1.Nodes["nodeAutomationInterface"].Remove();
                nodeFeedheadIndex = GetCurrentFeedHeadIndex();
            }
        }
        /// <summary>
        /// Selects a root-level node by key. Setting SelectedNode in WinForms raises BeforeSelect
        /// and AfterSelect, so all the navigation checks and form swapping run as if the user had
        /// clicked the node.
        /// </summary>
        public void GoToNode(String nodeKey)
        {
            this.treeView1.SelectedNode = treeView1.Nodes[nodeKey];
            //validate the node we are going to selected
            if (this.treeView1.SelectedNode == this.treeView1.Nodes["nodeConnect"])
            {
                // When the selection is nodeConnect and a serial link is open, the link is closed
                // with Disconnect(false).
                if (GARSAREXHelper.BLConnection is GARSAREX_SerialConnection && GARSAREXHelper.BLConnection.Connected)
                {
                    GARSAREXHelper.BLConnection.Disconnect(false);
                }
            }
        }
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // BeginUpdate stops the tree from redrawing while the child form is replaced. The
                // finally block always calls EndUpdate and Refresh, even if a form constructor
                // throws.
                this.treeView1.BeginUpdate();
                string nodeName = e.Node.Name;
                // Dispatch uses the node Name rather than its Text, because Text comes from
                // Localizer and changes with the UI language.
                switch (nodeName)
                {
                    // Basics
                    case "nodeConnection":
                        SelectConnectionNode();
                        break;

                    case "nodeSysInfo":
                        SelectSystemInfoNode();
                        break;

                    case "nodeCommunicationStatus":
                        // Each fixed case follows the same pattern: build a new form, parent it to
                        // Panel2, dock it to fill, and pass it to SetAndShowCurrentChildForm to
                        // display it as the current child form.
                        CommunicationStatusForm communicationStatusForm = new CommunicationStatusForm(true)
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(communicationStatusForm);
                        break;

                    case "nodeDeviceNet":
                        // The DeviceNet setup form gets null for its constructor argument when it
                        // is opened from the tree.
                        DeviceNetSetupForm dnetForm = new DeviceNetSetupForm(null)
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(dnetForm);
                        break;

                    case "nodeFeedHeadSettings":
                        // A null wire feeder is passed here. The existing note says the context
                        // menu path creates the backup instead.
                        BusinessLogic.BackupClasses.WireFeeder wire = null; // The context menu creates the backup
                        FeedHeadDiagForm feedHeadDiagForm = new FeedHeadDiagForm(wire)
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(feedHeadDiagForm);
                        break;

                    case "nodeCalibration":
                        CalibrationForm calForm = new CalibrationForm()
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(calForm);
                        break;

                    // Tools
                    case "nodeSnapShot":
                        SnapShot snapShot = new SnapShot()
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(snapShot);
                        break;

                    case "nodeCables":
                        // The variable is typed as the base Form, since only the members every
                        // form has are set here.
                        System.Windows.Forms.Form cableSettingsForm = new PowerWaveManager.CableSettings.CableSettingsForm(null)
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(cableSettingsForm);
                        break;

                    case "nodeErrorLookup":
                        ErrorLookupForm errorForm = new ErrorLookupForm()
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(errorForm);
                        break;

                    case "nodeUSBOperKey":
                        USBKeyForm USBKeyForm1 = new USBKeyForm()
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(USBKeyForm1);
                        break;

                    case "weldView":
                        WeldViewForm weldViewForm = new WeldViewForm()
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(weldViewForm);
                        break;

                    // FeedHead
                    case "nodeUserInterface":
                        // The user-interface form is built with a null interface and zero for both
                        // numeric arguments when it comes from the fixed node.
                        UserInterfaceForm form3 = new UserInterfaceForm((IUserInterface)null, 0, 0)
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(form3);
                        break;

                    case "nodeSetupParameters":
                        SetupParametersForm form4 = new SetupParametersForm((IUserInterface)null)
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(form4);
                        break;

                    case "nodeMiscellaneous":
                        MiscellaneousForm form2 = new MiscellaneousForm(null, null)
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(form2);
                        break;

                    case "nodeBackupRestore":
                        // The backup form receives the machine options that form1Controller reads
                        // when this node is selected.
                        BackupRestoreForm backupRestoreForm = new BackupRestoreForm(form1Controller.GetMachineOptions())
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(backupRestoreForm);
                        // Logs the name of the form that SetAndShowCurrentChildForm has just
                        // installed as currentChildForm.
                        logger.Trace(string.Format("Form1:CloseCurrentChildForm - currentChildForm assigned {0}", currentChildForm.Name));
                        break;

                    case "nodeObserver":
                        // The tree's imageList1 is passed in so the observer screen can use the
                        // same icon set.
                        var observerForm = new Observer.ObserverForm(this.imageList1)
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(observerForm);
                        break;

                    case "nodeArcLink":
                        var arclinkForm = new ArcLinkForm()
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(arclinkForm);
                        break;

                    // ProdMon
                    case "nodeProdMonInstall":
                        var ProdMonInstallForm = new ProdMonInstallForm()
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(ProdMonInstallForm);
                        break;

                    case "nodeProdMonConfig":
                        SelectProdMonConfigForm();
                        break;

                    case "nodeWeldScoreTrain":
                        SelectWeldScoreTrainForm();
                        break;

                    case "nodeVRD":
                        var vrdForm = new VrdForm()
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(vrdForm);
                        break;

                    case "nodeDumbCooler":
                        SelectDumbCooler();
                        break;

                    case "nodeWeldModeSettings":
                        // Whether the controller supports favorites is passed to the weld mode
                        // settings screen when it is built.
                        var WeldModeSettings = new WeldModeSettings(form1Controller.SupportsFavorites)
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(WeldModeSettings);
                        break;

                    case "nodeMQTT":
                        // MQTT is the one fixed case that closes the current child form itself and
                        // shows a wait cursor while the tree is disabled. The inner finally
                        // re-enables the tree and resets the cursor even if the constructor
                        // throws. The exception then goes on to the outer catch.
                        try
                        {
                            Cursor = Cursors.WaitCursor;
                            this.treeView1.Enabled = false;
                            CloseCurrentChildForm();
                            MQTTForm mqttForm = new MQTTForm()
                            {
                                Parent = this.splitContainer1.Panel2,
                                Dock = DockStyle.Fill
                            };

                            SetAndShowCurrentChildForm(mqttForm);
                        }
                        finally
                        {
                            this.treeView1.Enabled = true;
                            Cursor = Cursors.Default;
                        }
                        break;

                    case "nodeAdvMod":
                        // The fixed Advanced Module node uses group 0. Accessory nodes pass their
                        // own accessory.Group through SelectAccessoryNode.
                        var advancedForm = new AdvancedModuleForm(0, false)
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(advancedForm);
                        break;

                    // Names not listed above belong to nodes added at run time. The node is
                    // offered in turn to every handler whose feature the controller reports, and
                    // each shown handler ignores names it does not own.
                    default:

                        if (form1Controller.Accessories.Count > 0)
                        {
                            SelectAccessoryNode(e);
                        }
                        if (form1Controller.HasAnybus)
                        {
                            SelectAnybusNode(e);
                        }
                        // Only children of nodeEthernet go to SelectEthernetNode. Their names are
                        // the module names set by AddEthernetNode.
                        if (e.Node.Parent.Name == "nodeEthernet")
                        {
                            SelectEthernetNode(e);
                        }
                        if (form1Controller.HasWifi)
                        {
                            SelectWiFiForm(e);
                        }
                        if (form1Controller.HasAutomationInterface)
                        {
                            SelectAutomationInterfaceNode(e);
                        }
                        // When uiNodes holds feedhead UI information, the UI-aware handler runs.
                        // Otherwise the feedhead handler that needs no UI data is used.
                        if (uiNodes.Count > 0)
                        {
                            SelectUserInterfaceNode(e);
                        }
                        else
                        {
                            SelectFeedHeadsWithoutUI(e);
                        }

                        break;
                }

            }
            catch (Exception ex)
            {
                // Every failure inside the dispatch is logged and swallowed, so one faulty screen
                // cannot leave the tree stuck in BeginUpdate.
                logger.Error(ex);
            }
            finally
            {
                this.treeView1.EndUpdate();
                this.Refresh();
            }

            // Runs after the tree is redrawn, so the save-directory prompt appears over the newly
            // shown screen.
            if (needToSelectSaveDirectory)
            {
                SetUserPreferences();
            }

            // The serial-number correction runs at most once: on the first selection made while a
            // connection exists. The flag is then cleared and the connection is remembered in chk.
            if (isMachineSerialNumberCheckNeeded && GARSAREXHelper.BLConnection != null)
            {
                form1Controller.CorrectBadSerialNumbersOnTheMachine();
                isMachineSerialNumberCheckNeeded = false;
                chk = GARSAREXHelper.BLConnection;
            }
        }

        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Gray marks a node as unavailable throughout this form, so selecting a gray node is
            // cancelled before any other check.
            if (e.Node.ForeColor == Color.Gray)
            {
                e.Cancel = true;
                return;
            }

            // Hijack the BeforSelect event to see if there are any unsaved changes to the current screen, else nav on from there
            if ((currentUserControl != null) && (currentUserControl.Modified) &&
                  MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_NotApplied"),
                                   Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                  DialogResult.Yes)
            {
                e.Cancel = true; //cancel the select of this node
                return;
            }

            // Test Tab collapse after selection event
            if (e.Node == this.treeView1.Nodes["nodeTools"] || e.Node == this.treeView1.Nodes["nodeSystemSettings"] ||
                e.Node == this.treeView1.Nodes["nodeNetwork"] || e.Node == this.treeView1.Nodes["nodeNetwork"]?.Nodes["nodeEthernet"] ||
                e.Node == this.treeView1.Nodes["nodeFeedHead"] ||
                e.Node == this.treeView1.Nodes["nodeProdMon"] ||
                e.Node == this.treeView1.Nodes["nodeAccessory"]
                )
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    if (node.ForeColor != Color.Gray)
                    {
                        treeView1.SelectedNode = node;
                        e.Cancel = true;
                        return;
                    }
                }
                GoToConnectForm();
                e.Cancel = true;
                return;
            }
            // With a live connection and feedhead UI data, selecting a feedhead group node such as
            // "nodeFeedHead1" jumps to its first child.
            if (uiNodes.Count > 0 && GARSAREXHelper.BLConnection != null && GARSAREXHelper.BLConnection.Connected)
            {
                foreach (UIFeedheadInfoClass feedhead in uiNodes)
                {
                    // Group nodes are named "nodeFeedHead" plus GRPID and sit at the root of the
                    // tree.
                    if (e.Node == this.treeView1.Nodes["nodeFeedHead" + feedhead.GRPID])
                    {
                        this.treeView1.SelectedNode = e.Node.Nodes[0];
                        e.Cancel = true;
                        return; //assume no node is selected, so nothing else gets run, or it is put into a strange state.
                    }
                    else
                    if (feedhead.IsDual && (e.Node == this.treeView1.Nodes["nodeFeedHead" + feedhead.GRPID].Nodes["nodeFeedHead" + feedhead.GRPID + feedhead.FHID1] || e.Node == this.treeView1.Nodes["nodeFeedHead" + feedhead.GRPID].Nodes["nodeFeedHead" + feedhead.GRPID + feedhead.FHID2]))
                    {
                        this.treeView1.SelectedNode = e.Node.Nodes[0];
                        e.Cancel = true;
                        return; //assume no node is selected, so nothing else gets run, or it is put into a strange state.
                    }
                }
            }
            else
            {
                // Without that data, groups are assumed to be numbered from 1 up to
                // NumberOfFeedheads(). For i = 0 the node checked is "nodeFeedHead1", and it
                // redirects to its first non-gray child, or to the connect form if there is none.
                for (int i = 0, j = form1Controller.NumberOfFeedheads(); i < j; i++)
                {
                    int tag = (i + 1);
                    string groupId = tag.ToString();
                    if (e.Node == this.treeView1.Nodes["nodeFeedHead" + groupId])
                    {
                        foreach (TreeNode node in e.Node.Nodes)
                        {
                            if (node.ForeColor != Color.Gray)
                            {
                                treeView1.SelectedNode = node;
                                e.Cancel = true;
                                return;
                            }
                        }
                        GoToConnectForm();
                        e.Cancel = true;
                        return; //assume no node is selected, so nothing else gets run, or it is put into a strange state.
                    }
                }
            }
            // Moving between two user-memory nodes returns early. This skips CloseCurrentChildForm
            // and the panel clearing, so the screen already showing stays in place.
            if (IsPipeFabUserMemoryNode(e.Node) && IsPipeFabUserMemoryNode(treeView1.SelectedNode)) // Ok to do this when already viewing a PipeFab UI
            {
                return;
            }

            // if the user selects the Automation Interface node we want to automatically open the Job Memories for them
            if (e.Node.Name == "nodeAutomationInterface")
            {
                if (treeView1.Nodes.Count == 0)
                {
                    return;
                }
                treeView1.SelectedNode = e.Node.Nodes[0];
                e.Cancel = true;
                return;
            }

            // If the current child form refuses to close, the selection is cancelled. The
            // user-control cleanup below still runs in that case.
            if (!CloseCurrentChildForm())
            {
                e.Cancel = true;
            }
            // Events are unsubscribed before the panel's controls are cleared, so the removed
            // control no longer calls back into this form.
            if (currentUserControl != null)
            {
                UnsubscribePWMUserControlEvents();
                this.splitContainer1.Panel2.Controls.Clear();
                currentUserControl = null;
            }
        }

        /// <summary>
        /// The node's display Text is compared with the four localized user-memory captions, so the
        /// match follows the active UI language and does not use node names.
        /// </summary>
        private bool IsPipeFabUserMemoryNode(TreeNode node)
        {
            return node.Text == Localizer.GetLocalizedUIString("form1_nodeGMAWUserMemories") ||
                node.Text == Localizer.GetLocalizedUIString("form1_nodeGTAWUserMemories") ||
                node.Text == Localizer.GetLocalizedUIString("form1_nodeFCAWUserMemories") ||
                node.Text == Localizer.GetLocalizedUIString("form1_nodeSMAWUserMemories");
        }

        /// <summary>
        /// A connected serial link is stopped and destroyed first, so the connect dialog can open
        /// the port again.
        /// </summary>
        private void SelectConnectionNode()
        {
            // Destroy the physical connection so we can reconnect to the machine with the connection dialog
            if (GARSAREXHelper.BLConnection is GARSAREX_SerialConnection && GARSAREXHelper.BLConnection.Connected)
            {
                StopMonitoringConnectionStatus();
                DestroyTheConnection(false);
            }
            // Connect dialog has been cached and needs to be visible
            // Note: multiple triggers of com port updates occur in treeView1_BeforeSelect, the below fixes a lockup
            if (currentChildForm != null && (currentChildForm.Name == "ConnectForm"))
            {
                logger.Debug(string.Format("Form1.treeView1_AfterSelect already has a ConnectForm instance cached in currentChildForm {0}", currentChildForm == null ? "null" : currentChildForm.ToString()));
                return;
            }
            try
            {
                // Connect dialog hasn't yet been cached. We need to create it.
                DisableTree();
                CloseCurrentChildForm();
                try
                {
                    // The one-time notice in the connect dialog is shown on the first creation
                    // only. The flag is set here and stays true for the rest of this form's life.
                    bool showCiscoMsg;
                    if (haveShownCiscoMsg)
                    {
                        showCiscoMsg = false;
                    }
                    else
                    {
                        haveShownCiscoMsg = true;
                        showCiscoMsg = true;
                    }
                    // Sets up the dialog for embedded use: configure button shown, connection kept
                    // alive, no auto-reconnect, no forced UDP, and the caller's local culture
                    // used.
                    ConnectOptions options = new ConnectOptions();
                    options.Advanced = false; // Hide these controls because not needed for PowerWaveManager
                    options.ShowConfigureButton = true;
                    options.ShowCiscoMessage = showCiscoMsg;
                    options.IsForcedUDP = false;
                    options.DisableAdvanced = false;
                    options.CallerUseLocalCulture = true;
                    options.KeepConnectionAlive = true;
                    options.AutoReconnect = false;

                    // TopLevel = false is what lets a Form be hosted inside a panel. The height
                    // leaves room for tableLayoutPanelUpdater, which is added to Panel2 again
                    // after the form is shown.
                    ConnectForm connectForm = new ConnectForm(options)
                    {   // The below formatting makes the tab look like a native windows control
                        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None,
                        Location = new System.Drawing.Point(0, 0),
                        Visible = false, // Make sure we don't see the connect form since we need to setup event handlers and then explicitly show
                        TopLevel = false,
                        Tag = 0,
                        Parent = this.splitContainer1.Panel2,
                        Dock = DockStyle.Fill,
                        Size = new System.Drawing.Size(splitContainer1.Panel2.Width, splitContainer1.Panel2.Height - tableLayoutPanelUpdater.Height),
                        Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                        cmdCancel = { Visible = false }// We don't want to show the "Cancel" button for GARSAREX.ConnectForm (since this connection dialog is shown as a form in a tree view)
                    };

                    // The begin and end connection events are routed to BeginConnection and
                    // EndConnection on this form.
                    connectForm.OnBeginConnect += new ConnectForm.ConnectionStateHandler(BeginConnection);
                    connectForm.OnEndConnect += new ConnectForm.ConnectionStateHandler(EndConnection);
                    // Detaches the dialog's own ConnectForm_KeyDown handler from its KeyDown event
                    // while the dialog is hosted in the panel.
                    connectForm.KeyDown -= new System.Windows.Forms.KeyEventHandler(connectForm.ConnectForm_KeyDown);
                    // The form is stored as currentChildForm before Show. The early-return check
                    // above depends on this on later selections.
                    this.currentChildForm = connectForm;
                    connectForm.Show();
                    connectForm.Focus();
                    connectForm.Select();
                    // Adds the updater panel back to Panel2 after the connect form.
                    splitContainer1.Panel2.Controls.Add((Control)this.tableLayoutPanelUpdater);
                    logger.Trace(string.Format("Form1:treeView1_AfterSelect - assign {0} to currentChildForm.", currentChildForm.Name));
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // An error whose message starts with "Error reading XML" ends the process with
                    // exit code 1 once the message box is closed.
                    if (ex.Message.StartsWith("Error reading XML"))
                    {
                        System.Environment.Exit(1);
                    }
                }
            }
            finally
            {
                // Re-enables the tree in every case, pairing with the DisableTree call at the
                // start of the try block.
                EnableTree();
            }
        }

        private void SelectSystemInfoNode()
        {
            // Need to check for machine connection here or we might error out in some code nested far below
            if (GARSAREXHelper.BLConnection == null)
            {
                // With no connection, the System Info node is grayed so BeforeSelect refuses it
                // afterwards, and the user is sent to the connect form.
                treeView1.Nodes["nodeSysInfo"].ForeColor = Color.Gray;
                GoToConnectForm();
                return;
            }
            SystemInfoForm systemInfoForm = new SystemInfoForm(null)
            {
                Parent = this.splitContainer1.Panel2,
                Dock = DockStyle.Fill
            };
            SetAndShowCurrentChildForm(systemInfoForm);
        }

        private void SelectProdMonConfigForm()
        {
            try
            {
                // The number of weld tables comes from the machine's weld profile capacity and is
                // passed to the configuration screen.
                int numberOfWeldTables = CommonHelpers.MachineWeldProfileCapacity();
                ProdMonConfigForm pmConfigForm = new ProdMonConfigForm(null, null, null, null, numberOfWeldTables)
                {
                    Parent = this.splitContainer1.Panel2,
                    Dock = DockStyle.Fill
                };
                SetAndShowCurrentChildForm(pmConfigForm);
            }
            catch (System.Exception ex)
            {
                // Failures are shown to the user and logged. The finally block then resets the
                // tree and cursor either way.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                logger.Error(ex);
            }
            finally
            {
                EnableTree();
                this.Cursor = Cursors.Default;
            }

            logger.Trace(string.Format("Form1:treeView1_AfterSelect - assign {0} to currentChildForm.", currentChildForm.Name));
        }
        private void SelectWeldScoreTrainForm()
        {
            try
            {
                // Uses the same weld profile capacity as the production monitoring configuration
                // screen, and passes imageList1 for icons.
                int numberOfWeldTables = CommonHelpers.MachineWeldProfileCapacity();
                WeldScore.WeldScoreTrainForm weldScoreTrainForm = new WeldScore.WeldScoreTrainForm(numberOfWeldTables, imageList1)
                {
                    Parent = this.splitContainer1.Panel2,
                    Dock = DockStyle.Fill
                };
                SetAndShowCurrentChildForm(weldScoreTrainForm);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                logger.Error(ex);
            }
            finally
            {
                EnableTree();
                this.Cursor = Cursors.Default;
            }
            logger.Trace(string.Format("Form1:treeView1_AfterSelect - currentChildForm assigned {0}", currentChildForm.Name));
        }

        private void SelectDumbCooler()
        {
            bool siwiflex = false;
            try
            {
                // Reads the weld controller attribute. If the read throws, siwiflex stays false
                // and the cooler screen is opened instead.
                siwiflex = GARSAREXHelper.BLConnection.ReadBooleanAttribute(form1Controller.WeldControllerModule.wcObj, GARSAREX.ArcLink.Attributes.WeldController.SingleInputMultiWeldInputFlexibility);
            }
            catch (Exception)
            {
                //if the machine does not support the attribute, just ignore it, since we know this is not a 
                //Fusion8, or Fusion10.
            }
            if (siwiflex == true)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("This power source is configured to use a Smart Water Cooler. No Smart Cooler was detected. Please make sure your Smart Cooler is properly connected and reconnect to the power source.");
                sb.Append(System.Environment.NewLine);
                sb.Append("Alternatively, you can remove the Smart Water Cooler requirement if it is no longer needed.");
                sb.Append(System.Environment.NewLine);
                sb.Append(System.Environment.NewLine);
                sb.Append("Click Yes to remove this requirement from your system (if you intend to weld without a Smart Cooler-not recommended)");
                sb.Append(System.Environment.NewLine);
                sb.Append(System.Environment.NewLine);
                sb.Append("Click No to keep this requirement (if you intend to reconnect Smart Cooler to your system later)");
                sb.Append(System.Environment.NewLine);
                // Answering Yes writes false to the same attribute, ignoring any write failure.
                // With either answer the user is sent to the connect form to reconnect.
                if (MessageBox.Show(sb.ToString(), "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        GARSAREXHelper.BLConnection.WriteBooleanAttribute(form1Controller.WeldControllerModule.wcObj, GARSAREX.ArcLink.Attributes.WeldController.SingleInputMultiWeldInputFlexibility, false);
                    }
                    catch (Exception)
                    {
                        //if the machine does not support the attribute, just ignore it, since we know this is not a 
                        //Fusion8, or Fusion10.
                    }
                }

                this.GoToConnectForm();
            }
            else
            {
                // When the attribute is false or unreadable, the cooler form is shown in the usual
                // docked way.
                DumbCooler dumbCoolerForm = new DumbCooler()
                {
                    Parent = this.splitContainer1.Panel2,
                    Dock = DockStyle.Fill
                };
                SetAndShowCurrentChildForm(dumbCoolerForm);
            }
        }
        /// <summary>
        /// Accessory User Control Selection
        /// </summary>
        private void SelectAccessoryNode(TreeViewEventArgs e)
        {

            // Returns at once when the controller lists no accessories. The caller also checks
            // this before calling.
            if(form1Controller.Accessories.Count <= 0)
            {

                return;
            }

            // CoolArc accessories match nodes named "nodeCoolArc" plus GRPID, and all others match
            // "nodeAdvMode" plus GRPID. For example, GRPID 2 gives "nodeCoolArc2". The loop does
            // not stop after a match.
            foreach(AccessoryInfoClass accessory in form1Controller.Accessories)
            {
                if(accessory.IsCoolArc)
                {
                    if(e.Node.Name == "nodeCoolArc" + accessory.GRPID)
                    {
                        // The CoolArc form and the Advanced Module form below both receive the
                        // accessory's Group and false.
                        PowerWaveManager.Accessories.CoolArcForm coolArcForm = new PowerWaveManager.Accessories.CoolArcForm(accessory.Group, false)
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(coolArcForm);
                    }
                }
                else
                {
                    if(e.Node.Name == "nodeAdvMode" + accessory.GRPID)
                    {
                        AdvancedModuleForm form = new AdvancedModuleForm(accessory.Group, false)
                        {
                            Parent = this.splitContainer1.Panel2,
                            Dock = DockStyle.Fill
                        };
                        SetAndShowCurrentChildForm(form);
                    }
                }
            }
        }
        private void SelectAnybusNode(TreeViewEventArgs e)
        {
            // Only the bare "nodeAnyBus" opens the Anybus form. That is the name AddAnyBusNode
            // gives for group 0.
            if (e.Node.Name != "nodeAnyBus")
            {
                return;
            }
            AnyBusForm anybusForm = new AnyBusForm(null)
            {
                Parent = this.splitContainer1.Panel2,
                Dock = DockStyle.Fill
            };
            SetAndShowCurrentChildForm(anybusForm);
        }
    }
}
