/*
 * Reads a module's own attributes: the event-log clear date, DIP switch banks, version and
 * checksum details for the main code, boot code, parameters, FPGA and DSP, CPU load, and counters.
 * Each method reads one attribute through GARSAREXHelper.BLConnection. The version and checksum
 * readers catch any exception, log it as a warning and return a localized "N/A" string or 0, so a
 * missing attribute doesn't stop a caller. The DIP, status, counter and event-log readers let
 * errors propagate.
 */
using System;
using GARSAREX.ArcLink;
using NLog;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadModule
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        #region Oddball ALIDs

        /// <summary>
        /// Returns the raw 32-bit value with no date conversion.
        /// </summary>
        public static uint GetLogClearDate(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Attributes.Module.EventLogClearDate);
        }

        #endregion

        #region Dipswitches

        public static byte GetDipsBank1(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Module.DIPS1);
        }

        public static byte GetDipsBank2(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Module.DIPS2);
        }

        public static byte GetDipsBank4(int objectId)
        {
            // Reads the Module DIP bank 4 attribute, which is separate from
            // ReadEthernet.GetDipsBank4 and its Ethernet DIPS4 attribute.
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Module.DIPS4);
        }

        #endregion

        #region Module Info

        public static string GetBoardSerialNumber(int objectId)
        {
            try
            {
                // Catches every exception, unlike the ReadGeneral name readers that catch only
                // ArcLinkError, and returns the localized N/A text rather than the unknown text.
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.Module.BoardSerialNumber);
            }
            catch (Exception Ex)
            {
                logger.Warn(Ex);
                return Localizer.GetLocalizedUIString("msg_NA");
            }
        }

        public static string GetMainCodeVersion(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.Module.MainCodeRevision);
            }
            catch (Exception Ex)
            {
                logger.Warn(Ex);
                return Localizer.GetLocalizedUIString("msg_NA");
            }
        }

        public static uint GetMainCodeChecksum(int objectId)
        {
            try
            {
                // Returns 0 both for a failed read and for a device that reports 0, so the two
                // cases look the same here. The boot and parameter checksum readers behave the
                // same way.
                return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Attributes.Module.MainCodeChecksum);
            }
            catch (Exception Ex)
            {
                logger.Warn(Ex);
                return 0;
            }
        }

        public static string GetBootCodeVersion(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.Module.BootCodeRevision);
            }
            catch (Exception Ex)
            {
                logger.Warn(Ex);
                return Localizer.GetLocalizedUIString("msg_NA");
            }
        }

        public static uint GetBootCodeChecksum(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Attributes.Module.BootCodeChecksum);
            }
            catch (Exception Ex)
            {
                logger.Warn(Ex);
                return 0;
            }
        }

        public static string GetParametersVersion(int objectId)
        {
            try
            {
                // Reads the SonicsRevision attribute; GetParametersChecksum reads SonicsChecksum
                // in the same way.
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.Module.SonicsRevision);
            }
            catch (Exception Ex)
            {
                logger.Warn(Ex);
                return Localizer.GetLocalizedUIString("msg_NA");
            }
        }

        public static uint GetParametersChecksum(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Attributes.Module.SonicsChecksum);
            }
            catch (Exception Ex)
            {
                logger.Warn(Ex);
                return 0;
            }
        }

        public static string GetFPGAVersion(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.Module.FPGARevision);
            }
            catch (Exception Ex)
            {
                logger.Warn(Ex);
                return Localizer.GetLocalizedUIString("msg_NA");
            }
        }

        public static string GetDSPVersion(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.Module.DSPRevision);
            }
            catch (Exception Ex)
            {
                logger.Warn(Ex);
                return Localizer.GetLocalizedUIString("msg_NA");
            }
        }

        #endregion

        #region Module Status

        public static byte GetCPULoad(int objectId)
        {
            // No catch here: a failed read reaches the caller, as it does for the counter and
            // event-log readers.
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.Module.CpuLoadActual);
        }

        #endregion

        #region Counters

        public static ushort GetCANMessagesLost(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.Module.CanMessagesLost);
        }

        public static ushort GetPowerupCount(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.Module.PowerupCount);
        }

        public static ushort GetResetCount(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.Module.ResetCount);
        }

        #endregion

        #region Event Log

        public static ushort GetLostEvents(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.Module.LostEvents);
        }

        #endregion
    }
}
