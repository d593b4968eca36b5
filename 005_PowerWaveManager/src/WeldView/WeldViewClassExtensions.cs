using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.WeldView
{
    /// <summary>What the WeldView screen asks its controller about the machine beside the trace.</summary>
    public static class WeldViewClassExtensions
    {
        /// <summary>
        /// The weld controller's model and software version and the machine's address, one line
        /// of the trace file's machine information, kept with a trace to tell where it came from.
        /// </summary>
        public static string BuildMachineInfoString(this WeldViewClass controller, int weldControllerObject)
        {
            return string.Format("{0} ({1}), {2}\r\n",
                ReadGeneral.GetModuleModelName(weldControllerObject),
                ReadGeneral.GetSoftwareVersion(weldControllerObject),
                GARSAREXHelper.BLConnection.Address);
        }

        /// <summary>
        /// A machine with a weld sequencer that traces neither the general nor the old way can
        /// take the general weld data acquisition with a firmware upgrade.
        /// </summary>
        public static bool IsGeneralWeldDaqUpgradeSupported(this WeldViewClass controller)
        {
            return !controller.IsGeneralWeldDaqSupported && !controller.IsOldStyleTrace && !controller.UseEthernetWeldDaq;
        }
    }
}
