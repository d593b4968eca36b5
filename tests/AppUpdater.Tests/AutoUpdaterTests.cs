using System;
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
        /// <summary>Answers the update dialog, once it shows, with the given result.</summary>
        private static void AnswerDialog(DialogResult answer)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.OfType<frmAutoUpdate>().FirstOrDefault();
                if (dialog == null)
                    return;
                timer.Stop();
                dialog.DialogResult = answer;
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
            var updater = new AutomaticUpdater { UpdateStepOn = step };
            bool upToDate = false;
            updater.UpToDate += (s, e) => upToDate = true;

            AutoUpdater.AppAutoUpdater_InitializeAutoUpdater(ref updater, () => { }, () => { });

            Assert.Equal(expectedType, updater.UpdateType);
            Assert.Equal(expectedBusy, AutoUpdater.AppAutoUpdater_Busy());
            Assert.Equal("/quickcheck /justcheck", updater.wyUpdateCommandline);
            // Only an idle updater starts the check; with no update server it ends up to date.
            Assert.Equal(step == UpdateStepOn.Nothing, upToDate);
        }

        [Fact]
        public void UpdateAvailable_AnsweredUpdate_GoesAutomaticAndChecksAgain()
        {
            var updater = new AutomaticUpdater { UpdateStepOn = UpdateStepOn.UpdateAvailable, wyUpdateCommandline = "/quickcheck /justcheck" };
            AnswerDialog(DialogResult.Yes);

            AutoUpdater.AppAutoUpdater_UpdateAvailable(ref updater, this, EventArgs.Empty);

            Assert.Equal(UpdateType.Automatic, updater.UpdateType);
            Assert.Equal("", updater.wyUpdateCommandline);
            Assert.True(AutoUpdater.AppAutoUpdater_Busy());
        }

        [Fact]
        public void ReadyToBeInstalled_CancelThenInstallThenRestart()
        {
            int closed = 0, reset = 0;
            var updater = new AutomaticUpdater { UpdateStepOn = UpdateStepOn.UpdateReadyToInstall };
            AutoUpdater.AppUpdater_RegisterCloseApplication((AutoUpdater.AppUpdater_CloseApplicationHandler)(() => closed++));
            AutoUpdater.AppUpdater_RegisterCloseApplication((AutoUpdater.AppUpdater_ResetApplicationHandler)(() => reset++));

            // Cancel stops the pending update and clears busy.
            AnswerDialog(DialogResult.No);
            AutoUpdater.AppAutoUpdater_ReadyToBeInstalled(ref updater, this, EventArgs.Empty);
            Assert.Equal(UpdateStepOn.Nothing, updater.UpdateStepOn);
            Assert.False(AutoUpdater.AppAutoUpdater_Busy());
            Assert.Equal(0, closed);

            // Install closes the registered parts, then installs.
            updater.UpdateStepOn = UpdateStepOn.UpdateReadyToInstall;
            AnswerDialog(DialogResult.Yes);
            AutoUpdater.AppAutoUpdater_ReadyToBeInstalled(ref updater, this, EventArgs.Empty);
            Assert.Equal(1, closed);
            Assert.True(updater.ClosingForInstall);

            // Once installing, a later call restarts through the reset handlers, without a dialog.
            AutoUpdater.AppAutoUpdater_ReadyToBeInstalled(ref updater, this, EventArgs.Empty);
            Assert.Equal(1, reset);
            Assert.Equal(1, closed);
        }
    }
}
