using System.Collections.Generic;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using PowerWaveManager.BusinessLogic;
using Xunit;

namespace PowerWaveManager.Screens8.Tests
{
    /// <summary>The user interface screen's controller on the machine's user interface module.</summary>
    [Collection("Machine")]
    public class UserInterfaceTests
    {
        [Fact]
        public void TheModulesMemoriesAreListedAndAMemoryWrittenToItReadsBack()
        {
            var connection = Machine.Connect();
            var ui = new UserInterfaceController(0, 0, null);
            ui.Initialize();
            ui.SetSelectedUIModule(0);
            int uiObj = connection.SearchForObject(ObjectClass.UserInterface);
            Assert.Equal(10, ui.GetUserMemoryIndexList().Count);

            new MemoryState
            {
                name = "Root pass",
                valid = true,
                paramIdList = new List<byte> { (byte)HMIMemoryParameters.WeldMode, (byte)HMIMemoryParameters.WeldWFS },
                limitIdList = new List<byte>(),
                parameters = new List<MemoryParameter>
                {
                    new MemoryParameter { paramID = (byte)HMIMemoryParameters.WeldMode, value = 5, units = Units.ENUM },
                    new MemoryParameter { paramID = (byte)HMIMemoryParameters.WeldWFS, value = 250 },
                },
            }.WriteToMachine(connection, uiObj, 0, 2);

            ui.SetSelectedUserMemory(2);
            Assert.True(ui.SelectedMemory.valid);
            Assert.Equal("Root pass", ui.SelectedMemory.name);
            Assert.Equal(250, ui.SelectedMemory.parameters[1].value);
            ui.SetSelectedUserMemory(3);
            Assert.False(ui.SelectedMemory.valid);
            ui.RefreshMemories(uiObj);
            Assert.Equal(10, ui.GetUserMemoryIndexList().Count);
        }
    }
}
