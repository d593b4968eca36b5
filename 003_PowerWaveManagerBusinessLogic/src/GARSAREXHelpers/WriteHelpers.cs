using System;
using System.Net;
using GARSAREX.ArcLink;
using NLog;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    /// <summary>
    /// Write helpers shared across objects, including IP writes that report failure instead of
    /// throwing.
    /// </summary>
    public static class WriteHelpers
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Returns false and logs a warning if the write throws. GetAddressBytes of an IPv6 address
        /// gives 16 bytes and only the first 4 are used; a null address is caught as an exception.
        /// </summary>
        public static bool SetSaaSDefaultServerIP(int objectId, IPAddress saasServerIP)
        {
            var ret = false;
            try
            {
                GARSAREXHelper.BLConnection.WriteLongAttribute(objectId,
                    Attributes.SaaS.SAAS_DEFAULT_SERVER_IP_RW,
                    GARSAREX.Functions.conv_endian(BitConverter.ToUInt32(saasServerIP.GetAddressBytes(), 0)));
                ret = true;
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
                // Same result as the final return; ret is still false at this point.
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Same conversion and error handling as the default server IP, but targets the server IP
        /// attribute.
        /// </summary>
        public static bool SetSaaSActualServerIP(int objectId, IPAddress saasServerIP)
        {
            var ret = false;
            try
            {
                GARSAREXHelper.BLConnection.WriteLongAttribute(objectId,
                    Attributes.SaaS.SAAS_SERVER_IP_RO,
                    GARSAREX.Functions.conv_endian(BitConverter.ToUInt32(saasServerIP.GetAddressBytes(), 0)));
                ret = true;
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Clears the connection's cache of attribute values.
        /// </summary>
        public static void ClearAttributeCache()
        {
            GARSAREXHelper.BLConnection.ClearAttributeCache();
        }

        /// <summary>
        /// Writes a boolean value to the specified attribute of an object.
        /// </summary>
        /// <param name="objectId">The object to which the operation is applied.</param>
        /// <param name="alid">The attribute on which the operation is performed.</param>
        /// <param name="value">The value to which the attribute is set.</param>
        public static void SetBooleanAttribute(int objectId, object alid, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, alid, value);
        }

        /// <summary>
        /// Writes a byte value to the specified attribute of an object.
        /// </summary>
        /// <param name="objectId">The object to which the operation is applied.</param>
        /// <param name="alid">The attribute on which the operation is performed.</param>
        /// <param name="value">The value to which the attribute is set.</param>
        public static void WriteByteAttribute(int objectId, object alid, byte value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId, alid, value);
        }

        /// <summary>
        /// Writes a value given as text to the specified attribute of an object.
        /// </summary>
        /// <param name="objectId">The object to which the operation is applied.</param>
        /// <param name="alid">The attribute (or service) on which the operation is performed in the client object.</param>
        /// <param name="value">The value to which the attribute is set.</param>
        public static void WriteAttribute(int objectId, object alid, string value)
        {
            GARSAREXHelper.BLConnection.WriteAttribute(objectId, alid, value);
        }

    }
}
