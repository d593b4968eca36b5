// Stand-in for the GARSAREX library: the PhaseGenerator attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum PhaseGenerator
    {
        ARCNUMBER,
        Arc_2_Balance,
        Arc_3_Balance,
        Arc_4_Balance,
        Arc_5_Balance,
        Arc_6_Balance,
        Arc_7_Balance,
        BALANCE_PHASE_A,
        BALANCE_PHASE_AB,
        BALANCE_PHASE_B,
        BALANCE_PHASE_C,
        BALANCE_PHASE_CD,
        BALANCE_PHASE_D,
        FREQ_PHASE_A,
        FREQ_PHASE_AB,
        FREQ_PHASE_B,
        FREQ_PHASE_C,
        FREQ_PHASE_CD,
        FREQ_PHASE_D,
        Master_Frequency,
        NumberOfPhases,
        PhaseGeneratorIndex,
        REMOTE_SYNCHRONIZATION,
        UseExternalPhaseGenerator,
    }
}
