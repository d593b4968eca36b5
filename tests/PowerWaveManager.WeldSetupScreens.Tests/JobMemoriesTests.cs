/*
 * Checks the job memories controller and its screen against the simulated machine, which
 * Machine.Connect resets before each test. Jobs come from the machine or from the embedded default
 * job file written out to a temp file. A test changes a job and writes it to the machine or to
 * disk, then reads it back through a second controller that holds nothing of the first. The shared
 * Machine collection keeps xUnit from running these tests in parallel with others that use the one
 * simulated machine and its global connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using Xunit;

namespace PowerWaveManager.WeldSetupScreens.Tests
{
    /// <summary>The job memories screen's controller, JobMemoriesClass, against the simulated machine.</summary>
    [Collection("Machine")]
    public class JobMemoriesTests
    {
        /// <summary>
        /// A GUID in "N" format (32 hex digits, no hyphens) makes each path unique, so no two tests
        /// or runs share a file.
        /// </summary>
        private static string TempFile(string extension = ".mem")
        {
            return Path.Combine(Path.GetTempPath(), "weldsetupscreens-" + Guid.NewGuid().ToString("N") + extension);
        }

        private static string DefaultJobFile()
        {
            // The default job file is a resource of the assembly that holds JobModeController, and
            // ReadJobsFromDiskFile takes only a path, so its bytes are copied to a fresh temp
            // file.
            var resources = new ResourceManager("PWMLib.Properties.Resources", typeof(JobModeController).Assembly);
            string path = TempFile();
            File.WriteAllBytes(path, (byte[])resources.GetObject("defaultjobfile"));
            return path;
        }

        private static MemoryParameter WireFeedSpeed(MemoryState job)
        {
            // Single throws unless the job holds exactly one wire feed speed parameter, so this
            // helper also checks that.
            return job.parameters.Single(p => p.paramID == (byte)HMIMemoryParameters.WeldWFS);
        }

        /// <summary>A first visit to Job Memories reads the jobs the machine holds, as the screen opens.</summary>
        [Fact]
        public void TheScreenFirstReadsTheMachinesJobs()
        {
            Machine.Connect();
            using (var screen = new PowerWaveManager.JobMemoriesForm(null, 0, 0).Open())
            {
                var jobs = screen.Field<TreeView>("treeViewJobs");
                // Waits up to 10 seconds for the tree to fill from the machine, so Nodes[1] exists
                // when it is indexed.
                Machine.Pump(null, () => jobs.Nodes.Count > 1, 10);
                // Selecting a node runs the screen's selection handler, which fills the name box.
                // Setting SelectedNode alone does not wait for that, so the next Pump polls for
                // the text.
                jobs.SelectedNode = jobs.Nodes[1];
                Machine.Pump(null, () => screen.Field<TextBox>("txtJobMemoryName").Text == "Root pass", 5);
                Assert.Equal("Root pass", screen.Field<TextBox>("txtJobMemoryName").Text);
                // The screen's private controller, read by reflection, is the one the handlers
                // filled.
                Assert.Equal("Pulse", screen.Field<JobMemoriesClass>("formController").GetCategoryType(1));
            }
        }

        [Fact]
        public void JobsOpenedFromAFileAndWrittenToTheMachineReadBackFromIt()
        {
            Machine.Connect();
            var jobs = new JobMemoriesClass(0, 0, null);
            jobs.Initialize();
            // Exactly one job mode controller is found on the simulated machine after Initialize.
            Assert.Single(jobs.JobModeControllers);

            jobs.ReadJobsFromDiskFile(DefaultJobFile());
            jobs.SetSelectedJobMemory(0);
            // The value is set on the parameter object that SelectedMemory returns. The reread of
            // 410 shows that this object is the one WriteMemories sends.
            WireFeedSpeed(jobs.SelectedMemory).value = 410;
            jobs.UpdateMemoryStateProcessParams(5, 0, WireType.FE, WireSize.WIRE_SIZE_0_035_IN, "Standard", WeldProcessType.GMAW, 1);
            // WriteMemories returns a task, and Wait blocks until the jobs are on the machine,
            // before a second controller reads them.
            jobs.WriteMemories().Wait();

            var reread = new JobMemoriesClass(0, 0, null);
            reread.Initialize();
            // ReadJobMemories reads from the machine, not from the file, so "Job 1", 410 and
            // "Standard" must have made the round trip.
            reread.ReadJobMemories();
            reread.SetSelectedJobMemory(0);
            Assert.Equal("Job 1", reread.SelectedMemory.name);
            Assert.Equal(410, WireFeedSpeed(reread.SelectedMemory).value);
            Assert.Equal("Standard", reread.GetCategoryType(0));
        }

        [Fact]
        public void JobsSavedToAFileOpenAgainAndExportToCsv()
        {
            Machine.Connect();
            var jobs = new JobMemoriesClass(0, 0, null);
            jobs.Initialize();
            jobs.ReadJobsFromDiskFile(DefaultJobFile());
            // Adds a job at index 1 next to the file's job 0, which is then selected and named.
            jobs.AddJob(1);
            jobs.SetSelectedJobMemory(1);
            jobs.SetMemoryName("Root pass");
            string saved = TempFile();
            jobs.WriteJobsToDiskFile(saved);
            string csv = TempFile(".csv");
            // ExportJobsToCSV is asynchronous; Wait ensures the CSV exists before it is read
            // below.
            jobs.ExportJobsToCSV(csv).Wait();

            var reread = new JobMemoriesClass(0, 0, null);
            reread.Initialize();
            // A fresh controller reads the saved file, so the name can only come from disk.
            reread.ReadJobsFromDiskFile(saved);
            reread.SetSelectedJobMemory(1);
            Assert.Equal("Root pass", reread.SelectedMemory.name);
            Assert.Contains("Root pass", File.ReadAllText(csv));
        }

        [Fact]
        public void AFileThatIsNoJobFileIsRefusedAndTheJobsStay()
        {
            Machine.Connect();
            var jobs = new JobMemoriesClass(0, 0, null);
            jobs.Initialize();
            jobs.ReadJobsFromDiskFile(DefaultJobFile());
            string text = TempFile(".txt");
            File.WriteAllText(text, "These are not welding jobs, just a note about them.");

            // Its "header" claims more bytes than the file has: refused before any checksum is taken.
            var refused = Assert.Throws<InvalidDataException>(() => jobs.ReadJobsFromDiskFile(text));
            // The refusal message is the localized read-failed text followed by one space.
            Assert.Equal(PowerWaveManager.Localizer.GetLocalizedUIString("msg_ReadUserMemoryFailed") + " ", refused.Message);
            // The jobs loaded before the refused read are still there, so job 0 is unchanged.
            jobs.SetSelectedJobMemory(0);
            Assert.Equal("Job 1", jobs.SelectedMemory.name);
        }
        /// <summary>
        /// "Select Weld" as the job screen opens it: the Pulse category offers only its wire size
        /// and gas, OK finds its mode, and the job takes it.
        /// </summary>
        [Fact]
        public void AWeldSearchedByCategoryReachesTheJob()
        {
            Machine.Connect();
            var jobs = new JobMemoriesClass(0, 0, null);
            jobs.Initialize();
            jobs.ReadJobsFromDiskFile(DefaultJobFile());
            jobs.SetSelectedJobMemory(0);
            using (var search = new WeldModeSearchForm(1, new MemoryParameterManager(jobs.SelectedMemory, false), jobs.CurrentJobProcessType, "Pulse", true))
            {
                // Reads the dialog's private controls by reflection on WeldModeSearchForm itself.
                T Control<T>(string name) => (T)typeof(WeldModeSearchForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(search);
                search.Show();
                // Polls at most 500 times with 10 ms sleeps, about 5 seconds, until OK is enabled,
                // that is, until the dialog has filled its choices.
                for (int i = 0; i < 500 && !Control<Button>("buttonOK").Enabled; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.Equal("Pulse", Control<ComboBox>("comboCategoryType").Text);
                Assert.Single(Control<ComboBox>("comboWireDiameter").Items);
                Assert.Equal((int)WireSize.WIRE_SIZE_0_040_IN, Control<ComboBox>("comboWireDiameter").SelectedValue);
                // The gas box holds key/value pairs; Assert.Single requires exactly one, and its
                // text must be CO2.
                Assert.Equal("CO2", Assert.Single(Control<ComboBox>("comboGasType").Items.Cast<KeyValuePair<int, string>>()).Value);

                // The job remembers no gas, so none is chosen yet: the user picks it.
                Control<ComboBox>("comboGasType").SelectedIndex = 0;
                // Clicking OK sets MatchingWeldMode from the chosen category, wire size and gas.
                Control<Button>("buttonOK").PerformClick();
                Assert.Equal(7, search.MatchingWeldMode);
                // Every choice the dialog made, legacy gas fields included, goes into the selected
                // job.
                jobs.UpdateMemoryStateProcessParams(search.MatchingWeldMode, 0, search.SelectedWireType, search.SelectedWireSize, search.SelectedCategoryType, search.SelectedProcessType, search.SelectedGasMix, search.UsesLegacyGasType, search.SelectedLegacyGasType);
            }
            Assert.Equal(7, jobs.SelectedMemory.parameters.Single(p => p.paramID == (byte)HMIMemoryParameters.WeldMode).value);
            Assert.Contains(jobs.SelectedMemory.parameters, p => p.paramID == (byte)HMIMemoryParameters.GasType);
            Assert.Equal("Pulse", jobs.GetCategoryType(0));

            // A weld table of legacy gases hands the job a gas type instead of a gas mix.
            jobs.UpdateMemoryStateProcessParams(7, 0, null, null, null, WeldProcessType.GMAW, null, true, GasType.MIX_35);
            // Parameter values are doubles, so the enum is cast to double to compare.
            Assert.Equal((double)GasType.MIX_35, jobs.SelectedMemory.parameters.Single(p => p.paramID == (byte)HMIMemoryParameters.GasType).value);
        }
    }
}
