using System.Windows.Forms;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.Wifi
{
    /// <summary>
    /// The WiFi module: its state as the module reports it, and Add Connection, which opens
    /// AddConnectionForm on the module (it writes the connection there) and reads the module
    /// again when a connection was added.
    /// </summary>
    public class WifiForm : ModuleSettingsForm
    {
        public WifiForm(PowerWaveManager.BusinessLogic.BackupClasses.WiFi wifiSettings)
            : base(Localizer.GetLocalizedUIString("form1_nodeWifi"),
                   () => WiFi.GetStatusAttribute(GARSAREXHelper.GetObjectId(ObjectClass.WiFi), new WiFiModule()))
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
    }
}
