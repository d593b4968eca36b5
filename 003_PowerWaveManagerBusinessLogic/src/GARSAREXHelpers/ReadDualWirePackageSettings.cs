/*
 * Declares an empty class with no members or behavior.
 */
namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public class ReadDualWirePackageSettings
    {
    }
}
