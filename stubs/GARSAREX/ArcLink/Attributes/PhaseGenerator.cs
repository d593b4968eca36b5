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
    }
}
