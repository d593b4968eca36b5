// Stand-in for the GARSAREX library: the bits of a module's MODULE_TABLE byte (Module.MODULE_TABLE),
// which tell which functions the module's dip switches turn on. The values are the stand-in's own.
namespace GARSAREX.ArcLink.DataTypes
{
    public static class ModuleTable
    {
        public const byte WELD_CTRL_ON = 0x01;
        public const byte PHASE_GEN_ON = 0x02;
        public const byte READ_DIP_SWIT = 0x04;
    }
}
