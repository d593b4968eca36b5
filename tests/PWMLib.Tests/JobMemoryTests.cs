/*
 * Exercises JobModeController on job memory files. The default job file in the library's resources
 * is copied to a unique temporary file, then read, edited and written back. A two-bank file built
 * through UserMemorySector is also passed through a backup stream. Jobs are found by index in
 * MemoryStates and their parameters by ID. The tests check that new jobs copy the first job unless
 * the built-in default is set, and that edits and bank counts survive a write and a read.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using PowerWaveManager;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.UserMemoryClasses;
using Xunit;

namespace PWMLib.Tests
{
    /// <summary>Job memory files read, edited and written through JobModeController.</summary>
    public class JobMemoryTests
    {
        private const byte WireFeedSpeed = (byte)HMIMemoryParameters.WeldWFS;

        private static string TempFile()
        {
            // A new GUID on each call keeps the files of different tests apart.
            return Path.Combine(Path.GetTempPath(), "pwmlib-" + Guid.NewGuid().ToString("N") + ".mem");
        }

        private static string DefaultJobFile()
        {
            var resources = new ResourceManager("PWMLib.Properties.Resources", typeof(JobModeController).Assembly);
            string path = TempFile();
            // The resource is read as a byte array and copied out to a file, since
            // ReadJobMemoryFile takes a path.
            File.WriteAllBytes(path, (byte[])resources.GetObject("defaultjobfile"));
            return path;
        }

        private static MemoryParameter Parameter(MemoryState job, byte id)
        {
            // Single throws if the job has no parameter with that ID, or more than one.
            return job.parameters.Single(p => p.paramID == id);
        }

        [Fact]
        public void DefaultJobFileReadsAsOneGmawJob()
        {
            var jobs = new JobModeController();
            jobs.ReadJobMemoryFile(DefaultJobFile());

            MemoryState job = jobs.MemoryStates[0];
            Assert.Equal("Job 1", job.name);
            Assert.True(job.valid);
            Assert.Equal((double)WeldProcessType.GMAW, Parameter(job, (byte)HMIMemoryParameters.ProcessType).value);
            MemoryParameter wfs = Parameter(job, WireFeedSpeed);
            Assert.Equal(300, wfs.value);
            Assert.Equal(700, wfs.absoluteHighLimit);
            Assert.True(wfs.hasLimits);
            // The default file holds one job, so the second slot is empty.
            Assert.Null(jobs.MemoryStates[1]);
        }

        [Fact]
        public void AddedJobCopiesTheFirstAndEditsSurviveAWriteAndARead()
        {
            var jobs = new JobModeController();
            jobs.ReadJobMemoryFile(DefaultJobFile());
            // Slot 4 is named from its index plus one, "Job 5", and starts as a copy of the first
            // job, whose wire feed speed is 300.
            jobs.AddJobMemory(4);
            Assert.Equal("Job 5", jobs.MemoryStates[4].name);
            Parameter(jobs.MemoryStates[4], WireFeedSpeed).value = 425;

            string saved = TempFile();
            jobs.WriteMemoryFile(saved);
            var reread = new JobModeController();
            reread.ReadJobMemoryFile(saved);

            Assert.Equal("Job 5", reread.MemoryStates[4].name);
            Assert.Equal(425, Parameter(reread.MemoryStates[4], WireFeedSpeed).value);
            // The edit to slot 4 must not reach the first job it was copied from.
            Assert.Equal(300, Parameter(reread.MemoryStates[0], WireFeedSpeed).value);
        }


        [Fact]
        public void WithoutAnActiveJobOnTheMachineNewJobsCopyTheBuiltInDefault()
        {
            var edited = new JobModeController();
            edited.ReadJobMemoryFile(DefaultJobFile());
            Parameter(edited.MemoryStates[0], WireFeedSpeed).value = 400;
            string saved = TempFile();
            edited.WriteMemoryFile(saved);

            var jobs = new JobModeController();
            jobs.ReadJobMemoryFile(saved);
            // After SetDefaultMemory, a new job copies the built-in default (300) rather than the
            // edited first job (400).
            jobs.SetDefaultMemory();
            jobs.AddJobMemory(2);

            Assert.Equal(300, Parameter(jobs.MemoryStates[2], WireFeedSpeed).value);
            Assert.Equal(400, Parameter(jobs.MemoryStates[0], WireFeedSpeed).value);
        }

        /// <summary>Jobs of two banks, as a backup writes them and a restore reads them back.</summary>
        [Fact]
        public void JobsOfTwoBanksReadBackFromABackup()
        {
            var sector = new UserMemorySector(FirmwareFileType.JobMemory);
            sector.AddFile(File.ReadAllBytes(DefaultJobFile()));
            UserMemoryFile file = sector.MemoryFiles[0];
            // The same bank object is added a second time, and the header count is raised to
            // match, giving a file of two identical banks.
            file.MemoryBanks.Add(file.MemoryBanks[0]);
            file.FileHeader.NumberOfMemoryBanks = 2;
            string twoBanks = TempFile();
            // The last argument adds the GARSAREX header, as in the flash sector test of several
            // memory files.
            sector.WriteToFile(twoBanks, false, true);
            var jobs = new JobModeController();
            jobs.ReadJobMemoryFile(twoBanks);
            jobs.ModuleInfo.modelName = jobs.ModuleInfo.sNumber = "Automation Interface";

            var backup = new MemoryStream();
            jobs.WriteToStream(new BinaryWriter(backup));
            backup.Position = 0;
            var restored = new JobModeController();
            // Passes the stream's length as the number of bytes the reader may take.
            restored.ReadFromStream(new BinaryReader(backup), (uint)backup.Length);

            Assert.Equal(2u, restored.NumMemoryBanks);
            Assert.Equal("Job 1", restored.MemoryStates[0].name);
            Assert.Equal(300, Parameter(restored.MemoryStates[0], WireFeedSpeed).value);
        }
    }
}
