using System.Windows.Forms;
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
                return new CoolArcSettings(cooler);
            })
        {
            Name = "CoolArcForm";
            var btnApply = new Button { Text = Localizer.GetLocalizedUIString("msg_ApplySettings"), Dock = DockStyle.Bottom };
            btnApply.Click += (s, e) =>
            {
                ((CoolArcSettings)propertyGrid.SelectedObject).Apply();
                RefreshSettings();
            };
            Controls.Add(btnApply);
            // Changes are offered only where the cooler's settings can be written: a weld
            // controller to write them with, as ApplySettings takes.
            propertyGrid.SelectedObjectsChanged += (s, e) => btnApply.Enabled = (propertyGrid.SelectedObject as CoolArcSettings)?.Cooler.HasValidWeldController(0) == true;
        }

        /// <summary>The settings the screen edits, as CoolArcClass reads and applies them.</summary>
        public class CoolArcSettings
        {
            internal readonly CoolArcClass Cooler;

            public CoolArcSettings(CoolArcClass cooler)
            {
                Cooler = cooler;
                CoolingTime = cooler.CoolerOnTime;
                FlowErrorDelay = cooler.FlowErrorDelay;
                PumpOnDelay = cooler.PumpOnDelay;
                ForceSmartCooler = cooler.HasValidCoolerModule && cooler.FaultIfNoSmartCooler;
            }

            public decimal CoolingTime { get; set; }
            public decimal FlowErrorDelay { get; set; }
            public decimal PumpOnDelay { get; set; }
            public bool ForceSmartCooler { get; set; }
            public decimal WaterTemperature { get { return Cooler.WaterTemperature; } }

            public void Apply()
            {
                Cooler.ApplySettings(0, CoolingTime.ToString(), FlowErrorDelay.ToString(), PumpOnDelay.ToString(), ForceSmartCooler);
            }
        }
    }
}
