using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using GARSAREX;
using NLog;

namespace PowerWaveManager.BusinessLogic.USBClasses
{
    /// <summary>
    /// Static class containing information regarding the USB drive used in WeldView.
    /// </summary>
    public static class USBDrive
    {
        #region Public Members

        /// <summary>
        /// The base folder of the USB drive on GARSAREX products.
        /// </summary>
        public static readonly string LEMRootFolder = "Zalberix";
        /// <summary>
        /// Sub-folders for each work type.
        /// </summary>
        public static readonly string[] LEMWorkFolderName = new string[] { "Backups", "IPAddrs", "Keys", "Memories", "Snapshot", "Updates", "Users", "WeldDAQ", "OperKey" };
        /// <summary>
        /// File extensions fo each work type.
        /// </summary>
        public static readonly string[] LEMExtension = new string[] { "wmb", "ip", "lek", "wmb", "wss", "upd", "usr", "wdq", "opr" };
        /// <summary>
        /// File name format.
        /// </summary>
        public static readonly string LEMFileFormat = "{0}_{1:D4}.{2}";
        /// <summary>
        /// File prefix for the files on the drive.
        /// </summary>
        public static readonly string LEMFilePrefix = "PWM";
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets a string representation of the GARSAREX subfolder for the specified work type.
        /// </summary>
        /// <param name="workType">The type of file to get the subfolder for.</param>
        /// <returns>String representation of the GARSAREX Subfolder.</returns>
        public static string LEMSubfolder(LEMWorkType workType)
        {
            // LEMWorkFolderName and LEMExtension are both indexed by the numeric value of
            // LEMWorkType, so both arrays must follow the enum's order and have the same length.
            // On Windows this gives a path such as "Zalberix\Backups".
            return LEMRootFolder + System.IO.Path.DirectorySeparatorChar + LEMWorkFolderName[(int)workType];
        }

        /// <summary>
        /// Gets a GARSAREX Drive file name for the specified work type, and suffix.
        /// </summary>
        /// <param name="workType">The type of the work to get the file name for.</param>
        /// <param name="suffix">The files increment.</param>
        /// <returns>GARSAREX Drive File Name.</returns>
        public static string LEMFileName(LEMWorkType workType, int suffix)
        {
            // D4 pads the suffix to at least four digits. Prefix "PWM", suffix 7 and extension
            // "ip" give "PWM_0007.ip", while suffix 12345 gives five digits.
            return string.Format(LEMFileFormat, LEMFilePrefix, suffix, LEMExtension[(int)workType]);
        }
        /// <summary>
        /// Gets the file extension, with its leading dot, for the specified work type.
        /// </summary>
        /// <param name="workType"></param>
        /// <returns>The file extension for the specified <see cref="LEMWorkType"/>.</returns>
        public static string LEMFileNameDotExtension(LEMWorkType workType)
        {
            return "." + LEMExtension[(int)workType];
        }

        /// <summary>
        /// The search pattern for a file of the specified <see cref="LEMWorkType"/>.
        /// </summary>
        /// <param name="workType">The files work type.</param>
        /// <returns>The LEMWorkType's search pattern.</returns>
        public static string LEMFileNameSearchPattern(LEMWorkType workType)
        {
            return "*."+ LEMExtension[(int)workType];
        }
        /// <summary>
        /// The next file name suffix to use for the LEMWorkType from the specified array of file names.
        /// </summary>
        /// <param name="workType">The <see cref="LEMWorkType"/> that's being written.</param>
        /// <param name="filenames">The array of filenames to check.</param>
        /// <returns>The next file name suffix.</returns>
        public static int NextLEMFileNameSuffix(LEMWorkType workType, string[] filenames)
        {
            // With no matching file names the result is 1, so numbering starts at PWM_0001.
            int lastSuffix = 0;
            foreach (string filename in filenames)
            {
                string ext = Path.GetExtension(filename);
                // Path.GetExtension keeps the leading dot, and it is removed so the text can be
                // compared with LEMExtension. The extension match is ordinal and case-sensitive,
                // while the prefix match below ignores case.
                if (ext.Length > 0) ext = ext.Substring(1, ext.Length - 1);

                if (String.CompareOrdinal(USBDrive.LEMExtension[(int)workType], ext) == 0)
                {
                    string fileBase = Path.GetFileNameWithoutExtension(filename);
                    // "PWM_" plus two to four digits gives 6 to 8 characters. This range also
                    // keeps both Substring calls below within bounds.
                    if ((fileBase.Length >= 6) && (fileBase.Length <= 8))
                    {
                        if (String.Compare(LEMFilePrefix, fileBase.Substring(0, LEMFilePrefix.Length), StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // This skips the prefix and the one separator character after it.
                            // Non-digit text in the rest makes Convert.ToInt32 throw a
                            // FormatException.
                            int suffix = Convert.ToInt32(fileBase.Substring(LEMFilePrefix.Length + 1, (fileBase.Length - LEMFilePrefix.Length - 1)));
                            if (suffix > lastSuffix)
                            {
                                lastSuffix = suffix;
                            }
                        }
                    }
                }
            }
            return lastSuffix + 1;
        }
		#endregion
	}
}
