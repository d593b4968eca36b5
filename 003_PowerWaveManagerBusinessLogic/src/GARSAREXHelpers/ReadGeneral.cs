/*
 * Reads the general identity and status attributes that an object reports: model, class, vendor,
 * versions, group membership, embedded-object counts and mapping results. Each method reads one
 * attribute through GARSAREXHelper.BLConnection. The name readers replace an ArcLinkError with a
 * localized "Unknown" string. GetHardwareVersion logs and rethrows, and the other methods let
 * errors propagate. The nullable overloads return a neutral value without touching the device when
 * no id is given. GetModuleEmbeddedObject0MappedObjectNumber combines one read with arithmetic to
 * find a module's master object id.
 */
using System;
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadGeneral
    {
        /// <summary>
        /// Used only by GetHardwareVersion.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The bits of an object's group assignment, one a group, and the numbers of the groups.
        /// </summary>
        public const int Group1Mask = 0x01;
        public const int Group2Mask = 0x02;
        public const int Group3Mask = 0x04;
        public const int Group4Mask = 0x08;
        /// <summary>
        /// Each GroupN number is the group whose bit is GroupNMask. For example, a
        /// GetGroupAssignment byte of 0x05 has Group1Mask and Group3Mask set, so the object is in
        /// groups 1 and 3.
        /// </summary>
        public const int Group1 = 1;
        public const int Group2 = 2;
        public const int Group3 = 3;
        public const int Group4 = 4;

        public static string GetModelNumber(int objectId = 0)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.General.ObjectModelNumber);
        }

        public static string GetModuleModelName(int objectId)
        {
            try
            {
                // The read is trimmed before it is returned. Only ArcLinkError is mapped to the
                // localized unknown text, and any other exception reaches the caller.
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.General.CurrentModelName).Trim();
            }
            catch (ArcLinkError)
            {
                return Localizer.GetLocalizedUIString("msg_Unknown");
            }
        }

        public static string GetModuleModelName(int? objectId)
        {
            // A null id gives an empty string with no device read, which differs from the
            // localized unknown text returned when a read fails.
            return objectId.HasValue ? GetModuleModelName(objectId.Value) : string.Empty;
        }

        public static ushort GetClassId(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.General.ClassID);
        }

        public static string GetClassName(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.General.ClassName);
            }
            catch (ArcLinkError)
            {
                return Localizer.GetLocalizedUIString("msg_Unknown");
            }
        }

        public static ushort GetVendorId(int objectId, bool overrideGarsarexCache = false)
        {
            // overrideGarsarexCache is passed through so a caller can ask for a live read instead of a
            // cached value.
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.General.VendorID, overrideGarsarexCache);
        }

        public static string GetVendorName(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.General.VendorName);
            }
            catch (ArcLinkError)
            {
                return Localizer.GetLocalizedUIString("msg_Unknown");
            }
        }

        public static byte GetReadyStatus(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.General.ObjectReadyStatus);
        }

        public static byte GetEmbeddedObjectNumber(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.General.ObjectNumber);
        }

        public static byte GetInstanceAssign(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.General.ObjectInstanceAssign);
        }

        public static ushort GetSiliconSerialNumber(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.General.SiliconSerialNumber);
        }

        public static ushort GetPairedItemCount(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.General.NumberOfPairedItems);
        }

        public static long GetPairedItem(int objectId, int alid)
        {
            // Reads whichever ALID the caller passes as a long attribute, so the caller chooses
            // which paired-item attribute it wants.
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, alid);
        }

        public static string GetSoftwareVersion(int objectId = 0)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.General.SoftwareRevisionLevel);
        }

        public static string GetHardwareVersion(int objectId)
        {
            try
            {
                // Reads the FirmwareVersion attribute. On failure it logs a warning, and the bare
                // throw then rethrows with the original stack trace; there is no fallback string
                // as the name readers have.
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.General.FirmwareVersion);
            }
            catch (Exception Ex)
            {
                logger.Warn(Ex);
                throw;
            }
        }

        public static byte GetGroupAssignment(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.General.GroupAssignment);
        }
        public static byte GetGroupAssignSeed(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.General.GroupAssignSeed);
        }

        public static byte GetNumberOfEmbeddedObjects(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.General.NumberOfEmbeddedObjects);
        }

        public static byte GetNumberOfEmbeddedObjects(int? objectId)
        {
            // A null id counts as zero embedded objects, with no device read.
            return objectId == null ? (byte)0 : GetNumberOfEmbeddedObjects(objectId.Value);
        }

        public static bool GetMappedSuccessful(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.General.MappedSuccess);
        }

        public static bool GetPairedMapSuccess(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.General.PairedMapSuccess);
        }

        public static byte GetNumOfObjectsMapped(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.General.NumberOfObjectsMapped);
        }

        public static byte GetFaultStatus(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.General.ObjectFaultStatus);
        }

        /// <summary>
        /// Use this to get the master object ID.
        /// The embedded object number of the given object is subtracted from its object id.
        /// </summary>
        public static int GetModuleEmbeddedObject0MappedObjectNumber(int objectId)
        {
            // For example, object 12 that reports embedded number 2 yields 10.
            var embeddedObjectNum = GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.General.ObjectNumber);
            return objectId - embeddedObjectNum;
        }
    }
}
