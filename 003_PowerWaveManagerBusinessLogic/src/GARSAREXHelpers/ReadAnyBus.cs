/*
 * Gives read-only access to an Anybus object. Each method reads one attribute of the given object
 * ID through GARSAREXHelper.BLConnection and returns the raw value, with no caching, conversion or
 * error handling. SetConnection must have stored a connection first, since a null BLConnection
 * makes every call throw NullReferenceException, and any error from the connection reaches the
 * caller. The ID is passed through unchecked, and each return type follows the attribute's width:
 * byte, UInt16, UInt32, bool or string.
 */
using System;
using GARSAREX;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadAnyBus
    {
        /// <summary>
        /// Reads VendorSPeculative1 and returns the text exactly as the machine supplies it.
        /// </summary>
        public static string GetS1IOStats(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.Anybus.VendorSPeculative1);
        }

        /// <summary>
        /// Reads VendorSPeculative2 as a string.
        /// </summary>
        public static string GetS2_IO(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.Anybus.VendorSPeculative2);
        }

        public static byte GetWeldState(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.WeldState);
        }

        public static byte GetWeldReadyStatus(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.WeldReadyStatus);
        }

        /// <summary>
        /// Reads WeldJobNumberBeingWeld as an unsigned 16-bit value.
        /// </summary>
        public static UInt16 GetWeldJobNumber(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.Anybus.WeldJobNumberBeingWeld);
        }

        public static byte GetWeldLimitStatusNow(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.WeldLimitStatusNow);
        }

        public static byte GetWeldLimitStatusforWeld(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.WeldLimitStatusforWeld);
        }

        /// <summary>
        /// Reads the VendorSPeculative attribute without a suffix, not one of the numbered ones;
        /// the byte is not decoded here.
        /// </summary>
        public static byte GetModuleState(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.VendorSPeculative);
        }

        /// <summary>
        /// Reads VendorSPeculative3; the byte's meaning is left to the caller.
        /// </summary>
        public static byte GetActivePassiveType(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.VendorSPeculative3);
        }

        /// <summary>
        /// Reads HostInterfaceReady.
        /// </summary>
        public static bool GetModulePluggedIn(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.Anybus.HostInterfaceReady);
        }

        /// <summary>
        /// Reads EEBusType as an unsigned 16-bit value.
        /// </summary>
        public static UInt16 GetBusType(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.Anybus.EEBusType);
        }

        public static byte GetCpuLoad(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.CpuLoad);
        }

        /// <summary>
        /// Reads VendorSPeculative4 as a boolean.
        /// </summary>
        public static bool GetUsingJobwCorrection(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.Anybus.VendorSPeculative4);
        }

        /// <summary>
        /// Reads VendorSPeculative5, passing the attribute as an int, as the ReadAnybusCompactCom
        /// methods do.
        /// </summary>
        public static bool GetSM(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, (int)Attributes.Anybus.VendorSPeculative5);
        }

        public static bool GetModuleOnLine(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.Anybus.ModuleOn_Line);
        }

        /// <summary>
        /// Reads the ProfiNetEthernet attribute. The string is returned unformatted, unlike in
        /// ReadAnybusCompactCom.GetMACAddress.
        /// </summary>
        public static string GetProfiNetEthernetMACID(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.Anybus.ProfiNetEthernet);
        }

        public static string GetProfiNetStationName(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.Anybus.ProfiNetStationName);
        }

        /// <summary>
        /// Returns the raw 32-bit value without the conv_endian step that
        /// ReadAnybusCompactCom.GetIPAddress applies, so a caller building an IPAddress must handle
        /// the byte order itself.
        /// </summary>
        public static UInt32 GetIPAddress(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Attributes.Anybus.IPAddress);
        }

        public static byte GetEEDeviceNetMACID(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.EEDeviceNetMACID);
        }

        public static byte GetEEDevivceNetBaudRate(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.EEDevivceNetBaudRate);
        }

        /// <summary>
        /// The trace address, record count and index are separate reads, so a caller combining them
        /// makes three round trips.
        /// </summary>
        public static UInt32 GetTraceAddress(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Attributes.Anybus.TraceAddress);
        }

        public static UInt16 GetTraceNumRecs(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.Anybus.TraceNumRecs);
        }

        public static UInt16 GetTraceIndex(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.Anybus.TraceIndex);
        }

        public static byte GetTraceLogging(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.TraceLogging);
        }

        public static byte GetTraceFilter(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.TraceFilter);
        }

        public static bool GetWireStickCheckEnabled(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.Anybus.WireStickCheckEnabled);
        }

        public static bool GetPMProfileWriteEnabled(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.Anybus.PMProfileWriteEnabled);
        }

        public static bool GetSetPMProfileFromIO(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.Anybus.SetPMProfileFromIO);
        }

        public static bool GetEnableBurnBackOnFault(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.Anybus.EnableBurnBackOnFault);
        }

        public static byte GetWireFeedSpeedFeedbackUnits(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.WireFeedSpeedFeedbackUnits);
        }

        /// <summary>
        /// The wire feed speed and voltage user-adjust limits are each read as one byte, with high
        /// and low fetched separately.
        /// </summary>
        public static byte GetWFSUserAdjHigh(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.EEWFSUserAdjHigh);
        }

        public static byte GetWFSUserAdjLow(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.EEWFSUserAdjLow);
        }

        public static byte GetVoltsUserAdjHigh(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.EEVoltsUserAdjHigh);
        }

        public static byte GetVoltsUserAdjLow(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.EEVoltsUserAdjLow);
        }

        /// <summary>
        /// Reads EEProfiBusNodeAddress as one byte.
        /// </summary>
        public static byte GetEEProfiBusNodeAddress(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Anybus.EEProfiBusNodeAddress);
        }
    }
}
