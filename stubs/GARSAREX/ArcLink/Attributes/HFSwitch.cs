// Stand-in for the GARSAREX library: the HFSwitch attributes of a machine object. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum HFSwitch
    {
        CPU_Temp,
        HF_Switch_State,
        Max_HF_On_Time,
    }
}
