/*
 * Writes cloud-service settings through the shared BLConnection. Each IP setter reads the
 * address's first four bytes as a uint with BitConverter in machine byte order, passes that
 * through conv_endian and writes the result. An IPv6 address contributes only its first four
 * bytes, and a null address throws before any write.
 */
using System.Net;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class WriteSaaS
    {
        public static void SetSaasEnabled(int objectId, bool enabled)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.SaaS.SAAS_ENABLED_RW, enabled);
        }

        public static void SetUseProxyServer(int objectId, bool useProxy)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.SaaS.SAAS_USE_PROXY_SERVER_RW, useProxy);
        }

        public static void SetProxyServerIP(int objectId, IPAddress ipAddr)
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(objectId,
                Attributes.SaaS.SAAS_PROXY_ADDRESS_RW, GARSAREX.Functions.conv_endian(
                    System.BitConverter.ToUInt32(ipAddr.GetAddressBytes(), 0)));
        }

        /// <summary>
        /// Writes the same attribute as WriteHelpers.SetSaaSDefaultServerIP but has no try/catch,
        /// so a failure reaches the caller instead of returning false.
        /// </summary>
        public static void SetDefaultServerIP(int objectId, IPAddress ipAddr)
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(objectId,
                Attributes.SaaS.SAAS_DEFAULT_SERVER_IP_RW, GARSAREX.Functions.conv_endian(
                    System.BitConverter.ToUInt32(ipAddr.GetAddressBytes(), 0)));
        }
    }
}
