// Stand-in for the GARSAREX library: the object classes of the modules on a sub-arc machine's arc
// bus, by the same numbers as ObjectClass.
namespace GARSAREX.ArcLink.DataTypes
{
    public enum ModuleObjectClass
    {
        ARC_ER_STRIKE_IGNITION_GENERATOR = ObjectClass.ARC_ER_STRIKE_IGNITION_GENERATOR,
        ARC_ER_WELD_CONTROLLER = ObjectClass.ARC_ER_WELD_CONTROLLER,
        ARC_ER_WELD_STATUS = ObjectClass.ARC_ER_WELD_STATUS,
    }
}
