// Stand-in for the GARSAREX library: the TravelCarriage attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum TravelCarriage
    {
        Travel_Speed,
        Desired_Travel_Speed,
        TRAVEL_SPEED = Desired_Travel_Speed,
    }
}
