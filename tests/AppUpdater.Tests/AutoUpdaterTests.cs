/*
 * Drives the update helper's static entry points against a real updater control, answering its
 * modal dialogs from a WinForms timer so the flow runs without a user. The theory checks how
 * initialization sets the update type and the shared busy flag from the step the updater is on.
 * The fact walks one update from offer to install and restart across two calls on the same
 * updater. The helper's busy flag and handlers outlive each call, so the order of calls inside
 * each test matters.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppUpdater;
using wyDay.Controls;
using Xunit;

namespace AppUpdater.Tests
{
    /// <summary>
    /// AutoUpdater keeps process-wide state (busy, install-now, handlers), so its tests run in one
    /// class, one after another.
    /// </summary>
    public class AutoUpdaterTests
    {
        /// <summary>Answers the update dialogs, as each shows, with the given results in turn.</summary>
        private static void AnswerDialogs(params DialogResult[] answers)
        {
            // Index of the next answer to give; it moves only when a dialog not yet answered
            // appears, so each answer goes to a different dialog in the order they show.
            int next = 0;
            // The last dialog answered: a dialog stays in OpenForms until its modal loop sees the
            // result, so without this a second tick could give the same dialog the next answer.
            Form answered = null;
            // A WinForms timer ticks on the UI thread, and a modal dialog's own message loop keeps
            // it ticking while ShowDialog blocks the test's call.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.OfType<frmAutoUpdate>().FirstOrDefault();
                if (dialog == null || dialog == answered)
                    return;
                answered = dialog;
                // Setting DialogResult on a modal form ends its ShowDialog with that result.
                dialog.DialogResult = answers[next++];
                if (next == answers.Length)
                    timer.Stop();
            };
            timer.Start();
        }

        [Theory]
        [InlineData(UpdateStepOn.Nothing, UpdateType.CheckAndDownload, false)]
        [InlineData(UpdateStepOn.Checking, UpdateType.CheckAndDownload, false)]
        [InlineData(UpdateStepOn.DownloadingUpdate, UpdateType.CheckAndDownload, true)]
        [InlineData(UpdateStepOn.UpdateReadyToInstall, UpdateType.Automatic, true)]
        public void Initialize_SetsModeAndBusyByStep(UpdateStepOn step, UpdateType expectedType, bool expectedBusy)
        {
            // The step is set before initialization: Nothing and Checking expect CheckAndDownload
            // and not busy, DownloadingUpdate expects CheckAndDownload and busy, and
            // UpdateReadyToInstall expects Automatic and busy.
            var updater = new AutomaticUpdater { UpdateStepOn = step };
            bool upToDate = false;
            updater.UpToDate += (s, e) => upToDate = true;

            // The two empty actions are the close and reset callbacks, which these cases do not
            // count.
            AutoUpdater.AppAutoUpdater_InitializeAutoUpdater(ref updater, () => { }, () => { });

            Assert.Equal(expectedType, updater.UpdateType);
            Assert.Equal(expectedBusy, AutoUpdater.AppAutoUpdater_Busy());
            Assert.Equal("/quickcheck /justcheck", updater.wyUpdateCommandline);
            // Only an idle updater starts the check; with no newest version set it ends up to date.
            Assert.Equal(step == UpdateStepOn.Nothing, upToDate);
        }

        [Fact]
        public void NewerVersion_IsOfferedFetchedAndInstalled_ThenRestarts()
        {
            // A fresh temp folder laid out as version.txt, changes.txt and a files folder holding
            // the one file to install.
            string newest = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string installed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateTest.txt");
            Directory.CreateDirectory(Path.Combine(newest, "files"));
            File.WriteAllText(Path.Combine(newest, "version.txt"), "100.0");   // above the test host's version
            File.WriteAllText(Path.Combine(newest, "changes.txt"), "New welding tables");
            File.WriteAllText(Path.Combine(newest, "files", "UpdateTest.txt"), "new version");
            // The folder reaches the updater through this variable; the finally block clears it
            // and deletes both the folder and the installed copy so a rerun starts clean.
            Environment.SetEnvironmentVariable("AUTOMATICUPDATER_FOLDER", newest);
            try
            {
                int closed = 0, reset = 0;
                var updater = new AutomaticUpdater();
                // The handlers pass updater by ref through the captured local, so anything the
                // helper assigns to it is what the rest of the test asserts on.
                updater.UpdateAvailable += (s, e) => AutoUpdater.AppAutoUpdater_UpdateAvailable(ref updater, s, e);
                updater.ReadyToBeInstalled += (s, e) => AutoUpdater.AppAutoUpdater_ReadyToBeInstalled(ref updater, s, e);

                // Update to the question, then Cancel to the install question: nothing is installed.
                AnswerDialogs(DialogResult.Yes, DialogResult.No);
                // closed and reset count the helper's close and reset callbacks; after this first
                // pass the file is not installed and closed is still 0.
                AutoUpdater.AppAutoUpdater_InitializeAutoUpdater(ref updater, () => closed++, () => reset++);
                Assert.Equal("New welding tables", updater.Changes);
                Assert.Equal(UpdateStepOn.Nothing, updater.UpdateStepOn);
                Assert.False(AutoUpdater.AppAutoUpdater_Busy());
                Assert.False(File.Exists(installed));
                Assert.Equal(0, closed);

                // Checked again (now automatic): Install closes the program, installs and restarts it.
                AnswerDialogs(DialogResult.Yes);
                // The forced check reuses the same updater and handlers; one answer is enough this
                // time, and afterwards the file from the folder sits in the base directory and
                // each callback has run once.
                AutoUpdater.AppAutoUpdater_ForceCheckForUpdate(ref updater);
                Assert.Equal("new version", File.ReadAllText(installed));
                Assert.True(updater.ClosingForInstall);
                Assert.Equal(1, closed);
                Assert.Equal(1, reset);
            }
            finally
            {
                Environment.SetEnvironmentVariable("AUTOMATICUPDATER_FOLDER", null);
                File.Delete(installed);
                Directory.Delete(newest, true);
            }
        }
    }
}
