/*
 * Reads five boolean status flags of a DeviceNet object: ready, power source fault, water fault,
 * DeviceNet fault and bad value. Each is one attribute read through GARSAREXHelper.BLConnection
 * with no caching, and a null connection or a failed read throws to the caller.
 */
using GARSAREX;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadDeviceNet
    {
        public static bool GetDNReady(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.DeviceNet.DNReady);
        }

        public static bool GetPowerSourceFault(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.DeviceNet.PowerSourceFault);
        }

        public static bool GetWaterFault(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.DeviceNet.WaterFault);
        }

        public static bool GetDNFault(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.DeviceNet.DNFault);
        }

        public static bool GetDNBadValue(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.DeviceNet.DNBadValue);
        }

    }
}
