/*
 * Reads the SaaS settings of an object: the default server and proxy addresses as raw 32-bit
 * values, the enabled flag and the proxy flag. Support is judged by whether the enabled attribute
 * can be read. Both SaaS flag readers turn any exception into false, while the address and proxy
 * readers let errors propagate.
 */
using System;
using System.Net.NetworkInformation;
using GARSAREX;
using GARSAREX.ArcLink;
using static PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadSaaS
    {
        public static uint ReadDefaultServerIP(int objectId)
        {
            return BLConnection.ReadLongAttribute(objectId, Attributes.SaaS.SaaSDefaultURL);
        }

        public static bool GetSaasSupported(int objectId)
        {
            var saasSupported = false;
            try
            {
               // The value read is discarded; a read that doesn't throw is the only sign of
               // support.
               BLConnection.ReadBooleanAttribute(objectId, Attributes.SaaS.SaaSEnabled);
               saasSupported = true;
            }
            catch (Exception)
            {
                // TTP 204341 modules that do not support saas will give these errors when trying to read the alids
            }

            return saasSupported;
        }

        public static bool GetSaasEnabled(int objectId)
        {
            var saasEnabled = false;
            try
            {
                // Returns false both when SaaS is disabled and when the read fails, so use
                // GetSaasSupported to tell the two apart.
                saasEnabled = BLConnection.ReadBooleanAttribute(objectId, Attributes.SaaS.SaaSEnabled);
            }
            catch (Exception)
            {
                // TTP 204341 modules that do not support saas will give these errors when trying to read the alids
            }

            return saasEnabled;
        }

        public static bool HasProxyServer(int objectId)
        {
            // Uses the same connectivity-hub rule as ReadEthernet.HasDNS, with no attribute read.
            return !IsConnectivityHub(objectId);
        }

        public static bool GetUseProxyServer(int objectId)
        {
            return BLConnection.ReadBooleanAttribute(objectId, Attributes.SaaS.SaaSProxyEnabled);
        }

        public static uint ReadProxyServerIP(int objectId)
        {
            return BLConnection.ReadLongAttribute(objectId, Attributes.SaaS.SaaSProxyURL);
        }
    }
}
