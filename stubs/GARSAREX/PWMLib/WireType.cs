// Stand-in for the GARSAREX library: the wire types a weld mode is made for. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum WireType
    {
        FE,
        AL,
        SST,
        SSM,
        NI,
        COADED,
        CORED_C8,
        CORED_LO_ALLOY,
        COR_AR_75,
        COR_AR_98,
        COR_AR_C8,
        MIX_25,
        MIX_75,
        MIX_MIG,
        FluxCoreSelfShielded,
        STNLS_560,
        STNLS_IN625,
        STNLS_IN825,
    }
}
