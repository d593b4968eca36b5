/*
 * Base for user controls that report errors, keep-alive requests and cursor changes by raising
 * events for a host to act on, rather than handling them itself. Each protected On method raises
 * its event only when a handler is attached, and does nothing otherwise. The two public methods
 * bracket a long operation. The first pauses keep-alive, enables error handling and shows the wait
 * cursor. The second undoes these steps in reverse order and restores the default cursor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARSAREX;
using System.Drawing;

namespace PowerWaveManager.CustomControls
{
    public class PWMBaseUserControl : UserControl
    {
        private IContainer components;

        public event EventHandler PauseKeepAlive;
        public event EventHandler ResumeKeepAlive;
        public event EventHandler<ArclinkErrorEventArgs> ArclinkError;
        public event EventHandler<ServerException> ServerException;
        public event EventHandler<Exception> Exception;
        public event EventHandler EnableHandlingError;
        public event EventHandler DisableHandlingError;
        public event EventHandler<Cursor> SetCursor;

        /// <summary>
        /// Only derived controls can set this, and nothing in this class sets it.
        /// </summary>
        public bool Modified { get; protected set; }

        public PWMBaseUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The error and its display options travel to the host together in one
        /// ArclinkErrorEventArgs. The icon is null unless a caller supplies one.
        /// </summary>
        protected virtual void OnArclinkError(ArcLinkError e, bool logToFile = false, bool useCustomMessage = false, Icon icon = null)
        {
            var ea = new ArclinkErrorEventArgs
            {
                Error = e,
                LogToFile = logToFile,
                UseCustomMessage = useCustomMessage,
                MsgIcon = icon
            };
            ArclinkError?.Invoke(this, ea);
        }

        protected virtual void OnException(Exception e)
        {
            Exception?.Invoke(this, e);
        }

        protected virtual void OnServerException(ServerException e)
        {
            ServerException?.Invoke(this, e);
        }

        protected virtual void OnSetCursor(Cursor e)
        {
            SetCursor?.Invoke(this, e);
        }

        protected virtual void OnEnableHandlingError()
        {
            EnableHandlingError?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnDisableHandlingError()
        {
            DisableHandlingError?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPauseKeepAlive()
        {
            PauseKeepAlive?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnResumeKeepAlive()
        {
            ResumeKeepAlive?.Invoke(this, EventArgs.Empty);
        }

        public void PauseKeepAliveThreadAndNormalErrorHandling()
        {
            // Keep-alive is paused before error handling is enabled, and the resume method undoes
            // the two in the opposite order.
            OnPauseKeepAlive();
            OnEnableHandlingError();
            OnSetCursor(Cursors.WaitCursor);
        }

        public void ResumeKeepAliveThreadAndNormalErrorHandling()
        {
            // Error handling is disabled before keep-alive resumes, the reverse of the pause
            // method's order.
            OnDisableHandlingError();
            OnResumeKeepAlive();
            OnSetCursor(Cursors.Default);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is created in InitializeComponent, so it is disposed only
            // when disposing is true and it exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
