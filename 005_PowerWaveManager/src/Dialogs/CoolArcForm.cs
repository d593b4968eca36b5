using PowerWaveManager.BusinessLogic.CoolerClasses;

namespace PowerWaveManager.Accessories
{
    /// <summary>The CoolArc cooler of an accessory group: its pump, flow and temperature settings.</summary>
    public class CoolArcForm : ModuleSettingsForm
    {
        public CoolArcForm(int group, bool fromBackup)
            : base(Localizer.GetLocalizedUIString("form1_nodeCoolArc"), () =>
            {
                var cooler = new CoolArcClass();
                cooler.GetModuleLists();
                cooler.SetSmartWaterCooler();
                cooler.InitializeSettings();
                return cooler;
            })
        {
            Name = "CoolArcForm";
        }
    }
}
