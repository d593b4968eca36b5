// Stand-in for the GARSAREX library: the DeviceNetInterface attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum DeviceNetInterface
    {
        // Read and written by this name (backup) and by its number (production monitoring configuration): one attribute.
        Set_PM_Profile_From_IO = 516,
    }
}
