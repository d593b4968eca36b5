namespace CommandCenter
{
    using System;
    using System.IO;
    using Microsoft.Win32;
    using System.Windows.Forms;

    /// <summary>
    /// CAutoRestore - Autorestore class used by CommandCenter and by GARSAREX
    /// </summary>
    ///
    /// <summary>
    /// CAutoRestore implementation
    ///  Since there are multiple projects using AutoRestore, we need
    ///  to take of those use issues in the specific project and not here
    /// </summary>
    /// 

    public class CAutoRestore
    {
        private bool performAutoRestore; // default is false

        /// <summary>
        /// Defining location of application key.
        /// It will be placed in HKEY_CURRENT_USER.
        /// </summary>

        String baseKey = "Software\\Zalberix Electric\\CommandCenter";
        private String arcsFileName = "";
        private String arccfgFileName = "";
        private String arccfgPath = "";

        // The value associated with this key in the registry of the current user  
        String RegValue = "";
        private String Key1Path = "Software";
        private String Key2Path = "Zalberix Electric";
        private String Key3Path = "CommandCenter";
        public int RegError;

        /// <summary>
        /// RegError holds these values. 0 means the key path or value was not found, 1 means a
        /// string was read.
        /// </summary>
        private enum errorTypes
        {
            NO_KEY = 0,
            GOOD_KEY = 1
        }
        /// <summary>
        /// Constructor for CAutoRestore 
        /// </summary>
       public CAutoRestore()
        {
            // Read the AutoRestoreFlag - default to false

            performAutoRestore = false;
            if (ReadRegistryKey("ArccfgFileName"))
            {
                if (ReadRegistryKey("ArccfgAutoResCheckState"))
                {
                    String AutoResCheckState = RegValue;
                    // The previous read left the check-state string in RegValue, so the file name
                    // must be read again before it is copied into arccfgPath.
                    ReadRegistryKey("ArccfgFileName"); // must do before getArccfgPath
                    arccfgPath = RegValue;
                    // "NONE" is the marker CreateRegistryKeys writes, so it is treated the same as
                    // an empty value: nothing to restore.
                    if (arccfgPath.Equals("") || arccfgPath.Equals("NONE"))
                    {
                        performAutoRestore = false;
                    }
                    else
                    {
                        // The comparison is case-sensitive against "True", the text SetValue
                        // stores for a bool true. Any other text, including "true", leaves
                        // auto-restore off.
                        if (AutoResCheckState == "True")
                        {
                            performAutoRestore = true;
                        }
                        else
                        {
                            performAutoRestore = false;
                        }
                        if (performAutoRestore)
                        {
                            ReadRegistryKey("ArccfgAutoRestorePath");
                            String ResCfgFilePath = RegValue;
                            if (ResCfgFilePath.Equals("") || ResCfgFilePath.Equals("NONE"))
                            {
                                // The restore folder is filled in only when it is empty or "NONE".
                                // For "C:\cfg\a.arccfg" it becomes "C:\cfg\". An existing folder
                                // is never overwritten here.
                                WriteRegistryValue("ArccfgAutoRestorePath", getArccfgPath(arccfgPath));
                            }
                        }
                    }
                }
            }
            else // create Registry keys
            {
                // Runs only when ArccfgFileName cannot be read, for example on first start for
                // this user. The check state is then false, so auto-restore stays off.
                CreateRegistryKeys();
            }
        } // end CAutoRestore constructor
       
        /// <summary>
        /// 
        /// </summary>
        /// <returns>Returns AutoReson State</returns>
        public bool getAutoRestoreState()
        {
            return (performAutoRestore);
        }

        /// <summary>
        /// setArcsFileName
        /// </summary>
        /// <param name="fileName">Sets ArcsFileName</param>
        public void setArcsFileName(String fileName)
        {
            FileInfo arcsFile = new FileInfo(fileName);
            String arcsFileNameTmp = arcsFile.Name;
            arcsFileName = getRegArcsFileName();
            // Only the file names are compared, so the same name in another folder counts as a
            // match and nothing is written.
            if (arcsFileName == arcsFileNameTmp)
            {
                arcsFileName = arcsFile.Name;
            }
            else
            {
                arcsFileNameTmp = fileName;
                // A new .arcs file stores its full path and resets ArccfgFileName to "NONE", so
                // the stored configuration name no longer matches.
                WriteRegistryValue("ArcsFileName", fileName);
                WriteRegistryValue("ArccfgFileName", "NONE");
            }

        }
        public void setArccfgFileName(String fileName)
        {
            FileInfo arccfgFile = new FileInfo(fileName);
            String arccfgFileNameTmp = arccfgFile.Name;
            arccfgFileName = getRegArccfgFileName();
            if ( arccfgFileName == arccfgFileNameTmp)
            {
                arccfgFileName = arccfgFile.Name;

            }
            else
            {
                arccfgFileName = fileName;
                // When the names differ, the full path passed in is stored, not just the name.
                WriteRegistryValue("ArccfgFileName", fileName);

            }
        }
        /// <summary>
        /// getRegArcsFileName
        /// </summary>
        /// <returns>
        /// Returns the .arcs file name read from the registry.
        /// The file name read from the registry does not contain the file path.
        /// </returns>
        public String getRegArcsFileName()
        {
            ReadRegistryKey("ArcsFileName");
            // Null only when the value is absent under an existing key. When the key itself is
            // missing, the stale RegValue is used instead.
            if (RegValue == null)
            {
                return null;
            }
            // FileInfo.Name drops the folder, so a stored full path comes back as a bare file
            // name.
            FileInfo arcsFile = new FileInfo(RegValue);
            return (arcsFile.Name);
        }

        /// <summary>
        /// getRegArccfgFileName
        /// </summary>
        /// <returns>
        /// Returns the .arccfg file name read from the registry.
        /// The file name read from the registry does not contain the file path.
        /// </returns>

        public String getRegArccfgFileName()
        {
            ReadRegistryKey("ArccfgFileName");
            if (RegValue == null)
            {
                return null;
            }
            // FileInfo.Name drops the folder, so a stored full path comes back as a bare file
            // name.
            FileInfo arccfgFile = new FileInfo(RegValue);
            return (arccfgFile.Name);
        }
        /// <summary>
        /// getArccfgFileName
        /// </summary>
        /// <returns>
        /// Returns the stored .arccfg file name, or NONE if none is set.
        /// </returns>
        public String getArccfgFileName()
        {
            if (arccfgFileName  == "")
            {
                // An empty name is turned into the "NONE" marker and kept in the field, so later
                // calls also return "NONE".
                arccfgFileName = "NONE"; // if ArccfgFilName has NONE as the value, that means this key needs to be initialized
            }
            return (arccfgFileName);
        }

        /// <summary>
        /// CreateRegistryKey - Create the registry keys
        /// </summary>
        /// <returns>
        /// Returns a boolean flag of whether the keys were created or not
        /// False is returned if an exception occurs
        /// </returns>
        private bool CreateRegistryKeys()
        {
            bool KeyUpdated = false;

            try
            {
                // CreateSubKey opens the key if it already exists, so this overwrites any values
                // stored there with the defaults.
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(baseKey))
                {
                    rk.SetValue("ArccfgFileName", "NONE");
                    rk.SetValue("ArccfgAutoRestorePath", "NONE");
                    // SetValue stores this bool as the string "False", which the constructor
                    // compares as text.
                    rk.SetValue("ArccfgAutoResCheckState", false);
                    rk.SetValue("ArcsDataSaveToText", "NONE");
                    KeyUpdated = true;
                }

            }
            catch (Exception)
            {
                // Any failure to create or write the key is reported only through the false return
                // value.
                KeyUpdated = false;
            }

            return (KeyUpdated);

        } // end CreateRegistryKey

        private bool SetRegistryKeys(string arccfgFileName, string arccfgAutoRestorePath, bool arccfgAutoResCheckState, string arcsDataSavetoText)
        {
            bool KeyUpdated = false;

            try
            {
                // CreateSubKey opens the key if it already exists, so these four values replace
                // whatever was stored.
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(baseKey))
                {
                    rk.SetValue("ArccfgFileName",  arccfgFileName);
                    rk.SetValue("ArccfgAutoRestorePath", arccfgAutoRestorePath);
                    rk.SetValue("ArccfgAutoResCheckState", arccfgAutoResCheckState);
                    rk.SetValue("ArcsDataSaveToText", arcsDataSavetoText);
                    KeyUpdated = true;
                }

            }
            catch (Exception)
            {
                KeyUpdated = false;
            }

            return (KeyUpdated);

        } // end SetRegistryKey
        
        /// <summary>
        /// getRegBaseKeyPath
        /// </summary>
        /// <returns>
        /// Returns the base key path currently recorded in the registry
        /// </returns>
        /// 
        public String getRegBaseKeyPath()
        {
            return (baseKey);
        }
        
        /// <summary>
        /// WriteRegistryValue
        /// </summary>
        /// <param name="KeyName"></param>
        /// <param name="KeyValue"></param>
        /// 
        public void WriteRegistryValue(String KeyName, String KeyValue)
        {
            // Opening the registry.
            RegistryKey rk = Registry.CurrentUser;
            RegistryKey key1 = rk.OpenSubKey(Key1Path);
            RegistryKey key2 = (key1 != null) ? key1.OpenSubKey(Key2Path) : null;
            RegistryKey key3 = (key2 != null) ? key2.OpenSubKey(Key3Path) : null;

            // Setting.
            if (key1 != null && key2 != null && key3 != null)
            {
                try
                {
                    using (RegistryKey savekey = Registry.CurrentUser.CreateSubKey(baseKey))
                    {
                        savekey.SetValue(KeyName, KeyValue);
                        savekey.Close();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    rk.Close();
                    key1.Close();
                    key2.Close();
                    key3.Close();
                }                
            }
        } // end WriteRegistryValue

         /// <summary>
        /// WriteRegistryKeyPath
        /// An internal subroutine that provides ArccfgFileName and AutoRestore path to the Write Registry function.
        /// On input, the full file path is provided minus the file name (use getPath function for filePath on input)
        /// </summary>
        /// <param name="arccfgFileName"></param>
        private void WriteRegistryKeyPath(string arccfgFileName)
        {
            // The folder is derived from the full path passed in. A bare name with no backslash
            // gives an empty folder.
            string arccfgPath = getArccfgPath(arccfgFileName);

            // Opening the registry.
            RegistryKey rootKey = Registry.CurrentUser;
            RegistryKey key1 = rootKey.OpenSubKey(Key1Path);
            RegistryKey key2 = (key1 != null) ? key1.OpenSubKey(Key2Path) : null;
            RegistryKey key3 = (key2 != null) ? key2.OpenSubKey(Key3Path) : null;
            // As in WriteRegistryValue, both values are written only when all three key levels
            // exist, and failures are silent.
            if (key1 != null && key2 != null && key3 != null)
            {
                try
                {
                    // Setting.
                    using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(baseKey))
                    {
                        rk.SetValue("ArccfgFileName", arccfgFileName);
                        rk.SetValue("ArccfgAutoRestorePath", arccfgPath);
                        rk.Close();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    rootKey.Close();
                    key1.Close();
                    key2.Close();
                    key3.Close();
                }
            }
        }

        /// <summary>
        /// getArccfgFileDlg - opens a dialog for reading back an arccfg file.
        /// </summary>
        /// <returns>
        /// Returns a string value of the full path specified by the user
        /// </returns>
        private string getArccfgFileDlg()
        {
            String outFileName = "";

            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.DefaultExt = ".arccfg";
            // The dialog refuses names of files that do not exist, so a returned path named an
            // existing file when it was chosen.
            openDlg.CheckFileExists = true;
            openDlg.Title = "Open .arccfg file...";
            openDlg.Filter = "Arccfg Configuration Files (*.arccfg)|*.arccfg|All Files (*.*)|*.*";
            openDlg.FilterIndex = 1;
            // Cancelling leaves outFileName as "", so callers get an empty string, not null.
            if (openDlg.ShowDialog() == DialogResult.OK)
            {
                outFileName = openDlg.FileName;
                openDlg.Dispose();
            }
            return (outFileName);
        } // end getArccfgFileDlg

        /// <summary>
        /// getPath - provides the directory path from the full path
        /// </summary>
        /// <param name="fullPath">
        /// Returns a string value of the path
        /// </param>
        private string getArccfgPath(string fullPath)
        {
            char slash = '\\';
            int filePathPos = 0;

            filePathPos = fullPath.LastIndexOf(slash);

            // LastIndexOf returns -1 when there is no backslash, and Remove(0) then gives "". For
            // "C:\cfg\a.arccfg" the slash is at index 6 and the result is "C:\cfg\".
            return (fullPath.Remove(filePathPos + 1)); // keep the slash

        }// end getArccfgPath

        /// <summary>
        /// getDirectoryAttribute - returns read only attribute value
        /// </summary>
        /// <param name="dir"></param>
        /// <returns>
        /// Returns a boolean
        /// </returns>
        private bool getDirectoryAttribute(ref DirectoryInfo dir)
        {
            bool roAttrib = false;
            // ReadOnly is one bit among the attributes, so it is masked out rather than compared
            // with the whole value.
            if ((dir.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                roAttrib = true;
            }
            return (roAttrib);
        }// end getDirectoryAttribute

        /// <summary>
        /// getFileAttributes - returns read only attribute value
        /// </summary>
        /// <param name="file"></param>
        /// <returns>
        /// Returns a boolean
        /// </returns>
        private bool getFileAttributes(ref FileInfo file)
        {
            bool roAttrib = false;
            if ((file.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                roAttrib = true;
            }
            return (roAttrib);
        } // end getFileAttributes

        /// <summary>
        /// getUserDirectory - 
        /// </summary>
        /// <returns>
        /// Returns the arccfg path
        /// </returns>
        public String getUserDirectory()
        {
            // This is "" unless the constructor found a stored file name and a check-state value.
            return (arccfgPath);
        } // end of getUserDirectory

        /// <summary>
        /// getRegistryReadError - Returns the registry read error
        /// </summary>
        public int getRegistryReadError()
        {
            return (RegError);
        } // End of the getRegistryReadError method

        /// <summary>
        /// setBaseKeyPath - Sets the baseKey value based on the input string.
        /// The input string is divided into 3 parts.
        ///   1)The value up to the initial \\ divider is used to store the Key1Path
        ///   2)The value between the first and second \\ is used to store the Key2Path
        ///   3)The value at the end (after the second \\) is used to store the Key3Path
        /// </summary>
        /// <param name="Key"></param>
        public void setBaseKeyPath(string Key)
        {
            // Only the in-memory paths change here. Nothing is created in the registry.
            baseKey = Key;
            // Here we store the path up to Software into the KeyPath so that the routine can
            // extract next the location of the VendorName and SAKEY

            int pos1 = 0;
            int pos2 = 0;
            int pos3 = 0;
            // The key must contain at least one backslash; with none, pos1 is -1 and Substring
            // throws. "Software\Zalberix Electric\CommandCenter" splits into "Software", "Zalberix
            // Electric" and "CommandCenter".
            pos1 = baseKey.IndexOf('\\');
            Key1Path = baseKey.Substring(0, pos1);
            pos2 = baseKey.IndexOf('\\', pos1 + 1);
            // With only one backslash, the second part runs to the end of the string and Key3Path
            // becomes "".
            if (pos2 < 0) { pos2 = baseKey.Length; }
            Key2Path = baseKey.Substring(pos1 + 1, pos2 - pos1 - 1);

            pos3 = Math.Min(pos2 + 1, baseKey.Length);
            // Any further backslashes stay in Key3Path, which OpenSubKey takes as a nested path.
            Key3Path = baseKey.Substring(pos3);

        } // End of the setBaseKeyPath method

        /// <summary>
        /// ReadRegistryKey reads the registry key/name
        /// </summary>
        /// <param name="KeyName"></param>
        /// <returns>
        /// Returns true of the key was found.  
        /// </returns>
        /// 
        public bool ReadRegistryKey(string KeyName)
        {
            bool read_flag = false;
            
            // Opening the registry.
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(Key1Path);
            RegistryKey key2 = null;
            if (rk != null) { key2 = rk.OpenSubKey(Key2Path); }
            RegistryKey key3 = null;
            if (key2 != null) { key3 = key2.OpenSubKey(Key3Path); }

            // Reading.
            if (rk == null || key2 == null || key3 == null)
            {
                RegError = (int)errorTypes.NO_KEY;
            }
            else
            {
                try
                {
                    // The cast throws for any value that is not a string. The catch then returns
                    // false and leaves RegError as it was. A bool written by SetValue is stored as
                    // the string "True" or "False", so the check-state value still reads back as a
                    // string.
                    RegValue = (String)key3.GetValue(KeyName);
                    if (RegValue != null)
                    {
                        RegError = (int)errorTypes.GOOD_KEY;
                        read_flag = true;
                    }
                    else
                    {
                        RegError = (int)errorTypes.NO_KEY;
                        read_flag = false;
                    }
                }
                catch (Exception)
                {
                    read_flag = false;
                }
            }
            return (read_flag);
        } // end ReadRegistryKey
         
    }
} //end of namespace CommandCenter
