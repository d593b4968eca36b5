// Stand-in for the GARSAREX library: the PhaseGenerator attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum PhaseGenerator
    {
        Arc_2_Balance,
        Arc_3_Balance,
        Arc_4_Balance,
        Arc_5_Balance,
        Arc_6_Balance,
        Arc_7_Balance,
        Master_Frequency,
        NumberOfPhases,
        PhaseGeneratorIndex,
        UseExternalPhaseGenerator,
        Bal_A,
        Bal_B,
        Delta_A,
        Delta_B,
        Delta_Enable,
        Link_A_Bal,
        Link_A_Delta,
        Link_A_Freq,
        Link_B_Bal,
        Link_B_Delta,
        Link_B_Freq,
        Osc_Freq_A,
        Osc_Freq_B,
        Ref_Bal_A,
        Ref_Bal_B,
        Ref_Delta_A,
        Ref_Delta_B,
        Ref_Freq_A,
        Ref_Freq_B,
        Retry_Delay,
        Scope_Output_Enable,
    }
}
