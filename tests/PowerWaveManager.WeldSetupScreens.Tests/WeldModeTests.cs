using System.IO;
using System.Linq;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using Xunit;

namespace PowerWaveManager.WeldSetupScreens.Tests
{
    /// <summary>The weld mode settings list (WeldModeListClass) on the machine's weld controller.</summary>
    [Collection("Machine")]
    public class WeldModeTests
    {
        /// <summary>The controller after the module of class 0, as WeldModeSettings finds it.</summary>
        private static int WeldModeController(GARSAREX_Connection connection)
        {
            int module = connection.SearchObjects().First(o => connection.ReadShortAttribute(o, GARSAREX.ArcLink.Attributes.General.ClassID) == 0);
            return module + 1;
        }

        [Fact]
        public void TheModesAreListedWithTheMachinesFavouritesAndTheirOwnTrims()
        {
            var connection = Machine.Connect();
            var list = new WeldModeListClass();

            var modes = list.GetWeldProcedureData(WeldModeController(connection), true).ToList();

            Assert.Equal(new[] { "5", "6", "7", "10", "20", "30" }, modes.Select(m => m.ModeNumber));
            Assert.Equal(new[] { "5", "20" }, modes.Where(m => m.IsFavorite).Select(m => m.ModeNumber));
            Assert.Equal("GMAW", modes[0].ProcessType);
            Assert.Single(modes[0].WorkpointLimits);
            Assert.Equal(4, modes[0].WaveControls.Count);
            // Each mode has trims of its own: a stick mode has no trim and one wave control.
            Assert.NotEqual(modes[0].WorkpointLimits, modes[4].WorkpointLimits);
            Assert.Equal(new[] { "Trim", "Pinch" }, list.GetModeDetails(WeldModeController(connection), 5).Select(d => d.Name));
            Assert.Equal(new[] { "Arc Force" }, list.GetModeDetails(WeldModeController(connection), 20).Select(d => d.Name));
        }

        /// <summary>A mode's wire feed speed reaches up to the wire drive's top speed (its high limit), not to what the drive feeds now.</summary>
        [Fact]
        public void AModesWireFeedSpeedIsCappedAtTheWireDrivesTopSpeed()
        {
            var connection = Machine.Connect();

            WeldModeData mode7 = new WeldModeListClass().GetWeldProcedureData(WeldModeController(connection), true).Single(m => m.ModeNumber == "7");

            Assert.StartsWith("50 to 700 ", mode7.WorkpointLimits.Single());
        }

        [Fact]
        public void ArchivedFavouritesRestoreToTheMachine()
        {
            var connection = Machine.Connect();
            int wc = WeldModeController(connection);
            var list = new WeldModeListClass();
            string file = Path.Combine(Path.GetTempPath(), "weldsetupscreens-favourites.bin");
            list.SaveFavoritiesToFile(file, wc).Wait();

            var chosen = new byte[128];
            chosen[3] = 0x40; // mode 30
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.Action.SetFavoritesID(wc, chosen);
            Assert.Equal(new[] { "30" }, list.GetWeldProcedureData(wc, true).Where(m => m.IsFavorite).Select(m => m.ModeNumber));

            list.SetFavoritesFromFile(file, wc).Wait();
            Assert.Equal(128, new FileInfo(file).Length);
            Assert.Equal(new[] { "5", "20" }, list.GetWeldProcedureData(wc, true).Where(m => m.IsFavorite).Select(m => m.ModeNumber));
        }
    }
}
