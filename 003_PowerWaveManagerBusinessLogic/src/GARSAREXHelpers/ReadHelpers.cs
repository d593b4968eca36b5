/*
 * Provides general-purpose GARSAREX reads that take an ALID from the caller, as an object or an
 * int, rather than naming a fixed attribute. They cover typed value reads, the Lo and Hi limit
 * properties in the Idle weld state, decimals, units, enumerations, object searches, architecture
 * and bootstrap checks, firmware addresses, raw memory and the event log. Every call goes straight
 * to GARSAREXHelper.BLConnection, and other helper classes, such as ReadUserInterface, build on
 * these reads.
 */
using System;
using System.Collections.Generic;
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;

// ReSharper disable once CheckNamespace
namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadHelpers
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Default ALID for the user-interface memories reads, used as a literal number.
        /// </summary>
        private const int UIMemoriesAlid = 30793;

        public static uint GetWeldSetChecksum(int objectId, object alid)
        {
            try
            {
                // Logs each failure at warning level and then rethrows. GetFirstLatchFault and
                // GetFaultsLatch make the same kind of read without logging.
                return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, alid);
            }
            catch (Exception Ex)
            {
                logger.Warn(Ex);
                throw;
            }
        }

        public static uint GetFirstLatchFault(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, alid);
        }

        public static uint GetFaultsLatch(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, alid);
        }

        public static byte GetUserInterfaceMemoriesHigh(int objectId)
        {
            // Reads the Hi property, the attribute's upper limit in the Idle state, and not its
            // current value.
            return GetUserInterfaceMemories(objectId, UIMemoriesAlid, WeldSeqState.Idle, Property.Hi);
        }

        public static byte GetUserInterfaceMemories(int objectId, int alid = UIMemoriesAlid,
                                                    WeldSeqState weldSeqState = WeldSeqState.Idle, Property property = Property.Value)
        {

            // The final false argument is passed straight to GARSAREX; every limit and property read
            // below passes the same flag.
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, alid, weldSeqState, property, false);
        }

        public static int[] GetObjectList()
        {
            return GARSAREXHelper.BLConnection.SearchObjects();
        }


        public static int[] GetObjectList(ObjectClass alObjectClass)
        {
            // Searches from object 0 for objects of the given class; the overload below lets the
            // caller choose the starting object.
            return GARSAREXHelper.BLConnection.SearchObjects(0, alObjectClass);
        }

        public static int[] GetObjectList(int objectId, ObjectClass alid)
        {
            return GARSAREXHelper.BLConnection.SearchObjects(objectId, alid);
        }

        public static int GetObject(int objectId, ObjectClass objectClass)
        {
            // Returns a single object id. CheckForGUIDisplay treats a result of zero or less as no
            // object found.
            return GARSAREXHelper.BLConnection.SearchForObject(objectId, objectClass);
        }

        public static PowerWaveArchitecture GetArchitecture(int objectId)
        {
            return GARSAREXHelper.BLConnection.GetArchitecture(objectId);
        }

        public static bool IsModuleBootstrapped(int objectId)
        {
            return GARSAREXHelper.BLConnection.IsModuleBootstrapped(objectId);
        }

        public static bool AttributeExists(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.AttributeExists(objectId, alid);
        }

        public static List<AttributeEnumeration> GetAttributeEnumerationValues(int objectId, object alid)
        {
            // Convert.ToInt32 accepts an enum constant or a boxed integer, and throws
            // InvalidCastException for other types. CreateSelectedProcessDictionary turns this
            // list into display strings keyed to byte values.
            return GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(objectId, Convert.ToInt32(alid));
        }

        public static PropertyType GetAttributePropertyType(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadAttributeType(objectId, alid, false);
        }

        public static byte GetAttributeLowLimitProperty(int objectId, object alid)
        {
            // The limit readers come in byte, short and long widths, and the caller picks the one
            // that matches the attribute's stored type. All of them read in the Idle state.
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Convert.ToInt32(alid), WeldSeqState.Idle, Property.Lo, false);
        }

        public static byte GetAttributeHighLimitProperty(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Convert.ToInt32(alid), WeldSeqState.Idle, Property.Hi, false);
        }

        public static ushort GetShortAttributeLowLimitProperty(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Convert.ToInt32(alid), WeldSeqState.Idle, Property.Lo, false);
        }

        public static ushort GetShortAttributeHighLimitProperty(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Convert.ToInt32(alid), WeldSeqState.Idle, Property.Hi, false);
        }

        public static uint GetLongAttributeLowLimitProperty(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Convert.ToInt32(alid), WeldSeqState.Idle, Property.Lo, false);
        }

        public static uint GetLongAttributeHighLimitProperty(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Convert.ToInt32(alid), WeldSeqState.Idle, Property.Hi, false);
        }

        public static void GetFirmwareAddress(int objectId, FirmwareFileType firmwareFileType, ref uint dataAddress, ref uint dataSize)
        {
            // The address and size come back through the ref parameters, as the uint values that
            // ReadMemory takes.
            GARSAREXHelper.BLConnection.GetFirmwareAddress(objectId, firmwareFileType, ref dataAddress, ref dataSize);
        }

        public static byte[] ReadMemory(int objectId, uint dataAddress, uint numBytes)
        {
            return GARSAREXHelper.BLConnection.ReadMemory(objectId, dataAddress, numBytes);
        }

        public static int SearchForObject(ObjectClass objectClass)
        {
            return GARSAREXHelper.BLConnection.SearchForObject(objectClass);
        }

        public static List<EventLogEntry> GetEventLogEntryList(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadEventLog(objectId);
        }

        public static bool AttributeExists(int objectId, int alid)
        {
            // The cast to object selects BLConnection's object overload, so the int and object
            // forms of AttributeExists reach the same check.
            return GARSAREXHelper.BLConnection.AttributeExists(objectId, (object)alid);
        }

        public static int GetAttributeDecimalProperty(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadAttributeDecimal(objectId, alid, false);
        }

        public static Units GetAttributeUnitsProperty(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadAttributeUnits(objectId, alid, false);
        }

        public static byte GetByteAttribute(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, alid);
        }

        public static string GetAttribute(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadAttribute(objectId, alid);
        }

        public static string GetAttributeEnumeration(int objectId, object alid)
        {
            // Reads the raw byte first, then asks GARSAREX for the display string of that value, so
            // this costs two device reads.
            return GARSAREXHelper.BLConnection.ReadAttributeEnumeration(objectId, alid, GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, alid));
        }

        public static ushort GetShortAttribute(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, alid);
        }
    }
}
