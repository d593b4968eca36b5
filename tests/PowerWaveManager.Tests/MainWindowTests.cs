using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using PowerWaveManager;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using Xunit;

namespace PowerWaveManager.Tests
{
    /// <summary>
    /// The main window's jobs, driven through Form1's own methods (no modal dialog is opened).
    /// The save directory is set to a temporary folder first, as the program asks for one.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private readonly string saveDirectory = Path.Combine(Path.GetTempPath(), "pwm-tests-" + Guid.NewGuid().ToString("N"));
        private readonly object previousSaveDirectory;

        public MainWindowTests()
        {
            Directory.CreateDirectory(saveDirectory);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PreferencesForm.BaseRegistryKey))
            {
                previousSaveDirectory = key.GetValue("SaveDirectory");
                key.SetValue("SaveDirectory", saveDirectory);
            }
        }

        public void Dispose()
        {
            GARSAREXHelper.BLConnection?.Disconnect();
            GARSAREXHelper.SetConnection(null);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PreferencesForm.BaseRegistryKey))
            {
                if (previousSaveDirectory != null)
                    key.SetValue("SaveDirectory", previousSaveDirectory);
                else
                    key.DeleteValue("SaveDirectory", false);
            }
            Directory.Delete(saveDirectory, true);
        }

        private static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        [Fact]
        public void StartShowsTreeVersionAndLanguages()
        {
            using (var form = new Form1(new string[0], -1, -1))
            {
                Assert.Equal("Connection", form.treeView1.Nodes["nodeConnection"].Text);
                Assert.Equal("System Information", form.treeView1.Nodes["nodeSysInfo"].Text);
                Assert.Equal(3, form.treeView1.Nodes["nodeSystemSettings"].Nodes.Count);
                Assert.Equal("Version " + Application.ProductVersion, Field<ToolStripStatusLabel>(form, "lblVersion").Text);
                Assert.Equal("Not connected", Field<ToolStripStatusLabel>(form, "lblConnectedTo").Text);
                Assert.Contains("English", Field<ComboBox>(form, "cbLanguage").Items.Cast<object>());
            }
        }

        [Fact]
        public void ConnectingToASimulatedMachineFillsTheTree()
        {
            using (var form = new Form1(new string[0], -1, -1))
            {
                typeof(Form1).GetMethod("ProcessCommandLineArgs", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { new[] { "-ip", "127.0.3.1" } });

                Assert.True(GARSAREXHelper.BLConnection.Connected);
                Assert.Equal("127.0.3.1", GARSAREXHelper.BLConnection.Address);
                // Without a connection the network group has its four screens; the machine adds
                // its Ethernet module and its Anybus module.
                Assert.True(form.treeView1.Nodes["nodeNetwork"].Nodes["nodeEthernet"].Nodes.Count > 0);
                Assert.True(form.treeView1.Nodes["nodeNetwork"].Nodes.ContainsKey("nodeAnyBus"));
                Assert.NotEqual(System.Drawing.Color.Gray, form.treeView1.Nodes["nodeSysInfo"].ForeColor);

                // A later connection from the connect page replaces the command line's.
                GARSAREX.GARSAREX_Connection first = GARSAREXHelper.BLConnection;
                TreeNode nodeConnection = form.treeView1.Nodes["nodeConnection"];
                form.treeView1.SelectedNode = nodeConnection;
                typeof(Form1).GetMethod("treeView1_AfterSelect", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { form.treeView1, new TreeViewEventArgs(nodeConnection) });
                var connectForm = Field<GARSAREX.ConnectForm>(form, "currentChildForm");
                connectForm.txtAddress.Text = "127.0.3.1";
                connectForm.ConnectForm_KeyDown(connectForm, new KeyEventArgs(Keys.Enter));
                Assert.NotSame(first, GARSAREXHelper.BLConnection);
                Assert.True(GARSAREXHelper.BLConnection.Connected);
            }
        }

        [Fact]
        public void UpdateCheckWithoutUpdaterShowsUpToDate()
        {
            using (var form = new Form1(new string[0], -1, -1))
            {
                var check = (Task<bool>)typeof(Form1).GetMethod("UpdateAvailable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                // The check resumes on the window's message loop, which the test pumps.
                while (!check.IsCompleted)
                    Application.DoEvents();
                Assert.False(check.Result);
                Assert.NotNull(Field<PictureBox>(form, "pictureBoxUpdateStatus").Image);
            }
        }

        private static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void AboutShowsTheProgramAndPreferencesKeepAChange()
        {
            using (var about = new AboutForm())
            {
                Assert.Equal("Copyright © Zalberix Electric", Control<Label>(about, "lblCopyright").Text);
                Assert.Equal("Release date: December 13 2026", Control<Label>(about, "lblReleaseDate").Text);
            }

            bool before = PreferencesForm.UserPreferenceIsConvertToMetric;
            try
            {
                using (var prefs = new PreferencesForm())
                    Control<CheckBox>(prefs, "chkConvertToMetric").Checked = !before;
                using (var prefs = new PreferencesForm())
                    Assert.Equal(!before, Control<CheckBox>(prefs, "chkConvertToMetric").Checked);
            }
            finally
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PreferencesForm.BaseRegistryKey))
                    key.SetValue("chkConvertToMetricEngineeringUnits", before ? 1 : 0);
            }
        }
    }
}
