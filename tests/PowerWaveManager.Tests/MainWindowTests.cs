/*
 * Tests the main window, Form1, on simulated machines: its start-up tree and status bar,
 * connecting from the command line and from the connect page, the snapshot command, the ArcLink
 * pairing and Bluetooth screens, and the preferences. Each test instance points the registry's
 * SaveDirectory value at a fresh temporary folder in its constructor. In Dispose it disconnects,
 * clears the shared connection, restores or removes that value and deletes the folder. Private
 * members are reached by reflection through Field and ProcessCommandLine. Modal questions that a
 * handler raises are answered by a Windows Forms timer started just before the handler runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using PowerWaveManager;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using Xunit;

namespace PowerWaveManager.Tests
{
    /// <summary>
    /// The main window's jobs, driven through Form1's own methods (a job's modal questions are answered by a timer).
    /// The save directory is set to a temporary folder first, as the program asks for one.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// A new GUID, formatted without hyphens, gives each test instance its own folder, so the
        /// snapshot files of different tests do not mix.
        /// </summary>
        private readonly string saveDirectory = Path.Combine(Path.GetTempPath(), "pwm-tests-" + Guid.NewGuid().ToString("N"));
        private readonly object previousSaveDirectory;

        public MainWindowTests()
        {
            Directory.CreateDirectory(saveDirectory);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PreferencesForm.BaseRegistryKey))
            {
                // The existing value, or null when there is none, is kept so that Dispose can put
                // it back.
                previousSaveDirectory = key.GetValue("SaveDirectory");
                key.SetValue("SaveDirectory", saveDirectory);
            }
        }

        public void Dispose()
        {
            // The helper's connection is shared static state, and disconnecting and clearing it
            // stops the next test from finding this test's machine still connected.
            GARSAREXHelper.BLConnection?.Disconnect();
            GARSAREXHelper.SetConnection(null);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PreferencesForm.BaseRegistryKey))
            {
                // With no earlier value, the test's value is deleted; the false argument stops
                // DeleteValue from throwing if the value is already gone.
                if (previousSaveDirectory != null)
                    key.SetValue("SaveDirectory", previousSaveDirectory);
                else
                    key.DeleteValue("SaveDirectory", false);
            }
            // The delete is recursive because the snapshot test leaves a file in the folder.
            Directory.Delete(saveDirectory, true);
        }

        private static T Field<T>(Form form, string name)
        {
            // Public is included as well, so designer fields are found whether they are declared
            // public or private.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        private static void ProcessCommandLine(Form1 form, params string[] args)
        {
            // The arguments are wrapped in an object array so that the whole string array reaches
            // the method as its single parameter.
            typeof(Form1).GetMethod("ProcessCommandLineArgs", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { args });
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
                // The -ip option connects to the simulated machine at that address before the call
                // returns, so the assertions can check the connection at once.
                ProcessCommandLine(form, "-ip", "127.0.3.1");

                Assert.True(GARSAREXHelper.BLConnection.Connected);
                Assert.Equal("127.0.3.1", GARSAREXHelper.BLConnection.Address);
                // Without a connection the network group has its four screens; the machine adds
                // its Ethernet module and its Anybus module.
                Assert.True(form.treeView1.Nodes["nodeNetwork"].Nodes["nodeEthernet"].Nodes.Count > 0);
                Assert.True(form.treeView1.Nodes["nodeNetwork"].Nodes.ContainsKey("nodeAnyBus"));
                Assert.NotEqual(System.Drawing.Color.Gray, form.treeView1.Nodes["nodeSysInfo"].ForeColor);
                // A power source, not an energy meter: the screens beyond an energy meter's are offered.
                Assert.NotEqual(System.Drawing.Color.Gray, form.treeView1.Nodes["nodeSystemSettings"].Nodes["nodeCalibration"].ForeColor);

                // A later connection from the connect page replaces the command line's, and a machine
                // without an Anybus or Ethernet module (127.0.9.2) has no Anybus or WiFi node.
                GARSAREX.GARSAREX_Connection first = GARSAREXHelper.BLConnection;
                TreeNode nodeConnection = form.treeView1.Nodes["nodeConnection"];
                form.treeView1.SelectedNode = nodeConnection;
                // The form is never shown here, so the test calls the tree's AfterSelect handler
                // itself with the connection node, and that handler opens the connect page as the
                // current child form.
                typeof(Form1).GetMethod("treeView1_AfterSelect", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { form.treeView1, new TreeViewEventArgs(nodeConnection) });
                var connectForm = Field<GARSAREX.ConnectForm>(form, "currentChildForm");
                connectForm.txtAddress.Text = "127.0.9.2";
                // Pressing Enter in the address box connects to the new address, replacing the
                // connection made from the command line.
                connectForm.ConnectForm_KeyDown(connectForm, new KeyEventArgs(Keys.Enter));
                Assert.NotSame(first, GARSAREXHelper.BLConnection);
                Assert.True(GARSAREXHelper.BLConnection.Connected);
                Assert.False(form.treeView1.Nodes["nodeNetwork"].Nodes.ContainsKey("nodeAnyBus"));
                Assert.False(form.treeView1.Nodes["nodeNetwork"].Nodes.ContainsKey("nodeWifi"));
            }
        }

        [Fact]
        public void TheSnapshotCommandSavesEachModuleUnderTheGivenNameInTheSaveDirectory()
        {
            // The machine is reset so that the snapshot is taken from its initial state, whatever
            // earlier tests wrote to it.
            GARSAREX.SimulatedMachine.Reset();
            using (var form = new Form1(new string[0], -1, -1))
            {
                // The name after -snapshot becomes the file name, space included, with the .wss
                // extension, in the save directory the constructor set.
                ProcessCommandLine(form, "-ip", "127.0.7.1", "-snapshot", "cell 7");

                string text = File.ReadAllText(Path.Combine(saveDirectory, "cell 7.wss"));
                Assert.Contains("Dual Schedule Interface", text);
                Assert.Contains("SN U3000000003", text);
            }
        }

        [Fact]
        public void ApplyingThePairingResetsTheConnectionInPlaceAndTheScreenCarriesOn()
        {
            GARSAREX.SimulatedMachine.Reset();
            // Answers the screen's questions (the machine resets; a slot stays empty) with Yes.
            var answer = new Timer { Interval = 50 };
            // The Windows Forms timer ticks on the UI thread, so it fires while a modal dialog's
            // own message loop runs, and it sets Yes on every modal form open at that moment.
            answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
            using (var form = new Form1(new string[0], -1, -1))
            {
                form.Show();
                ProcessCommandLine(form, "-ip", "127.0.7.1");
                // The shown tree opens the screen of the node it selects.
                form.treeView1.SelectedNode = form.treeView1.Nodes["nodeNetwork"].Nodes["nodeArcLink"];
                var arcLink = Field<ArcLinkForm>(form, "currentChildForm");
                Field<TabControl>(arcLink, "tabControl1").SelectedTab = Field<TabPage>(arcLink, "tabPairing");
                var pairing = Field<TreeView>(arcLink, "treePairing");
                // Waits through up to 500 message passes, stopping early once the pairing tree has
                // nodes.
                for (int i = 0; i < 500 && pairing.Nodes.Count == 0; i++)
                    Application.DoEvents();
                // Selects the first child of the tree's first node and the second available pair,
                // then moves the pair across with the move-left handler.
                pairing.SelectedNode = pairing.Nodes[0].Nodes[0];
                Field<ListView>(arcLink, "listAvailablePairs").Items[1].Selected = true;
                typeof(ArcLinkForm).GetMethod("btnMoveLeft_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(arcLink, new object[] { null, EventArgs.Empty });

                // The timer runs only around the apply click, so only the dialogs that click
                // raises are answered.
                answer.Start();
                typeof(ArcLinkForm).GetMethod("btnApplyPairingSettings_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(arcLink, new object[] { null, EventArgs.Empty });
                answer.Stop();

                Assert.Same(arcLink, Field<Form>(form, "currentChildForm"));
                Assert.True(GARSAREXHelper.BLConnection.Connected);
                Assert.Equal(Localizer.GetLocalizedUIString("msg_settingsSuccess"), form.statusLabel.Text);
                Assert.False(form.HandlingError);
                Assert.False(GARSAREXHelper.BLConnection.PauseKeepAlive);
                // The expected value holds 1 in its upper 16 bits and 3002 in its lower 16 bits,
                // which is 65536 + 3002 = 68538.
                Assert.Equal((1u << 16) | 3002u, GARSAREXHelper.BLConnection.ReadLongAttribute(2, 51));
            }
        }

        [Fact]
        public void DisablingBluetoothResetsTheMachineAndTheScreenSurvivesToReportSuccess()
        {
            GARSAREX.SimulatedMachine.Reset();
            // Answers "the machine resets" with Yes and closes the "settings success" that the screen then shows.
            int answered = 0;
            var answer = new Timer { Interval = 50 };
            // Each Yes set on a modal form adds one to the count checked below.
            answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { f.DialogResult = DialogResult.Yes; answered++; });
            using (var form = new Form1(new string[0], -1, -1))
            {
                form.Show();
                ProcessCommandLine(form, "-ip", "127.0.10.1");
                form.treeView1.SelectedNode = form.treeView1.Nodes["nodeNetwork"].Nodes["nodeBlueTooth"];
                var bluetooth = Field<Wifi.BluetoothForm>(form, "currentChildForm");
                var modules = Field<ComboBox>(bluetooth, "comboModuleSelect");
                // Waits up to 500 message passes, stopping once the module list has items.
                for (int i = 0; i < 500 && modules.Items.Count == 0; i++)
                    Application.DoEvents();
                Field<RadioButton>(bluetooth, "rb_BTDisabled").Checked = true;

                answer.Start();
                typeof(Wifi.BluetoothForm).GetMethod("BtnApplyClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bluetooth, new object[] { null, EventArgs.Empty });
                answer.Stop();

                Assert.Same(bluetooth, Field<Form>(form, "currentChildForm"));
                Assert.Equal(2, answered);
                Assert.True(GARSAREXHelper.BLConnection.Connected);
                Assert.True(ReadWiFi.GetBlueToothDisabled(GARSAREXHelper.BLConnection.SearchForObject(GARSAREX.ArcLink.ObjectClass.wifi)));
            }
        }

        [Fact]
        public void PreferencesKeepAChange()
        {
            // The current preference is remembered so the finally block can write it back.
            bool before = PreferencesForm.UserPreferenceIsConvertToMetric;
            try
            {
                // The first form is disposed right after its box is changed, and a second form
                // reads the box back, so the change is kept as soon as the box changes, with no
                // save step.
                using (var prefs = new PreferencesForm())
                    Field<CheckBox>(prefs, "chkConvertToMetric").Checked = !before;
                using (var prefs = new PreferencesForm())
                    Assert.Equal(!before, Field<CheckBox>(prefs, "chkConvertToMetric").Checked);
            }
            finally
            {
                // The preference is stored as 1 or 0 under this value name, so writing it directly
                // restores the starting state.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PreferencesForm.BaseRegistryKey))
                    key.SetValue("chkConvertToMetricEngineeringUnits", before ? 1 : 0);
            }
        }
    }
}
