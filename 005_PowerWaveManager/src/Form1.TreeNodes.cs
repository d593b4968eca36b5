/*
 * Builds and prunes the feed-head, user-interface and accessory branches of the main navigation
 * tree at run time. Each added node gets a key made of a fixed prefix plus a suffix derived from
 * the group and feed-head ids. Later calls use that key to find, skip or gray an existing node
 * instead of creating a duplicate. ClearFeedheadNodes records where the plain feed-head root sits
 * and removes the old roots, and the Add methods then insert new roots at that recorded
 * nodeFeedheadIndex, so clearing must come first. Nodes are grayed when the controller reports
 * missing memories or absent feed heads, or when ids are negative, and branches can also be
 * stripped or grayed as a whole.
 */
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PowerWaveManager
{
    /// <summary>
    /// Main ui form for the PowerWave Manager
    /// </summary>
    public partial class Form1 : Form
    {
        #region Load and Initialization Methods
        /// <summary>
        /// Rebuilds the feed-head area as a single user-interface branch when the controller
        /// reports one, then makes sure the advanced-module node under System Settings exists. Tree
        /// changes are batched between BeginUpdate and EndUpdate under a wait cursor. Any exception
        /// goes to HandleError instead of escaping.
        /// </summary>
        private void HandlePipefabAnd300C()
        {
            try
            {
                if (this.form1Controller.HasUserInterface())
                {
                    // The fetched list is kept in uiNodes and the three counts below are stored in
                    // form fields. Only the first entry is turned into tree nodes here, so an
                    // empty list makes uiNodes[0] throw, and that exception is reported through
                    // HandleError.
                    this.uiNodes = this.form1Controller.GetHMIUserInterface();
                    this.Cursor = Cursors.WaitCursor;
                    this.treeView1.BeginUpdate();
                    // The TreeNodeCollection string indexer returns null for a missing key, so
                    // this line needs a root keyed nodeFeedHead; without one the null result
                    // throws and the catch block reports it.
                    this.treeView1.Nodes["nodeFeedHead"].Text = Localizer.GetLocalizedUIString("form1_nodeUserInterface");
                    this.totalUIModuleCount = this.form1Controller.NumberOfUserInterfaces(this.uiNodes);
                    this.singleUIModuleCount = this.form1Controller.NumberOfSingleUserInterfaces(this.uiNodes);
                    this.dualUIModuleCount = this.form1Controller.NumberOfDualUserInterfaces(this.uiNodes);
                    // Clearing must come before the add. It captures the index of the plain
                    // nodeFeedHead root into nodeFeedheadIndex and frees that key, and
                    // AddHMIUserInterfaceNode then inserts its new root at that index without
                    // checking for an existing one.
                    this.ClearFeedheadNodes();
                    this.AddHMIUserInterfaceNode(this.uiNodes[0]);
                }
                // Runs whether or not a user interface was found; the called method checks for its
                // key first, so repeating it adds nothing.
                this.AddPipeFabAdvancedDiagnosticsNode();
            }
            catch (Exception ex)
            {
                this.HandleError(ex, true, null);
            }
            finally
            {
                // Runs on every path, so a failed rebuild still repaints the tree and clears the
                // wait cursor.
                this.treeView1.EndUpdate();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Strips a fixed set of branches from the tree when ReadHelpers.GetObject for object 0 of
        /// class mobyObjStatus returns a value above zero; for zero or less the tree is left
        /// untouched. Only the weld-mode, DeviceNet and feed-head removals are guarded by
        /// ContainsKey. The others assume their nodes exist, because the indexer yields null for a
        /// missing key, Remove on it throws, and nothing here catches that. A second run on the
        /// same tree therefore fails at the first unguarded removal.
        /// </summary>
        private void HandleFlextec()
        {
            if (ReadHelpers.GetObject(0, ObjectClass.mobyObjStatus) > 0)
            {
                this.treeView1.Nodes["nodeSystemSettings"].Nodes["nodeCables"].Remove();
                this.treeView1.Nodes["nodeSystemSettings"].Nodes["nodeCalibration"].Remove();
                if (this.treeView1.Nodes["nodeSystemSettings"].Nodes.ContainsKey("nodeWeldModeSettings"))
                {
                    this.treeView1.Nodes["nodeSystemSettings"].Nodes["nodeWeldModeSettings"].Remove();
                }
                if (this.treeView1.Nodes["nodeNetwork"].Nodes.ContainsKey("nodeDeviceNet"))
                {
                    this.treeView1.Nodes["nodeNetwork"].Nodes["nodeDeviceNet"].Remove();
                }
                // The key tested is the plain nodeFeedHead, since concatenating an empty string
                // adds nothing. Suffixed feed-head roots such as nodeFeedHead1 are not touched
                // here.
                if (this.treeView1.Nodes.ContainsKey("nodeFeedHead" + string.Empty))
                {
                    this.treeView1.Nodes["nodeFeedHead"].Remove();
                }
                this.treeView1.Nodes["nodeTools"].Nodes["nodeUSBOperKey"].Remove();
                this.treeView1.Nodes["nodeTools"].Nodes["nodeBackupRestore"].Remove();
                this.treeView1.Nodes["nodeTools"].Nodes["weldView"].Remove();
                this.treeView1.Nodes["nodeTools"].Nodes["nodeObserver"].Remove();
                this.treeView1.Nodes["nodeProdMon"].Nodes["nodeWeldScoreTrain"].Remove();
            }
        }

        /// <summary>
        /// Removes the feed-head roots by key: the Minus root, the roots for groups 1 through 4 and
        /// the plain root. Roots with any other suffix are left in place. Each root's children are
        /// cleared before the root itself is taken off the tree.
        /// </summary>
        private void ClearFeedheadNodes()
        {
            if (this.treeView1.Nodes.ContainsKey("nodeFeedHeadMinus"))
            {
                this.treeView1.Nodes["nodeFeedHeadMinus"].Nodes.Clear();
                this.treeView1.Nodes.RemoveByKey("nodeFeedHeadMinus");
            }
            if (this.treeView1.Nodes.ContainsKey("nodeFeedHead1"))
            {
                this.treeView1.Nodes["nodeFeedHead1"].Nodes.Clear();
                this.treeView1.Nodes.RemoveByKey("nodeFeedHead1");
            }
            if (this.treeView1.Nodes.ContainsKey("nodeFeedHead2"))
            {
                this.treeView1.Nodes["nodeFeedHead2"].Nodes.Clear();
                this.treeView1.Nodes.RemoveByKey("nodeFeedHead2");
            }
            if (this.treeView1.Nodes.ContainsKey("nodeFeedHead3"))
            {
                this.treeView1.Nodes["nodeFeedHead3"].Nodes.Clear();
                this.treeView1.Nodes.RemoveByKey("nodeFeedHead3");
            }
            if (this.treeView1.Nodes.ContainsKey("nodeFeedHead4"))
            {
                this.treeView1.Nodes["nodeFeedHead4"].Nodes.Clear();
                this.treeView1.Nodes.RemoveByKey("nodeFeedHead4");
            }
            if (this.treeView1.Nodes.ContainsKey("nodeFeedHead" + string.Empty))
            {
                // Only the plain root records its position, and it is read just before that root
                // is removed. Because the suffixed roots are removed first, the index reflects the
                // tree after those removals: roots [A, nodeFeedHead1, nodeFeedHead, B] give 1, not
                // 2. When no plain root exists, the field keeps its earlier value.
                this.nodeFeedheadIndex = this.treeView1.Nodes.IndexOfKey("nodeFeedHead");
                this.treeView1.Nodes["nodeFeedHead" + string.Empty].Nodes.Clear();
                this.treeView1.Nodes.RemoveByKey("nodeFeedHead" + string.Empty);
            }
        }

        /// <summary>
        /// Grays every node in the first three levels of the tree whose Name is not in the list
        /// returned by GetFormsWithoutConnection. Nodes named in that list keep their color, and
        /// nodes deeper than the third level are not visited. This method never restores a color,
        /// so a node grayed earlier stays gray.
        /// </summary>
        private void SetFontInTreeNodes()
        {
            new List<string>();
            List<string> formsWithoutConnection = new List<string>();
            formsWithoutConnection = this.form1Controller.GetFormsWithoutConnection();
            foreach (TreeNode parentNode in this.treeView1.Nodes)
            {
                if (!formsWithoutConnection.Contains(parentNode.Name))
                {
                    parentNode.ForeColor = Color.Gray;
                }
                foreach (TreeNode childNode in parentNode.Nodes)
                {
                    if (!formsWithoutConnection.Contains(childNode.Name))
                    {
                        childNode.ForeColor = Color.Gray;
                    }
                    foreach (TreeNode grandNode in childNode.Nodes)
                    {
                        if (!formsWithoutConnection.Contains(grandNode.Name))
                        {
                            grandNode.ForeColor = Color.Gray;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one feed-head root for a single-head user interface. The root holds Setup
        /// Parameters, User Interface and Feed Head Settings children; it is created on demand, and
        /// any child whose key is already present is skipped. The interface counts only decide the
        /// label suffix, and feedHeadId1 only affects graying.
        /// </summary>
        private void AddSingleUINode(int groupId, int feedHeadId1, int totalUserInterfaceCount, int totalSingleUserInterfaceCount, int totalDualUserInterfaceCount, int totalFeederCount)
        {
            // The key suffix is the group number, Minus for any negative group, or empty when the
            // group and the feed head are both 0. For example, group 2 gives nodeFeedHead2 and
            // nodeSetupParameters2, group -3 gives nodeFeedHeadMinus, and group 0 with feed head 1
            // gives nodeFeedHead0.
            string str4 = groupId.ToString();
            string str = feedHeadId1.ToString();
            if (groupId < 0)
            {
                str4 = "Minus";
            }
            // The feed-head text is used only for the MinusOne test below; it never enters a key.
            if (feedHeadId1 == 1)
            {
                str = "One";
            }
            if (feedHeadId1 < 0)
            {
                str = "MinusOne";
            }
            if ((groupId == 0) && (feedHeadId1 == 0))
            {
                str4 = string.Empty;
            }
            // A number is appended to the root label only when there are several interfaces, at
            // most one of them dual and more than one single. For example, 3 total, 0 dual and 3
            // single with group 2 gives the localized feeder text followed by " 2", while 1 total
            // gives no suffix.
            string str2 = ((totalUserInterfaceCount > 1) && ((totalDualUserInterfaceCount < 2) && (totalSingleUserInterfaceCount > 1))) ? (" " + str4) : string.Empty;
            // Whichever of the three blocks runs first inserts the root at nodeFeedheadIndex; the
            // later blocks find the root and only add their own child. A repeated call with the
            // same ids adds nothing new.
            if (!this.treeView1.Nodes.ContainsKey("nodeFeedHead" + str4) || !this.treeView1.Nodes["nodeFeedHead" + str4].Nodes.ContainsKey("nodeSetupParameters" + str4))
            {
                // The root is bold and its children regular, both built from the tree's font
                // family and size at the time of the call.
                TreeNode node = new TreeNode("Setup Parameters") { ImageKey = "prefs1", Name = "nodeSetupParameters" + str4, SelectedImageKey = "prefs1", Text = Localizer.GetLocalizedUIString("form1_nodeSetupParameters"), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Regular) };
                if (!this.treeView1.Nodes.ContainsKey("nodeFeedHead" + str4))
                {
                    TreeNode node2 = new TreeNode("Wire Feeder") { ImageKey = "feeder1.bmp", Name = "nodeFeedHead" + str4, SelectedImageKey = "feeder1.bmp", Text = Localizer.GetLocalizedUIString("form1_nodeFeedHead") + str2, NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Bold) };
                    this.treeView1.Nodes.Insert(this.nodeFeedheadIndex, node2);
                }
                this.treeView1.Nodes["nodeFeedHead" + str4].Nodes.Add(node);
            }
            if (!this.treeView1.Nodes.ContainsKey("nodeFeedHead" + str4) || !this.treeView1.Nodes["nodeFeedHead" + str4].Nodes.ContainsKey("nodeUserInterface" + str4))
            {
                TreeNode node3 = new TreeNode("User Interface") { ImageKey = "ui_fresh.png", Name = "nodeUserInterface" + str4, SelectedImageKey = "ui_fresh.png", Text = Localizer.GetLocalizedUIString("form1_nodeUserMemories"), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Regular) };
                if (!this.treeView1.Nodes.ContainsKey("nodeFeedHead" + str4))
                {
                    TreeNode node4 = new TreeNode("Wire Feeder") { ImageKey = "feeder1.bmp", Name = "nodeFeedHead" + str4, SelectedImageKey = "feeder1.bmp", Text = Localizer.GetLocalizedUIString("form1_nodeFeedHead") + str2, NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Bold) };
                    this.treeView1.Nodes.Insert(this.nodeFeedheadIndex, node4);
                }
                this.treeView1.Nodes["nodeFeedHead" + str4].Nodes.Add(node3);
            }
            if (!this.treeView1.Nodes.ContainsKey("nodeFeedHead" + str4) || !this.treeView1.Nodes["nodeFeedHead" + str4].Nodes.ContainsKey("nodeFeedHeadSettings" + str4))
            {
                TreeNode node5 = new TreeNode("Feed Head Settings") { ImageKey = "feeder2.bmp", Name = "nodeFeedHeadSettings" + str4, SelectedImageKey = "feeder2.bmp", Text = Localizer.GetLocalizedUIString("form1_nodeFeedHeadSettings"), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Regular) };
                if (!this.treeView1.Nodes.ContainsKey("nodeFeedHead" + str4))
                {
                    TreeNode node6 = new TreeNode("Wire Feeder") { ImageKey = "feeder1.bmp", Name = "nodeFeedHead" + str4, SelectedImageKey = "feeder1.bmp", Text = Localizer.GetLocalizedUIString("form1_nodeFeedHead") + str2, NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Bold) };
                    this.treeView1.Nodes.Insert(this.nodeFeedheadIndex, node6);
                }
                this.treeView1.Nodes["nodeFeedHead" + str4].Nodes.Add(node5);
            }
            // Grays the User Interface child when AreMemoriesPresent reports false for this group
            // and head. The children must already exist at this point, because the keyed lookup
            // would otherwise yield null.
            if (!this.form1Controller.AreMemoriesPresent(groupId, feedHeadId1))
            {
                this.treeView1.Nodes["nodeFeedHead" + str4].Nodes["nodeUserInterface" + str4].ForeColor = Color.Gray;
            }
            // A negative feedHeadId1 grays Feed Head Settings. The root is still expanded fully
            // below, grayed children included.
            if (str == "MinusOne")
            {
                this.treeView1.Nodes["nodeFeedHead" + str4].Nodes["nodeFeedHeadSettings" + str4].ForeColor = Color.Gray;
            }
            this.treeView1.Nodes["nodeFeedHead" + str4].ExpandAll();
        }

        /// <summary>
        /// Adds one feed-head root for a dual-head user interface. The root gets a Setup Parameters
        /// child and two feed-head sub-nodes, each holding its own User Memories and Feed Head
        /// Settings; the sub-nodes are then grayed or expanded according to whether their heads are
        /// present. The group maps to a suffix as in AddSingleUINode, but here the head ids also
        /// enter the sub-node keys. For example, group 1 with heads 1 and 2 yields nodeFeedHead1,
        /// nodeFeedHead1One, nodeFeedHead1Two, nodeUserInterface1One and nodeFeedHeadSettings1Two.
        /// </summary>
        private void AddDualUINode(int groupId, int feedHeadId1, int feedHeadId2, int totalUserInterfaceCount, int totalSingleUserInterfaceCount, int totalDualUserInterfaceCount, int totalFeederCount)
        {
            string str6 = groupId.ToString();
            string str = feedHeadId1.ToString();
            string str2 = feedHeadId2.ToString();
            if (groupId < 0)
            {
                str6 = "Minus";
            }
            if (feedHeadId1 == 1)
            {
                str = "One";
            }
            // Only an id of exactly 1 or 2 becomes a word, and negative ids become MinusOne and
            // MinusTwo. Other positive ids stay as digits, so group 1 with head 3 yields the
            // sub-node key nodeFeedHead13.
            if (feedHeadId2 == 2)
            {
                str2 = "Two";
            }
            if (feedHeadId1 < 0)
            {
                str = "MinusOne";
            }
            if (feedHeadId2 < 0)
            {
                str2 = "MinusTwo";
            }
            // The group suffix is dropped only when the group and both head ids are all 0.
            if ((groupId == 0) && ((feedHeadId1 == 0) && (feedHeadId2 == 0)))
            {
                str6 = string.Empty;
            }
            // The label number is shown only when there are several interfaces, more than one of
            // them dual and none single. For example, 2 total, 2 dual and 0 single with group 1
            // appends " 1".
            string str3 = ((totalUserInterfaceCount > 1) && ((totalDualUserInterfaceCount > 1) && (totalSingleUserInterfaceCount == 0))) ? (" " + str6) : string.Empty;
            if (!this.treeView1.Nodes.ContainsKey("nodeFeedHead" + str6) || !this.treeView1.Nodes.ContainsKey("nodeSetupParameters" + str6))
            {
                TreeNode node = new TreeNode("Setup Parameters") { ImageKey = "prefs1", Name = "nodeSetupParameters" + str6, SelectedImageKey = "prefs1", Text = Localizer.GetLocalizedUIString("form1_nodeSetupParameters"), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Regular) };
                if (!this.treeView1.Nodes.ContainsKey("nodeFeedHead" + str6))
                {
                    TreeNode node2 = new TreeNode("Wire Feeder") { ImageKey = "feeder1.bmp", Name = "nodeFeedHead" + str6, SelectedImageKey = "feeder1.bmp", Text = Localizer.GetLocalizedUIString("form1_nodeFeedHead") + str3, NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Bold) };
                    this.treeView1.Nodes.Insert(this.nodeFeedheadIndex, node2);
                }
                this.treeView1.Nodes["nodeFeedHead" + str6].Nodes.Add(node);
            }
            // The sub-node is built with its two children already attached, so a sub-node created
            // here always passes the Count test further down. Its title comes from the localized
            // format string with 1 as the argument.
            if (!this.treeView1.Nodes.ContainsKey("nodeFeedHead" + str6) || !this.treeView1.Nodes["nodeFeedHead" + str6].Nodes.ContainsKey("nodeFeedHead" + str6 + str))
            {
                // These two children get no NodeFont, so they draw in the tree's own font.
                TreeNode node3 = new TreeNode("Wire Feeder Settings") { ImageKey = "feeder2.bmp", Name = "nodeFeedHeadSettings" + str6 + str, SelectedImageKey = "feeder2.bmp", Text = Localizer.GetLocalizedUIString("form1_nodeFeedHeadSettings") };
                TreeNode node4 = new TreeNode("User Memories") { ImageKey = "ui_fresh.png", Name = "nodeUserInterface" + str6 + str, SelectedImageKey = "ui_fresh.png", Text = Localizer.GetLocalizedUIString("form1_nodeUserMemories") };
                TreeNode node5 = new TreeNode("Feed head 1", new TreeNode[] { node4, node3 }) { ImageKey = "feeder1.bmp", Name = "nodeFeedHead" + str6 + str, SelectedImageKey = "feeder1.bmp", Text = string.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"), 1), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Regular) };
                if (!this.treeView1.Nodes.ContainsKey("nodeFeedHead" + str6))
                {
                    TreeNode node6 = new TreeNode("Wire Feeder") { ImageKey = "feeder1.bmp", Name = "nodeFeedHead" + str6, SelectedImageKey = "feeder1.bmp", Text = Localizer.GetLocalizedUIString("form1_nodeFeedHead") + str3, NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Bold) };
                    this.treeView1.Nodes.Insert(this.nodeFeedheadIndex, node6);
                }
                this.treeView1.Nodes["nodeFeedHead" + str6].Nodes.Add(node5);
            }
            if (!this.treeView1.Nodes.ContainsKey("nodeFeedHead" + str6) || !this.treeView1.Nodes["nodeFeedHead" + str6].Nodes.ContainsKey("nodeFeedHead" + str6 + str2))
            {
                TreeNode node7 = new TreeNode("Wire Feeder Settings") { ImageKey = "feeder2.bmp", Name = "nodeFeedHeadSettings" + str6 + str2, SelectedImageKey = "feeder2.bmp", Text = Localizer.GetLocalizedUIString("form1_nodeFeedHeadSettings") };
                TreeNode node8 = new TreeNode("User Memories") { ImageKey = "ui_fresh.png", Name = "nodeUserInterface" + str6 + str2, SelectedImageKey = "ui_fresh.png", Text = Localizer.GetLocalizedUIString("form1_nodeUserMemories") };
                TreeNode node9 = new TreeNode("Feed head 2", new TreeNode[] { node8, node7 }) { ImageKey = "feeder1.bmp", Name = "nodeFeedHead" + str6 + str2, SelectedImageKey = "feeder1.bmp", Text = string.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"), 2), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Regular) };
                if (!this.treeView1.Nodes.ContainsKey("nodeFeedHead" + str6))
                {
                    TreeNode node10 = new TreeNode("Wire Feeder") { ImageKey = "feeder1.bmp", Name = "nodeFeedHead" + str6, SelectedImageKey = "feeder1.bmp", Text = Localizer.GetLocalizedUIString("form1_nodeFeedHead") + str3, NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Bold) };
                    this.treeView1.Nodes.Insert(this.nodeFeedheadIndex, node10);
                }
                this.treeView1.Nodes["nodeFeedHead" + str6].Nodes.Add(node9);
            }
            // When the controller reports the head absent, the sub-node and both of its children
            // are grayed. The Count test skips a sub-node that has no children.
            if (!this.form1Controller.IsFeedheadPresent(groupId, feedHeadId1) && this.treeView1.Nodes["nodeFeedHead" + str6].Nodes["nodeFeedHead" + str6 + str].Nodes.Count > 0)
            {
                this.treeView1.Nodes["nodeFeedHead" + str6].Nodes["nodeFeedHead" + str6 + str].ForeColor = Color.Gray;
                this.treeView1.Nodes["nodeFeedHead" + str6].Nodes["nodeFeedHead" + str6 + str].Nodes["nodeFeedHeadSettings" + str6 + str].ForeColor = Color.Gray;
                this.treeView1.Nodes["nodeFeedHead" + str6].Nodes["nodeFeedHead" + str6 + str].Nodes["nodeUserInterface" + str6 + str].ForeColor = Color.Gray;
            }
            if (!this.form1Controller.IsFeedheadPresent(groupId, feedHeadId2) && this.treeView1.Nodes["nodeFeedHead" + str6].Nodes["nodeFeedHead" + str6 + str2].Nodes.Count > 0)
            {
                this.treeView1.Nodes["nodeFeedHead" + str6].Nodes["nodeFeedHead" + str6 + str2].ForeColor = Color.Gray;
                this.treeView1.Nodes["nodeFeedHead" + str6].Nodes["nodeFeedHead" + str6 + str2].Nodes["nodeFeedHeadSettings" + str6 + str2].ForeColor = Color.Gray;
                this.treeView1.Nodes["nodeFeedHead" + str6].Nodes["nodeFeedHead" + str6 + str2].Nodes["nodeUserInterface" + str6 + str2].ForeColor = Color.Gray;
            }
            // Only sub-nodes left ungrayed above are expanded. The root itself is expanded one
            // level, so a grayed sub-node stays collapsed.
            if (this.treeView1.Nodes["nodeFeedHead" + str6].Nodes["nodeFeedHead" + str6 + str].ForeColor != Color.Gray)
            {
                this.treeView1.Nodes["nodeFeedHead" + str6].Nodes["nodeFeedHead" + str6 + str].ExpandAll();
            }
            if (this.treeView1.Nodes["nodeFeedHead" + str6].Nodes["nodeFeedHead" + str6 + str2].ForeColor != Color.Gray)
            {
                this.treeView1.Nodes["nodeFeedHead" + str6].Nodes["nodeFeedHead" + str6 + str2].ExpandAll();
            }
            this.treeView1.Nodes["nodeFeedHead" + str6].Expand();
        }

        /// <summary>
        /// Builds the single user-interface root from one UIFeedheadInfoClass entry and inserts it
        /// at nodeFeedheadIndex without checking for an existing node with the same key. Callers
        /// therefore clear the old roots first, as HandlePipefabAnd300C does. Under the root go
        /// Setup Parameters, then a settings node plus GMAW and FCAW memory nodes for each feed
        /// head, then SMAW and GTAW memory nodes.
        /// </summary>
        private void AddHMIUserInterfaceNode(UIFeedheadInfoClass uiInfo)
        {
            string str4 = uiInfo.Group.ToString();
            if (uiInfo.Group < 0)
            {
                str4 = "Minus";
            }
            // The head parts of the keys come from the FHID1 and FHID2 strings as given, replaced
            // by MinusOne or MinusTwo when the matching numeric identifier is negative. For
            // example, group 2 with FeedHeadIdentifier1 of -1 yields
            // nodeUserInterface2MinusOneGMAW.
            string str = uiInfo.FHID1;
            string str2 = uiInfo.FHID2;
            if (uiInfo.FeedHeadIdentifier1 < 0)
            {
                str = "MinusOne";
            }
            if (uiInfo.FeedHeadIdentifier2 < 0)
            {
                str2 = "MinusTwo";
            }
            if ((uiInfo.Group == 0) && ((uiInfo.FeedHeadIdentifier1 == 0) && (uiInfo.FeedHeadIdentifier2 == 0)))
            {
                str4 = string.Empty;
            }
            TreeNode node = new TreeNode("User Interface") { ImageKey = "UI_16x.png", Name = "nodeFeedHead" + str4, SelectedImageKey = "UI_16x.png", Text = Localizer.GetLocalizedUIString("form1_nodeUserInterface"), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Bold) };
            this.treeView1.Nodes.Insert(this.nodeFeedheadIndex, node);
            TreeNode node2 = new TreeNode("Setup Parameters") { ImageKey = "prefs1", Name = "nodeSetupParameters" + str4, SelectedImageKey = "prefs1", Text = Localizer.GetLocalizedUIString("form1_nodeSetupParameters"), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Regular) };
            TreeNode node3 = this.treeView1.Nodes["nodeFeedHead" + str4];
            node3.Nodes.Add(node2);
            TreeNode node4 = new TreeNode("Wire Feeder Settings") { ImageKey = "feeder2.bmp", Name = "nodeFeedHeadSettings" + str4 + str, SelectedImageKey = "feeder2.bmp", Text = Localizer.GetLocalizedUIString("form1_nodeFeedHeadSettings") };
            TreeNode node5 = new TreeNode("Mig User Memories") { ImageKey = "ui_fresh.png", Name = "nodeUserInterface" + str4 + str + "GMAW", SelectedImageKey = "ui_fresh.png", Text = Localizer.GetLocalizedUIString("form1_nodeGMAWUserMemories") };
            TreeNode node6 = new TreeNode("Fcaw User Memories") { ImageKey = "ui_fresh.png", Name = "nodeUserInterface" + str4 + str + "FCAW", SelectedImageKey = "ui_fresh.png", Text = Localizer.GetLocalizedUIString("form1_nodeFCAWUserMemories") };
            // With more than one feed head, the three per-head nodes are wrapped in a Feed head 1
            // sub-node. With one or fewer, they sit directly under the root and no second-head
            // nodes are built.
            if (uiInfo.NumFeedHeads > 1)
            {
                TreeNode value = new TreeNode("Feed head 1", new TreeNode[] { node4, node5, node6 }) { ImageKey = "feeder1.bmp", Name = "nodeFeedHead" + str4 + str, SelectedImageKey = "feeder1.bmp", Text = string.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"), 1), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Regular) };
                node3.Nodes.Add(value);
            }
            else
            {
                node3.Nodes.Add(node4);
                node3.Nodes.Add(node5);
                node3.Nodes.Add(node6);
            }
            if (uiInfo.NumFeedHeads > 1)
            {
                // The variables are reused for the second head, whose keys carry the FHID2 part
                // instead of FHID1.
                node4 = new TreeNode("Wire Feeder Settings") { ImageKey = "feeder2.bmp", Name = "nodeFeedHeadSettings" + str4 + str2, SelectedImageKey = "feeder2.bmp", Text = Localizer.GetLocalizedUIString("form1_nodeFeedHeadSettings") };
                node5 = new TreeNode("Mig User Memories") { ImageKey = "ui_fresh.png", Name = "nodeUserInterface" + str4 + str2 + "GMAW", SelectedImageKey = "ui_fresh.png", Text = Localizer.GetLocalizedUIString("form1_nodeGMAWUserMemories") };
                node6 = new TreeNode("Fcaw User Memories") { ImageKey = "ui_fresh.png", Name = "nodeUserInterface" + str4 + str2 + "FCAW", SelectedImageKey = "ui_fresh.png", Text = Localizer.GetLocalizedUIString("form1_nodeFCAWUserMemories") };
                TreeNode node8 = new TreeNode("Feed head 2", new TreeNode[] { node4, node5, node6 }) { ImageKey = "feeder1.bmp", Name = "nodeFeedHead" + str4 + str2, SelectedImageKey = "feeder1.bmp", Text = string.Format(Localizer.GetLocalizedUIString("form1_nodeFeedHeadX"), 2), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Regular) };
                node3.Nodes.Add(node8);
            }
            // Stick and TIG memory nodes are keyed by the group suffix alone and always sit
            // directly under the root, after any feed-head nodes.
            TreeNode node9 = new TreeNode("Stick User Memories") { ImageKey = "ui_fresh.png", Name = "nodeUserInterface" + str4 + "SMAW", SelectedImageKey = "ui_fresh.png", Text = Localizer.GetLocalizedUIString("form1_nodeSMAWUserMemories") };
            TreeNode node10 = new TreeNode("Tig User Memories") { ImageKey = "ui_fresh.png", Name = "nodeUserInterface" + str4 + "GTAW", SelectedImageKey = "ui_fresh.png", Text = Localizer.GetLocalizedUIString("form1_nodeGTAWUserMemories") };
            node3.Nodes.Add(node9);
            node3.Nodes.Add(node10);
            // Each head sub-node is expanded fully unless it is gray, and the root is then
            // expanded one level.
            if (uiInfo.NumFeedHeads > 1)
            {
                if (node3.Nodes["nodeFeedHead" + str4 + str].ForeColor != Color.Gray)
                {
                    node3.Nodes["nodeFeedHead" + str4 + str].ExpandAll();
                }
                if (node3.Nodes["nodeFeedHead" + str4 + str2].ForeColor != Color.Gray)
                {
                    node3.Nodes["nodeFeedHead" + str4 + str2].ExpandAll();
                }
            }
            node3.Expand();
        }

        /// <summary>
        /// Adds the advanced-module child under System Settings with the key nodeAdvMod; later
        /// calls find that key and add nothing. The System Settings root must exist, since the
        /// indexer yields null otherwise. The key differs from the nodeAdvMode keys that
        /// AddAdvancedModuleNode places under Accessories.
        /// </summary>
        private void AddPipeFabAdvancedDiagnosticsNode()
        {
            if (!this.treeView1.Nodes["nodeSystemSettings"].Nodes.ContainsKey("nodeAdvMod"))
            {
                TreeNode node = new TreeNode("Advanced Module") { ImageKey = "SineWave.png", ImageIndex = 50, Name = "nodeAdvMod", SelectedImageKey = "SineWave.png", SelectedImageIndex = 50, Text = Localizer.GetLocalizedUIString("form1_nodeAdvMod"), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Regular) };
                this.treeView1.Nodes["nodeSystemSettings"].Nodes.Add(node);
            }
        }

        /// <summary>
        /// Returns the position of the first feed-head root found, checking in the order plain, 1,
        /// 2, 3, 4, Minus; if none is found, it returns the slot just after the Network root. For
        /// example, roots [System Settings, nodeFeedHead2, Network] give 1. If neither a feed-head
        /// root nor nodeNetwork exists, IndexOfKey returns -1 and the result is 0.
        /// </summary>
        private int GetCurrentFeedHeadIndex()
        {
            int num;
            if ((num = this.treeView1.Nodes.IndexOfKey("nodeFeedHead")) > -1)
            {
                return num;
            }
            if ((num = this.treeView1.Nodes.IndexOfKey("nodeFeedHead1")) > -1)
            {
                return num;
            }
            if ((num = this.treeView1.Nodes.IndexOfKey("nodeFeedHead2")) > -1)
            {
                return num;
            }
            if ((num = this.treeView1.Nodes.IndexOfKey("nodeFeedHead3")) > -1)
            {
                return num;
            }
            if ((num = this.treeView1.Nodes.IndexOfKey("nodeFeedHead4")) > -1)
            {
                return num;
            }
            if ((num = this.treeView1.Nodes.IndexOfKey("nodeFeedHeadMinus")) > -1)
            {
                return num;
            }
            return (this.treeView1.Nodes.IndexOfKey("nodeNetwork") + 1);
        }

        /// <summary>
        /// Ensures an Accessories root exists, inserting it at nodeAccessoryIndex when missing, and
        /// gives it a Cool Arc child keyed by the group. It then expands the whole Accessories
        /// branch. Repeated calls with the same group add nothing and only reapply the gray color.
        /// </summary>
        private void AddCoolArcNode(int groupId)
        {
            // Group 3 gives nodeCoolArc3 in normal color, any negative group gives
            // nodeCoolArcMinus, and group 0 gives the bare key nodeCoolArc; the last two are
            // grayed below.
            string str = groupId.ToString();
            if (groupId < 0)
            {
                str = "Minus";
            }
            if (groupId == 0)
            {
                str = string.Empty;
            }
            if (!this.treeView1.Nodes.ContainsKey("nodeAccessory"))
            {
                // Accessories is created by whichever of AddCoolArcNode or AddAdvancedModuleNode
                // runs first; the other one finds the key and reuses that root.
                TreeNode node = new TreeNode("Accessories") { ImageKey = "accy.png", ImageIndex = 0x33, Name = "nodeAccessory", SelectedImageKey = "accy.png", SelectedImageIndex = 0x33, Text = Localizer.GetLocalizedUIString("form1_nodeAccessory"), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Bold) };
                this.treeView1.Nodes.Insert(this.nodeAccessoryIndex, node);
            }
            if (!this.treeView1.Nodes["nodeAccessory"].Nodes.ContainsKey("nodeCoolArc" + str))
            {
                TreeNode node2 = new TreeNode("Cool Arc") { ImageKey = "h2o.png", ImageIndex = 0x31, Name = "nodeCoolArc" + str, SelectedImageKey = "h2o.png", SelectedImageIndex = 0x31, Text = Localizer.GetLocalizedUIString("form1_nodeCoolArc"), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Regular) };
                this.treeView1.Nodes["nodeAccessory"].Nodes.Add(node2);
            }
            // Graying is decided by the suffix rather than the id, so every negative group maps to
            // the same grayed nodeCoolArcMinus node.
            if ((str == "Minus") || (str == string.Empty))
            {
                this.treeView1.Nodes["nodeAccessory"].Nodes["nodeCoolArc" + str].ForeColor = Color.Gray;
            }
            this.treeView1.Nodes["nodeAccessory"].ExpandAll();
        }

        /// <summary>
        /// Follows the same flow as AddCoolArcNode for an advanced-module child under Accessories,
        /// keyed nodeAdvMode plus the group suffix. Group 2 gives nodeAdvMode2, group 0 gives
        /// nodeAdvMode, and any negative group gives nodeAdvModeMinus; the last two are grayed.
        /// </summary>
        private void AddAdvancedModuleNode(int groupId)
        {
            string str = groupId.ToString();
            if (groupId < 0)
            {
                str = "Minus";
            }
            if (groupId == 0)
            {
                str = string.Empty;
            }
            if (!this.treeView1.Nodes.ContainsKey("nodeAccessory"))
            {
                TreeNode node = new TreeNode("Accessories") { ImageKey = "accy.png", ImageIndex = 0x33, Name = "nodeAccessory", SelectedImageKey = "accy.png", SelectedImageIndex = 0x33, Text = Localizer.GetLocalizedUIString("form1_nodeAccessory"), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Bold) };
                this.treeView1.Nodes.Insert(this.nodeAccessoryIndex, node);
            }
            if (!this.treeView1.Nodes["nodeAccessory"].Nodes.ContainsKey("nodeAdvMode" + str))
            {
                TreeNode node2 = new TreeNode("Advanced Module") { ImageKey = "SineWave.png", ImageIndex = 50, Name = "nodeAdvMode" + str, SelectedImageKey = "SineWave.png", SelectedImageIndex = 50, Text = Localizer.GetLocalizedUIString("form1_nodeAdvMod"), NodeFont = new System.Drawing.Font(this.treeView1.Font.FontFamily.Name, this.treeView1.Font.Size, FontStyle.Regular) };
                this.treeView1.Nodes["nodeAccessory"].Nodes.Add(node2);
            }
            if ((str == "Minus") || (str == string.Empty))
            {
                this.treeView1.Nodes["nodeAccessory"].Nodes["nodeAdvMode" + str].ForeColor = Color.Gray;
            }
            this.treeView1.Nodes["nodeAccessory"].ExpandAll();
        }
        #endregion
    }
}
