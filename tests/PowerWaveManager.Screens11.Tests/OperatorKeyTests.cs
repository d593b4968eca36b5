using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic.USBClasses;
using Xunit;

namespace PowerWaveManager.Screens11.Tests
{
    /// <summary>The operator key file that the USB operator key screen saves and opens.</summary>
    public class OperatorKeyTests
    {
        [Fact]
        public void AnOperatorKeyReadsBackWithItsPowerSourcesAndAccess()
        {
            string file = Path.GetTempFileName();
            var key = new USBOperatorKey { OperatorID = "op11", USBDriveSerialNumber = "n/a" };
            key.listPwrSrc.Add(new USBAccessPowerSource { MachineName = "Cell11", IPAddress = "127.0.11.1", AccessLevel = "Supervisor" });
            key.WriteToFile(file);

            var read = new USBOperatorKey();
            string error = string.Empty;
            Assert.True(read.ReadFile(file, ref error));
            Assert.Equal("op11", read.OperatorID);
            Assert.Equal("Supervisor", Assert.Single(read.listPwrSrc).AccessLevel);
        }

        [Fact]
        public void APowerSourceRemovedOnTheScreenLeavesTheKey()
        {
            Machine.Connect();
            using (var form = new USBKeyForm())
            {
                Func<string, object> field = name => typeof(USBKeyForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                var allowed = (List<PowerSourceBinding>)field("allowedPowerSources");
                allowed.Add(new PowerSourceBinding { Name = "Cell11", KeyPS = new USBAccessPowerSource() });
                allowed.Add(new PowerSourceBinding { Name = "Cell12", KeyPS = new USBAccessPowerSource() });
                ((BindingSource)field("bindingSourceAllowedPS")).ResetBindings(true);
                form.CreateControl();
                var grid = (DataGridView)form.Controls.Find("dataGridViewAllowedPowerSources", true)[0];
                grid.ClearSelection();
                grid.Rows[1].Selected = true;

                typeof(USBKeyForm).GetMethod("btnRemove_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

                Assert.Equal("Cell11", Assert.Single(allowed).Name);
            }
        }

        [Fact]
        public void AFileThatIsNoOperatorKeyIsRefusedWithItsReason()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "no key");
            string error = string.Empty;
            Assert.False(new USBOperatorKey().ReadFile(file, ref error));
            Assert.StartsWith(file, error);
        }
    }
}
