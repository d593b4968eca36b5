using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.CoolerClasses;
using Xunit;
using WaterCooler = GARSAREX.ArcLink.Attributes.WaterCooler;

namespace PowerWaveManager.Screens9.Tests
{
    /// <summary>The CoolArc module: listed as an accessory of its group, its settings read and written.</summary>
    public class CoolArcTests
    {
        [Fact]
        public void TheModuleIsListedAndItsSettingsAreReadAndWritten()
        {
            SimulatedMachine machine = Machine.Connect("127.0.9.4");
            var form1 = new Form1Class();
            form1.ReadListofAccessories();
            Assert.True(form1.HasSmartCooler);
            Assert.Equal("1", form1.Accessories[0].GRPID);

            var cooler = new CoolArcClass();
            cooler.GetModuleLists();
            cooler.SetSmartWaterCooler();
            Assert.True(cooler.HasSmartWaterCooler);
            Assert.Equal(30m, cooler.CoolerOnTime);
            Assert.Equal(22m, cooler.WaterTemperature);

            cooler.ApplySettings(0, "45", "6", "3", false);
            Assert.Equal("45", machine.Value(ObjectClass.coolarc_module, WaterCooler.CoolingTime).ToString());
            cooler.TogglePumpState();
            Assert.True(cooler.PumpOn);
        }
    }
}
