using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.Wifi
{
    /// <summary>The WiFi module: its state as the module reports it.</summary>
    public class WifiForm : ModuleSettingsForm
    {
        public WifiForm(PowerWaveManager.BusinessLogic.BackupClasses.WiFi wifiSettings)
            : base(Localizer.GetLocalizedUIString("form1_nodeWifi"),
                   () => WiFi.GetStatusAttribute(GARSAREXHelper.GetObjectId(ObjectClass.WiFi), new WiFiModule()))
        {
            Name = "WifiForm";
        }
    }
}
