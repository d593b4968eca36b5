/*
 * Checks that removing the selected row on the USB key form takes that power source, and only it,
 * off the key's allowed list. Two bindings go into the form's private list, the binding source is
 * reset so the grid shows them, and the second row is selected before the private Remove handler
 * is invoked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic.USBClasses;
using Xunit;

namespace PowerWaveManager.BackupAndMonitoringScreens.Tests
{
    /// <summary>The USB operator key screen.</summary>
    public class OperatorKeyTests
    {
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
                // CreateControl creates the form's controls so the grid has rows to select.
                form.CreateControl();
                var grid = (DataGridView)form.Controls.Find("dataGridViewAllowedPowerSources", true)[0];
                // Clearing first leaves Cell12 as the only selected row.
                grid.ClearSelection();
                grid.Rows[1].Selected = true;

                typeof(USBKeyForm).GetMethod("btnRemove_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

                Assert.Equal("Cell11", Assert.Single(allowed).Name);
            }
        }

    }
}
