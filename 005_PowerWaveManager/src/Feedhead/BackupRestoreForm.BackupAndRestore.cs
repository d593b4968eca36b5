using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.USBClasses;
using PowerWaveManager.ProdMon;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Win32DirectoryInfo = global::System.IO.DirectoryInfo;
using Win32Path = global::System.IO.Path;

namespace PowerWaveManager.Feedhead
{
	public partial class BackupRestoreForm : PowerWaveManagerForm
	{
		private void BackupRestoreForm_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
			{
				e.Effect = DragDropEffects.All;
			}
		}

		private void BackupRestoreForm_DragDrop(object sender, DragEventArgs e)
		{
			var fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);

			if (fileNames.Length == 0)
			{
				return;
			}

			LoadFile(fileNames[0]);
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			var btn = (Button)sender;

			bool isPullFromLEM = btn != null && btn == btnBrowseFromLEM;

			DriveInfo usbDrive = null;

			if (isPullFromLEM)
			{
				var usbDrivers = USBDriveList;

				if (usbDrivers.Count > 0)
				{
					usbDrive = usbDrivers[0];
					if (usbDrivers.Count > 1)
					{
						using (var dialog = new SelectDropdownForm(Localizer.GetLocalizedUIString("msg_backup_select_a_drive"), usbDrivers, usbDrive) { Text = "USB Drive Selection" })
						{
							if (dialog.ShowDialog(this) != DialogResult.OK) return;
							usbDrive = (DriveInfo)dialog.cbItems.SelectedItem;
						}
					}
				}
			}

			string backupFilter = ".wmb";
			string currentDirectory = null;
			Win32DirectoryInfo lemFolder = null;

