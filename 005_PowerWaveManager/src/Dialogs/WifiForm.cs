using System.Windows.Forms;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.Wifi
{
    /// <summary>
    /// The WiFi module: the module the machine has (with the Ethernet object of its board) and its
    /// state, as the module reports them, and Add Connection, which opens AddConnectionForm on the
    /// module (it writes the connection there) and reads the module again when a connection was added.
    /// </summary>
    public class WifiForm : ModuleSettingsForm
    {
        public WifiForm(PowerWaveManager.BusinessLogic.BackupClasses.WiFi wifiSettings)
            : base(Localizer.GetLocalizedUIString("form1_nodeWifi"), ReadModule)
        {
            Name = "WifiForm";
            var addConnection = new Button { Text = Localizer.GetLocalizedUIString("wifi_AddConnection"), Dock = DockStyle.Bottom, Height = 30 };
            addConnection.Click += (s, e) =>
            {
                using (var dialog = new AddConnectionForm(GARSAREXHelper.GetObjectId(ObjectClass.WiFi), false))
                {
                    if (dialog.ShowDialog(this) == DialogResult.Yes)
                        RefreshSettings();
                }
            };
            Controls.Add(addConnection);
        }

        private static object ReadModule()
        {
            var module = new WiFiModule { WiFiObjectId = GARSAREXHelper.GetObjectId(ObjectClass.WiFi), EthernetObjectId = GARSAREXHelper.GetWifiEthernetObject() ?? -1 };
            module.ReadFromMachine(module.WiFiObjectId, module.EthernetObjectId).GetAwaiter().GetResult();
            return WiFi.GetStatusAttribute(module.WiFiObjectId, module);
        }
    }
}
