// Stand-in for the GARSAREX library: the Wifi actions of a machine object (so spelled by its callers, beside
// the file of the same name in other letter case). The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Actions
{
    public enum Wifi
    {
        ConfigQuery,
        ConfigUpload,
    }
}
