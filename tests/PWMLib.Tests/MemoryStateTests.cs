using System.Collections.Generic;
using System.IO;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using PowerWaveManager;
using Xunit;

namespace PWMLib.Tests
{
    /// <summary>
    /// User interface memories as a backup stores them and as the memory screens read and write
    /// them on the machine.
    /// </summary>
    public class MemoryStateTests
    {
        private static MemoryState Memory()
        {
            return new MemoryState
            {
                name = "Root pass",
                valid = true,
                userLimitsEnabled = true,
                paramIdList = new List<byte> { (byte)HMIMemoryParameters.WeldMode, (byte)HMIMemoryParameters.Trim },
                limitIdList = new List<byte> { (byte)HMIMemoryParameters.Trim },
                parameters = new List<MemoryParameter>
                {
                    new MemoryParameter { paramID = (byte)HMIMemoryParameters.WeldMode, value = 31, units = Units.ENUM },
                    new MemoryParameter { paramID = (byte)HMIMemoryParameters.Trim, decimalPlaces = 2, automaticSupported = true, value = 1.05, lowLimit = 0.95, highLimit = 1.2, OperatingStatus = HMIParameterOperatingStatus.Automatic },
                },
            };
        }

        private static MemoryState WithSameLists(MemoryState memory)
        {
            return new MemoryState { paramIdList = memory.paramIdList, limitIdList = memory.limitIdList };
        }

        [Fact]
        public void ABackupRecordGivesTheMemoryBack()
        {
            MemoryState memory = Memory();
            var stream = new MemoryStream();
            memory.WriteToStream(new BinaryWriter(stream), 0, 3, false);
            stream.Position = 0;

            MemoryState read = WithSameLists(memory);
            read.ReadFromStream(new BinaryReader(stream), false);
            read.ReadFromConstants(false);

            Assert.Equal("Root pass", read.name);
            Assert.True(read.valid && read.userLimitsEnabled);
            Assert.Equal(31, read.parameters[0].value);
            Assert.False(read.parameters[0].hasLimits);
            Assert.Equal(1.05, read.parameters[1].value);
            Assert.Equal(0.95, read.parameters[1].lowLimit);
            Assert.True(read.parameters[1].hasLimits);
            Assert.Equal(HMIParameterOperatingStatus.Automatic, read.parameters[1].OperatingStatus);
            Assert.False(read.parameters[1].manualEnabled);
            Assert.True(read.parameters[1].isRelevant && read.parameters[1].allowEdit);
        }

        [Fact]
        public void AMemoryWrittenToTheUserInterfaceReadsBackFromItsSlotOnly()
        {
            SimulatedMachine.Reset();
            var connection = new GARSAREX_TcpConnection("127.0.3.1");
            connection.Connect();
            int ui = connection.SearchForObject(ObjectClass.UserInterface);

            Memory().WriteToMachine(connection, ui, 1, 7);
            var read = new MemoryState();
            read.ReadFromMachine(connection, ui, 1, 7);
            var other = new MemoryState();
            other.ReadFromMachine(connection, ui, 1, 8);

            Assert.Equal("Root pass", read.name);
            Assert.Equal(new List<byte> { (byte)HMIMemoryParameters.WeldMode, (byte)HMIMemoryParameters.Trim }, read.paramIdList);
            Assert.Equal(1.2, read.parameters[1].highLimit);
            Assert.False(other.valid);
        }
    }
}
