using System;
using System.Windows.Forms;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.CoolerClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.Accessories
{
    /// <summary>
    /// The CoolArc cooler of an accessory group: its pump, flow and temperature settings, the pump
    /// switched by hand and a factory reset. A backup is only looked at: nothing is read from or
    /// written to a machine.
    /// </summary>
    public class CoolArcForm : ModuleSettingsForm
    {
        private readonly Timer liveData = new Timer { Interval = 1000 };
        private readonly Button btnApply;
        private readonly Button btnPump;
        private readonly Button btnFactoryReset;

        public CoolArcForm(int group, bool fromBackup)
            : base(Localizer.GetLocalizedUIString("form1_nodeCoolArc"), () => fromBackup ? null : Read(group))
        {
            Name = "CoolArcForm";
            btnApply = new Button { Text = Localizer.GetLocalizedUIString("msg_ApplySettings"), AutoSize = true };
            btnPump = new Button { AutoSize = true };
            btnFactoryReset = new Button { Text = Localizer.GetLocalizedUIString("calib_btnRestoreDefaults"), AutoSize = true };
            btnApply.Click += (s, e) =>
            {
                Settings.Apply();
                ReadAgain();
            };
            btnPump.Click += (s, e) =>
            {
                Settings.Cooler.TogglePumpState();
                ShowLiveData();
            };
            btnFactoryReset.Click += (s, e) =>
            {
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_RestoreDefaults"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                Settings.Cooler.PerformFactoryReset();
                ReadAgain();
            };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, Visible = !fromBackup };
            buttons.Controls.AddRange(new Control[] { btnApply, btnPump, btnFactoryReset });
            Controls.Add(buttons);
            // Changes are offered only where the cooler can take them: a weld controller to write
            // the settings with, as ApplySettings takes, a pump switched by hand, a factory reset.
            propertyGrid.SelectedObjectsChanged += (s, e) =>
            {
                CoolArcClass cooler = Settings?.Cooler;
                btnApply.Enabled = cooler?.HasValidWeldController(0) == true;
                btnPump.Enabled = cooler?.HasValidCoolerModule == true && cooler.ManualControlSupported;
                btnFactoryReset.Enabled = cooler?.HasFactoryReset == true;
                ShowPump();
            };
            // The pump and flow are followed while the screen is open; a pass that cannot read them
            // (the connection lost) is skipped.
            liveData.Tick += (s, e) =>
            {
                try
                {
                    ShowLiveData();
                }
                catch (Exception)
                {
                }
            };
            Load += (s, e) => liveData.Start();
            FormClosing += (s, e) =>
            {
                liveData.Dispose();
                // A pump switched on here is switched off again when the screen is left.
                if (Settings?.Module >= 0 && Settings.Cooler.CheckForPumpOn(Settings.Module))
                    Settings.Cooler.TurnPumpOff();
            };
        }

        private CoolArcSettings Settings { get { return propertyGrid.SelectedObject as CoolArcSettings; } }

        /// <summary>Reads the cooler with the CoolArc module of the group, as the tree lists the CoolArc accessories.</summary>
        private static CoolArcSettings Read(int group)
        {
            var cooler = new CoolArcClass();
            cooler.GetModuleLists();
            cooler.SetSmartWaterCooler();
            int[] modules = ReadHelpers.GetObjectList(ObjectClass.coolarc_module);
            int module = Array.FindIndex(modules, m => new AccessoryInfoClass(m, ObjectClass.coolarc_module).Group == group);
            cooler.SetCoolArcModule(module);
            cooler.InitializeSettings();
            return new CoolArcSettings(cooler) { Module = module };
        }

        /// <summary>Reads the settings again after they changed, keeping the pump state the screen opened with.</summary>
        private void ReadAgain()
        {
            bool pumpInitiallyOn = Settings.Cooler.PumpInitiallyOn;
            RefreshSettings();
            if (Settings != null)
                Settings.Cooler.PumpInitiallyOn = pumpInitiallyOn;
        }

        private void ShowLiveData()
        {
            if (Settings?.Cooler.HasValidCoolerModule != true)
                return;
            Settings.Cooler.UpdateModuleData();
            ShowPump();
            propertyGrid.Refresh();
        }

        private void ShowPump()
        {
            btnPump.Text = Localizer.GetLocalizedUIString(Settings?.PumpOn == true ? "coolarc_btnH2OCoolerManualEnable_Off" : "coolarc_btnH2OCoolerManualEnable_On");
        }

        /// <summary>The settings the screen edits, as CoolArcClass reads and applies them, and the cooler's live state.</summary>
        public class CoolArcSettings
        {
            internal readonly CoolArcClass Cooler;
            internal int Module;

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
            public bool PumpOn { get { return Cooler.HasValidCoolerModule && Cooler.WaterPumpEnabled; } }
            public bool WaterFlowDetected { get { return Cooler.HasValidCoolerModule && Cooler.WaterFlowDetected; } }

            public void Apply()
            {
                Cooler.ApplySettings(0, CoolingTime.ToString(), FlowErrorDelay.ToString(), PumpOnDelay.ToString(), ForceSmartCooler);
            }
        }
    }
}
