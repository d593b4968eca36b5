// Stand-in for the GARSAREX library: the WireDrive actions of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Actions
{
    public enum WireDrive
    {
        GetPreferenceList,
        Get_Setup_Parameter_List,
        SetConsSerialNum,
        SetDualFeederConsSerialnumber,
        SetDualFeederFeedheadName,
        SetWireDriveName,
        SetupAndSecurityList,
    }
}
