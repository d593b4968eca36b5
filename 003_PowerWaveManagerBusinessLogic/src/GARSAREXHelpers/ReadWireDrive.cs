/*
 * Reads wire-drive values from a device object. Each method passes the caller's object id and one
 * fixed WireDrive attribute to a typed read on the shared GARSAREXHelper.BLConnection, and returns
 * what that read gives back. No state is kept in this class. Most getters come in
 * Feedhead1/Feedhead2 pairs that differ only in the attribute id. The two mask readers each have
 * an Enum companion that reads the enumeration list of the same attribute.
 */
using System.Collections.Generic;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadWireDrive
    {
        /// <summary>
        /// Returns the raw byte of the feedhead enable mask attribute. GetFeederSelectionEnum reads
        /// the enumeration entries defined for this same attribute.
        /// </summary>
        public static byte GetFeederSelection(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId,
                Attributes.WireDrive.WD_FEEDHEAD_ENABLE_MASK_RO);
        }

        public static byte GetGearSelection(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId,
                Attributes.WireDrive.WD_GEAR_RATIO_MASK_SELECTION_RO);
        }

        /// <summary>
        /// Reads the enumeration list for the attribute that GetFeederSelection reads as a byte,
        /// passing its id as a number.
        /// </summary>
        public static List<AttributeEnumeration> GetFeederSelectionEnum(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(objectId,
                (int) GARSAREX.ArcLink.Attributes.WireDrive.WD_FEEDHEAD_ENABLE_MASK_RO);
        }

        /// <summary>
        /// Same pairing as above, for the gear ratio mask read by GetGearSelection.
        /// </summary>
        public static List<AttributeEnumeration> GetGearSelectionEnum(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(objectId,
                (int) Attributes.WireDrive.WD_GEAR_RATIO_MASK_SELECTION_RO);
        }

        /// <summary>
        /// Plain two-argument read of WFS_RO as a 16-bit unsigned value. The limit below comes from
        /// a different attribute and a different overload.
        /// </summary>
        public static ushort GetActualWFS(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId,
                Attributes.WireDrive.WFS_RO);
        }

        /// <summary>
        /// Reads the maximum value of the writable output attribute in the default sequence state
        /// instead of the read-only measured speed.
        /// </summary>
        public static ushort GetWFSHighLimit(int objectId)
        {
            // This overload takes the id as an int and also names the sequence state and the
            // property to read. The last argument is passed as false.
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId,
                (int)Attributes.WireDrive.WFS_OUTPUT_RW, WeldSeqState.DEFAULT, Property.Max, false);
        }

        /// <summary>
        /// The result is widened to int on return. Because ReadShortAttribute also feeds a ushort
        /// return elsewhere in this class, the value stays within 0..65535.
        /// </summary>
        public static int GetConsumDensSelFeedhead1(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId,
                Attributes.WireDrive.WD_CONSUM_DENS_SELECTION_FEEDHEAD1_RO);
        }

        public static int GetConsumDensSelFeedhead2(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId,
                Attributes.WireDrive.WD_CONSUM_DENS_SELECTION_FEEDHEAD2_RO);
        }

        /// <summary>
        /// Density comes back from ReadFloatAttribute and is returned as double. The Feedhead2
        /// variant differs only in the attribute id.
        /// </summary>
        public static double GetUserDefConsDensFeedhead1(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadFloatAttribute(objectId,
                Attributes.WireDrive.WD_CONSUM_USER_DEF_DENS_FEEDHEAD1_RO);
        }

        public static double GetUserDefConsDensFeedhead2(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadFloatAttribute(objectId,
                Attributes.WireDrive.WD_CONSUM_USER_DEF_DENS_FEEDHEAD2_RO);
        }

        /// <summary>
        /// Initial, current and warning weights are three separate float reads per feedhead. This
        /// class never compares them.
        /// </summary>
        public static double GetInitConsumWeightFeedhead1(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadFloatAttribute(objectId,
                Attributes.WireDrive.WD_CONSUM_FEEDHEAD1_INIT_WEIGHT_RO);
        }

        public static double GetInitConsumWeightFeedhead2(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadFloatAttribute(objectId,
                Attributes.WireDrive.WD_CONSUM_FEEDHEAD2_INIT_WEIGHT_RO);
        }

        public static double GetCurConsumWeightFeedhead1(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadFloatAttribute(objectId,
                Attributes.WireDrive.WD_CONSUM_FEEDHEAD1_WEIGHT_RO);
        }

        public static double GetCurConsumWeightFeedhead2(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadFloatAttribute(objectId,
                Attributes.WireDrive.WD_CONSUM_FEEDHEAD2_WEIGHT_RO);
        }

        public static double GetWarnConsumWeightFeedhead1(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadFloatAttribute(objectId,
                Attributes.WireDrive.WD_CONSUM_FEEDHEAD1_WARNING_WEIGHT_RO);
        }

        public static double GetWarnConsumWeightFeedhead2(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadFloatAttribute(objectId,
                Attributes.WireDrive.WD_CONSUM_FEEDHEAD2_WARNING_WEIGHT_RO);
        }

        /// <summary>
        /// Wire diameter is read with the generic ReadAttribute, so it comes back as text rather
        /// than as a number like the float reads above.
        /// </summary>
        public static string GetCurWireDiamFeedhead1(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadAttribute(objectId,
                Attributes.WireDrive.WD_CONSUM_WIRE_DIAM_FEEDHEAD1_RO);
        }

        public static string GetCurWireDiamFeedhead2(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadAttribute(objectId,
                Attributes.WireDrive.WD_CONSUM_WIRE_DIAM_FEEDHEAD2_RO);
        }

        /// <summary>
        /// Serial numbers and feeder names use ReadStringAttribute, a different call from the
        /// ReadAttribute used for wire diameter.
        /// </summary>
        public static string GetConsumSerialNumberFeedhead1(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId,
                Attributes.WireDrive.WD_WIRE_CONSUM_SERIAL_NUMBER_FEEDHEAD1_RO);
        }

        public static string GetConsumSerialNumberFeedhead2(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId,
                Attributes.WireDrive.WD_WIRE_CONSUM_SERIAL_NUMBER_FEEDHEAD2_RO);
        }

        public static string GetFeederNameFeedhead1(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId,
                Attributes.WireDrive.WD_WIRE_FEEDER_NAME_FEEDHEAD1_RO);
        }

        public static string GetFeederNameFeedhead2(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId,
                Attributes.WireDrive.WD_WIRE_FEEDER_NAME_FEEDHEAD2_RO);
        }
        
        public static void GetGunContactor(int objectId)
        {
            GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, 
                Attributes.WireDrive.WD_SUPP_GAS_RO);
        }

        public static void GetGougeContactor(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, 
                Attributes.WireDrive.WD_SUPP_WATER_ON_RO);
        }

    }
}
