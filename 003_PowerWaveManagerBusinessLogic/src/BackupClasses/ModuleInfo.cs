/*
 * Identifies a machine module by object class, SSN, model name and serial number. It serializes
 * these as the fixed 516-byte header that EthernetSettings and Miscellaneous write at the start of
 * their records.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.IO;
using System.Text;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class ModuleInfo
    {
        /// <summary>
        /// 2 bytes of object class, 2 bytes of SSN, then two 256-byte text fields.
        /// </summary>
        public const int BytesInStream = 512 + 2 + 2;
        public ObjectClass objClass;
        public ushort ssn;
        public string modelName;
        public string sNumber;

        /// <summary>
        /// Copies the four fields from original when one is given. With null, every field keeps its
        /// default.
        /// </summary>
        public ModuleInfo(ModuleInfo original = null)
        {
            if (original == null)
                return;

            this.objClass = original.objClass;
            this.ssn = original.ssn;
            this.modelName = original.modelName;
            this.sNumber = original.sNumber;
        }

        /// <summary>
        /// There is no error handling here, so a failed attribute read propagates to the caller.
        /// </summary>
        public void ReadFromMachine(int obj)
        {
            this.objClass = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.General.ObjectClass);
            this.ssn = GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.General.SSN);
            this.modelName = ReadGeneral.GetModuleModelName(obj);
            this.sNumber = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.General.SerialNumber);
        }

        public void ReadFromStream(BinaryReader r)
        {
            this.objClass = (ObjectClass)Functions.conv_endian(r.ReadUInt16());
            this.ssn = Functions.conv_endian(r.ReadUInt16());

            // Each text field is a fixed 256-byte ASCII block cut at its first NUL.
            this.modelName = ASCIIEncoding.ASCII.GetString(r.ReadBytes(256));
            int pos = modelName.IndexOf((char)0);
            if (pos >= 0)
                modelName = modelName.Substring(0, pos);

            this.sNumber = ASCIIEncoding.ASCII.GetString(r.ReadBytes(256));
            pos = this.sNumber.IndexOf((char)0);
            if (pos >= 0)
                sNumber = sNumber.Substring(0, pos);
        }

        public void WriteToStream(BinaryWriter binaryWriter)
        {
            binaryWriter.Write(Functions.conv_endian((ushort)this.objClass));
            binaryWriter.Write(Functions.conv_endian(ssn));
            // Each string is zero-padded to 256 bytes and must be non-null and at most 256
            // characters, or the copy throws.
            byte[] model = new byte[256];
            Array.Clear(model, 0, 256);
            Array.Copy(System.Text.Encoding.ASCII.GetBytes(this.modelName), model, this.modelName.Length);
            binaryWriter.Write(model, 0, 256);

            byte[] sn = new byte[256];
            Array.Clear(sn, 0, 256);
            Array.Copy(System.Text.Encoding.ASCII.GetBytes(this.sNumber), sn, this.sNumber.Length);
            binaryWriter.Write(sn, 0, 256);
        }
    }
}
