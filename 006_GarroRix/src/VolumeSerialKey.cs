/*
 * Ties the program to one machine through a key stored in the registry. CheckKey builds a seed
 * from the serial number of the first volume from C: to Z: whose information can be read, plus
 * appShortName. It hashes the seed with MD5 into uppercase hex and compares that with the "Key"
 * value under the user's registry branch for appName. On a mismatch it shows VolumeSerialKeyForm,
 * saves what the user enters and checks again.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace GarroRix
{
public class VolumeSerialKey
{
    [DllImport("kernel32.dll")]
    private static extern int GetVolumeInformation(
    string PathName,
    StringBuilder VolumeNameBuffer,
    UInt32 VolumeNameSize,
    ref UInt32 VolumeSerialNumber,
    ref UInt32 MaximumComponentLength,
    ref UInt32 FileSystemFlags,
    StringBuilder FileSystemNameBuffer,
    UInt32 FileSystemNameSize
    );

    public static bool CheckKey(string appName, string appShortName) {
        string old_key = ""; string app_key = ""; string current_key = "";
        string regKey = "Software\\Zalberix Electric\\" + appName;

        // Repeats until the stored key matches or the dialog is cancelled, so a wrongly entered
        // key brings the dialog back.
        while (true) {
            //check for current user key
            try {
                using (RegistryKey reg_user = Registry.CurrentUser.OpenSubKey(regKey)) {
                    if (reg_user != null) {
                        old_key = Convert.ToString((string)reg_user.GetValue("Key"));
                        reg_user.Close();
                    }
                }
            } catch (Exception) {
            }

            // Reset on each pass so a seed from an earlier pass is never reused.
            app_key = "";
            for (char driveLetter = 'C'; driveLetter <= 'Z'; driveLetter++) {
                UInt32 serNum = 0;
                UInt32 maxCompLen = 0;
                StringBuilder VolLabel = new StringBuilder(256);
                UInt32 VolFlags = 0;
                StringBuilder FSName = new StringBuilder(256);
                string drive = Convert.ToString(driveLetter) + ":\\";

                long Ret = GetVolumeInformation(drive, VolLabel,
                                                (UInt32)VolLabel.Capacity, ref serNum, ref maxCompLen,
                                                ref VolFlags, FSName, (UInt32)FSName.Capacity);
                // A zero return means the drive is absent or unreadable, so the next letter is
                // tried.
                if (Ret == 0)
                    continue;

                // X8 pads to eight uppercase hex digits, e.g. serial 0x1A2B3C4D gives "1A2B3C4D"
                // and 0xFF gives "000000FF".
                app_key = serNum.ToString("X8");
                break;
            }

            if (string.IsNullOrEmpty(app_key))
                return false;  //no drives found

            app_key = app_key + appShortName;

            using (MD5 md5 = new MD5CryptoServiceProvider()) {
                byte[] hash = md5.ComputeHash(Encoding.ASCII.GetBytes(app_key));

                current_key = "";
                // Each byte becomes two uppercase hex digits, so the 16-byte hash gives a
                // 32-character key.
                foreach (byte b in hash)
                    current_key += b.ToString("X2");
            }

            //calculated hash values
            if (old_key != current_key) {
                VolumeSerialKeyForm f = new VolumeSerialKeyForm();
                // The dialog is prefilled with the seed, not with the hash it must match.
                f.txtKey.Text = app_key;

                if (f.ShowDialog() != DialogResult.OK)
                    return false;

                RegistryKey reg_user = Registry.CurrentUser.CreateSubKey(regKey);
                if (reg_user != null) {
                    reg_user.SetValue("Key", f.txtKey.Text);
                    reg_user.Close();
                }

            } else
                return true;  //valid key found
        }
    }
}
}
