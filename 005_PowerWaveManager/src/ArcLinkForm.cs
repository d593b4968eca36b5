/*
 * Shows an ArcLink network in two tabs: a map of mapped components with live diagnostics, and a
 * pairing editor that assigns modules to the slots of master modules and writes them to the
 * machine. On load, the refresh handler rebuilds both trees from the shared ArclinkClass
 * controller, then a background loop polls the selected map component every 500 ms. It fills the
 * five detail rows that the map selection creates. Pairing edits change PairMaster slots in memory
 * through buttons or drag and drop, and every edit rebuilds the pairing tree. Apply writes each
 * master, pauses keep-alive, resets the connection and then restores the UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic.ArclinkClasses;
using GARSAREX.ArcLink;
using GARSAREX;
using GarroRix;
using PowerWaveManager.CustomControls;
using System.Diagnostics;
using System.Threading.Tasks;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager
{
    public class ArcLinkForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Single controller created in the constructor and shared by every handler; it supplies
        /// the mapped component groups, the pair masters with their candidates, and the polled
        /// component data.
        /// </summary>
        private ArclinkClass arclinkController;

        /// <summary>
        /// Created on load once a connection exists; cancelling it ends the polling loop, and it is
        /// cancelled on closing and before a connection reset.
        /// </summary>
        CancellationTokenSource tokenSource = null;

        /// <summary>
        /// Last module told to identify itself, so its indicator can be switched off when the
        /// selection moves or the form closes; null when no indicator is active.
        /// </summary>
        private PairableModule moduleWhoseIndicatorToStop = null;

        /// <summary>
        /// Container for designer components such as the image list; it is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private ImageList imageListforTreeMap;
        private TabControl tabControl1;
        private TabPage tabMapping;
        private TabPage tabPairing;
        private Panel panelMapDetails;
        private PictureBox pictureBoxArcLink;
        private TreeViewProper treeMap;
        private Splitter splitterHorizontal;
        private ListViewDblBuf lstDetails;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader5;
        private ToolStrip toolStripMapping;
        private ToolStripButton btnRefresh;
        private ListViewDblBuf listAvailablePairs;
        private ColumnHeader columnHeaderModuleName;
        private Label lblAvailablePairing;
        private Label lblCurrentPairing;
        private Button btnApplyPairingSettings;
        private TreeViewProper treePairing;
        private Button btnMoveRight;
        private Button btnMoveLeft;
        private TableLayoutPanel tableLayoutPanelPairing;
        private TableLayoutPanel tableLayoutPanelMapping;

        /// <summary>
        /// InitializeComponent must run first because InitializeUI localizes and themes controls
        /// that it creates.
        /// </summary>
        public ArcLinkForm()
        {
            this.InitializeComponent();
            this.InitializeUI();
            this.arclinkController = new ArclinkClass();
        }

        /// <summary>
        /// Replaces the designer's fixed English captions with localized strings and applies the
        /// shared font and theme fixes to the two trees and two lists.
        /// </summary>
        private void InitializeUI()
        {
            GARSAREXFunctions.FixDialogFont(this);
            GARSAREXFunctions.FixWindowTheme(this.treeMap);
            GARSAREXFunctions.FixWindowTheme(this.treePairing);
            GARSAREXFunctions.FixWindowTheme(this.listAvailablePairs);
            GARSAREXFunctions.FixWindowTheme(this.lstDetails);

            this.btnApplyPairingSettings.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");
            this.btnRefresh.Text = Localizer.GetLocalizedUIString("msg_Refresh");
            this.tabMapping.Text = Localizer.GetLocalizedUIString("arclink_tabMapping");
            this.tabPairing.Text = Localizer.GetLocalizedUIString("arclink_tabPairing");
            this.lblAvailablePairing.Text = Localizer.GetLocalizedUIString("arclink_lblAvailablePairing");
            this.lblCurrentPairing.Text = Localizer.GetLocalizedUIString("arclink_lblCurrentPairing");
            this.columnHeader3.Text = Localizer.GetLocalizedUIString("msg_Property");
            this.columnHeader5.Text = Localizer.GetLocalizedUIString("msg_Value");
            this.columnHeaderModuleName.Text = Localizer.GetLocalizedUIString("arclink_hdrModuleName");
        }

        /// <summary>
        /// The form has KeyPreview set, so this sees Ctrl+Alt+Shift+F1 before the focused child
        /// control does; the pairing tab is added only if it is absent, so pressing it twice adds
        /// nothing.
        /// </summary>
        private void ArcLinkForm_KeyDown(object sender, KeyEventArgs e)
        {
            //hidden feature for arclink pairing tab
            if (e.Control && e.Alt && e.Shift && e.KeyCode == Keys.F1)
            {
                if (!this.tabControl1.TabPages.Contains(this.tabPairing))
                {
                    this.tabControl1.TabPages.Add(this.tabPairing);
                }
            }
        }

        private void ArcLinkForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Without a connection, the form shows an information message and returns before
                // the trees are filled or polling starts, so tokenSource stays null.
                if (GARSAREXHelper.BLConnection == null)
                {
                    this.OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                    return;
                }

                // Calls the refresh handler directly to build the map and pairing trees once
                // before polling starts.
                btnRefresh_Click(null, new EventArgs());

                tokenSource = new CancellationTokenSource();
                // Started without await; the async void loop runs on the UI thread between its
                // delays and ends only through the token.
                this.UpdateDisplayAsync(tokenSource.Token);
            }
            catch (ServerException se)
            {
                this.OnServerException(se);
            }
            catch (ArcLinkError ale)
            {
                this.OnArclinkError(ale);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ArcLinkForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the polling loop first so no further component reads are issued while the form
            // shuts down.
            tokenSource?.Cancel();

            // Switches off any identify indicator still active, but only while the connection is
            // up; a failure is only logged so closing is not blocked.
            if (this.moduleWhoseIndicatorToStop != null && GARSAREXHelper.BLConnection.Connected)
            {
                try
                {
                    this.moduleWhoseIndicatorToStop.Identify(false);
                }
                catch (Exception ex)
                {
                    Program.Log(ex, TraceEventType.Error);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // The token source is disposed here rather than on closing, after the loop has
                // already been cancelled.
                if (tokenSource != null)
                {
                    tokenSource.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each pass reads the selected map node's Tag as an object number and fetches its data. It
        /// writes the values into detail rows 0 to 4 in the order ListComponentProperties builds
        /// them, then waits 500 ms. selectedObj starts at -1, so nothing is fetched until a node
        /// with a Tag has been selected.
        /// </summary>
        private async void UpdateDisplayAsync(CancellationToken token)
        {
            int selectedObj = -1;

            while (true)
            {
                if (token.IsCancellationRequested)
                    break;

                try
                {
                    if (this.treeMap.SelectedNode?.Tag != null)
                        selectedObj = Convert.ToInt32(this.treeMap.SelectedNode.Tag);
                    if (selectedObj >= 0) // not the mapswo node
                    {
                        var componentData = await this.arclinkController.GetComponentDataAsync(selectedObj);
                        // Rows exist only after a tagged node was selected; the check avoids
                        // indexing an empty list.
                        if (this.lstDetails.Items.Count > 0)
                        {
                            this.lstDetails.Items[0].SubItems[1].BackColor = Color.FromArgb(GetCPULoadColor(componentData.CPULoad));
                            this.lstDetails.Items[0].SubItems[1].Text = componentData.CPULoad.ToString();
                            this.lstDetails.Items[1].SubItems[1].Text = componentData.PowerupCount.ToString();
                            this.lstDetails.Items[2].SubItems[1].Text = componentData.ResetCount.ToString();
                            this.lstDetails.Items[3].SubItems[1].Text = componentData.EventsLost.ToString();
                            this.lstDetails.Items[4].SubItems[1].Text = componentData.CANLost.ToString();
                        }
                    }
                }
                catch (TaskCanceledException)
                {
                }
                catch (Exception ex)
                {
                    this.OnException(ex);
                }
                finally
                {
                    // Task.Delay throws when the token is cancelled; swallowing that lets the loop
                    // reach its cancellation check and exit instead of surfacing an error.
                    try
                    {
                        await Task.Delay(500, token);
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Blends from green to red with load in percent: the red part is load*255/100 shifted to
        /// bits 16 to 23, and the green part is the remainder shifted to bits 8 to 15. Example: 50
        /// gives red 127 and green 128, so 0x7F8000; 0 gives 0x00FF00 and 100 gives 0xFF0000.
        /// </summary>
        private int GetCPULoadColor(byte cpuLoad)
        {
            return (255 - (cpuLoad * 255) / 100) << 8 | (cpuLoad * 255) / 100 << 16;
        }

        /// <summary>
        /// Rebuilds both views. The pairable module list is refreshed before the pairing tree is
        /// redrawn from it, the pairing tab is added if auto pairing failed, and the object map is
        /// rebuilt last.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The map tree is cleared here and not in PopulateObjectMapTree, so an exception
                // still leaves it empty rather than half filled with stale nodes.
                this.treeMap.BeginUpdate();
                this.treeMap.Nodes.Clear();

                this.arclinkController.RefreshPairableModuleList();
                this.UpdatePairingTreeView();

                this.CheckHidePairingTab();
                this.PopulateObjectMapTree();
            }
            catch (ServerException se)
            {
                this.OnServerException(se);
            }
            catch (ArcLinkError ale)
            {
                this.OnArclinkError(ale);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {
                // Runs on every path so the tree always leaves BeginUpdate mode and the cursor is
                // restored, even after an error.
                this.treeMap.ExpandAll();
                this.treeMap.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the map as a root node, one child per non-empty component group, and one child
        /// per component whose Tag is the object number the polling loop reads. A DIP or seed-group
        /// caption is added as a grandchild without a Tag.
        /// </summary>
        private void PopulateObjectMapTree()
        {
            int groupCount = 0;

            this.AddTopNode();

            var modules = this.arclinkController.MappedObjects;

            // Groups are built here before MappedComponents is enumerated, so each refresh walks
            // freshly grouped data.
            this.arclinkController.CreateMappedObjectGroups();

            foreach (List<ComponentDescriptor> descriptors in this.arclinkController.MappedComponents)
            {
                // Empty groups are skipped without advancing groupCount, so group captions stay
                // consecutive: group sizes 2, 0, 1 produce captions for groups 1 and 2.
                if (descriptors.Count == 0)
                    continue;

                TreeNode node = new TreeNode();
                node.Text = String.Format(Localizer.GetLocalizedUIString("arclink_whichGroup"), (groupCount + 1).ToString());
                node.SelectedImageKey = node.ImageKey = "network";
                // Groups hang under Nodes[0], the root that AddTopNode has just added to the
                // cleared tree.
                this.treeMap.Nodes[0].Nodes.Add(node);
                foreach (ComponentDescriptor desciptor in descriptors)
                {
                    TreeNode topItemSubNode = new TreeNode();
                    node.Nodes.Add(topItemSubNode);
                    topItemSubNode.Tag = desciptor.ObjectNum;
                    topItemSubNode.Text = desciptor.NodeText;
                    topItemSubNode.SelectedImageKey = topItemSubNode.ImageKey = desciptor.ImageKey;
                    // The extra caption node gets no Tag, so selecting it clears the detail list
                    // through treeMap_AfterSelect.
                    if (!String.IsNullOrEmpty(desciptor.DipOrSeedGroupText))
                    {
                        TreeNode topItemSubItmSubNode = new TreeNode();
                        topItemSubNode.Nodes.Add(topItemSubItmSubNode);
                        topItemSubItmSubNode.Text = desciptor.DipOrSeedGroupText;
                        topItemSubItmSubNode.SelectedImageKey = topItemSubItmSubNode.ImageKey = "dips";
                    }
                }
                groupCount++;
            }
        }



        /// <summary>
        /// Adds the root of the map tree, with caption and image key taken from the controller's
        /// auto-mapping check; the root has no Tag, so selecting it shows no details.
        /// </summary>
        private TreeNode AddTopNode()
        {
            TreeNode topItem = new TreeNode();
            this.treeMap.Nodes.Add(topItem);
            this.arclinkController.CheckAutoMapping(out string text, out string image);
            topItem.Text = text;
            topItem.SelectedImageKey = topItem.ImageKey = image;
            return topItem;
        }

        /// <summary>
        /// Only adds the pairing tab; it never removes it, so once shown it stays until the form is
        /// rebuilt.
        /// </summary>
        private void CheckHidePairingTab()
        {
            //only show tab when not all modules were paired
            if (this.arclinkController.FailedAutoPairing())
            {
                if (!this.tabControl1.TabPages.Contains(this.tabPairing))
                {
                    this.tabControl1.TabPages.Add(this.tabPairing);
                }
            }
        }

        #region events
        /// <summary>
        /// Nodes without a Tag (the root, group and caption nodes) clear the rows. The rows are
        /// built once and then reused for each component, because the polling loop only overwrites
        /// their values.
        /// </summary>
        private void treeMap_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.treeMap.SelectedNode?.Tag == null)
            {
                this.lstDetails.Items.Clear();
                return;
            }

            if (this.lstDetails.Items.Count > 0)
            {
                return;
            }

            this.ListComponentProperties();
        }

        #endregion

        /// <summary>
        /// Creates the five rows in the fixed order that UpdateDisplayAsync writes by index: 0 CPU
        /// load, 1 power-up count, 2 reset count, 3 events lost, 4 CAN lost. Changing the order
        /// here requires the same change there.
        /// </summary>
        private void ListComponentProperties()
        {
            ListViewItem item = new ListViewItem();
            // Sub-item styles are ignored unless this is false, so the load row would lose its
            // color, bold font and white text.
            item.UseItemStyleForSubItems = false;
            // Every row gets an empty value sub-item so SubItems[1] exists before polling writes
            // to it.
            item.SubItems.Add(string.Empty);
            item.SubItems[1].Font = new Font(this.lstDetails.Font, FontStyle.Bold);
            item.SubItems[1].ForeColor = Color.White;
            item.Text = Localizer.GetLocalizedUIString("diag_cpuLoad");
            item.ImageKey = "information";
            this.lstDetails.Items.Add(item);

            item = new ListViewItem();
            item.UseItemStyleForSubItems = false;
            item.Text = Localizer.GetLocalizedUIString("diag_numPowerup");
            item.ImageKey = "information";
            item.SubItems.Add(string.Empty);

            this.lstDetails.Items.Add(item);

            item = new ListViewItem();
            item.UseItemStyleForSubItems = false;
            item.Text = Localizer.GetLocalizedUIString("diag_numReset");
            item.ImageKey = "information";
            item.SubItems.Add(string.Empty);
            this.lstDetails.Items.Add(item);

            item = new ListViewItem();
            item.UseItemStyleForSubItems = false;
            item.Text = Localizer.GetLocalizedUIString("diag_eventsLost");
            item.ImageKey = "information";
            item.SubItems.Add(string.Empty);
            this.lstDetails.Items.Add(item);

            item = new ListViewItem();
            item.UseItemStyleForSubItems = false;
            item.Text = Localizer.GetLocalizedUIString("diag_canLost");
            item.ImageKey = "information";
            item.SubItems.Add(string.Empty);
            this.lstDetails.Items.Add(item);
        }

        #region ArcLink pairing

        /// <summary>
        /// Redraws the pairing tree from the controller's masters. It also empties the candidate
        /// list, which stays empty until a slot node is selected again.
        /// </summary>
        private void UpdatePairingTreeView()
        {
            this.treePairing.BeginUpdate();
            this.treePairing.Nodes.Clear();
            this.listAvailablePairs.Items.Clear();

            foreach (var pairMaster in this.arclinkController.PairMasters)
            {
                // The master node gets the master as its Tag; the slot handlers later read that
                // Tag back as a PairMaster.
                this.AddMasterNode(pairMaster, out TreeNode node);
                AddPairedNodesToMasterNode(pairMaster, node);
            }

            this.treePairing.EndUpdate();
        }

        //loops over all paired positions and adds (used or unused) node
        private static void AddPairedNodesToMasterNode(PairMaster masterModule, TreeNode mainNode)
        {
            for (int pairIndex = 0; pairIndex < masterModule.Pairs.Count; pairIndex++)
            {
                TreeNode subNode = new TreeNode();
                mainNode.Nodes.Add(subNode);

                PairableModule paredModule = masterModule.Pairs[pairIndex].CurrentModule;

                // An empty slot gets a null Tag, so selecting it makes DoIdentify switch off any
                // active indicator without starting a new one.
                if (paredModule == null) //<unused>
                {
                    subNode.Text = "<unused>";
                    subNode.SelectedImageKey = subNode.ImageKey = "stop";
                    subNode.Tag = null;
                }
                else
                {
                    // Caption is module name, Ssn and the slot's Group, for example "Name - 5
                    // (Head: 2)".
                    subNode.Text = paredModule.ModuleName + " - " +
                                   paredModule.Ssn.ToString() + " (Head: " + masterModule.Pairs[pairIndex].Group.ToString() + ")";

                    // The same class-to-image mapping is used for masters and candidates; the keys
                    // must exist in the designer's image list.
                    switch (paredModule.ObjectClass)
                    {
                        case ObjectClass.HPM:
                        case ObjectClass.LT_HPM_500:
                        case ObjectClass.LT_HPM_350:
                            subNode.ImageKey = "ui_fresh";
                            break;
                        case ObjectClass.WIRE_FEEDER:
                        case ObjectClass.WIREFEEDER_D_ARCLINK:
                        case ObjectClass.WIREFEEDER_D_WELDCOMM:
                            subNode.ImageKey = "feeder_gears";
                            break;
                        default:
                            subNode.ImageKey = "powersource";
                            break;
                    }

                    subNode.SelectedImageKey = subNode.ImageKey;
                    subNode.Tag = paredModule;
                }
            }
            mainNode.Expand();
        }

        /// <summary>
        /// Creates and adds a root node for a master, with the module as Tag and an image chosen by
        /// object class; it is returned through the out parameter so its slots can be added to it.
        /// </summary>
        private void AddMasterNode(PairableModule module, out TreeNode node)
        {
            node = new TreeNode
            {
                Text = module.ModuleName
            };

            switch (module.ObjectClass)
            {
                case ObjectClass.HPM:
                case ObjectClass.LT_HPM_500:
                case ObjectClass.LT_HPM_350:
                    node.ImageKey = "ui_fresh";
                    break;
                case ObjectClass.WIRE_FEEDER:
                case ObjectClass.WIREFEEDER_D_ARCLINK:
                case ObjectClass.WIREFEEDER_D_WELDCOMM:
                    node.ImageKey = "feeder_gears";
                    break;
                default:
                    node.ImageKey = "powersource";
                    break;
            }

            node.SelectedImageKey = node.ImageKey;
            node.Tag = module;
            this.treePairing.Nodes.Add(node);
        }

        /// <summary>
        /// Every selection change, including the reselection done after each edit, refreshes the
        /// candidates and moves the identify indicator.
        /// </summary>
        private void treePairing_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.DisplayAvailablePairableModules();
        }

        /// <summary>
        /// Identifies the module of the selected node, whether it is a master or a filled slot. For
        /// a slot node only, it lists the master's candidates that pass IsPairCandidateValid.
        /// </summary>
        private void DisplayAvailablePairableModules()
        {
            this.listAvailablePairs.Items.Clear(); //pair candidate list

            if (this.treePairing.SelectedNode == null)
            {
                this.DoIdentify(null);
                return;
            }

            this.DoIdentify((PairableModule)this.treePairing.SelectedNode.Tag);

            // Level 0 is a master node, and only slot nodes at level 1 have a parent whose Tag is
            // a PairMaster.
            if (this.treePairing.SelectedNode.Level != 1) //selected master, don't show candidates
                return;

            PairMaster master = (PairMaster)this.treePairing.SelectedNode.Parent.Tag;

            foreach (PairableModule pairCandidate in master.PairCandidates)
            {
                if (this.IsPairCandidateValid(pairCandidate, master))
                {
                    this.AddCandidateToListView(pairCandidate);
                }
            }
        }

        /// <summary>
        /// Adds one row captioned with name and Ssn; its Tag is the candidate, which the move
        /// button, drag and drop and identify handlers read back.
        /// </summary>
        private void AddCandidateToListView(PairableModule pairCandidate)
        {
            ListViewItem newItem = new ListViewItem();
            newItem.Text = pairCandidate.ModuleName + " - " + pairCandidate.Ssn;
            switch (pairCandidate.ObjectClass)
            {
                case ObjectClass.HPM:
                case ObjectClass.LT_HPM_500:
                case ObjectClass.LT_HPM_350:
                    newItem.ImageKey = "ui_fresh";
                    break;
                case ObjectClass.WIRE_FEEDER:
                case ObjectClass.WIREFEEDER_D_ARCLINK:
                case ObjectClass.WIREFEEDER_D_WELDCOMM:
                    newItem.ImageKey = "feeder_gears";
                    break;
                default:
                    newItem.ImageKey = "powersource";
                    break;
            }
            newItem.Tag = pairCandidate;
            this.listAvailablePairs.Items.Add(newItem);
        }

        /// <summary>
        /// A candidate is rejected if any slot of any master already holds it, or if its SNumber
        /// does not fit the selected slot. Callers must have a level 1 node selected, because its
        /// Index picks the slot.
        /// </summary>
        private bool IsPairCandidateValid(PairableModule pairableCandidate, PairMaster masterModule)
        {
            if (this.IsPairCandidateTaken(pairableCandidate))
            {
                return false;
            }

            if (this.ModuleHasInvalidSNumber(pairableCandidate, masterModule.Pairs[this.treePairing.SelectedNode.Index]))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True only when a slot is given and the candidate's SNumber differs from the slot's,
        /// unless the candidate carries the literal SNumber tested here, which passes for any slot.
        /// A null slot never rejects.
        /// </summary>
        private bool ModuleHasInvalidSNumber(PairableModule candidate, PairableModule.PairInfo pairInfo)
        {
            return pairInfo != null && candidate.SNumber != pairInfo.SNumber && candidate.SNumber != "S31189";
        }

        /// <summary>
        /// Compares by reference against every slot of every master; the inner break ends the slot
        /// scan and the outer one ends the master scan once a match is found.
        /// </summary>
        private bool IsPairCandidateTaken(PairableModule pairableModule)
        {
            bool pairCandidateIsTaken = false;
            //loops over the pair for each candidate
            foreach (var pairMaster in this.arclinkController.PairMasters)
            {
                foreach (PairableModule.PairInfo pair in pairMaster.Pairs)
                {
                    if (pair.CurrentModule == pairableModule)
                    {
                        pairCandidateIsTaken = true;
                        break;
                    }
                }

                if (pairCandidateIsTaken)
                {
                    break;
                }
            }
            return pairCandidateIsTaken;
        }

        /// <summary>
        /// Puts the selected candidate into the selected slot. No validity check is repeated here
        /// because the list only holds candidates that passed IsPairCandidateValid for this slot.
        /// </summary>
        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            if (this.treePairing.SelectedNode == null || this.treePairing.SelectedNode.Level != 1 || this.listAvailablePairs.SelectedItems.Count == 0)
            {
                return;
            }

            PairMaster m = (PairMaster)this.treePairing.SelectedNode.Parent.Tag;
            int index = this.treePairing.SelectedNode.Index;

            m.Pairs[index].CurrentModule = (PairableModule)this.listAvailablePairs.SelectedItems[0].Tag;

            // The rebuild replaces all node objects, so the slot is found again by matching the
            // master Tag and the saved index. Reselecting it raises AfterSelect, which refills the
            // candidate list.
            this.UpdatePairingTreeView();

            for (int k = 0; k < this.treePairing.Nodes.Count; k++)
            {
                if (this.treePairing.Nodes[k].Tag == m && this.treePairing.Nodes[k].Nodes.Count > index)
                {
                    this.treePairing.SelectedNode = this.treePairing.Nodes[k].Nodes[index];
                    this.treePairing.Focus();
                }
            }
        }

        /// <summary>
        /// Empties the selected slot in memory; nothing is sent to the machine until Apply.
        /// </summary>
        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            if (this.treePairing.SelectedNode == null || this.treePairing.SelectedNode.Level != 1)
            {
                return;
            }

            PairMaster masterModule = (PairMaster)this.treePairing.SelectedNode.Parent.Tag;
            int pairInfoIndex = this.treePairing.SelectedNode.Index;

            masterModule.Pairs[pairInfoIndex].CurrentModule = null;

            this.UpdatePairingTreeView();

            for (int k = 0; k < this.treePairing.Nodes.Count; k++)
            {
                if (this.treePairing.Nodes[k].Tag == masterModule && this.treePairing.Nodes[k].Nodes.Count > pairInfoIndex)
                {
                    this.treePairing.SelectedNode = this.treePairing.Nodes[k].Nodes[pairInfoIndex];
                    this.treePairing.Focus();
                }
            }
        }

        /// <summary>
        /// Drags the tree node itself, which arrives as the TreeNode data format in the list's drop
        /// handler.
        /// </summary>
        private void treePairing_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.treePairing.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Accepts the move effect for either a dragged candidate collection or a tree node; other
        /// formats leave the effect at None so no drop occurs.
        /// </summary>
        private void treePairing_DragEnter(object sender, DragEventArgs e)
        {
            for (int i = e.Data.GetFormats().Length - 1, j = 0; j <= i; j++)
            {
                if (e.Data.GetFormats()[j].Equals("System.Windows.Forms.ListView+SelectedListViewItemCollection") ||
                    e.Data.GetFormats()[j].Equals("System.Windows.Forms.TreeNode"))
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
        }

        /// <summary>
        /// Dropping a candidate fills the slot node under the cursor. The screen point is converted
        /// to tree coordinates for the hit test, and the drop is ignored unless the target is a
        /// slot whose SNumber matches the candidate's exactly.
        /// </summary>
        private void treePairing_DragDrop(object sender, DragEventArgs e)
        {
            for (int i = e.Data.GetFormats().Length - 1, j = 0; j <= i; j++)
            {
                if (e.Data.GetFormats()[j].Equals("System.Windows.Forms.ListView+SelectedListViewItemCollection"))
                {
                    // The list has MultiSelect off, so the dragged collection holds the one
                    // selected candidate.
                    ListViewItem lstviewitm = ((ListView.SelectedListViewItemCollection)e.Data.GetData("System.Windows.Forms.ListView+SelectedListViewItemCollection"))[0];

                    TreeNode t = this.treePairing.HitTest(this.treePairing.PointToClient(new Point(e.X, e.Y))).Node;
                    if (t == null)
                    {
                        return;
                    }
                    if (t.Level != 1)
                    {
                        return;
                    }

                    PairMaster m = (PairMaster)t.Parent.Tag;
                    int index = t.Index;

                    if (m.Pairs[index].SNumber != ((PairableModule)lstviewitm.Tag).SNumber)
                    {
                        return;
                    }

                    m.Pairs[index].CurrentModule = (PairableModule)lstviewitm.Tag;

                    this.UpdatePairingTreeView();

                    for (int k = 0; k < this.treePairing.Nodes.Count; k++)
                    {
                        if (this.treePairing.Nodes[k].Tag == m && this.treePairing.Nodes[k].Nodes.Count > index)
                        {
                            this.treePairing.SelectedNode = this.treePairing.Nodes[k].Nodes[index];
                            this.treePairing.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drags the whole selected-items collection, which is why the tree's drop handler reads
        /// item 0 from it.
        /// </summary>
        private void lstAvailablePairs_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.listAvailablePairs.DoDragDrop(this.listAvailablePairs.SelectedItems, DragDropEffects.Move);
        }

        private void lstAvailablePairs_DragEnter(object sender, DragEventArgs e)
        {
            for (int i = e.Data.GetFormats().Length - 1, j = 0; j <= i; j++)
            {
                if (e.Data.GetFormats()[j].Equals("System.Windows.Forms.ListView+SelectedListViewItemCollection") ||
                    e.Data.GetFormats()[j].Equals("System.Windows.Forms.TreeNode"))
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
        }

        /// <summary>
        /// Dropping a slot node on the list empties that slot, the same as the move-right button;
        /// master nodes are ignored by the level check.
        /// </summary>
        private void lstAvailablePairs_DragDrop(object sender, DragEventArgs e)
        {
            for (int i = e.Data.GetFormats().Length - 1, j = 0; j <= i; j++)
            {
                if (e.Data.GetFormats()[j].Equals("System.Windows.Forms.TreeNode"))
                {
                    TreeNode droppedNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
                    if (droppedNode == null)
                    {
                        return;
                    }
                    if (droppedNode.Level != 1)
                    {
                        return;
                    }

                    PairMaster m = (PairMaster)droppedNode.Parent.Tag;
                    int index = droppedNode.Index;

                    m.Pairs[index].CurrentModule = null;

                    this.UpdatePairingTreeView();

                    for (int k = 0; k < this.treePairing.Nodes.Count; k++)
                    {
                        if (this.treePairing.Nodes[k].Tag == m && this.treePairing.Nodes[k].Nodes.Count > index)
                        {
                            this.treePairing.SelectedNode = this.treePairing.Nodes[k].Nodes[index];
                            this.treePairing.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// identify selected module from list and turn off previous identification, set new module to identify
        /// </summary>
        /// <param name="module">null when nothing is selected</param>
        private void DoIdentify(PairableModule module)
        {
            // The old indicator is switched off before the field changes, so at most one module is
            // identifying. The field is set before Identify(true), so even if that call throws,
            // closing will still try to switch the indicator off.
            try
            {
                this.moduleWhoseIndicatorToStop?.Identify(false);
                this.moduleWhoseIndicatorToStop = module;
                module?.Identify(true);
            }
            catch (ServerException se)
            {
                this.OnServerException(se);
            }
            catch (ArcLinkError ale)
            {
                this.OnArclinkError(ale);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
        }

        /// <summary>
        /// With MultiSelect off there is at most one selected item; losing the selection switches
        /// the indicator off.
        /// </summary>
        private void lstAvailablePairs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listAvailablePairs.SelectedItems.Count == 0)
            {
                this.DoIdentify(null);
                return;
            }

            this.DoIdentify((PairableModule)this.listAvailablePairs.SelectedItems[0].Tag);
        }

        #endregion

        /// <summary>
        /// After the reset warning, each master is checked slot by slot. An empty slot asks for
        /// confirmation only while the candidate list has entries, and each master is written after
        /// its own checks. Declining returns at once, so masters already written stay written and
        /// the UI is never disabled.
        /// </summary>
        private void btnApplyPairingSettings_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_MachineReset"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            this.OnSetStatusLabel(string.Empty);

            try
            {
                foreach (PairMaster pm in this.arclinkController.PairMasters)
                {
                    foreach (PairableModule.PairInfo pair in pm.Pairs)
                    {
                        if (pair.CurrentModule == null && this.listAvailablePairs.Items.Count != 0)
                        {
                            if (MessageBox.Show(this, string.Format(Localizer.GetLocalizedUIString("arclink_numPairItems"),
                                    pm.ModuleName), Application.ProductName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            {
                                return;
                            }
                        }
                    }

                    pm.Write();
                }

                // Pauses keep-alive and ordinary error handling before the reset so the expected
                // dropout is not reported as a failure, and blocks the tabs and button meanwhile.
                this.ConfigureUIForReset();

                Thread.Sleep(1000);//we need to give the PowerSource a few ms to complete application reset, otherwise arclink
                                   //will be reinit'em and that will cause a hangup
                this.tokenSource?.Cancel();
                this.OnResetConnection();

                // Success is reported only if the system reports ready after the reset; otherwise
                // the status label stays empty.
                if (GARSAREXHelper.SystemIsReady())
                {
                    this.OnSetStatusLabel(Localizer.GetLocalizedUIString("msg_settingsSuccess"));
                }

                // Every path out of the try block, normal or failed, restores keep-alive and
                // re-enables the controls.
                this.ConfigureUIAfterReset();
            }
            catch (ServerException se)
            {
                this.OnServerException(se);
                this.ConfigureUIAfterReset();
            }
            catch (ArcLinkError ale)
            {
                this.OnArclinkError(ale);
                this.ConfigureUIAfterReset();
            }
            catch (Exception ex)
            {
                this.OnException(ex);
                this.ConfigureUIAfterReset();
            }
        }
        /// <summary>
        /// Counterpart of ConfigureUIForReset; it must follow it on every path, or keep-alive stays
        /// paused and the tabs stay disabled.
        /// </summary>
        private void ConfigureUIAfterReset()
        {
            this.ResumeKeepAliveThreadAndNormalErrorHandling();
            this.tabControl1.Enabled = true;
            this.btnApplyPairingSettings.Enabled = true;
        }
        /// <summary>
        /// Leaves the tabs and apply button disabled until ConfigureUIAfterReset runs.
        /// </summary>
        private void ConfigureUIForReset()
        {
            this.PauseKeepAliveThreadAndNormalErrorHandling();

            this.tabControl1.Enabled = false;
            this.btnApplyPairingSettings.Enabled = false;
        }

        /// <summary>
        /// Builds and lays out the controls and wires their event handlers. The image list keys set
        /// here are the names the code above uses for node and row images, so renaming a key breaks
        /// those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ArcLinkForm));
            this.imageListforTreeMap = new ImageList(this.components);
            this.tabControl1 = new TabControl();
            this.tabMapping = new TabPage();
            this.tableLayoutPanelMapping = new TableLayoutPanel();
            this.toolStripMapping = new ToolStrip();
            this.btnRefresh = new ToolStripButton();
            this.panelMapDetails = new Panel();
            this.treeMap = new TreeViewProper();
            this.splitterHorizontal = new Splitter();
            this.lstDetails = new ListViewDblBuf();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.pictureBoxArcLink = new PictureBox();
            this.tabPairing = new TabPage();
            this.tableLayoutPanelPairing = new TableLayoutPanel();
            this.lblCurrentPairing = new Label();
            this.treePairing = new TreeViewProper();
            this.btnMoveLeft = new Button();
            this.lblAvailablePairing = new Label();
            this.btnApplyPairingSettings = new Button();
            this.listAvailablePairs = new ListViewDblBuf();
            this.columnHeaderModuleName = new ColumnHeader();
            this.btnMoveRight = new Button();
            this.tabControl1.SuspendLayout();
            this.tabMapping.SuspendLayout();
            this.tableLayoutPanelMapping.SuspendLayout();
            this.toolStripMapping.SuspendLayout();
            this.panelMapDetails.SuspendLayout();
            ((ISupportInitialize)this.pictureBoxArcLink).BeginInit();
            this.tabPairing.SuspendLayout();
            this.tableLayoutPanelPairing.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListforTreeMap
            // 
            this.imageListforTreeMap.ImageStream = (ImageListStreamer)resources.GetObject("imageListforTreeMap.ImageStream");
            this.imageListforTreeMap.TransparentColor = Color.Transparent;
            this.imageListforTreeMap.Images.SetKeyName(0, "powersource");
            this.imageListforTreeMap.Images.SetKeyName(1, "connect");
            this.imageListforTreeMap.Images.SetKeyName(2, "disconnect16.png");
            this.imageListforTreeMap.Images.SetKeyName(3, "feeder1.bmp");
            this.imageListforTreeMap.Images.SetKeyName(4, "drive1.bmp");
            this.imageListforTreeMap.Images.SetKeyName(5, "stop");
            this.imageListforTreeMap.Images.SetKeyName(6, "folder_open16.png");
            this.imageListforTreeMap.Images.SetKeyName(7, "play_blue16.png");
            this.imageListforTreeMap.Images.SetKeyName(8, "search16.png");
            this.imageListforTreeMap.Images.SetKeyName(9, "enet");
            this.imageListforTreeMap.Images.SetKeyName(10, "network");
            this.imageListforTreeMap.Images.SetKeyName(11, "dnet.png");
            this.imageListforTreeMap.Images.SetKeyName(12, "calibrate");
            this.imageListforTreeMap.Images.SetKeyName(13, "cables");
            this.imageListforTreeMap.Images.SetKeyName(14, "snapshot");
            this.imageListforTreeMap.Images.SetKeyName(15, "weldview.bmp");
            this.imageListforTreeMap.Images.SetKeyName(16, "wrench_orange");
            this.imageListforTreeMap.Images.SetKeyName(17, "page_edit");
            this.imageListforTreeMap.Images.SetKeyName(18, "table_edit");
            this.imageListforTreeMap.Images.SetKeyName(19, "time");
            this.imageListforTreeMap.Images.SetKeyName(20, "arclink");
            this.imageListforTreeMap.Images.SetKeyName(21, "ui_fresh");
            this.imageListforTreeMap.Images.SetKeyName(22, "dips");
            this.imageListforTreeMap.Images.SetKeyName(23, "feeder_gears");
            this.imageListforTreeMap.Images.SetKeyName(24, "greendot");
            this.imageListforTreeMap.Images.SetKeyName(25, "yellowdot");
            this.imageListforTreeMap.Images.SetKeyName(26, "information");
            this.imageListforTreeMap.Images.SetKeyName(27, "robot");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabMapping);
            this.tabControl1.Controls.Add(this.tabPairing);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(800, 550);
            this.tabControl1.TabIndex = 2;
            // 
            // tabMapping
            // 
            this.tabMapping.Controls.Add(this.tableLayoutPanelMapping);
            this.tabMapping.Location = new Point(4, 22);
            this.tabMapping.Name = "tabMapping";
            this.tabMapping.Padding = new Padding(3);
            this.tabMapping.Size = new Size(792, 524);
            this.tabMapping.TabIndex = 0;
            this.tabMapping.Text = "Mapping status";
            this.tabMapping.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelMapping
            // 
            this.tableLayoutPanelMapping.AutoSize = true;
            this.tableLayoutPanelMapping.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMapping.ColumnCount = 1;
            this.tableLayoutPanelMapping.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMapping.Controls.Add(this.toolStripMapping, 0, 0);
            this.tableLayoutPanelMapping.Controls.Add(this.panelMapDetails, 0, 1);
            this.tableLayoutPanelMapping.Controls.Add(this.pictureBoxArcLink, 0, 2);
            this.tableLayoutPanelMapping.Dock = DockStyle.Fill;
            this.tableLayoutPanelMapping.Location = new Point(3, 3);
            this.tableLayoutPanelMapping.Name = "tableLayoutPanelMapping";
            this.tableLayoutPanelMapping.RowCount = 3;
            this.tableLayoutPanelMapping.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMapping.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMapping.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMapping.Size = new Size(786, 518);
            this.tableLayoutPanelMapping.TabIndex = 4;
            // 
            // toolStripMapping
            // 
            this.toolStripMapping.BackgroundImage = PowerWaveManager.Properties.Resources.toolbarback;
            this.toolStripMapping.BackgroundImageLayout = ImageLayout.Stretch;
            this.toolStripMapping.Items.AddRange(new ToolStripItem[] {
            this.btnRefresh});
            this.toolStripMapping.Location = new Point(0, 0);
            this.toolStripMapping.Name = "toolStripMapping";
            this.toolStripMapping.Size = new Size(786, 25);
            this.toolStripMapping.TabIndex = 2;
            this.toolStripMapping.Text = "toolStrip2";
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoToolTip = false;
            this.btnRefresh.Image = PowerWaveManager.Properties.Resources.view_refresh;
            this.btnRefresh.ImageTransparentColor = Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(66, 22);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // panelMapDetails
            // 
            this.panelMapDetails.AutoSize = true;
            this.panelMapDetails.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelMapDetails.Controls.Add(this.treeMap);
            this.panelMapDetails.Controls.Add(this.splitterHorizontal);
            this.panelMapDetails.Controls.Add(this.lstDetails);
            this.panelMapDetails.Dock = DockStyle.Fill;
            this.panelMapDetails.Location = new Point(3, 28);
            this.panelMapDetails.Name = "panelMapDetails";
            this.panelMapDetails.Size = new Size(780, 447);
            this.panelMapDetails.TabIndex = 3;
            // 
            // treeMap
            // 
            this.treeMap.Dock = DockStyle.Fill;
            this.treeMap.HideSelection = false;
            this.treeMap.ImageIndex = 0;
            this.treeMap.ImageList = this.imageListforTreeMap;
            this.treeMap.Location = new Point(0, 0);
            this.treeMap.Name = "treeMap";
            this.treeMap.SelectedImageIndex = 0;
            this.treeMap.Size = new Size(780, 300);
            this.treeMap.TabIndex = 8;
            this.treeMap.AfterSelect += new TreeViewEventHandler(this.treeMap_AfterSelect);
            // 
            // splitterHorizontal
            // 
            this.splitterHorizontal.BackColor = SystemColors.ControlDark;
            this.splitterHorizontal.Dock = DockStyle.Bottom;
            this.splitterHorizontal.ImeMode = ImeMode.NoControl;
            this.splitterHorizontal.Location = new Point(0, 300);
            this.splitterHorizontal.Name = "splitterHorizontal";
            this.splitterHorizontal.Size = new Size(780, 4);
            this.splitterHorizontal.TabIndex = 7;
            this.splitterHorizontal.TabStop = false;
            // 
            // lstDetails
            // 
            this.lstDetails.AllowColumnReorder = true;
            this.lstDetails.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader5});
            this.lstDetails.Dock = DockStyle.Bottom;
            this.lstDetails.FullRowSelect = true;
            this.lstDetails.HideSelection = false;
            this.lstDetails.Location = new Point(0, 304);
            this.lstDetails.Name = "lstDetails";
            this.lstDetails.Size = new Size(780, 143);
            this.lstDetails.SmallImageList = this.imageListforTreeMap;
            this.lstDetails.TabIndex = 6;
            this.lstDetails.UseCompatibleStateImageBehavior = false;
            this.lstDetails.View = View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Property";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Details";
            this.columnHeader5.Width = 120;
            // 
            // pictureBoxArcLink
            // 
            this.pictureBoxArcLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureBoxArcLink.BackColor = SystemColors.Window;
            this.pictureBoxArcLink.Image = (Image)resources.GetObject("pictureBoxArcLink.Image");
            this.pictureBoxArcLink.ImeMode = ImeMode.NoControl;
            this.pictureBoxArcLink.Location = new Point(655, 481);
            this.pictureBoxArcLink.Name = "pictureBoxArcLink";
            this.pictureBoxArcLink.Size = new Size(128, 34);
            this.pictureBoxArcLink.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxArcLink.TabIndex = 9;
            this.pictureBoxArcLink.TabStop = false;
            // 
            // tabPairing
            // 
            this.tabPairing.Controls.Add(this.tableLayoutPanelPairing);
            this.tabPairing.Location = new Point(4, 22);
            this.tabPairing.Name = "tabPairing";
            this.tabPairing.Padding = new Padding(3);
            this.tabPairing.Size = new Size(792, 524);
            this.tabPairing.TabIndex = 1;
            this.tabPairing.Text = "Pairing setup";
            this.tabPairing.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPairing
            // 
            this.tableLayoutPanelPairing.AutoSize = true;
            this.tableLayoutPanelPairing.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelPairing.ColumnCount = 3;
            this.tableLayoutPanelPairing.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelPairing.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelPairing.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelPairing.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelPairing.Controls.Add(this.lblCurrentPairing, 0, 0);
            this.tableLayoutPanelPairing.Controls.Add(this.treePairing, 0, 1);
            this.tableLayoutPanelPairing.Controls.Add(this.btnMoveLeft, 1, 1);
            this.tableLayoutPanelPairing.Controls.Add(this.lblAvailablePairing, 2, 0);
            this.tableLayoutPanelPairing.Controls.Add(this.btnApplyPairingSettings, 0, 3);
            this.tableLayoutPanelPairing.Controls.Add(this.listAvailablePairs, 2, 1);
            this.tableLayoutPanelPairing.Controls.Add(this.btnMoveRight, 1, 2);
            this.tableLayoutPanelPairing.Dock = DockStyle.Fill;
            this.tableLayoutPanelPairing.Location = new Point(3, 3);
            this.tableLayoutPanelPairing.Name = "tableLayoutPanelPairing";
            this.tableLayoutPanelPairing.RowCount = 4;
            this.tableLayoutPanelPairing.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelPairing.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelPairing.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelPairing.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelPairing.Size = new Size(786, 518);
            this.tableLayoutPanelPairing.TabIndex = 14;
            // 
            // lblCurrentPairing
            // 
            this.lblCurrentPairing.Anchor = AnchorStyles.Left;
            this.lblCurrentPairing.AutoEllipsis = true;
            this.lblCurrentPairing.AutoSize = true;
            this.lblCurrentPairing.Location = new Point(3, 3);
            this.lblCurrentPairing.Margin = new Padding(3);
            this.lblCurrentPairing.Name = "lblCurrentPairing";
            this.lblCurrentPairing.Size = new Size(142, 13);
            this.lblCurrentPairing.TabIndex = 0;
            this.lblCurrentPairing.Text = "Current pairing configuration:";
            // 
            // treePairing
            // 
            this.treePairing.AllowDrop = true;
            this.treePairing.Dock = DockStyle.Fill;
            this.treePairing.HideSelection = false;
            this.treePairing.ImageIndex = 0;
            this.treePairing.ImageList = this.imageListforTreeMap;
            this.treePairing.Location = new Point(3, 22);
            this.treePairing.Name = "treePairing";
            this.tableLayoutPanelPairing.SetRowSpan(this.treePairing, 2);
            this.treePairing.SelectedImageIndex = 0;
            this.treePairing.Size = new Size(370, 458);
            this.treePairing.TabIndex = 11;
            this.treePairing.ItemDrag += new ItemDragEventHandler(this.treePairing_ItemDrag);
            this.treePairing.AfterSelect += new TreeViewEventHandler(this.treePairing_AfterSelect);
            this.treePairing.DragDrop += new DragEventHandler(this.treePairing_DragDrop);
            this.treePairing.DragEnter += new DragEventHandler(this.treePairing_DragEnter);
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.AutoSize = true;
            this.btnMoveLeft.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnMoveLeft.Dock = DockStyle.Bottom;
            this.btnMoveLeft.Image = (Image)resources.GetObject("btnMoveLeft.Image");
            this.btnMoveLeft.Location = new Point(379, 220);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Padding = new Padding(3);
            this.btnMoveLeft.Size = new Size(28, 28);
            this.btnMoveLeft.TabIndex = 12;
            this.btnMoveLeft.UseVisualStyleBackColor = true;
            this.btnMoveLeft.Click += new EventHandler(this.btnMoveLeft_Click);
            // 
            // lblAvailablePairing
            // 
            this.lblAvailablePairing.Anchor = AnchorStyles.Left;
            this.lblAvailablePairing.AutoEllipsis = true;
            this.lblAvailablePairing.AutoSize = true;
            this.lblAvailablePairing.ImeMode = ImeMode.NoControl;
            this.lblAvailablePairing.Location = new Point(413, 3);
            this.lblAvailablePairing.Margin = new Padding(3);
            this.lblAvailablePairing.Name = "lblAvailablePairing";
            this.lblAvailablePairing.Size = new Size(102, 13);
            this.lblAvailablePairing.TabIndex = 8;
            this.lblAvailablePairing.Text = "Available for pairing:";
            // 
            // btnApplyPairingSettings
            // 
            this.btnApplyPairingSettings.Anchor = AnchorStyles.Left;
            this.btnApplyPairingSettings.AutoSize = true;
            this.btnApplyPairingSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnApplyPairingSettings.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.btnApplyPairingSettings.Image = PowerWaveManager.Properties.Resources.go_next;
            this.btnApplyPairingSettings.ImeMode = ImeMode.NoControl;
            this.btnApplyPairingSettings.Location = new Point(3, 486);
            this.btnApplyPairingSettings.Name = "btnApplyPairingSettings";
            this.btnApplyPairingSettings.Padding = new Padding(3);
            this.btnApplyPairingSettings.Size = new Size(121, 29);
            this.btnApplyPairingSettings.TabIndex = 10;
            this.btnApplyPairingSettings.Text = "Apply Settings";
            this.btnApplyPairingSettings.TextAlign = ContentAlignment.MiddleRight;
            this.btnApplyPairingSettings.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnApplyPairingSettings.UseVisualStyleBackColor = true;
            this.btnApplyPairingSettings.Click += new EventHandler(this.btnApplyPairingSettings_Click);
            // 
            // listAvailablePairs
            // 
            this.listAvailablePairs.AllowColumnReorder = true;
            this.listAvailablePairs.AllowDrop = true;
            this.listAvailablePairs.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderModuleName});
            this.listAvailablePairs.Dock = DockStyle.Fill;
            this.listAvailablePairs.FullRowSelect = true;
            this.listAvailablePairs.HideSelection = false;
            this.listAvailablePairs.Location = new Point(413, 22);
            this.listAvailablePairs.MultiSelect = false;
            this.listAvailablePairs.Name = "listAvailablePairs";
            this.tableLayoutPanelPairing.SetRowSpan(this.listAvailablePairs, 2);
            this.listAvailablePairs.Size = new Size(370, 458);
            this.listAvailablePairs.SmallImageList = this.imageListforTreeMap;
            this.listAvailablePairs.TabIndex = 9;
            this.listAvailablePairs.UseCompatibleStateImageBehavior = false;
            this.listAvailablePairs.View = View.Details;
            this.listAvailablePairs.ItemDrag += new ItemDragEventHandler(this.lstAvailablePairs_ItemDrag);
            this.listAvailablePairs.SelectedIndexChanged += new EventHandler(this.lstAvailablePairs_SelectedIndexChanged);
            this.listAvailablePairs.DragDrop += new DragEventHandler(this.lstAvailablePairs_DragDrop);
            this.listAvailablePairs.DragEnter += new DragEventHandler(this.lstAvailablePairs_DragEnter);
            // 
            // columnHeaderModuleName
            // 
            this.columnHeaderModuleName.Text = "Module name";
            this.columnHeaderModuleName.Width = 200;
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.AutoSize = true;
            this.btnMoveRight.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnMoveRight.Dock = DockStyle.Top;
            this.btnMoveRight.Image = (Image)resources.GetObject("btnMoveRight.Image");
            this.btnMoveRight.ImeMode = ImeMode.NoControl;
            this.btnMoveRight.Location = new Point(379, 254);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Padding = new Padding(3);
            this.btnMoveRight.Size = new Size(28, 28);
            this.btnMoveRight.TabIndex = 13;
            this.btnMoveRight.UseVisualStyleBackColor = true;
            this.btnMoveRight.Click += new EventHandler(this.btnMoveRight_Click);
            // 
            // ArcLinkForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(800, 550);
            this.Controls.Add(this.tabControl1);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ArcLinkForm";
            this.Text = " ";
            this.FormClosing += new FormClosingEventHandler(this.ArcLinkForm_FormClosing);
            this.Load += new EventHandler(this.ArcLinkForm_Load);
            this.KeyDown += new KeyEventHandler(this.ArcLinkForm_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabMapping.ResumeLayout(false);
            this.tabMapping.PerformLayout();
            this.tableLayoutPanelMapping.ResumeLayout(false);
            this.tableLayoutPanelMapping.PerformLayout();
            this.toolStripMapping.ResumeLayout(false);
            this.toolStripMapping.PerformLayout();
            this.panelMapDetails.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBoxArcLink).EndInit();
            this.tabPairing.ResumeLayout(false);
            this.tabPairing.PerformLayout();
            this.tableLayoutPanelPairing.ResumeLayout(false);
            this.tableLayoutPanelPairing.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
