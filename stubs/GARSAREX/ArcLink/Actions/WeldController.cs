// Stand-in for the GARSAREX library: the WeldController actions of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Actions
{
    public enum WeldController
    {
        GetFavoritesID,
        GetWorkpointRelativeLimits,
        LotechClearFavorites,
        ReadModeData,
        ReadTrimInfo,
        Read_Weld_Speed_Trim_Range,
        SetFavoritesID,
        Write_Weld_Speed_Trim_Range,
    }
}
