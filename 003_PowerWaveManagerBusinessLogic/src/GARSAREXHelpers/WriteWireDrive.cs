/*
 * Static helpers that write wire-drive and feed-head settings through the shared connection. Each
 * picks the write call that matches the attribute's width: byte, short, float or string, with
 * doubles narrowed to float. Consumable serial numbers and feeder names are sent as
 * length-prefixed packets through the Action helpers. The packet is a head-number byte, two length
 * bytes produced via conv_endian, then at most 32 or 16 UTF-8 bytes. Connection errors are not
 * caught here.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using System;
using System.Text;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class WriteWireDrive
    {
        public static void SetFeederSelection(int objectId, byte value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId, Attributes.WireDrive.FeederSelection, value);
        }

        public static void SetGearSelection(int objectId, byte value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId, Attributes.WireDrive.GearSelection, value);
        }

        public static void SetDevice3State(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.WireDrive.Device3State, value);
        }

        public static void SetConsumDensSelFeedhead1(int objectId, UInt16 value)
        {
            GARSAREXHelper.BLConnection.WriteShortAttribute(objectId, Attributes.WireDrive.DensitySelectionFH1, value);
        }

        public static void SetConsumDensSelFeedhead2(int objectId, UInt16 value)
        {
            GARSAREXHelper.BLConnection.WriteShortAttribute(objectId, Attributes.WireDrive.DensitySelectionFH2, value);
        }

        public static void SetUserDefConsDensFeedhead1(int objectId, double value)
        {
            // The float cast keeps about 7 significant digits, so very precise doubles are
            // rounded. The other float setters below do the same.
            GARSAREXHelper.BLConnection.WriteFloatAttribute(objectId, Attributes.WireDrive.UserDefConsDensFH1, (float)value);
        }

        public static void SetUserDefConsDensFeedhead2(int objectId, double value)
        {
            GARSAREXHelper.BLConnection.WriteFloatAttribute(objectId, Attributes.WireDrive.UserDefConsDensFH2, (float)value);
        }

        public static void SetInitConsumWeightFeedhead1(int objectId, double value)
        {
            GARSAREXHelper.BLConnection.WriteFloatAttribute(objectId, Attributes.WireDrive.InitialWeightOfConsumableFH1, (float)value);
        }

        public static void SetInitConsumWeightFeedhead2(int objectId, double value)
        {
            GARSAREXHelper.BLConnection.WriteFloatAttribute(objectId, Attributes.WireDrive.InitialWeightOfConsumableFH2, (float)value);
        }

        public static void SetCurConsumWeightFeedhead1(int objectId, double value)
        {
            GARSAREXHelper.BLConnection.WriteFloatAttribute(objectId, Attributes.WireDrive.CurrentWeightOfConsumableFH1, (float)value);
        }

        public static void SetCurConsumWeightFeedhead2(int objectId, double value)
        {
            GARSAREXHelper.BLConnection.WriteFloatAttribute(objectId, Attributes.WireDrive.CurrentWeightOfConsumableFH2, (float)value);
        }

        public static void SetWarnConsumWeightFeedhead1(int objectId, double value)
        {
            GARSAREXHelper.BLConnection.WriteFloatAttribute(objectId, Attributes.WireDrive.LowWarnWeightFH1, (float)value);
        }

        public static void SetWarnConsumWeightFeedhead2(int objectId, double value)
        {
            GARSAREXHelper.BLConnection.WriteFloatAttribute(objectId, Attributes.WireDrive.LowWarnWeightFH2, (float)value);
        }

        public static void SetCurWireDiamFeedhead1(int objectId, string value)
        {
            // The string is passed as is, and the connection's WriteAttribute handles the text.
            GARSAREXHelper.BLConnection.WriteAttribute(objectId, Attributes.WireDrive.ConSize1, value);
        }

        public static void SetCurWireDiamFeedhead2(int objectId, string value)
        {
            GARSAREXHelper.BLConnection.WriteAttribute(objectId, Attributes.WireDrive.ConSize2, value);
        }


        [Obsolete("Method is not used")]
        public static void SetConsumSerialNumber(int objectId, byte[] request)
        {
            GARSAREXHelper.BLConnection.Action(objectId, 536, request);
        }
        public static void SetConsumSerialNumber1(int objectId, string value)
        {
            // Head numbers 1 and 2 become the first byte of the request.
            SetConsumSerialNumber(objectId, 1, value);
        }
        public static void SetConsumSerialNumber2(int objectId, string value)
        {
            SetConsumSerialNumber(objectId, 2, value);
        }

        public static void SetConsumSerialNumber(int objectId, byte headNumber, string value)
        {

            byte[] request = null;

            // Null is treated like an empty string, so both send the zero-length request below.
            if (String.IsNullOrEmpty(value))
            {
                value = String.Empty;
            }

            if (value.Length > 0)
            {
                byte[] serialBytes = UTF8Encoding.UTF8.GetBytes(value);
                // The limit counts bytes, not characters, so a multibyte UTF-8 character at the
                // 32-byte limit can be cut in two.
                int length = Math.Min(serialBytes.Length, 32);
                request = new byte[length + 3];

                request[0] = headNumber;
                // Example: "AB12" is 4 bytes, so the request is 7 bytes. Byte 0 is headNumber,
                // bytes 1 and 2 hold the length after conv_endian, and bytes 3 to 6 hold 'A', 'B',
                // '1', '2'.
                byte[] num16bits = BitConverter.GetBytes(GARSAREX.Functions.conv_endian((ushort)length));
                Array.Copy(num16bits, 0, request, 1, 2);

                Array.Copy(serialBytes, 0, request, 3, length);

            }
            else
            {
                // An empty value gives a three-byte request whose length field is zero.
                request = new byte[3];
                request[0] = 1;
                request[1] = 0;
                request[2] = 0;
            }
            Action.SetDualFeederConsSerialnumber(objectId, request);
        }
        public static void SetFeederName1(int objectId, string value)
        {
            SetFeederName(objectId, 1, value);
        }
        public static void SetFeederName2(int objectId, string value)
        {
            SetFeederName(objectId, 2, value);
        }
        /// <summary>
        /// Unlike SetConsumSerialNumber, there is no null check here, so a null value throws
        /// NullReferenceException. Names are cut to 16 UTF-8 bytes, with the same packet layout as
        /// the serial number.
        /// </summary>
        public static void SetFeederName(int objectId,  byte headNumber, string value)
        {
            byte[] request = null;
            if (value.Length > 0)
            {
                byte[] nameBytes = UTF8Encoding.UTF8.GetBytes(value);
                int length = Math.Min(nameBytes.Length, 16);
                request = new byte[length + 3];

                request[0] = headNumber;
                byte[] num16bits = BitConverter.GetBytes(GARSAREX.Functions.conv_endian((ushort)length));
                Array.Copy(num16bits, 0, request, 1, 2);

                Array.Copy(nameBytes, 0, request, 3, length);
            }
            else
            {
                request = new byte[3];
                request[0] = 1;
                request[1] = 0;
                request[2] = 0;
            }

            Action.SetDualFeederFeedheadName(objectId, request);
        }
        public static void SetGunContactor(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.WireDrive.GunContactor, value);
        }
        public static void SetGougeContactor(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.WireDrive.GougeContactor, value);
        }
        public static void SetFeederManualContactorSelect(int objectId, byte value)
        {
            // Writes through the FeedHeadContactorController attribute set, not WireDrive.
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId, Attributes.FeedHeadContactorController.FeederManualContactorSelect, value);
        }
    }
}
