// Stand-in for the GARSAREX library: the sections of a flash file. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum FirmwareSectionID
    {
        UserWeldSet = 1,
    }
}
