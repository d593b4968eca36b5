// Stand-in for the GARSAREX library: the attributes that PowerWaveManager addresses by number on a
// Power_WAVE_Weld_Controller object. The numbers are those the suite writes.
namespace GARSAREX.ArcLink.Attributes
{
    public enum Power_WAVE_Weld_Controller
    {
        WeldSequencerLockout = 31764,
    }
}
