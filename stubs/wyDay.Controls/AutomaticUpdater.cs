// Stand-in for the AutomaticUpdater control that AppUpdater drives. There is no update server
// here: a check always ends with no update available (UpToDate). The step is kept in
// UpdateStepOn, which the updater moves through as it works.
using System;
using System.Windows.Forms;

namespace wyDay.Controls
{
    public enum UpdateStepOn
    {
        Nothing,
        Checking,
        UpdateAvailable,
        DownloadingUpdate,
        ExtractingUpdate,
        UpdateDownloaded,
        UpdateReadyToInstall
    }

    public enum UpdateType
    {
        Automatic,
        CheckAndDownload,
        OnlyCheck,
        DoNothing
    }

    public class BeforeArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class FailArgs : EventArgs
    {
        public string ErrorTitle { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class SuccessArgs : EventArgs
    {
        public string Version { get; set; }
    }

    public delegate void BeforeHandler(object sender, BeforeArgs e);
    public delegate void SuccessHandler(object sender, SuccessArgs e);

    public class AutomaticUpdater : Control
    {
        public UpdateStepOn UpdateStepOn { get; set; }
        public UpdateType UpdateType { get; set; } = UpdateType.Automatic;
        public string wyUpdateCommandline { get; set; }
        public bool ClosingForInstall { get; private set; }
        /// <summary>The change notes of a found update; none without an update server.</summary>
        public string Changes { get; private set; }
        public Form ContainerForm { get; set; }

        public event BeforeHandler BeforeChecking;
        public event SuccessHandler UpToDate;
        public event EventHandler Cancelled;
        // Raised by a check that finds an update, and once it is downloaded; with no update
        // server no check finds one, so these are never raised here.
        public event EventHandler UpdateAvailable;
        public event EventHandler ReadyToBeInstalled;

        public bool ForceCheckForUpdate()
        {
            return ForceCheckForUpdate(false);
        }

        /// <summary>
        /// Checks for an update unless one is already on its way; with no update server the check
        /// finds none and reports UpToDate.
        /// </summary>
        public bool ForceCheckForUpdate(bool recheck)
        {
            if (UpdateStepOn != UpdateStepOn.Nothing && !recheck)
                return false;
            var before = new BeforeArgs();
            UpdateStepOn = UpdateStepOn.Checking;
            BeforeChecking?.Invoke(this, before);
            UpdateStepOn = UpdateStepOn.Nothing;
            if (!before.Cancel)
                UpToDate?.Invoke(this, new SuccessArgs());
            return !before.Cancel;
        }

        public void Cancel()
        {
            UpdateStepOn = UpdateStepOn.Nothing;
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Closes for the install when an update is ready; there is nothing else to install.</summary>
        public void InstallNow()
        {
            if (UpdateStepOn == UpdateStepOn.UpdateReadyToInstall || UpdateStepOn == UpdateStepOn.UpdateDownloaded)
                ClosingForInstall = true;
        }
    }
}
