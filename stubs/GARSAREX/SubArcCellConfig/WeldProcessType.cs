// Stand-in for the GARSAREX library: the weld process types a weld controller's modes belong to.
namespace GARSAREX.ArcLink
{
    public enum WeldProcessType
    {
        TouchSense,
    }
}
