/*
 * Names seven search criteria, numbered zero (MODE_DESCR) through six (GAS_MIX) in declaration
 * order.
 */
#region Using Directives

using NLog;

#endregion Using Directives

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    #region EnumFlexibleSearchType

    public enum FlexibleSearchType
    {
        MODE_DESCR,
        PROC_TYPE,
        WIRE_TYPE,
        WIRE_SIZE,
        GAS_TYPE,
        CATEGORY,
        GAS_MIX
    }
    #endregion EnumFlexibleSearchType
}
