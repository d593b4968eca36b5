/*
 * Wraps a wyDay AutomaticUpdater control with static handlers that the host form wires to the
 * control's events. It keeps one shared busy flag that tells callers whether an update prompt or
 * transfer is under way. Initialization registers close and reset callbacks, picks the update type
 * from the control's current step and starts a check. When an update is available or downloaded,
 * the handlers show the frmAutoUpdate dialog. Accepting runs the registered close callbacks and
 * InstallNow, and a later ready-to-install event restarts the application through the reset
 * callbacks or by relaunching the executable. Cancel, failure, success and up-to-date events only
 * clear the busy flag.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using wyDay.Controls;
using GARSAREX;

namespace AppUpdater
{
	/// <summary>
	/// All state is static, so there is one update flow per process, and every AutomaticUpdater
	/// passed by ref shares the same flags and callback lists.
	/// </summary>
	static public class AutoUpdater
	{
		/// <summary>
		/// Callbacks take no arguments: close handlers run just before InstallNow is requested, and
		/// reset handlers run instead of the built-in relaunch.
		/// </summary>
		public delegate void AppUpdater_CloseApplicationHandler();
		public delegate void AppUpdater_ResetApplicationHandler();

		/// <summary>
		/// Multicast delegate chains stay null until the first registration, which is why each
		/// invocation is guarded by a null check.
		/// </summary>
		static private AppUpdater_CloseApplicationHandler listAppsToClose;
		static private AppUpdater_ResetApplicationHandler listAppsToReset;
		static private Boolean busy;			// Indicates that the Auto Update dialog is currently displayed
		/// <summary>
		/// Set once InstallNow has been requested. From then on ReadyToBeInstalled skips the prompt
		/// and takes the restart path; nothing in this class sets it back to false.
		/// </summary>
		static private Boolean bInstallNowCalled = false;
		/// <summary>
		/// Set once a restart has been started, so repeated ready-to-install events do not start it
		/// again.
		/// </summary>
		static private Boolean bResetCalled = false;


		//
		// Class initializer
		//
		static public void AppAutoUpdater_InitializeAutoUpdater(
			ref AutomaticUpdater autoUpdater,
			AppUpdater_CloseApplicationHandler methodClose,
			AppUpdater_ResetApplicationHandler methodReset
		)
		{
			// Because these use +=, calling the initializer twice with the same handlers adds them
			// twice, and each would then run twice per invocation.
			listAppsToClose += methodClose;
			listAppsToReset += methodReset;
			// Mirrors the control's current step. Only UpdateReadyToInstall switches to Automatic
			// so the pending install can proceed; every other step uses CheckAndDownload. busy is
			// true for steps that already have an update found or in transfer, and false for
			// Nothing, Checking and unknown steps.
			switch (autoUpdater.UpdateStepOn)
			{
				case wyDay.Controls.UpdateStepOn.Nothing:
					autoUpdater.UpdateType = UpdateType.CheckAndDownload;
					busy = false;
					break;
				case wyDay.Controls.UpdateStepOn.UpdateReadyToInstall:
					autoUpdater.UpdateType = UpdateType.Automatic;
					busy = true;
					break;
				case wyDay.Controls.UpdateStepOn.Checking:
					autoUpdater.UpdateType = UpdateType.CheckAndDownload;
					busy = false;
					break;
				case wyDay.Controls.UpdateStepOn.DownloadingUpdate:
					autoUpdater.UpdateType = UpdateType.CheckAndDownload;
					busy = true;
					break;
				case wyDay.Controls.UpdateStepOn.ExtractingUpdate:
					autoUpdater.UpdateType = UpdateType.CheckAndDownload;
					busy = true;
					break;
				case wyDay.Controls.UpdateStepOn.UpdateAvailable:
					autoUpdater.UpdateType = UpdateType.CheckAndDownload;
					busy = true;
					break;
				case wyDay.Controls.UpdateStepOn.UpdateDownloaded:
					autoUpdater.UpdateType = UpdateType.CheckAndDownload;
					busy = true;
					break;
				default:
					autoUpdater.UpdateType = UpdateType.CheckAndDownload;
					busy = false;
					break;
			}
			// These check switches stay on the command line for checks started from here;
			// AppAutoUpdater_UpdateAvailable empties it before it forces the automatic check.
			autoUpdater.wyUpdateCommandline = "/quickcheck /justcheck";
			if (!autoUpdater.ClosingForInstall)
			{
				autoUpdater.ForceCheckForUpdate();
			}
		}

		// Support for closing application processes, using this class
		static public void AppUpdater_RegisterCloseApplication(AppUpdater_CloseApplicationHandler methodToCall)
		{
			listAppsToClose += methodToCall;
		}
		static public void AppUpdater_UnregisterCloseApplication(AppUpdater_CloseApplicationHandler methodToCall)
		{
			listAppsToClose -= methodToCall;
		}

		// Support for resetting the application (stop, restart), using this class
		static public void AppUpdater_RegisterCloseApplication(AppUpdater_ResetApplicationHandler methodToCall)
		{
			listAppsToReset += methodToCall;
		}
		static public void AppUpdater_UnregisterCloseApplication(AppUpdater_ResetApplicationHandler methodToCall)
		{
			listAppsToReset -= methodToCall;
		}


		// Indicates whether this class is busy, i.e.: the Auto Update dialog is currently displayed to the user
		static public Boolean AppAutoUpdater_Busy()
		{
			return busy;
		}

		// Allows an outside process (such as when there's an error) to clear this class' busy indicator
		static public void AppAutoUpdater_ClearBusy()
		{
			busy = false;
		}

		// Support for cancelling any coming Auto Update operations
		static public void AppAutoUpdater_Cancel(
			ref AutomaticUpdater autoUpdater
		)
		{
			// Cancel is only sent to the control while busy is set, but the flag is cleared either
			// way.
			if (busy)
			{
				autoUpdater.Cancel();
			}
			busy = false;
		}

		// Support forcing an Auto Update check
		static public void AppAutoUpdater_ForceCheckForUpdate(
			ref AutomaticUpdater autoUpdater
		)
		{
			autoUpdater.ForceCheckForUpdate(true);
			// Cleared after the forced check starts, so callers see the class as idle until a
			// later event sets busy again.
			busy = false;
		}

		// Support for displaying the Auto Update dialog with details of a new update, after being downloaded
		static public void AppAutoUpdater_ReadyToBeInstalled(
			ref AutomaticUpdater autoUpdater,
			// Parameters
			object sender,
			EventArgs e
		)
		{
			// Set before the step test, so busy stays true even when the step is neither
			// UpdateReadyToInstall nor UpdateDownloaded and no dialog appears.
			busy = true;
			if (
				(autoUpdater.UpdateStepOn == wyDay.Controls.UpdateStepOn.UpdateReadyToInstall) ||
				(autoUpdater.UpdateStepOn == wyDay.Controls.UpdateStepOn.UpdateDownloaded)
			)
			{
				DialogResult result = DialogResult.None;

				String strMessage;
				String strAccept = "";
				// Both steps accepted above lead to the same install prompt and accept caption.
				if (autoUpdater.UpdateStepOn == wyDay.Controls.UpdateStepOn.UpdateReadyToInstall)
				{
					strMessage = Localizer.GetLocalizedUIString("msg_promptForInstall");
					strAccept = Localizer.GetLocalizedUIString("msg_Install");
				}
				else if (autoUpdater.UpdateStepOn == wyDay.Controls.UpdateStepOn.UpdateDownloaded)
				{
					strMessage = Localizer.GetLocalizedUIString("msg_promptForInstall");
					strAccept = Localizer.GetLocalizedUIString("msg_Install");
				}
				else
				{
					strMessage = Localizer.GetLocalizedUIString("msg_promptForUpdates");
					strAccept = Localizer.GetLocalizedUIString("msg_Update");
				}

				// On the first call the user is asked. After InstallNow has been requested, the
				// next call to this handler restarts the application instead.
				if (bInstallNowCalled == false)
				{
					// Changes may be null; the empty details string then disables the dialog's
					// Show Details button.
					result = DisplayAutoUpdateInstallMessage(strMessage, autoUpdater.Changes != null ? autoUpdater.Changes.ToString() : String.Empty, strAccept, FormStartPosition.CenterParent);
					// The dialog's Update button returns Yes and its Cancel button returns No.
					if (result == DialogResult.Yes)
					{
						if (listAppsToClose != null)
						{
							listAppsToClose();
						}

						// Rechecked after the close callbacks, so InstallNow is requested at most
						// once even if a callback led back into this handler.
						if (bInstallNowCalled == false)
						{
							autoUpdater.InstallNow();
							bInstallNowCalled = true;
						}
					}
					else if (result == DialogResult.No)
					{
						autoUpdater.Cancel();
						busy = false;
					}
					else if (result == DialogResult.Cancel)
					{
						autoUpdater.Cancel();
						busy = false;
					}
					else
					{
						MessageBox.Show("Received an unhandled Auto Updater dialog result: " + result.ToString());
					}
				}
				else
				{
					try
					{
						// The restart happens once. Registered reset callbacks take precedence;
						// without any, the container form is closed and the executable is started
						// again.
						if (bResetCalled == false)
						{
							if (listAppsToReset != null)
							{
								listAppsToReset();
								bResetCalled = true;
							}
							else
							{
								autoUpdater.ContainerForm.Close();
								// Off the UI thread, the relaunch is marshalled to the form
								// through BeginInvoke and passes no position arguments. On the UI
								// thread, the new process receives the form's Left and Top; for
								// example, a form at (120, 80) yields " -formleft 120 -formtop
								// 80".
								if (autoUpdater.ContainerForm.InvokeRequired)
								{
									autoUpdater.ContainerForm.BeginInvoke(
										(MethodInvoker)delegate
										{
											Process.Start(Application.ExecutablePath);
											bResetCalled = true;
											Environment.Exit(1);
										}
									);
								}
								else
								{
									Process.Start(
										Application.ExecutablePath,
										" -formleft " + autoUpdater.ContainerForm.Left.ToString() +
										" -formtop " + autoUpdater.ContainerForm.Top.ToString()
									);
									bResetCalled = true;
									// The current process ends with exit code 1 right after the
									// new instance is started.
									System.Environment.Exit(1);
								}
							}
						}
					}
					catch (Exception ex)
					{
						// Any exception from the callbacks, Close or Process.Start is shown as
						// text instead of propagating to the caller.
						MessageBox.Show(ex.ToString());
					}
				}
			}
		}

		// Support for displaying the Auto Update dialog with details of a new downloaded update (and perhaps the installation occurring, per the application's configuration)
		static public void AppAutoUpdater_UpdateDownloaded(
			ref AutomaticUpdater autoUpdater,
			// Parameters
			object sender,
			EventArgs e
		)
		{
			busy = true;
			// Marks busy, then lets the ready-to-install handler make the install decision.
			AppAutoUpdater_ReadyToBeInstalled(ref autoUpdater, sender, e);
		}

		// Support for displaying the Auto Update dialog with details of a new update
		static public void AppAutoUpdater_UpdateAvailable(
			ref AutomaticUpdater autoUpdater,
			// Parameters
			object sender,
			EventArgs e
		)
		{
			busy = true;
			// For UpdateAvailable or UpdateDownloaded the user is asked first; for any other step
			// the handler switches straight to automatic updating without a prompt.
			if (
				(autoUpdater.UpdateStepOn == wyDay.Controls.UpdateStepOn.UpdateAvailable) ||
				(autoUpdater.UpdateStepOn == wyDay.Controls.UpdateStepOn.UpdateDownloaded)
			)
			{
				DialogResult result = DialogResult.None;
				result = DisplayAutoUpdateInstallMessage(
					Localizer.GetLocalizedUIString("msg_promptForUpdates"),
					autoUpdater.Changes != null ? autoUpdater.Changes.ToString() : String.Empty,
					Localizer.GetLocalizedUIString("msg_Update"),
					FormStartPosition.CenterParent
				);
				if (result == DialogResult.Yes)
				{
					//
					// Update automatically
					autoUpdater.UpdateType = UpdateType.Automatic;
					// An Automatic type with an empty command line makes the forced check run
					// without the switches set at initialization.
					autoUpdater.wyUpdateCommandline = "";		// Remove any command-line parameters from Check For Updates
					if (!autoUpdater.ClosingForInstall)
					{
						autoUpdater.ForceCheckForUpdate();
					}
				}
				else if (result == DialogResult.No)
				{
					autoUpdater.Cancel();
					busy = false;
				}
				else if (result == DialogResult.Cancel)
				{
					autoUpdater.Cancel();
					busy = false;
				}
				else
				{
					MessageBox.Show("Received an unhandled Auto Updater dialog result: " + result.ToString());
				}
			}
			else
			{
				//
				// Update automatically
				autoUpdater.UpdateType = UpdateType.Automatic;
				autoUpdater.wyUpdateCommandline = "";		// Remove any command-line parameters from Check For Updates
				if (!autoUpdater.ClosingForInstall)
				{
					autoUpdater.ForceCheckForUpdate();
				}
			}
		}

		// Support for termination of Auto Updater operations
		static public void AppAutoUpdater_ClosingAborted(
			ref AutomaticUpdater autoUpdater,
			// Parameters
			object sender,
			EventArgs e
		)
		{
			if (listAppsToClose != null)
			{
				// Close callbacks run here as well, and then busy is cleared.
				listAppsToClose();
			}
			busy = false;
		}


		static public void AppAutoUpdater_BeforeChecking(
			ref AutomaticUpdater autoUpdater,
			// Parameters
			object sender,
			BeforeArgs e
		)
		{
			// A new check clears busy; BeforeDownloading sets it again when a download starts.
			busy = false;
		}

		static public void AppAutoUpdater_BeforeDownloading(
			ref AutomaticUpdater autoUpdater,
			// Parameters
			object sender,
			BeforeArgs e
		)
		{
			busy = true;
		}

		/// <summary>
		/// Progress is not tracked, and busy is left unchanged.
		/// </summary>
		static public void AppAutoUpdater_ProgressChanged(
			ref AutomaticUpdater autoUpdater,
			// Parameters
			Int32 progress
		)
		{
		}

		static public void AppAutoUpdater_Canceled(
			ref AutomaticUpdater autoUpdater,
			// Parameters
			object sender,
			EventArgs e
		)
		{
			// Cancel, failure, success and up-to-date events all clear busy, so
			// AppAutoUpdater_Busy reports false afterwards.
			busy = false;
		}

		static public void AppAutoUpdater_CheckingFailed(
			ref AutomaticUpdater autoUpdater,
			// Parameters
			object sender,
			FailArgs e
		)
		{
			busy = false;
		}

		static public void AppAutoUpdater_DownLoadingOrExtractingFailed(
			ref AutomaticUpdater autoUpdater,
			// Parameters
			object sender,
			FailArgs e
		)
		{
			busy = false;
		}

		static public void AppAutoUpdater_UpdateFailed(
			ref AutomaticUpdater autoUpdater,
			// Parameters
			object sender,
			FailArgs e
		)
		{
			busy = false;
		}

		static public void AppAutoUpdater_UpdateSuccessfull(
			ref AutomaticUpdater autoUpdater,
			// Parameters
			object sender,
			SuccessArgs e
		)
		{
			busy = false;
		}

		static public void AppAutoUpdater_UpToDate(
			ref AutomaticUpdater autoUpdater,
			// Parameters
			object sender,
			SuccessArgs e
		)
		{
			busy = false;
		}

		static public DialogResult DisplayAutoUpdateInstallMessage(String info, String details, String accept, FormStartPosition location)
		{
			// The application's product name becomes the dialog caption.
			frmAutoUpdate dialog = new frmAutoUpdate(Application.ProductName, info, details, accept);
			dialog.StartPosition = location;
			// ShowDialog blocks until the dialog closes, so the result is read only after the user
			// has chosen.
			dialog.ShowDialog();
			return dialog.DialogResult;
		}
	}
}
