#region Using Directives

using GARSAREX.Const;
using GARSAREXController;
using GARSAREXLib.BusinessLogic;
using NLog;
using PowerWaveManager.BusinessLogic.Extensions;
using PowerWaveManager.BusinessLogic.GARSAREXMessages;

#endregion Using Directives

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    #region EnumFlexibleSearchType

    /// <summary>
    /// No explicit values, so members number from zero in order; inserting or reordering shifts
    /// every later value.
    /// </summary>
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
