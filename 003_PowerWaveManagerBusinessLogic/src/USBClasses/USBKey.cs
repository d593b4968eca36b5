using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

using NLog;

using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using GARSAREX;


namespace PowerWaveManager.BusinessLogic.USBClasses
{
    /// <summary>
    /// Static class that contains methods to generate USB Drive keys.
    /// </summary>
    public static class USBKey
    {
        private static readonly byte[] EncryptionKey = new byte[] { 0x00, 0x00, 0x00, 0x00 };
        private static readonly string Prefix = "KEYLE";

        /// <summary>
        /// Generates the USB Key given the USB Serial Number, and the
        /// Unit Serial Number.
        /// </summary>
        /// <param name="uiObj"></param>
        /// <param name="usbDriveSerialNumber"></param>
        /// <returns></returns>
        public static string GenerateKey(int uiObj, string usbDriveSerialNumber)
        {
            // Any failure reading the unit serial number or building the key is swallowed and
            // string.Empty is returned, so callers must treat an empty key as failure.
            try
            {
                ushort uiSSN = GARSAREXHelper.BLConnection.ReadShortAttribute(uiObj, ArcLink.Attributes.General.SerialNum);
                return GenerateKey(usbDriveSerialNumber, uiSSN);
            }
            catch
            {
            }
            return string.Empty;
        }
        /// <summary>
        /// Generates the USB Key from the USB drive serial number and the unit serial number.
        /// </summary>
        /// <param name="usbDriveSerialNumber">The USB drive serial number.</param>
        /// <param name="uiSSN">The unit serial number.</param>
        /// <returns>The USB Key.</returns>
        private static string GenerateKey(string usbDriveSerialNumber, ushort uiSSN)
        {
            int i;
            byte[] encryptedKey;

            // The unit serial is appended as decimal text, e.g. drive "AB12" and unit 305 give
            // "AB12305".
            string key = usbDriveSerialNumber + uiSSN.ToString();
            encryptedKey = new byte[key.Length];
            for (i = 0; i < key.Length; i++)
                encryptedKey[i] = (byte)((byte)key[i] ^ EncryptionKey[i % EncryptionKey.Length]);

            // The result always begins with "KEYLE".
            return Prefix + Encoding.Default.GetString(encryptedKey);
        }

    }
}
