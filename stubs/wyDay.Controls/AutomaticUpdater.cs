// Stand-in for the AutomaticUpdater control that AppUpdater drives, with a small replacement on
// this machine for the update server it asks. The environment variable AUTOMATICUPDATER_FOLDER
// names a folder that holds the newest version: version.txt (its number), changes.txt (its change
// notes) and files/ (its files). A check finds an update when that number is above the running
// program's assembly version; with no folder set, or nothing newer, it ends up to date (UpToDate).
// A check with "/justcheck" in its command line, or outside Automatic mode, only reports the
// update (UpdateAvailable); in Automatic mode it fetches the files into a download folder and
// reports them ready (ReadyToBeInstalled). InstallNow copies them into the program's folder; once
// the program has answered, ReadyToBeInstalled is raised again so that it restarts into the new
// version. The step is kept in UpdateStepOn, which the updater moves through as it works.
using System;
using System.IO;
using System.Reflection;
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
        private const string FolderSetting = "AUTOMATICUPDATER_FOLDER";
        private string downloadFolder;
        private bool installed;

        public UpdateStepOn UpdateStepOn { get; set; }
        public UpdateType UpdateType { get; set; } = UpdateType.Automatic;
        public string wyUpdateCommandline { get; set; }
        public bool ClosingForInstall { get; private set; }
        /// <summary>The change notes of the update found, from its changes.txt.</summary>
        public string Changes { get; private set; }
        public Form ContainerForm { get; set; }

        public event BeforeHandler BeforeChecking;
        public event SuccessHandler UpToDate;
        public event EventHandler Cancelled;
        // Raised by a check that finds an update, and once it is fetched (again once installed).
        public event EventHandler UpdateAvailable;
        public event EventHandler ReadyToBeInstalled;

        public bool ForceCheckForUpdate()
        {
            return ForceCheckForUpdate(false);
        }

        /// <summary>
        /// Checks for an update unless, without recheck, one is already being fetched or fetched
        /// (one found may go on to be fetched).
        /// </summary>
        public bool ForceCheckForUpdate(bool recheck)
        {
            if (UpdateStepOn != UpdateStepOn.Nothing && UpdateStepOn != UpdateStepOn.UpdateAvailable && !recheck)
                return false;
            var before = new BeforeArgs();
            UpdateStepOn = UpdateStepOn.Checking;
            BeforeChecking?.Invoke(this, before);
            if (before.Cancel)
            {
                UpdateStepOn = UpdateStepOn.Nothing;
                return false;
            }
            string folder = Environment.GetEnvironmentVariable(FolderSetting);
            string versionFile = String.IsNullOrEmpty(folder) ? null : Path.Combine(folder, "version.txt");
            Version running = Assembly.GetEntryAssembly()?.GetName().Version;
            Version newest = null;
            if (versionFile == null || !File.Exists(versionFile) || !Version.TryParse(File.ReadAllText(versionFile).Trim(), out newest) || newest <= running)
            {
                UpdateStepOn = UpdateStepOn.Nothing;
                UpToDate?.Invoke(this, new SuccessArgs { Version = running?.ToString() });
                return true;
            }
            string changesFile = Path.Combine(folder, "changes.txt");
            Changes = File.Exists(changesFile) ? File.ReadAllText(changesFile) : null;
            if (UpdateType != UpdateType.Automatic || (wyUpdateCommandline ?? "").Contains("/justcheck"))
            {
                UpdateStepOn = UpdateStepOn.UpdateAvailable;
                UpdateAvailable?.Invoke(this, EventArgs.Empty);
                return true;
            }
            UpdateStepOn = UpdateStepOn.DownloadingUpdate;
            downloadFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            CopyFiles(Path.Combine(folder, "files"), downloadFolder);
            UpdateStepOn = UpdateStepOn.UpdateReadyToInstall;
            ReadyToBeInstalled?.Invoke(this, EventArgs.Empty);
            // Installed while the program answered: told again, it restarts into the new version.
            if (installed)
                ReadyToBeInstalled?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Stops the pending update and drops the files fetched for it.</summary>
        public void Cancel()
        {
            if (downloadFolder != null && Directory.Exists(downloadFolder))
                Directory.Delete(downloadFolder, true);
            downloadFolder = null;
            UpdateStepOn = UpdateStepOn.Nothing;
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Closes for the install and installs the fetched files in the program's folder.</summary>
        public void InstallNow()
        {
            if (downloadFolder == null || (UpdateStepOn != UpdateStepOn.UpdateReadyToInstall && UpdateStepOn != UpdateStepOn.UpdateDownloaded))
                return;
            ClosingForInstall = true;
            CopyFiles(downloadFolder, AppDomain.CurrentDomain.BaseDirectory);
            Directory.Delete(downloadFolder, true);
            installed = true;
        }

        private static void CopyFiles(string from, string to)
        {
            Directory.CreateDirectory(to);
            if (!Directory.Exists(from))
                return;
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(to, file.Substring(from.Length).TrimStart(Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // A running program's files are replaced, not written over.
                File.Delete(target);
                File.Copy(file, target);
            }
        }
    }
}
