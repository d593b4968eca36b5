// Stand-in for the GARSAREX library: the SenseLead attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum SenseLead
    {
        SenseLeadStatus,
        VOLTAGE_SENSE_CONNECTION_RW,
        VOLTAGE_SENSE_LOCATION_RW,
        VoltageSenseConnection,
    }
}
