/*
 * Checks that flash sections survive a round trip: weld score training profiles go through a
 * memory stream, and user weld set and user memory sectors are read from a simulated machine. The
 * machine tests call Connect first. Connect resets the simulated machine and installs a new
 * connection as the one the helper classes use. User memory sectors are read from the machine,
 * written to a temporary file and loaded into a new sector, and the two sectors are compared.
 */
using System.IO;
using System.Linq;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.UserMemoryClasses;
using PowerWaveManager.BusinessLogic.WeldScoreClasses;
using Xunit;

namespace PWMLib.Tests
{
    /// <summary>Flash file sections as a backup writes and reads them.</summary>
    public class FlashSectorTests
    {
        [Fact]
        public void AWeldScoreSectionReadsBackFromABackupStream()
        {
            // Two profiles, and only the second is marked valid and given a value, so the read can
            // show that the first one stays invalid.
            var sector = new WeldScoreTrainingSector(2);
            sector.profiles[1].valid = true;
            sector.profiles[1].states[3].vAvg = 28.5;
            var stream = new MemoryStream();
            sector.Write(stream);
            // Rewinds the stream so Read starts at the first byte that Write produced.
            stream.Position = 0;

            var read = new WeldScoreTrainingSector(2);
            read.Read(stream);

            // The length is an 8-byte header plus one fixed-size block per profile: with 2
            // profiles, 2 × BytesPerProfile + 8.
            Assert.Equal(2 * WeldScoreTrainingSector.BytesPerProfile + 8, stream.Length);
            Assert.False(read.profiles[0].valid);
            Assert.True(read.profiles[1].valid);
            // Compared to three decimal places, so a value stored with less precision still
            // matches.
            Assert.Equal(28.5, read.profiles[1].states[3].vAvg, 3);
        }

        [Fact]
        public void AnErasedSectionLeavesTheProfilesAsTheyWere()
        {
            // An erased flash section: its header and its profile all ones.
            var erased = new byte[8 + WeldScoreTrainingSector.BytesPerProfile];
            for (int i = 0; i < erased.Length; i++)
                erased[i] = 0xFF;
            var read = new WeldScoreTrainingSector(1);
            // These values are set before the read so that any overwrite by the erased data would
            // show.
            read.profiles[0].valid = true;
            read.profiles[0].states[0].vAvg = 28.5;
            read.Read(new MemoryStream(erased));
            Assert.True(read.profiles[0].valid);
            Assert.Equal(28.5, read.profiles[0].states[0].vAvg);
        }

        internal static SimulatedMachine Connect(string address)
        {
            // Resets first so that values set by an earlier test don't carry over.
            SimulatedMachine.Reset();
            var connection = new GARSAREX_TcpConnection(address);
            connection.Connect();
            // Makes this connection the one GARSAREXHelper uses, which the sectors below read
            // through.
            GARSAREXHelper.SetConnection(connection);
            return connection.Machine;
        }

        [Fact]
        public void AnErasedUserWeldSetReadsAsErased()
        {
            // 127.0.8.1's user weld set file (on its main board, object 0), erased: all ones.
            Connect("127.0.8.1").Object(0).Values["Flash.WUSR"] = Enumerable.Repeat((byte)0xFF, 256).ToArray();
            // Read(0) reads object 0, the board the erased value was set on.
            var sector = new UserWeldSetSector();
            sector.Read(0);
            Assert.True(sector.IsSectionDataErased());
        }

        [Fact]
        public void AUserMemoryFileReadsBackAsTheMemoriesItWasSavedFrom()
        {
            // The graphical user interface of 127.0.8.2 (object 2): its user memories, saved to a file and loaded again.
            Connect("127.0.8.2");
            var machine = new UserMemorySector(FirmwareFileType.EncoreDisplayFile);
            machine.ReadFromMachine(2);
            string file = Path.GetTempFileName();
            machine.WriteToFile(file);
            var loaded = new UserMemorySector(FirmwareFileType.EncoreDisplayFile);
            loaded.ReadFromFile(file);

            // Lists each bank of the first memory file as its process type and memory names; empty
            // slots give empty names, so they still line up in the comparison.
            System.Func<UserMemorySector, string[]> memories = sector => sector.MemoryFiles[0].MemoryBanks
                .Select(bank => bank.ProcessType + ": " + string.Join(", ", bank.UserMemories.Select(m => m?.Name))).ToArray();
            Assert.Equal(memories(machine), memories(loaded));
        }

        [Fact]
        public void ASectorOfSeveralMemoryFilesReadsBackEveryFileItWasSavedFrom()
        {
            // The graphical user interface of 127.0.8.2 (object 2) holds four procedure memory files:
            // saved to a file, without and with the GARSAREX header, and loaded again.
            Connect("127.0.8.2");
            var machine = new UserMemorySector(FirmwareFileType.EncoreProcedureFile);
            machine.ReadFromMachine(2);
            foreach (bool addGARSAREXHeader in new[] { false, true })
            {
                string file = Path.GetTempFileName();
                machine.WriteToFile(file, false, addGARSAREXHeader);
                var loaded = new UserMemorySector(FirmwareFileType.EncoreProcedureFile);
                loaded.ReadFromFile(file);
                // Names are padded with spaces or nulls and are trimmed before comparing. The same
                // four names must come back with and without the header.
                Assert.Equal(new[] { "P1AGMAW", "P1AFCAW", "P1ASMAW", "P1AGTAW" }, loaded.MemoryFiles.Select(f => f.FileHeader.Name.TrimEnd(' ', '\0')));
            }
        }
    }
}
