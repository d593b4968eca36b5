using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;

namespace PowerWaveManager
{
    /// <summary>
    /// One parameter of a user interface or job memory, as the memory screens show and edit it.
    /// The values and limits are in display units: the stored integers divided by ten to the power
    /// of decimalPlaces.
    /// </summary>
    public class MemoryParameter
    {
        /// <summary>Bytes of the name field in a parameter record.</summary>
        public const int NameLength = 32;

        public byte paramID;
        public string name = string.Empty;
        public Units units;
        public byte decimalPlaces;

        public double value;
        public double automaticValue;
        public double offValue;
        public bool useOffValue;
        public double absoluteLowLimit;
        public double absoluteHighLimit;
        public double lowLimit;
        public double highLimit;

        public bool isRelevant;
        public bool allowEdit;
        public bool hasLimits;
        public bool lowerLimitOff;
        public bool userLimitsEnabled;
        public bool manualEnabled = true;
        public bool automaticSupported;
        public bool automaticSettable;
        public bool offSupported;

        public bool hasEnumerations;
        public UIFunctions.ParamEnumType enumerationType;
        public int enumurationObj;
        public int enumurationAlid;
        public List<AttributeEnumeration> enumerations;

        public HMIParameterOperatingStatus OperatingStatus { get; set; } = HMIParameterOperatingStatus.Manual;

        /// <summary>
        /// Reads what the user interface holds for this parameter when the memory runs weld mode
        /// mode. The values and limits come back as the stored integers, not yet scaled by
        /// decimalPlaces; the callers scale them.
        /// </summary>
        public void ReadFromMachine(GARSAREX_Connection connection, int uiObj, int feedhead, byte paramId, ushort mode)
        {
            byte[] request = { (byte)feedhead, paramId, (byte)(mode >> 8), (byte)mode };
            byte[] reply = connection.Action(uiObj, GARSAREX.ArcLink.Actions.UserInterface.ReadMemoryParameter, request);
            if (reply == null || reply.Length < RecordLength)
                throw new ApplicationException(string.Format("No information for parameter {0} of user interface {1}.", paramId, uiObj));
            using (BinaryReader reader = new BinaryReader(new MemoryStream(reply)))
            {
                ReadRecord(reader, false);
            }
            paramID = paramId;
        }

        /// <summary>Size of one parameter record: five bytes, seven values and the name.</summary>
        public const int RecordLength = 5 + 7 * 4 + NameLength;

        /// <summary>
        /// Reads one parameter record: id, units, decimal places, flags, operating status, then
        /// value, automatic value, off value, absolute low and high and user low and high limits as
        /// big-endian integers, then the name. With scale the integers are divided by ten to the
        /// power of the decimal places.
        /// </summary>
        public void ReadRecord(BinaryReader reader, bool scale)
        {
            paramID = reader.ReadByte();
            units = (Units)reader.ReadByte();
            decimalPlaces = reader.ReadByte();
            if (decimalPlaces >= Functions.powersOfTen.Length)
                decimalPlaces = 0;
            byte flags = reader.ReadByte();
            isRelevant = (flags & 0x01) != 0;
            hasLimits = (flags & 0x02) != 0;
            userLimitsEnabled = (flags & 0x04) != 0;
            lowerLimitOff = (flags & 0x08) != 0;
            useOffValue = (flags & 0x10) != 0;
            automaticSupported = (flags & 0x20) != 0;
            automaticSettable = (flags & 0x40) != 0;
            offSupported = (flags & 0x80) != 0;
            OperatingStatus = (HMIParameterOperatingStatus)reader.ReadByte();
            double divisor = scale ? Functions.powersOfTen[decimalPlaces] : 1;
            value = ReadValue(reader) / divisor;
            automaticValue = ReadValue(reader) / divisor;
            offValue = ReadValue(reader) / divisor;
            absoluteLowLimit = ReadValue(reader) / divisor;
            absoluteHighLimit = ReadValue(reader) / divisor;
            lowLimit = ReadValue(reader) / divisor;
            highLimit = ReadValue(reader) / divisor;
            string text = Encoding.ASCII.GetString(reader.ReadBytes(NameLength));
            int end = text.IndexOf('\0');
            name = end >= 0 ? text.Substring(0, end) : text;
            manualEnabled = !automaticSupported || OperatingStatus == HMIParameterOperatingStatus.Manual;
        }

        /// <summary>Writes the record that ReadRecord reads, from the display values.</summary>
        public void WriteRecord(BinaryWriter writer)
        {
            int flags = (isRelevant ? 0x01 : 0) | (hasLimits ? 0x02 : 0) | (userLimitsEnabled ? 0x04 : 0)
                | (lowerLimitOff ? 0x08 : 0) | (useOffValue ? 0x10 : 0) | (automaticSupported ? 0x20 : 0)
                | (automaticSettable ? 0x40 : 0) | (offSupported ? 0x80 : 0);
            writer.Write(paramID);
            writer.Write((byte)units);
            writer.Write(decimalPlaces);
            writer.Write((byte)flags);
            writer.Write((byte)OperatingStatus);
            foreach (double v in new[] { value, automaticValue, offValue, absoluteLowLimit, absoluteHighLimit, lowLimit, highLimit })
            {
                writer.Write(Functions.conv_endian((int)Math.Round(v * Functions.powersOfTen[decimalPlaces], MidpointRounding.AwayFromZero)));
            }
            byte[] nameBytes = new byte[NameLength];
            byte[] text = Encoding.ASCII.GetBytes(name ?? string.Empty);
            Array.Copy(text, nameBytes, Math.Min(text.Length, NameLength - 1));
            writer.Write(nameBytes);
        }

        private static double ReadValue(BinaryReader reader)
        {
            return Functions.conv_endian(reader.ReadInt32());
        }
    }
}
