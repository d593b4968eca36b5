// Stand-in for the GARSAREX library: the UserInterface actions of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Actions
{
    public enum UserInterface
    {
        GetPreferenceList,
        ReadMemory,
        ReadMemoryParameter,
        Get_Setup_Parameter_List,
        Set_Up_ECO_Memory,
        SetupAndSecurityList,
        SetupMemory,
        WriteMemory,
    }
}
