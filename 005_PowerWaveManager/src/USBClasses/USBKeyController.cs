using System.IO;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.USBClasses;

namespace PowerWaveManager
{
    /// <summary>The file work of the USB operator key screen: its folder on the stick and its files.</summary>
    public class USBKeyController
    {
        private static string OperatorFolder(DriveInfo drive)
        {
            return drive.RootDirectory.FullName + USBDrive.LEMSubfolder(LEMWorkType.Operator);
        }

        /// <summary>
        /// The stick's operator key folder, made the current directory (the one it replaces goes
        /// to savedDirectory); null when the stick has none.
        /// </summary>
        public string GetSaveDirectory(DriveInfo drive, ref string savedDirectory)
        {
            string folder = OperatorFolder(drive);
            if (!Directory.Exists(folder))
                return null;
            savedDirectory = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(folder);
            return folder;
        }

        /// <summary>Makes the operator key folder on the stick; gives the stick's root.</summary>
        public DirectoryInfo CreateSaveDirectoryOnUSB(DriveInfo drive, out string workingDirectoryFullName)
        {
            workingDirectoryFullName = OperatorFolder(drive);
            Directory.CreateDirectory(workingDirectoryFullName);
            return drive.RootDirectory;
        }

        /// <summary>
        /// Tries a write on the stick (a TestTemp folder, which the caller removes); an
        /// UnauthorizedAccessException tells that the stick is not writable.
        /// </summary>
        public void CheckForWritePermissions(DirectoryInfo root, ref bool isAllowed)
        {
            root.CreateSubdirectory(USBDrive.LEMRootFolder + Path.DirectorySeparatorChar + "TestTemp");
            isAllowed = true;
        }

        public void RemoveAllOperatorFiles(string directory)
        {
            foreach (string file in Directory.GetFiles(directory, USBDrive.LEMFileNameSearchPattern(LEMWorkType.Operator)))
                File.Delete(file);
        }

        /// <summary>The operator key file on the stick, or the empty string when it has none.</summary>
        public string GetUSBFileName(DriveInfo drive)
        {
            string folder = OperatorFolder(drive);
            if (!Directory.Exists(folder))
                return string.Empty;
            string[] files = Directory.GetFiles(folder, USBDrive.LEMFileNameSearchPattern(LEMWorkType.Operator));
            return files.Length > 0 ? files[0] : string.Empty;
        }

        /// <summary>The connected power source as a key entry, named by its production monitoring module.</summary>
        public USBAccessPowerSource GetConnectedMachine(PowerWaveManagerProdMonModule module)
        {
            int obj = module != null && module.EnObj >= 0 ? module.EnObj : 0;
            return new USBAccessPowerSource
            {
                MachineName = module?.ModuleName ?? string.Empty,
                ModelName = ReadGeneral.GetModuleModelName(obj),
                IPAddress = GARSAREXHelper.BLConnection.Address
            };
        }
    }
}
