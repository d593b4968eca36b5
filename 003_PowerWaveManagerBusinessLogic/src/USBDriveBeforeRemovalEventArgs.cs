/*
 * Event data carrying a DriveInfo, null by default, and a Cancel flag, false by default, that
 * handlers may set.
 */
using System;
using System.IO;

namespace PowerWaveManager.BusinessLogic
{
    public class USBDriveBeforeRemovalEventArgs : EventArgs
    {
        public USBDriveBeforeRemovalEventArgs()
        {
            this.Cancel = false;
            this.DriveInfo = null;
        }

        public bool Cancel { get; set; }
        public DriveInfo DriveInfo { get; set; }
    }
}
