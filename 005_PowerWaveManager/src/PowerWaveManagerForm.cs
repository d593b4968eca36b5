using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager
{
    /// <summary>
    /// Base of the screens that Form1 shows in its right-hand panel. A screen reports errors,
    /// status, cursor and keep-alive changes to Form1 through these events (Form1 subscribes in
    /// SubscribeToChildFormEvents); each event is skipped when nobody subscribes. It also keeps
    /// the list of removable USB drives that its DriveDetector reports.
    /// </summary>
    public class PowerWaveManagerForm : Form
    {
        /// <summary>Data of the ArcLink error event, as Form1 handles it.</summary>
        public class ArclinkErrorEventArgs : PowerWaveManager.ArclinkErrorEventArgs
        {
        }

        /// <summary>Data of the error message event.</summary>
        public class ErrorMessageEventArgs : EventArgs
        {
            public string Message { get; set; }
            public string Details { get; set; }
            public Icon MsgIcon { get; set; }
        }

        protected DriveDetector driveDetector;

        /// <summary>
        /// A screen lives inside Form1's panel, so it is no top-level window unless the caller makes
        /// it one; its Tag starts as shown, which the screens' closing handlers read as an int.
        /// </summary>
        public PowerWaveManagerForm()
        {
            TopLevel = false;
            // The screens read Tag as their state (displayToolTransitionButtonState); they start shown.
            Tag = (int)displayToolTransitionButtonState.show;
        }

        public event EventHandler<string> Error;
        public event EventHandler<ArclinkErrorEventArgs> ArclinkError;
        public event EventHandler<ServerException> ServerException;
        public event EventHandler<Exception> Exception;
        public event EventHandler<ApplicationException> ApplicationException;
        public event EventHandler<Exception> ThreadException;
        public event EventHandler<ErrorMessageEventArgs> DisplayError;
        public event EventHandler PauseKeepAlive;
        public event EventHandler ResumeKeepAlive;
        public event EventHandler EnableControls;
        public event EventHandler DisableControls;
        public event EventHandler EnableHandlingError;
        public event EventHandler DisableHandlingError;
        public event EventHandler<string> SetStatusLabel;
        public event EventHandler<string> ChangeSelectedForm;
        public event EventHandler DisconnectAndChangeForm;
        public event EventHandler<Cursor> SetCursor;
        public event EventHandler<string> DisplayLookupErrorForm;
        public event EventHandler ResetSystem;

        /// <summary>The removable USB drives that the screen's DriveDetector tracks now.</summary>
        protected IList<DriveInfo> USBDriveList
        {
            get { return driveDetector?.CurrentRemovableDriveList ?? new List<DriveInfo>(); }
        }

        protected virtual void OnError(string message) { Error?.Invoke(this, message); }

        /// <summary>
        /// By default the error is not logged to a file, uses no custom message and shows no icon.
        /// </summary>
        protected virtual void OnArclinkError(ArcLinkError e, bool logToFile = false, bool useCustomMessage = false, Icon icon = null)
        {
            ArclinkError?.Invoke(this, new ArclinkErrorEventArgs { Error = e, LogToFile = logToFile, UseCustomMessage = useCustomMessage, MsgIcon = icon });
        }

        protected virtual void OnServerException(ServerException e) { ServerException?.Invoke(this, e); }
        protected virtual void OnException(Exception e) { Exception?.Invoke(this, e); }
        protected virtual void OnApplicationException(ApplicationException e) { ApplicationException?.Invoke(this, e); }
        protected virtual void OnThreadException(Exception e) { ThreadException?.Invoke(this, e); }

        protected virtual void OnDisplayError(string message) { OnDisplayError(message, string.Empty, SystemIcons.Exclamation); }

        protected virtual void OnDisplayError(string message, Icon icon) { OnDisplayError(message, string.Empty, icon); }

        protected virtual void OnDisplayError(string message, string details, Icon icon)
        {
            DisplayError?.Invoke(this, new ErrorMessageEventArgs { Message = message, Details = details, MsgIcon = icon });
        }

        protected virtual void OnPauseKeepAlive() { PauseKeepAlive?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnResumeKeepAlive() { ResumeKeepAlive?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnEnableControls() { EnableControls?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnDisableControls() { DisableControls?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnEnableHandlingError() { EnableHandlingError?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnDisableHandlingError() { DisableHandlingError?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnSetStatusLabel(string text) { SetStatusLabel?.Invoke(this, text); }
        protected virtual void OnChangeSelectedForm(string nodeName) { ChangeSelectedForm?.Invoke(this, nodeName); }
        protected virtual void OnSetCursor(Cursor cursor) { SetCursor?.Invoke(this, cursor); }
        protected virtual void OnDisplayLookupErrorForm(string errorCode) { DisplayLookupErrorForm?.Invoke(this, errorCode); }
        protected virtual void OnResetSystem() { ResetSystem?.Invoke(this, EventArgs.Empty); }

        /// <summary>
        /// Resets the connection in place, as after settings that restart the machine, and waits
        /// until the machine is ready again; the screen then carries on with its own checks.
        /// </summary>
        protected virtual void OnResetConnection()
        {
            GARSAREXHelper.BLConnection.ResetConnection();
            CommonHelpers.WaitForSystemIsReady(30000);
        }

        /// <summary>
        /// Tells the user that the machine's number of weld profiles changed, has Form1 reset the
        /// machine and wait for it, then goes to the named screen.
        /// </summary>
        protected void DisplayNumberOfWeldProfilesChangedAndWaitForReset(string nodeName)
        {
            MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_weldProfilesChanged"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            OnResetSystem();
            OnChangeSelectedForm(nodeName);
        }

        /// <summary>
        /// Call this before a long operation and always pair it with the Resume method. Otherwise
        /// keep-alive stays paused and the wait cursor stays on.
        /// </summary>
        public void PauseKeepAliveThreadAndNormalErrorHandling()
        {
            OnPauseKeepAlive();
            OnEnableHandlingError();
            OnSetCursor(Cursors.WaitCursor);
        }

        public void ResumeKeepAliveThreadAndNormalErrorHandling()
        {
            OnDisableHandlingError();
            OnResumeKeepAlive();
            OnSetCursor(Cursors.Default);
        }

        /// <summary>Form1 passes its keys on, as a screen inside its panel does not get them.</summary>
        public virtual void DoKeyDown(KeyEventArgs e) { OnKeyDown(e); }

        public virtual void DoKeyUp(KeyEventArgs e) { OnKeyUp(e); }

        /// <summary>Form1 passes on the device change messages that its window receives.</summary>
        public void NotifyDriveChanged(ref Message msg)
        {
            driveDetector?.WndProc(ref msg);
        }

        /// <summary>Called when the list of USB drives has changed.</summary>
        protected virtual void USBDriveStatusChange()
        {
        }

        /// <summary>A drive arrived: asks the detector to track it, which raises DeviceAdded.</summary>
        protected void OnDriveArrived(object sender, DriveDetectorEventArgs e)
        {
            e.HookQueryRemove = true;
        }

        protected void OnDriveAdded(object sender, DriveDetectorEventArgs e)
        {
            USBDriveStatusChange();
        }

        protected void OnDriveRemoved(object sender, DriveDetectorEventArgs e)
        {
            USBDriveStatusChange();
        }
    }
}

namespace PowerWaveManager
{
    /// <summary>
    /// The Tag a screen gets while Form1 changes screens: shown (also a normal close) or hidden
    /// for a forced close, as DestroyChildForm marks it.
    /// </summary>
    public enum displayToolTransitionButtonState
    {
        show = 0,
        hide = 2
    }
}

namespace PowerWaveManager
{
    /// <summary>The answer a screen leaves in its Tag for the one that opened it.</summary>
    public enum DialogReturn
    {
        Cancel = 0,
        OK = 1
    }
}
