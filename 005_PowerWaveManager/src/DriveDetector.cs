using Microsoft.Win32.SafeHandles;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PowerWaveManager
{
    /// <summary>
    /// This class is used for passing of parameters to OnAttachedDrive method.
    /// </summary>
    public class DriveDetectorEventArgs : EventArgs
    {
        public DriveDetectorEventArgs()
        {
            Cancel = false;
            DriveInfo = null;
            HookQueryRemove = false;
        }

        /// <summary>
        /// will prevent drive from unmounting
        /// </summary>
        public bool Cancel { get; set; }

        public DriveInfo DriveInfo { get; set; }

        /// <summary>
        /// Set by a DeviceArrived handler to have the drive tracked and to raise DeviceAdded.
        /// </summary>
        public bool HookQueryRemove { get; set; }
    }

    /// <summary>
    /// Class for detecting USB removable devices.
    /// </summary>
    /// <description>
    /// Retrieves the specified system message.
    /// 
    /// Parameters    Value Meaning
    /// <para></para>
    /// DBT_DEVICEARRIVAL 0x8000 A device or piece of media has been inserted and is now available.
    /// DBT_DEVICEQUERYREMOVE 0x8001 Permission is requested to remove a device or piece of media. 
    ///                               Any application can deny this request and cancel the removal.
    /// <para></para>
    /// DBT_DEVICEREMOVECOMPLETE 0x8004 A device or piece of media has been removed.
    /// DBT_DEVICETYPESPECIFIC   0x8005 A device-specific event has occurred.
    /// DBT_CONFIGCHANGED        0x0018 The current configuration has changed, due to a dock or
    ///                                 undock.
    /// 
    /// The lower 16 bits contains other event codes defining more details about particular event.
    /// 
    /// DBT_DEVTYPE_OEM 0x00000000 OEM or IHV-defined device type. This structure is a BroadcastDeviceInterface. 
    /// DBT_DEVTYPE_DEVNODE 0x00000001 Devnode number. This structure is a BroadcastDeviceNode.
    ///                                This value is not currently supported.
    /// DBT_DEVTYPE_VOLUME 0x00000002 Logical volume. This structure is a BroadcastVolume.
    /// DBT_DEVTYPE_PORT 0x00000003 Port device (serial or parallel). This structure is
    ///                             a BroadcastPort.
    /// DBT_DEVTYPE_NET 0x00000004 Network resource. This structure is a BroadcastNet.
    /// </description>
    public sealed class DriveDetector : IDisposable
    {
        #region Public Members

        public event DriveDetectorEventHandler DeviceArrived;

        public event DriveDetectorEventHandler DeviceAdded;

        public event DriveDetectorEventHandler DeviceRemoved;

        public event DriveDetectorEventHandler QueryRemove;

        /// <summary>
        /// Gets the list of current removable drivers.
        /// </summary>
        public IList<DriveInfo> CurrentRemovableDriveList
        {
            get
            {
                // Returns a new list on each call, so changing it does not affect the tracked
                // drives.
                List<DriveInfo> driveInfos = new List<DriveInfo>();
                foreach (var drive in currentDriveList)
                {
                    driveInfos.Add(drive.DriveInfo);
                }
                return driveInfos;
            }
        }

        #endregion Public Members

        #region Internal Members

        private nint recipientHandle = IntPtr.Zero;

        private List<RemovableDriveInfo> currentDriveList = new List<RemovableDriveInfo>();

        internal class RemovableDriveInfo
        {
            public RemovableDriveInfo(DriveInfo driveInfo)
            {
                if (driveInfo == null)
                {
                    throw new ArgumentNullException("driveInfo");
                }

                DriveInfo = driveInfo;
                DirHandle = IntPtr.Zero;
                FileOnFlash = null;
            }

            /// <summary>
            /// Gets the drive information
            /// </summary>
            public DriveInfo DriveInfo { get; private set; }

            /// <summary>
            /// Gets or sets directory handle for the root directory on removable flash device.
            /// </summary>
            public IntPtr DirHandle { get; set; }

            /// <summary>
            /// Gets or sets FileStream object for opened file on flash disk in the flash root directory.
            /// With it the file is locked and can't be deleted
            /// </summary>
            public FileStream FileOnFlash { get; set; }

            /// <summary>
            /// Gets or sets Name of file on flash (full path)
            /// </summary>
            public string FileToOpen { get; set; }

            /// <summary>
            /// Gets or sets  Handle to receive Windows WM_DEVICECHANGE message.
            /// </summary>
            public IntPtr DeviceNotifyHandle { get; set; }
        }

        #endregion Internal Members

        private const int WmDeviceChange = 0x0219;
        private const int DbtDevtypDeviceinterface = 0x00000005;
        private const int DbtDevtypHandle = 0x00000006;
        private const int BroadcastQueryDeny = 0x424D5144;

        #region DBT

        private const int DbtDeviceArrival = 0x8000;
        private const int DbtDeviceQueryRemove = 0x8001;
        private const int DbtDeviceRemoveComplete = 0x8004;
        private const int DbtDevtypVolume = 0x00000002;

        #endregion DBT

        /// <summary>
        /// Field order must match the Windows structure, since the marshaller copies fields by
        /// position.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DEV_BROADCAST_VOLUME
        {
            public int DbcvSize;
            public int DbcvDeviceType;
            public int DbcvReserved;
            public int DbcvUnitMask;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DEV_BROADCAST_HANDLE
        {
            public int DbchSize;
            public int DbchDeviceType;
            public int DbchReserved;
            public IntPtr DbchHandle;
            public IntPtr DbchHDevNotify;
            public Guid DbchEventGuid;
            public long DbchNameOffset;
            public byte DbchData;
            public byte DbchData1;
        }

        #region internal Native class

        private class Native
        {
            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr notificationFilter,
                                                                    uint flags);

            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern uint UnregisterDeviceNotification(IntPtr hHandle);

            [DllImport("kernel32", SetLastError = true)]
            private static extern IntPtr CreateFile(
                                string fileName,
                                uint desiredAccess,
                                uint shareMode,
                                uint securityAttributes,
                                uint creationDisposition,
                                uint flagsAndAttributes,
                                int hTemplateFile);

            [DllImport("kernel32", SetLastError = true)]
            private static extern bool CloseHandle(IntPtr handleToObject);

            private static readonly IntPtr InvalidHandleValue = new IntPtr(-1);

            public static IntPtr OpenDirectory(string dirPath)
            {
                const uint genericRead = 0x80000000;
                const uint openExisting = 3;
                const uint fileShareRead = 0x00000001;
                const uint fileShareWrite = 0x00000002;
                const uint fileAttributeNormal = 0x00000080;
                // Backup semantics are needed before CreateFile will open a directory. Read and
                // write sharing leaves the drive usable by other processes.
                const uint fileFlagBackupSemantics = 0x02000000;

                IntPtr handle = CreateFile(
                    dirPath,
                    genericRead,
                    fileShareRead | fileShareWrite,
                    0,
                    openExisting,
                    fileAttributeNormal | fileFlagBackupSemantics,
                    0);

                // INVALID_HANDLE_VALUE is mapped to Zero, so callers test only for Zero.
                return (handle == InvalidHandleValue) ? IntPtr.Zero : handle;
            }

            /// <summary>
            /// Closes opened handle
            /// </summary>
            /// <param name="handle">Handle to close</param>
            /// <returns>true if successful otherwise false</returns>
            public static bool CloseDirectoryHandle(IntPtr handle)
            {
                return CloseHandle(handle);
            }
        }
		#endregion internal Native class

		#region Public Methods

		/// <summary>
		/// Constructor of the class. Minimal class that WndProc needed to see the drive changes.
		/// </summary>
		/// <param name="control">The owner window of the class.</param>
		public DriveDetector(Control control)
		{
			// The drives already present at construction are tracked without raising any events.
			Init(control, null);
			foreach (DriveInfo drvInfo in DriveInfo.GetDrives())
			{
				if (IsRemovableUSBDrive(drvInfo))
					AddDrive(drvInfo);
			}
		}

		/// <summary>
		/// Disposes of resources.
		/// </summary>
		public void Dispose()
		{
			// This is turned off first, so that arrivals after disposal are ignored.
			enableAttachedDriveDetection = false;

			foreach (var drive in currentDriveList)
			{
				if (drive.DeviceNotifyHandle != IntPtr.Zero)
				{
					RegisterForDeviceChange(drive, false, null);
				}
			}
			logger.Trace($"DriveDetector.Dispose count={currentDriveList.Count}.");
			currentDriveList.Clear();
			recipientHandle = IntPtr.Zero;
		}

		/// <summary>
		/// The message handler of the DriveDetector class.
		/// </summary>
		/// <param name="m">The message.
		/// This parameter contains information about the message
		/// (Please see Windows Architecture for more details.)
		/// </param>
		public void WndProc(ref Message m)
		{
			// Did we receive a device change message at all?
			if (m.Msg != WmDeviceChange)
				return;

			logger.Trace($"DriveDetector.WndProc incoming WmDeviceChange => {m.WParam.ToInt32()}.");
			// What were we passed?  0x8000 = arrival, 0x8004 = remove, 0x8001 = query removal
			char changedDriveLetter;
			switch (m.WParam.ToInt32())
			{
				case DbtDeviceArrival:
					{
						if (enableAttachedDriveDetection)
						{
							// Offset 4 is the device-type field, which every broadcast header
							// shares. Only volume notifications carry a unit mask.
							if (Marshal.ReadInt32(m.LParam, 4) == DbtDevtypVolume)
							{
								// Windows reports the drive as a bit mask where bit 0 is A:. When
								// several bits are set, only the highest one gives the letter.
								changedDriveLetter = DriveMaskToLetter(((DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME))).DbcvUnitMask);
								var driveInfo = GetDriveInfo(changedDriveLetter);
								if (driveInfo != null)
								{
									logger.Trace($"DriveDetector.WndProc DbtDeviceArrival message type DbtDevtypVolume drive={changedDriveLetter} driveType={driveInfo.DriveType}.");
									if (IsRemovableUSBDrive(driveInfo))
									{
										var arrived = DeviceArrived;
										if (arrived != null)
										{
											var args = new DriveDetectorEventArgs { DriveInfo = driveInfo };
											arrived(this, args);
											var added = DeviceAdded;
											// A drive is tracked for removal queries only if a
											// DeviceArrived handler sets HookQueryRemove. It uses
											// the handler's DriveInfo, which the handler may
											// replace. DeviceAdded fires only after that, and
											// nothing is raised at all when DeviceArrived has no
											// subscriber.
											if (args.HookQueryRemove)
											{
												AddDrive(args.DriveInfo);
												if (added != null)
													added(this, args);
											}
										}
									}
								}
							}
						}
					}
					break;
				case DbtDeviceQueryRemove:
					// Removal queries arrive per registered handle, not per volume, so only handle
					// notifications are looked at here.
					if (Marshal.ReadInt32(m.LParam, 4) == DbtDevtypHandle)
					{
						/* when a device or piece of media is removed, Windows sends this message to every window,
						   it is also sent to Windows services. 
						   Service using CreateFile() or DefineDosDevice should check for TargetDeviceNotification (5) 
						   and DBTDEVICEQUERYREMOVE/DBTDEVICEQUERYREMOVEFAILED event codes 
						   and do the required cleanup within 2 seconds at most.*/
						DEV_BROADCAST_HANDLE devHandle = (DEV_BROADCAST_HANDLE)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_HANDLE));
						logger.Trace($"DriveDetector.WndProc DbtDeviceQueryRemove message type is DbtDevtypHandle handle={devHandle.DbchHandle}.");
						if (devHandle.DbchHandle != IntPtr.Zero)
						{
							// The query is matched against the root-directory handle that was
							// passed at registration.
							var removableDriveInfo = currentDriveList.Find((drive) => drive.DirHandle == devHandle.DbchHandle);
							if (removableDriveInfo != null)
							{
								var deviceRemoved = QueryRemove;
								if (deviceRemoved != null)
								{
									var args = new DriveDetectorEventArgs { DriveInfo = removableDriveInfo.DriveInfo };
									deviceRemoved(this, args);
									if (args.Cancel)
									{
										// Returning BROADCAST_QUERY_DENY as the message result
										// refuses the removal request.
										m.Result = (IntPtr)BroadcastQueryDeny;
									}
									else
									{
										// If the removal is accepted, the directory handle,
										// notification and any open file are released, so that
										// they do not hold the volume.
										RegisterForDeviceChange(removableDriveInfo, false, null);
									}
								}
								else
								{
									RegisterForDeviceChange(removableDriveInfo, false, null);
								}
							}
						}
					}
					break;
				case DbtDeviceRemoveComplete:
					if (Marshal.ReadInt32(m.LParam, 4) == DbtDevtypVolume)
					{
						changedDriveLetter = DriveMaskToLetter(((DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME))).DbcvUnitMask);
						logger.Trace($"DriveDetector.WndProc DbtDeviceRemoveComplete message type is DbtDevtypVolume drive={changedDriveLetter}.");
						// Only drives that were tracked through AddDrive raise DeviceRemoved.
						var driveInfo = GetRegisteredDriveInfo(changedDriveLetter);
						if (driveInfo != null)
						{
							RemoveDrive(driveInfo);
							logger.Trace($"DriveDetector.WndProc removal complete drive={changedDriveLetter} driveType={driveInfo.DriveInfo.DriveType}.");
							var deviceRemoved = DeviceRemoved;
							if (deviceRemoved != null)
							{
								var args = new DriveDetectorEventArgs { DriveInfo = driveInfo.DriveInfo };
								deviceRemoved(this, args);
							}
						}
					}
					break;
			}
		}

		#endregion Public Methods

		#region protected members 
		NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
		bool enableAttachedDriveDetection;
		#endregion protected members

		#region Private Methods

		/// <summary>
		/// Drive names look like "E:\", so a match on the letter finds that drive. The result is
		/// null when no such drive is mounted.
		/// </summary>
		private static DriveInfo GetDriveInfo(char c) => Array.Find(DriveInfo.GetDrives(), drive => drive.Name.Contains(c.ToString()));

		/// <summary>
		/// A: and B: are never treated as removable USB drives.
		/// </summary>
		private static bool IsRemovableUSBDrive(DriveInfo d) => d.DriveType == DriveType.Removable && !d.Name.Contains("A") && !d.Name.Contains("B");

		/// <summary>
		/// Converts a unit mask to the letter of its highest set bit. For example, 0x10 (bit 4)
		/// gives 'E' and 0x1 gives 'A'. A mask of 0 also gives 'A', and bits 26 and up give '?'.
		/// </summary>
		private static char DriveMaskToLetter(int mask)
		{
			string letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

			int index = 0;
			int remaining = mask / 2;
			while (remaining != 0)
			{
				remaining /= 2;
				index++;
			}

			if (index >= letters.Length)
				return '?';

			return letters[index];
		}

		private void Init(Control control, string fileToOpen)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}

			// Reading Handle creates the window if needed. Its handle is where notifications are
			// registered, so Init must run before any drive is added.
			recipientHandle = control.Handle;
			currentDriveList.Clear();
			enableAttachedDriveDetection = true;
		}

		private void AddDrive(DriveInfo driveInfo)
		{
			if (driveInfo == null)
				return;

			RemovableDriveInfo removableDriveInfo = new RemovableDriveInfo(driveInfo);
			var existing = currentDriveList.Find((drive) => drive.DriveInfo.RootDirectory == driveInfo.RootDirectory);
			if (existing != null)
				return;

			logger.Trace($"DriveDetector.AddDrive root={driveInfo.RootDirectory.Name}.");
			currentDriveList.Add(removableDriveInfo);
			RegisterQuery(removableDriveInfo);
		}

		private void RemoveDrive(RemovableDriveInfo driveInfo)
		{
			if (driveInfo == null)
				return;

			if (driveInfo.DeviceNotifyHandle != IntPtr.Zero)
			{
				RegisterForDeviceChange(driveInfo, false, null);
			}
			currentDriveList.Remove(driveInfo);
			logger.Trace($"DriveDetector.RemoveDrive root={driveInfo.DriveInfo.RootDirectory.Name}.");
		}

		private void RegisterQuery(RemovableDriveInfo driveInfo)
		{
			if (driveInfo == null)
				return;

			bool ok = true;
			if (driveInfo.FileToOpen != null)
			{
				if (driveInfo.FileToOpen.Contains(":"))
				{
					// An absolute path is re-rooted onto this drive by dropping its first three
					// characters. For example, "E:\log.txt" on drive F becomes "F:\log.txt".
					string txt = driveInfo.FileToOpen.Substring(3);
					string root = driveInfo.DriveInfo.RootDirectory.FullName;
					driveInfo.FileToOpen = Path.Combine(root, txt);
				}
				else
				{
					string root = driveInfo.DriveInfo.RootDirectory.FullName;
					driveInfo.FileToOpen = Path.Combine(root, driveInfo.FileToOpen);
				}
			}

			try
			{
				driveInfo.FileOnFlash =
					driveInfo.FileToOpen == null ? null : new FileStream(driveInfo.FileToOpen, FileMode.Open);
			}
			catch (Exception)
			{
				// If the file cannot be opened, no device notification is registered for this
				// drive.
				ok = false;
			}
			if (!ok)
				return;

			if (driveInfo.FileOnFlash == null)
			{
				RegisterForDeviceChange(driveInfo);
			}
			else
			{
				RegisterForDeviceChange(driveInfo, true, driveInfo.FileOnFlash.SafeFileHandle);
			}
		}

		private void RegisterForDeviceChange(RemovableDriveInfo driveInfo)
		{
			if (driveInfo == null)
				return;

			nint handle = Native.OpenDirectory(driveInfo.DriveInfo.RootDirectory.FullName);
			if (handle == IntPtr.Zero)
			{
				// If the root cannot be opened, the drive stays listed but gets no removal
				// queries.
				driveInfo.DeviceNotifyHandle = IntPtr.Zero;
				return;
			}
			driveInfo.DirHandle = handle;

			var devHandle = new DEV_BROADCAST_HANDLE
			{
				DbchDeviceType = DbtDevtypHandle,
				DbchReserved = 0,
				DbchNameOffset = 0,
				DbchHandle = handle,
				DbchHDevNotify = IntPtr.Zero
			};

			int size = Marshal.SizeOf(devHandle);
			// The structure has to carry its own size before it is copied to unmanaged memory.
			devHandle.DbchSize = size;
			var buffer = Marshal.AllocHGlobal(size);
			Marshal.StructureToPtr(devHandle, buffer, true);

			if (recipientHandle != IntPtr.Zero)
			{
				// Flags 0 mean that notifications go to the recipient window handle.
				driveInfo.DeviceNotifyHandle = Native.RegisterDeviceNotification(recipientHandle, buffer, 0);
			}
			logger.Trace($"DriveDetector.RegisterForDeviceChange register rootDirectory={driveInfo.DriveInfo.RootDirectory.Name} handle={driveInfo.DirHandle}.");
		}

		private void RegisterForDeviceChange(RemovableDriveInfo driveInfo, bool register, SafeFileHandle fileHandle)
		{
			if (driveInfo == null)
				return;

			if (register)
			{
				//set DEV_BROADCAST_HANDLE 
				DEV_BROADCAST_HANDLE devHandle = new DEV_BROADCAST_HANDLE
				{
					DbchDeviceType = DbtDevtypHandle,
					DbchReserved = 0,
					DbchNameOffset = 0,
					DbchHandle = fileHandle.DangerousGetHandle(),
					DbchHDevNotify = IntPtr.Zero
				};

				int size = Marshal.SizeOf(devHandle);
				devHandle.DbchSize = size;
				var buffer = Marshal.AllocHGlobal(size);
				Marshal.StructureToPtr(devHandle, buffer, true);
				if (recipientHandle != IntPtr.Zero)
				{
					driveInfo.DeviceNotifyHandle = Native.RegisterDeviceNotification(recipientHandle, buffer, 0);
				}
				logger.Trace($"DriveDetector.RegisterForDeviceChange register rootDirectory={driveInfo.DriveInfo.RootDirectory.Name} handle={driveInfo.DirHandle}.");
			}
			else
			{
				logger.Trace($"DriveDetector.RegisterForDeviceChange unregister rootDirectory={driveInfo.DriveInfo.RootDirectory.Name} handle={driveInfo.DirHandle}.");
				if (driveInfo.DirHandle != IntPtr.Zero)
				{
					Native.CloseDirectoryHandle(driveInfo.DirHandle);
				}
				if (driveInfo.DeviceNotifyHandle != IntPtr.Zero)
				{
					Native.UnregisterDeviceNotification(driveInfo.DeviceNotifyHandle);
				}

				// Both handles are zeroed, so a later unregister call skips the close and
				// unregister calls.
				driveInfo.DeviceNotifyHandle = IntPtr.Zero;
				driveInfo.DirHandle = IntPtr.Zero;

				if (driveInfo.FileOnFlash == null) return;

				driveInfo.FileOnFlash.Close();
				driveInfo.FileOnFlash = null;
			}
		}

		private RemovableDriveInfo GetRegisteredDriveInfo(char c)
		{
			return currentDriveList.Find(drive => drive.DriveInfo.RootDirectory.Name.Contains(c.ToString()));
		}

		#endregion Private Methods
	}
}
