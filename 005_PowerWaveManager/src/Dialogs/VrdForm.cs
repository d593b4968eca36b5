using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager
{
    /// <summary>The voltage reduction device (VRD): the weld controller's power selection type.</summary>
    public class VrdForm : ModuleSettingsForm
    {
        public VrdForm()
            : base("VRD", () => new { PowerSelectionType = ReadWeldController.GetPowerSelectionType(GARSAREXHelper.GetObjectId(ObjectClass.WeldController)) })
        {
            Name = "VrdForm";
        }
    }
}
