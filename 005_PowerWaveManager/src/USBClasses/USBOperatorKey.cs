using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using PowerWaveManager.BusinessLogic.USBClasses;

namespace PowerWaveManager
{
    /// <summary>
    /// An operator key: the operator, the USB stick it belongs to and the power sources it lets
    /// the operator use, with the access level on each. It is kept as an .opr file (XML).
    /// </summary>
    public class USBOperatorKey
    {
        public string OperatorID { get; set; } = string.Empty;
        public string USBDriveSerialNumber { get; set; } = string.Empty;
        public bool DisableExtLicenseKeys { get; set; }
        public List<USBAccessPowerSource> listPwrSrc { get; set; } = new List<USBAccessPowerSource>();

        /// <summary>Reads the key from the file; false with the reason in errMsg when it is no operator key.</summary>
        public bool ReadFile(string fileName, ref string errMsg)
        {
            try
            {
                USBOperatorKey read;
                using (var stream = File.OpenRead(fileName))
                {
                    read = (USBOperatorKey)new XmlSerializer(typeof(USBOperatorKey)).Deserialize(stream);
                }
                OperatorID = read.OperatorID;
                USBDriveSerialNumber = read.USBDriveSerialNumber;
                DisableExtLicenseKeys = read.DisableExtLicenseKeys;
                listPwrSrc = read.listPwrSrc;
                return true;
            }
            catch (Exception ex)
            {
                errMsg = string.Format("{0}\n\n{1}", fileName, ex.InnerException?.Message ?? ex.Message);
                return false;
            }
        }

        public void WriteToFile(string fileName)
        {
            using (var stream = File.Create(fileName))
            {
                new XmlSerializer(typeof(USBOperatorKey)).Serialize(stream, this);
            }
        }
    }
}