			try
			{
				string directory = formController.GetBackupFileDirectory(usbDrive, ref backupFilter, ref lemFolder);

				if (CommonHelpers.IsValidSaveDirectory(directory))
				{
					currentDirectory = Directory.GetCurrentDirectory();
					Directory.SetCurrentDirectory(directory);
				}
				else
				{
					directory = null;
				}

				// Displays an OpenFileDialog so the user can select a Backup file.
				using (var openFileDialog = new OpenFileDialog())
				{
					openFileDialog.DefaultExt = backupFilter;
					openFileDialog.CheckFileExists = true;
					openFileDialog.Title = "Open file...";
					openFileDialog.Filter = "Backup Files (*.wmb)|*.wmb|All Files (*.*)|*.*";
					openFileDialog.FilterIndex = 1;
					openFileDialog.ShowHelp = true;
					if (directory != null) openFileDialog.InitialDirectory = directory;

					if (openFileDialog.ShowDialog(this) == DialogResult.Cancel) return;

					Cursor = Cursors.WaitCursor;

					LoadFile(openFileDialog.FileName);
				}
			}
			catch (Exception)
			{
				return;
			}
			finally
			{
				Cursor = Cursors.Default;
				try
				{
					lemFolder?.Delete(false);
					if (currentDirectory != null) Directory.SetCurrentDirectory(currentDirectory);
				}
				catch (Exception)
				{
				}
			}
		}

		public string FileNameFromSaveDialog(string saveDirectory, DriveInfo usbDrive = null)
		{
			var dialog = new SaveFileDialog
			{
				DefaultExt = ".wmb",
				ShowHelp = true,
				OverwritePrompt = true,
				CreatePrompt = false,
				Title = Localizer.GetLocalizedUIString("msg_save_file"),
				Filter = "Weld Manager backup files (*.wmb)|*.wmb|All Files (*.*)|*.*"
			};

			DialogResult dResult = DialogResult.Cancel;
			Win32DirectoryInfo usbFolder = null;
			Win32DirectoryInfo lemFolder = null;
			string currentDirectory = null;

			try
			{
				currentDirectory = Directory.GetCurrentDirectory();

				if (usbDrive != null)
				{
					var usbRootDirectoryInfo = usbDrive.RootDirectory;

					var usbLEMRootPath = usbRootDirectoryInfo.FullName + USBDrive.LEMRootFolder;
					if (!Directory.Exists(usbLEMRootPath))
					{
						usbFolder = usbRootDirectoryInfo.Root.CreateSubdirectory(USBDrive.LEMRootFolder);
						usbLEMRootPath = usbFolder.FullName;
					}

					var lemFolderPath = usbRootDirectoryInfo.FullName + USBDrive.LEMSubfolder(LEMWorkType.Save);
					if (!Directory.Exists(lemFolderPath))
					{
						lemFolder = usbRootDirectoryInfo.Root.CreateSubdirectory(USBDrive.LEMSubfolder(LEMWorkType.Save));
						lemFolderPath = lemFolder.FullName;
					}

					var myDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

					string defaultLEMFileNameSearchPattern = USBDrive.LEMFileNameSearchPattern(LEMWorkType.Save);
					string myDocumentsFolder = Localizer.GetLocalizedUIString("msg_My_Documents");

					try
					{
						formController.CheckForUSBDriveAccess(usbRootDirectoryInfo);
					}
					catch (UnauthorizedAccessException)
					{
						isUSBDriveAccessAllowed = false;
						var msg = lemFolderPath + "\n" +
								  Localizer.GetLocalizedUIString("msg_usb_file_save_error") + "\n" +
								  Localizer.GetLocalizedUIString("msg_usb_file_save_remedy") + "\n\n" +
								  string.Format(Localizer.GetLocalizedUIString("msg_usb_file_save_option"), myDocumentsFolder);

						var userChoice = MessageBox.Show(ParentForm, msg, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

						//Cancel save dialog if they do not want to proceed
						if (userChoice != DialogResult.Yes) return string.Empty;
					}
					catch (Exception iex)
					{
						isUSBDriveAccessAllowed = false;
						var msg = iex.Message + "\n\n" + iex.Data;
						msg += "\n\n" + string.Format(Localizer.GetLocalizedUIString("msg_usb_file_save_option"), myDocumentsFolder);

						var userChoice = MessageBox.Show(ParentForm, msg, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

						//Cancel save dialog if they do not want to proceed
						if (userChoice != DialogResult.Yes) return string.Empty;
					}
					finally
					{
						var targetPath = usbRootDirectoryInfo.FullName + USBDrive.LEMRootFolder + Path.DirectorySeparatorChar + "TestTemp";
						var tempFolder = new Win32DirectoryInfo(targetPath);

						try
						{
							if (Directory.Exists(targetPath))
							{
								tempFolder.Delete();
							}
						}
						catch (Exception)
						{
							// throw away any errors
						}
					}

					Directory.SetCurrentDirectory(isUSBDriveAccessAllowed ? lemFolderPath : myDocumentsPath);

					var filesInCastingFolder = Directory.GetFiles(lemFolderPath, defaultLEMFileNameSearchPattern, SearchOption.TopDirectoryOnly);

					int lemSuffix = USBDrive.NextLEMFileNameSuffix(LEMWorkType.Save, filesInCastingFolder);

					dialog.FilterIndex = 1;
					dialog.InitialDirectory = isUSBDriveAccessAllowed ? lemFolderPath : myDocumentsPath;
					dialog.FileName = USBDrive.LEMFileName(LEMWorkType.Save, lemSuffix);
					dialog.DefaultExt = USBDrive.LEMFileNameDotExtension(LEMWorkType.Save);
				}
				else
				{
					Directory.SetCurrentDirectory(saveDirectory);

					dialog.FilterIndex = 1;
					dialog.InitialDirectory = saveDirectory;
					dialog.FileName = CommonHelpers.SaveFileName(null, ".wmb");
				}

				dResult = dialog.ShowDialog(this);

				return dResult == DialogResult.Cancel ? string.Empty : dialog.FileName;
			}
			catch (Exception ex)
			{
				logger.Error(ex);
				return string.Empty;
			}
			finally
			{
				try
				{
					if (currentDirectory != null) Directory.SetCurrentDirectory(currentDirectory);

					if (dResult == DialogResult.Cancel)
					{
						lemFolder?.Delete(false);
						usbFolder?.Delete(false);
					}
				}
				catch (Exception)
				{
				}
			}
		}

		public async void btnBackup_Click(object sender, EventArgs e)
		{
			var btn = (Button)sender;

			bool isSaveToLEM = btn != null && btn == btnBackupToLEM;

			bool success = true;
			bool cancelled = false;

			if (BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection == null)
			{
				OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
				return;
			}

			try
			{
				var saveDirectory = PreferencesForm.GetSaveDirectory();

				if (!CommonHelpers.IsValidSaveDirectory(saveDirectory))
				{
					MessageBox.Show(Localizer.GetLocalizedUIString("msg_preferencesSaveDirectoryEmpty"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				DriveInfo usbDrive = null;

				if (isSaveToLEM)
				{
					var usbDrivers = USBDriveList;

					if (usbDrivers.Count > 0)
					{
						usbDrive = usbDrivers[0];
						if (usbDrivers.Count > 1)
						{
							using (var dialog = new SelectDropdownForm(Localizer.GetLocalizedUIString("msg_backup_select_a_drive"), usbDrivers, usbDrive) { Text = Localizer.GetLocalizedUIString("msg_usbkey_drive_selection_caption") })
							{
								if (dialog.ShowDialog(this) != DialogResult.OK) return;
								usbDrive = (DriveInfo)dialog.cbItems.SelectedItem;
							}
						}
					}

					saveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
				}

				var fileName = FileNameFromSaveDialog(saveDirectory, usbDrive);
				if (string.IsNullOrEmpty(fileName))
				{
					cancelled = true;
					return;
				}

				IsPerformingBackup = true;
				progressBarBackup.Value = 0;
				btnBackup.Enabled = false;
				btnBackupToLEM.Enabled = false;

				Cursor = Cursors.WaitCursor;
				Enabled = false;
				OnDisableControls();

				await formController.BackupToFileAsync(fileName, machineOptions);
			}
			catch (ServerException sx)
			{
				IsPerformingBackup = false;
				success = false;
				OnServerException(sx);
			}
			catch (ArcLinkError ax)
			{
				IsPerformingBackup = false;
				success = false;
				OnArclinkError(ax);
			}
			catch (Exception ex)
			{
				IsPerformingBackup = false;
				success = false;
				OnException(ex);
			}
			finally
			{
				OnEnableControls();
				Cursor = Cursors.Default;
				Enabled = true;
			}

			if (cancelled) return;

			MessageBox.Show(success ? Localizer.GetLocalizedUIString("msg_backupComplete") : Localizer.GetLocalizedUIString("msg_backupFailure"), Application.ProductName, MessageBoxButtons.OK, success ? MessageBoxIcon.None : MessageBoxIcon.Warning);

			OnEnableControls();

			IsPerformingBackup = false;
			btnBackup.Enabled = true;
			btnBackupToLEM.Enabled = true;
			progressBarBackup.Value = 0;
		}

		public async void btnRestore_Click(object sender, EventArgs e)
		{
			bool success = true;
			bool restartRequired = false;
			if (BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection == null)
			{
				OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
				return;
			}

			//get time to help diagnose restore operation
			ticksStartRestore = Environment.TickCount;

			bool mustClose = false;
			bool keepAlivePaused = false;
			try
			{
				Cursor = Cursors.WaitCursor;
				Enabled = false;
				OnDisableControls();

				progressBarRestore.Value = 0;
				btnRestore.Enabled = false;
				IsPerformingRestore = true;

				InitProgress(Localizer.GetLocalizedUIString("msg_writePercentComplete"));

				var progressObj = new Progress<int>(percent =>
				{
					if (localizedProgressFormat == null)
					{
						return;
					}
					OnSetStatusLabel(string.Format(localizedProgressFormat, percent.ToString()));
					logger.Debug("Percent complete: {0}", percent);
				});

				var itemsToRestore = SetItemsToRestore();

				if (itemsToRestore.ProdMon.HasFlag(RestoreProdMonOptions.PSMnPoints))
				{
					CheckWireDriveTargets();
				}

				//need to double-check if Weld Profile Selection to restore (which requires an analog interface module) - is yes, and analog interface is missing
				if (itemsToRestore.ProdMon.HasFlag(RestoreProdMonOptions.Config) || itemsToRestore.WeldScore.HasFlag(RestoreWeldScoreOptions.VST))
				{
					if (formController.AnalogInterfaceRequiredButMissing())
					{
						UserMessage.Display("Restore of Weld Profile Selection Failed - No Analog Interface found", String.Empty, FormStartPosition.CenterParent, SystemIcons.Warning);
						logger.Error("Restore of Weld Profile Selection Failed - No Analog Interface found");
					}
				}


				OnPauseKeepAlive();
				keepAlivePaused = true;
				var result = await formController.RestoreSelectedSettingsAsync(itemsToRestore, progressObj, machineOptions);
				
				
				success = result.Item1;
				restartRequired = result.Item2;
				mustClose = result.Item3;
				ClearProgress();
			}
			catch (ServerException sx)
			{
				IsPerformingRestore = false;
				success = false;
				OnServerException(sx);
			}
			catch (ArcLinkError ax)
			{
				IsPerformingRestore = false;
				success = false;
#if !DEBUG
				if ((UInt32)ax.error == 0x8001)
				{
					var msg = Localizer.GetLocalizedUIString("msg_200ProfilesAddressNotFound");

					OnArclinkError(ax, true, true, SystemIcons.Exclamation);
				}
				else
#endif
				OnArclinkError(ax);
			}
			catch (Exception ex)
			{
				IsPerformingRestore = false;
				success = false;
				OnException(ex);
			}
			finally
			{
				if (keepAlivePaused) OnResumeKeepAlive();

				OnEnableControls();

				Cursor = Cursors.Default;
				Enabled = true;
			}

			if (restartRequired)
			{
				DialogResult r = MessageBox.Show(Localizer.GetLocalizedUIString("msg_restrartRequiered"),
													Application.ProductName,
													MessageBoxButtons.YesNo,
													MessageBoxIcon.Warning);
				if (r == DialogResult.Yes) OnResetConnection();
			}

			MessageBox.Show(success ? Localizer.GetLocalizedUIString("msg_restoreComplete") : Localizer.GetLocalizedUIString("msg_restoreFailure"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None);

			IsPerformingRestore = false;

			if (mustClose)
			{
				DisplayNumberOfWeldProfilesChangedAndWaitForReset("nodeSysInfo");
			}
			else this.Invalidate();

			//note: capture end time to help diagnosis
			var ticksEndRestore = Environment.TickCount;
			logger.Trace("Restore - Ending restore operation - ticks since restore began " + (ticksEndRestore - ticksStartRestore).ToString());

			btnRestore.Enabled = true;
			progressBarRestore.Value = 0;
		}

		#region State event handlers

		private void ResetCnxForm_DisableHandlingError(object sender, EventArgs e)
		{
			OnDisableHandlingError();
		}

		private void ResetCnxForm_EnableHandlingError(object sender, EventArgs e)
		{
			OnEnableHandlingError();
		}

		private void ResetCnxForm_ResumeKeepAlive(object sender, EventArgs e)
		{
			OnResumeKeepAlive();
		}

		private void ResetCnxForm_PauseKeepAlive(object sender, EventArgs e)
		{
			OnPauseKeepAlive();
		}


		#endregion

		#region Exception event handlers

		private void ResetCnxForm_ThreadException(object sender, Exception e)
		{
			OnThreadException(e);
		}

		private void ResetCnxForm_Exception(object sender, Exception e)
		{
			OnException(e);
		}

		private void ResetCnxForm_ServerException(object sender, ServerException e)
		{
			OnServerException(e);
		}

		private void ResetCnxForm_ArclinkError(object sender, ArclinkErrorEventArgs e)
		{
			OnArclinkError(e.Error);
		}

		#endregion


		private void CheckWireDriveTargets()
		{
			foreach (int modNum in formController.GetListOfWireDriveModulesNotInBackup())
			{
				using (UserSelectModule usm = new UserSelectModule(formController.ListWDWirePackage, modNum))
				{
					ModuleInfo mappedModule = null;
					if (usm.ShowDialog() == DialogResult.OK) mappedModule = usm.MappedModule;
					formController.AddWDToRestoreMap(modNum, mappedModule);
				}
			}

		}

		// note - only thing this function currently does is set the restore options for all items
		// but it was built with an eye to some additional checks and possible alert dialogs on restore
		private RestoreOptions SetItemsToRestore()
		{
			var restoreOptions = new RestoreOptions
			{
				Network = SetNetworkRestoreOptions(),
				UserInterface = SetUserInterfaceRestoreOptions(),
				CableSettings = SetCableSettingsRestoreOptions(),
				Miscellaneous = SetMiscRestoreOptions(),
				DeviceNet = SetDeviceNetRestoreOptions(),
				ProdMon = SetProdMonRestoreOptions(),
				WireFeeder = SetWireFeederRestoreOptions(),
				WeldScore = SetWeldScoreRestoreOptions(),
				Checkpoint = SetCheckpointRestoreOptions(),
				Anybus = SetAnybusRestoreOptions(),
				Wifi = SetWifiRestoreOptions(),
				WaterCooler = SetWaterCoolerRestoreOptions(),
				WeldMode = SetWeldModeRestoreOptions(),
				JobModeInterface = SetJobModeRestoreOptions()
			};

			return restoreOptions;
		}

		private RestoreJobModeInterfaceOptions SetJobModeRestoreOptions()
		{
			RestoreJobModeInterfaceOptions jobModeOptions = 0;
			if (chkRestoreJobMemories.Checked) jobModeOptions |= RestoreJobModeInterfaceOptions.Memories;
			return jobModeOptions;
		}


		private RestoreWeldModeOptions SetWeldModeRestoreOptions()
		{
			RestoreWeldModeOptions ret = 0;
			if (chkRestoreFavorites.Checked) ret |= RestoreWeldModeOptions.Favorites;

			return ret;
		}

		private RestoreWaterCoolerOptions SetWaterCoolerRestoreOptions()
		{
			RestoreWaterCoolerOptions ret = 0;
			if (chkBoxWaterCooler.Checked) ret |= RestoreWaterCoolerOptions.Settings;
			return ret;
		}


		private RestoreWifiOptions SetWifiRestoreOptions()
		{
			RestoreWifiOptions wifiOptions = 0;
			if (chkRestoreWifiSettings.Checked) wifiOptions |= RestoreWifiOptions.Settings;
			if (chkRestoreWifiConfigSettings.Checked) wifiOptions |= RestoreWifiOptions.Config;
			if (chkRestoreWifiStaticSettings.Checked) wifiOptions |= RestoreWifiOptions.StaticIP;
			if (chkRestoreWifiMainConnectSettings.Checked) wifiOptions |= RestoreWifiOptions.MainConnect;
			if (chkRestoreWifiMQTT.Checked) wifiOptions |= RestoreWifiOptions.MQTT;

			return wifiOptions;
		}


		private RestoreAnybusOptions SetAnybusRestoreOptions()
		{
			RestoreAnybusOptions anybusOptions = 0;
			if (chkRestoreAnybusSettings.Checked) anybusOptions |= RestoreAnybusOptions.Settings;
			if (chkRestoreAnybusSettingsGeneral.Checked) anybusOptions |= RestoreAnybusOptions.General;
			if (chkRestoreAnybusSettingsBusSpecific.Checked) anybusOptions |= RestoreAnybusOptions.BusSpecific;
			if (chkRestoreGroupsJobs.Checked) anybusOptions |= RestoreAnybusOptions.BusSpecific;
			if (chkRestoreAnybusGroups.Checked) anybusOptions |= RestoreAnybusOptions.Groups;
			if (chkRestoreAnybusJobs.Checked) anybusOptions |= RestoreAnybusOptions.Jobs;

			return anybusOptions;
		}

		private RestoreCheckpointOptions SetCheckpointRestoreOptions()
		{
			RestoreCheckpointOptions checkpointOptions = 0;

			if (cbRestoreSaaS.Checked) checkpointOptions |= RestoreCheckpointOptions.Saas;
			if (chkRestorePM_MN.Checked) checkpointOptions |= RestoreCheckpointOptions.MnPoints;
			return checkpointOptions;
		}

		private RestoreWeldScoreOptions SetWeldScoreRestoreOptions()
		{
			RestoreWeldScoreOptions ret = 0;
			if (chkRestoreWeldScore.Checked) ret |= RestoreWeldScoreOptions.VST;
			return ret;
		}

		private RestoreWireFeederOptions SetWireFeederRestoreOptions()
		{
			RestoreWireFeederOptions restoreWfOptions = 0;
			if (chkRestoreWireFeeder.Checked) restoreWfOptions |= RestoreWireFeederOptions.Settings;
			if (chkRestoreSetup.Checked) restoreWfOptions |= RestoreWireFeederOptions.Setup;
			if (chkRestorePushPull.Checked) restoreWfOptions |= RestoreWireFeederOptions.PushPull;
			return restoreWfOptions;
		}

		private RestoreProdMonOptions SetProdMonRestoreOptions()
		{
			RestoreProdMonOptions restoreProdMonOptions = 0;
			if (chkRestorePMConfig.Checked) restoreProdMonOptions |= RestoreProdMonOptions.Config;
			if (chkRestorePM_PSM.Checked) restoreProdMonOptions |= RestoreProdMonOptions.PSM;
			if (chkRestorePM_OOLA.Checked) restoreProdMonOptions |= RestoreProdMonOptions.OOLA;
			if (chkRestorePM_PLs.Checked) restoreProdMonOptions |= RestoreProdMonOptions.PLs;
			if (chkRestorePM_WP.Checked) restoreProdMonOptions |= RestoreProdMonOptions.PSMnPoints;
			if (chkRestorePM_MN.Checked) restoreProdMonOptions |= RestoreProdMonOptions.CheckPoint;
			return restoreProdMonOptions;
		}

		private RestoreDeviceNetOptions SetDeviceNetRestoreOptions()
		{
			RestoreDeviceNetOptions deviceNetOptions = 0;
			if (chkRestoreDeviceNet.Checked) deviceNetOptions |= RestoreDeviceNetOptions.Config;
			if (chkRestoreDNConfiguration.Checked) deviceNetOptions |= RestoreDeviceNetOptions.Configuration;
			if (chkDNMacID.Checked) deviceNetOptions |= RestoreDeviceNetOptions.MACID;
			return deviceNetOptions;
		}

		private RestoreMiscellaneousOptions SetMiscRestoreOptions()
		{
			RestoreMiscellaneousOptions miscOptions = 0;

			if (chkRestoreMiscellaneous.Checked) miscOptions |= RestoreMiscellaneousOptions.Preferences;
			if (chkRestoreWeldControllerSettings.Checked) miscOptions |= RestoreMiscellaneousOptions.Device;
			if (chkRestoreAdvancedWeldControllerSettings.Checked) miscOptions |= RestoreMiscellaneousOptions.AdvancedDevice;
			if (chkRestoreSleepHibernate.Checked) miscOptions |= RestoreMiscellaneousOptions.SleepHibernate;
			if (chkRestoreSupervisoryOutputTimers.Checked) miscOptions |= RestoreMiscellaneousOptions.SupervisoryOutputs;

			return miscOptions;
		}

		private RestoreCableSettingsOptions SetCableSettingsRestoreOptions()
		{
			RestoreCableSettingsOptions cableSettringsOptions = 0;
			if (chkRestoreCableSettings.Checked) cableSettringsOptions |= RestoreCableSettingsOptions.Cable;
			if (chkRestoreSenseLead.Checked) cableSettringsOptions |= RestoreCableSettingsOptions.SenseLead;
			return cableSettringsOptions;
		}

		private RestoreNetworkOptions SetNetworkRestoreOptions()
		{
			RestoreNetworkOptions networkOptions = 0;
			if (chkRestoreNetwork.Checked) networkOptions |= RestoreNetworkOptions.Adapter;
			if (chkRestoreTCP.Checked) networkOptions |= RestoreNetworkOptions.TCP;
			if (chkRestoreNetSecurity.Checked) networkOptions |= RestoreNetworkOptions.Security;
			if (chkRestoreCommunicationSetup.Checked) networkOptions |= RestoreNetworkOptions.Communications;
			return networkOptions;
		}

		private RestoreUserInterfaceOptions SetUserInterfaceRestoreOptions()
		{
			RestoreUserInterfaceOptions uiOptions = 0;
			if (chkRestoreUI.Checked) uiOptions |= RestoreUserInterfaceOptions.Settings;
			if (chkRestoreSetupSecurity.Checked) uiOptions |= RestoreUserInterfaceOptions.Security;
			if (chkRestoreMemories.Checked) uiOptions |= RestoreUserInterfaceOptions.Memories;
			return uiOptions;
		}

		private void ProgressCallback(object sender, double percent)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(
					() =>
					{
						UpdateProgress(percent);
					}));
			}
			else
			{
				UpdateProgress(percent);
			}
		}
	}
}
