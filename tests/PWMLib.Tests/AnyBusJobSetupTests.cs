/*
 * Tests the Anybus job screen's business class: the job settings grid it builds from the job
 * set-up list, and the job and group files it writes, prints, lists and sends back. Each test
 * first calls the Create...List methods whose lists it uses. The connected tests go through
 * Connected, which connects the shared helper connection and points the class at that connection's
 * Anybus object. The file tests work on temporary files and delete them at the end. Before a
 * file's reader is handed to the class, its first 8 bytes are skipped.
 */
using System.Linq;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using Xunit;

namespace PWMLib.Tests
{
    /// <summary>The job settings grid of the Anybus job screen.</summary>
    public class AnyBusJobSetupTests
    {
        [Fact]
        public void TheGridShowsTheWeldModeThenTheTimesAndTheStrikePhase()
        {
            var anyBus = new AnyBusClass();
            anyBus.CreateJobSettingsItemsList();
            anyBus.CreateJobSetupInfoList();
            // The first set-up entry is the weld mode, and its value shows in the grid's first
            // row.
            anyBus.jobSetupInfoList[0].value = "5";

            anyBus.SetupDisplayInformation();

            Assert.Equal("Weld Mode", anyBus.jobSettingsItems[0].SubItems[0]);
            Assert.Equal("5", anyBus.jobSettingsItems[0].SubItems[1]);
            Assert.Equal("Preflow - Time", anyBus.jobSettingsItems[1].SubItems[0]);
            Assert.Equal("Strike - Time", anyBus.jobSettingsItems[3].SubItems[0]);
            Assert.StartsWith("Strike - WP", anyBus.jobSettingsItems[4].SubItems[0]);
            // Grid row 4, the strike workpoint, maps back to set-up entry 3, so grid rows and
            // set-up entries are not numbered alike.
            Assert.Equal(3, anyBus.jobSetupInfoIndex[4]);
        }

        /// <summary>
        /// A job file that holds only its header: Job File to CSV writes its CSV, and Save Job to
        /// File makes the job its first record.
        /// </summary>
        [Fact]
        public void AJobFileWithNoJobsIsPrintedAndTakesASavedJob()
        {
            var anyBus = new AnyBusClass();
            anyBus.CreateJobSettingsItemsList();
            anyBus.CreateJobSetupInfoList();
            anyBus.jobSetupInfoList[0].value = "5";
            // A 192-byte header with nothing after it makes a job file that holds no jobs.
            byte[] header = new byte[192];
            header[0] = (byte)'L';
            header[1] = (byte)'E';
            header[3] = 1;          // format 1: 2 + 166 bytes a record
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(file, header);
            using (var stream = System.IO.File.OpenRead(file))
            {
                var reader = new System.IO.BinaryReader(stream);
                // Skips the header's first 8 bytes, as every reader in these tests does before the
                // class reads on.
                reader.ReadBytes(8);
                Assert.Null(anyBus.PrintJobFile(file, reader, 0, stream, 1));
            }
            // Printing leaves a CSV next to the job file, with the same name and a .csv extension.
            Assert.True(System.IO.File.Exists(System.IO.Path.ChangeExtension(file, "csv")));

            anyBus.SaveJobToFile(file, "Root pass", 6, null);

            byte[] bytes = System.IO.File.ReadAllBytes(file);
            System.IO.File.Delete(file);
            // The 192-byte header plus one record of 2 + 166 bytes, as the format comment above
            // gives.
            Assert.Equal(192 + 168, bytes.Length);
            // The record opens with job number 6 as a 16-bit value at byte 192, and byte 195 holds
            // the weld mode 5 set above.
            Assert.Equal(new[] { 6, 5 }, new[] { System.BitConverter.ToUInt16(bytes, 192), bytes[195] }.Select(n => (int)n));
        }

        private static AnyBusClass Connected()
        {
            // Connects through FlashSectorTests' helper, then looks up the Anybus object on the
            // shared BLConnection.
            FlashSectorTests.Connect("127.0.10.1");
            return new AnyBusClass { AnybusArcLinkAddress = GARSAREXHelper.BLConnection.SearchForObject(ObjectClass.ANYBUS) };
        }

