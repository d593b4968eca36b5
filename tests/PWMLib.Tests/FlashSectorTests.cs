using System.IO;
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
            var sector = new WeldScoreTrainingSector(2);
            sector.profiles[1].valid = true;
            sector.profiles[1].states[3].vAvg = 28.5;
            var stream = new MemoryStream();
            sector.Write(stream);
            stream.Position = 0;

            var read = new WeldScoreTrainingSector(2);
            read.Read(stream);

            // The section is an 8-byte header followed by BytesPerProfile bytes per profile. With
            // 2 profiles that is 2 × BytesPerProfile + 8.
            Assert.Equal(2 * WeldScoreTrainingSector.BytesPerProfile + 8, stream.Length);
            // Profile 0 was never marked valid, and it reads back invalid.
            Assert.False(read.profiles[0].valid);
            Assert.True(read.profiles[1].valid);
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
            read.profiles[0].valid = true;
            read.profiles[0].states[0].vAvg = 28.5;
            // Reading an erased section keeps the values already held instead of overwriting them.
            read.Read(new MemoryStream(erased));
            Assert.True(read.profiles[0].valid);
            Assert.Equal(28.5, read.profiles[0].states[0].vAvg);
        }
    }
}
