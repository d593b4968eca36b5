// Stand-in for the GARSAREX library: the FeedHeadContactorController attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum FeedHeadContactorController
    {
        Contactor1State,
        Contactor2State,
        FeederManualContactorSelect,
        SelectedProcess,
    }
}