        /// <summary>A welder that stops answering while its groups are uploaded: the upload fails instead of writing a short file.</summary>
        [Fact]
        public void AGroupThatCannotBeReadFailsTheGroupsUpload()
        {
            AnyBusClass anyBus = Connected();
            // With the connection dropped, the group reads fail, and the upload must surface
            // ServerException rather than write part of the file.
            GARSAREXHelper.BLConnection.Disconnect();
            using (var writer = new System.IO.BinaryWriter(new System.IO.MemoryStream()))
                Assert.Throws<ServerException>(() => anyBus.GroupsToFileWriteToStream(writer, "Robot cell groups"));
        }

        /// <summary>A description longer than its 128-byte field: the job and group files still hold their records from byte 192.</summary>
        [Fact]
        public void ALongDescriptionLeavesTheRecordsAtTheirPlace()
        {
            AnyBusClass anyBus = Connected();
            // 200 characters are more than the 128-byte description field can hold.
            string description = new string('A', 200);
            string file = System.IO.Path.GetTempFileName();
            Assert.Null(anyBus.UploadFromWelder(file, false, description));
            // One 168-byte job record after the 192-byte header shows the long description did not
            // push the records out of place.
            Assert.Equal(192 + 168, new System.IO.FileInfo(file).Length);
            using (var writer = new System.IO.BinaryWriter(System.IO.File.Create(file)))
                anyBus.GroupsToFileWriteToStream(writer, description);
            // 100 group records of 157 bytes each, again starting at byte 192.
            Assert.Equal(192 + 100 * 157, new System.IO.FileInfo(file).Length);
            System.IO.File.Delete(file);
        }

        /// <summary>A description with non-ASCII letters: the job file is listed and printed, and the group file sent back, from their records.</summary>
        [Fact]
        public void ADescriptionWithAccentsLeavesTheFilesReadable()
        {
            AnyBusClass anyBus = Connected();
            anyBus.CreateJobsList();
            anyBus.CreateJobsInGroupList();
            anyBus.CreateJobSettingsItemsList();
            anyBus.CreateJobSetupInfoList();
            string file = System.IO.Path.GetTempFileName();
            // ß and ü are not ASCII, so the job and group files are checked again by reading their
            // records back.
            Assert.Null(anyBus.UploadFromWelder(file, false, "Schweißzelle Süd"));
            using (var stream = System.IO.File.OpenRead(file))
            {
                var reader = new System.IO.BinaryReader(stream);
                reader.ReadBytes(8);
                anyBus.LoadJobsFromFile(reader, stream, 1);
            }
            Assert.StartsWith("Sim job 1", anyBus.JobItems[0].SubItems[2]);
            using (var stream = System.IO.File.OpenRead(file))
            {
                var reader = new System.IO.BinaryReader(stream);
                reader.ReadBytes(8);
                Assert.Null(anyBus.PrintJobFile(file, reader, 0, stream, 1));
            }
            // The printed CSV holds the first job's number line.
            Assert.Contains("Job Number, , 1", System.IO.File.ReadAllLines(System.IO.Path.ChangeExtension(file, "csv")));

            using (var writer = new System.IO.BinaryWriter(System.IO.File.Create(file)))
                anyBus.GroupsToFileWriteToStream(writer, "Schweißzelle Süd");
            var emptied = new byte[159];
            emptied[0] = 1;
            emptied[1] = 0xEA;
            // Sends the Anybus object a 159-byte action 522 message that is zero except for its
            // first two bytes, before the file's groups go back to the welder.
            Action.AnybusAction522(anyBus.AnybusArcLinkAddress, emptied);
            using (var reader = new System.IO.BinaryReader(System.IO.File.OpenRead(file)))
            {
                reader.ReadBytes(8);
                anyBus.GroupsToWelder(reader);
            }
            System.IO.File.Delete(file);
            System.IO.File.Delete(System.IO.Path.ChangeExtension(file, "csv"));
            anyBus.GetAllGroupInformation();
            // A group name can end in NUL bytes, so they are trimmed off before the compare.
            Assert.Equal(new[] { "Robot cell", "1" }, new[] { anyBus.groupItems[0].SubItems[1].TrimEnd('\0'), anyBus.groupItems[0].SubItems[2] });
        }
    }
}
