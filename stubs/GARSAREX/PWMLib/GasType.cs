// Stand-in for the GARSAREX library: the shielding gases a weld mode is made for. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum GasType
    {
        Argon,
        CO2,
        CARBON_DIOXIDE = 1,
        CARBON_DIOXIDE_OTHER,
        Helium,
        HELIUM = 3,
        Hydrogen,
        Oxygen,
        MIX_35,
        TRI_MIX_CO2,
        AirOrProcess1,
        UserGas1,
        UserGas2,
        UserGas3,
    }
}
