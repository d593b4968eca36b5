/*
 * Defines the method shape, (object sender, DriveDetectorEventArgs e) returning void, for
 * drive-detector event handlers.
 */
using System;
using System.Windows.Forms;
using System.Management;

namespace PowerWaveManager
{
    public delegate void DriveDetectorEventHandler(Object sender, DriveDetectorEventArgs e);
}
