// Stand-in for the GARSAREX library's codes of the settings that a wire drive or user interface
// lists in its preference list (a setting listed there is not offered). The numbers are the
// stand-in's own.
namespace GARSAREX.WireDrive.Support
{
    public static class Object
    {
        public static class AttributeCode
        {
            public const ushort K_FeederObj = 0x0101;
            public const ushort K_GearObj = 0x0102;
            public const ushort StallFactorNoAutomResetQuickStart = 0x0103;
            public const ushort GunOffsetNoAutomResetQuickStart = 0x0104;
        }
    }
}

namespace GARSAREX.UserInterface.Support
{
    public static class Object
    {
        public static class AttributeCode
        {
            public const ushort StallFactorNoAutomResetQuickStart = 0x0201;
            public const ushort GunOffsetNoAutomResetQuickStart = 0x0202;
            public const ushort RCSStallFactorNoAutomResetQuickStart = 0x0203;
            public const ushort RCSGunOffsetNoAutomResetQuickStart = 0x0204;
        }
    }
}
