using System;
using System.IO;
using System.Linq;
using System.Resources;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using PowerWaveManager;
using PowerWaveManager.BusinessLogic.BackupClasses;
using Xunit;

namespace PWMLib.Tests
{
    /// <summary>Job memory files read, edited and written through JobModeController.</summary>
    public class JobMemoryTests
    {
        /// <summary>
        /// Cast to byte because paramID is a byte.
        /// </summary>
        private const byte WireFeedSpeed = (byte)HMIMemoryParameters.WeldWFS;

        private static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), "pwmlib-" + Guid.NewGuid().ToString("N") + ".mem");
        }

        private static string DefaultJobFile()
        {
            var resources = new ResourceManager("PWMLib.Properties.Resources", typeof(JobModeController).Assembly);
            string path = TempFile();
            // The built-in default job is copied to a temp file, because ReadJobMemoryFile reads
            // from a path.
            File.WriteAllBytes(path, (byte[])resources.GetObject("defaultjobfile"));
            return path;
        }

        private static MemoryParameter Parameter(MemoryState job, byte id)
        {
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
            // The file holds one job, and the slots after it are null.
            Assert.Null(jobs.MemoryStates[1]);
        }

        [Fact]
        public void AddedJobCopiesTheFirstAndEditsSurviveAWriteAndARead()
        {
            var jobs = new JobModeController();
            jobs.ReadJobMemoryFile(DefaultJobFile());
            // Slot indexes start at 0 and names at 1, so slot 4 is "Job 5". The new job copies job
            // 0, whose wire feed speed is 300.
            jobs.AddJobMemory(4);
            Assert.Equal("Job 5", jobs.MemoryStates[4].name);
            Parameter(jobs.MemoryStates[4], WireFeedSpeed).value = 425;

            string saved = TempFile();
            jobs.WriteMemoryFile(saved);
            var reread = new JobModeController();
            reread.ReadJobMemoryFile(saved);

            Assert.Equal("Job 5", reread.MemoryStates[4].name);
            Assert.Equal(425, Parameter(reread.MemoryStates[4], WireFeedSpeed).value);
            // The edit changed only the added job, not job 0 it was copied from.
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
            // After SetDefaultMemory, added jobs copy the built-in default (300) rather than the
            // edited job 0 (400).
            jobs.SetDefaultMemory();
            jobs.AddJobMemory(2);

            Assert.Equal(300, Parameter(jobs.MemoryStates[2], WireFeedSpeed).value);
            Assert.Equal(400, Parameter(jobs.MemoryStates[0], WireFeedSpeed).value);
        }
    }
}
