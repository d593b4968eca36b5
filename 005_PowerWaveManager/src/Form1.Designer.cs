using System.Windows.Forms;
using PowerWaveManager.CustomControls;
using PowerWaveManager.Properties;

namespace PowerWaveManager
{
    public partial class Form1
    {
        /// <summary>
        /// The main window: the tree of screens on the left, the current screen on the right with
        /// the update check below it, the language box, Preferences and About at the bottom, and
        /// the status bar. The tree holds the nodes every machine has; Form1 adds the rest once
        /// connected. The texts are set from the string table by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new StatusStrip();
            this.lblConnectLight = new ToolStripStatusLabel();
            this.lblConnectedTo = new ToolStripStatusLabel();
            this.statusLabel = new ToolStripStatusLabel();
            this.lblVersion = new ToolStripStatusLabel();
            this.imageList1 = new ImageList(this.components);
            this.imageListPMEnable = new ImageList(this.components);
            this.splitContainer1 = new SplitContainer();
            this.treeView1 = new TreeViewProper();
            this.tableLayoutPanelUpdater = new TableLayoutPanel();
            this.checkForUpdatesButton = new Button();
            this.pictureBoxUpdateStatus = new PictureBox();
            this.panelBottom = new Panel();
            this.tableLayoutPanelBottom = new TableLayoutPanel();
            this.tableLayoutPanelConfig = new TableLayoutPanel();
            this.lblLanguage = new Label();
            this.cbLanguage = new ComboBox();
            this.btnPreferences = new Button();
            this.btnAbout = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelBannerMessage = new Label();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanelUpdater.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.tableLayoutPanelConfig.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.lblConnectLight, this.lblConnectedTo, this.statusLabel, this.lblVersion });
            this.statusStrip1.Name = "statusStrip1";
            this.lblConnectLight.Image = Resources.graydot;
            this.lblConnectLight.Name = "lblConnectLight";
            this.lblConnectedTo.Name = "lblConnectedTo";
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVersion.Name = "lblVersion";
            //
            // imageList1, imageListPMEnable
            //
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListPMEnable.ColorDepth = ColorDepth.Depth32Bit;
            this.imageListPMEnable.ImageSize = new System.Drawing.Size(16, 16);
            //
            // splitContainer1
            //
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanelUpdater);
            this.splitContainer1.Size = new System.Drawing.Size(1024, 640);
            this.splitContainer1.SplitterDistance = 260;
            //
            // treeView1
            //
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Name = "treeView1";
            this.treeView1.Nodes.AddRange(new TreeNode[]
            {
                Node("nodeConnection"),
                Node("nodeSysInfo"),
                Node("nodeSystemSettings", Node("nodeCalibration"), Node("nodeCables"), Node("nodeMiscellaneous")),
                Node("nodeNetwork", Node("nodeEthernet"), Node("nodeDeviceNet"), Node("nodeArcLink"), Node("nodeCommunicationStatus")),
                Node("nodeFeedHead", Node("nodeFeedHeadSettings"), Node("nodeUserInterface"), Node("nodeSetupParameters")),
                Node("nodeTools", Node("nodeErrorLookup"), Node("nodeUSBOperKey"), Node("nodeSnapShot"), Node("nodeBackupRestore"), Node("weldView"), Node("nodeObserver")),
                Node("nodeProdMon", Node("nodeProdMonInstall"), Node("nodeProdMonConfig"), Node("nodeWeldScoreTrain")),
            });
            this.treeView1.BeforeSelect += new TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            //
            // tableLayoutPanelUpdater: the update check, below the current screen
            //
            this.tableLayoutPanelUpdater.AutoSize = true;
            this.tableLayoutPanelUpdater.ColumnCount = 3;
            this.tableLayoutPanelUpdater.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelUpdater.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelUpdater.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelUpdater.Controls.Add(this.checkForUpdatesButton, 1, 0);
            this.tableLayoutPanelUpdater.Controls.Add(this.pictureBoxUpdateStatus, 2, 0);
            this.tableLayoutPanelUpdater.Dock = DockStyle.Bottom;
            this.tableLayoutPanelUpdater.Name = "tableLayoutPanelUpdater";
            this.tableLayoutPanelUpdater.RowCount = 1;
            this.checkForUpdatesButton.AutoSize = true;
            this.checkForUpdatesButton.Name = "checkForUpdatesButton";
            this.checkForUpdatesButton.Click += new System.EventHandler(this.checkForUpdatesButton_Click);
            this.pictureBoxUpdateStatus.Name = "pictureBoxUpdateStatus";
            this.pictureBoxUpdateStatus.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxUpdateStatus.SizeMode = PictureBoxSizeMode.CenterImage;
            //
            // panelBottom: language, Preferences and About
            //
            this.panelBottom.AutoSize = true;
            this.panelBottom.Controls.Add(this.tableLayoutPanelBottom);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.tableLayoutPanelBottom.AutoSize = true;
            this.tableLayoutPanelBottom.ColumnCount = 1;
            this.tableLayoutPanelBottom.Controls.Add(this.tableLayoutPanelConfig, 0, 0);
            this.tableLayoutPanelBottom.Dock = DockStyle.Top;
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 1;
            this.tableLayoutPanelConfig.AutoSize = true;
            this.tableLayoutPanelConfig.ColumnCount = 5;
            this.tableLayoutPanelConfig.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelConfig.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelConfig.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelConfig.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelConfig.Controls.Add(this.lblLanguage, 0, 0);
            this.tableLayoutPanelConfig.Controls.Add(this.cbLanguage, 1, 0);
            this.tableLayoutPanelConfig.Controls.Add(this.btnPreferences, 3, 0);
            this.tableLayoutPanelConfig.Controls.Add(this.btnAbout, 4, 0);
            this.tableLayoutPanelConfig.Dock = DockStyle.Fill;
            this.tableLayoutPanelConfig.Name = "tableLayoutPanelConfig";
            this.tableLayoutPanelConfig.RowCount = 1;
            this.lblLanguage.Anchor = AnchorStyles.Left;
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Name = "lblLanguage";
            this.cbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(160, 21);
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
            this.btnPreferences.AutoSize = true;
            this.btnPreferences.Name = "btnPreferences";
            this.btnPreferences.Click += new System.EventHandler(this.btnPreferences_Click);
            this.btnAbout.AutoSize = true;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            //
            // tableLayoutPanel1: the banner above the screens
            //
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.labelBannerMessage, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.labelBannerMessage.AutoSize = true;
            this.labelBannerMessage.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.labelBannerMessage.Name = "labelBannerMessage";
            //
            // Form1
            //
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.statusStrip1);
            this.KeyPreview = true;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Deactivate += new System.EventHandler(this.Form1_Deactivate);
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.KeyDown += new KeyEventHandler(this.Form1_KeyDown);
            this.KeyUp += new KeyEventHandler(this.Form1_KeyUp);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanelUpdater.ResumeLayout(false);
            this.tableLayoutPanelUpdater.PerformLayout();
            this.tableLayoutPanelConfig.ResumeLayout(false);
            this.tableLayoutPanelConfig.PerformLayout();
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.tableLayoutPanelBottom.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>A tree node named <paramref name="name"/>; its text comes from InitializeTreeView.</summary>
        private static TreeNode Node(string name, params TreeNode[] children)
        {
            return new TreeNode(name, children) { Name = name };
        }
    }
}
