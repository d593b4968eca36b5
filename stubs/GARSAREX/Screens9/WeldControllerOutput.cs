// Stand-in for the power source's weld controller: a setting written under its write name is what
// the controller then reports under its read name (the output, the sense lead settings, the cooler's pump).
using System;
using System.Collections.Generic;
using WeldController = GARSAREX.ArcLink.Attributes.WeldController;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        private static readonly Dictionary<WeldController, WeldController> weldControllerReadNames = new Dictionary<WeldController, WeldController>
        {
            { WeldController.WC_OUTPUT_CONTROL_RW, WeldController.GetOutputCommand },
            { WeldController.WC_REMOTE_SENSE_LEAD_VOLT_COMP_RW, WeldController.GetEnableRemoteSenseLeads },
            { WeldController.WC_FORCE_NEG_POLARITY_RW, WeldController.GetForceNegWeldPolarity },
            { WeldController.WC_AUTO_HW_SENSE_LEAD_SEL_RW, WeldController.GetAutoHWSenseLeadSel },
            { WeldController.WC_WTR_CLR_SUPP_ON_OFF_RW, WeldController.GetWaterCoolerControl },
        };

        public void WriteBooleanAttribute(int objectId, WeldController attribute, bool value)
        {
            WriteBooleanAttribute(objectId, (Enum)attribute, value);
            WeldController readName;
            if (weldControllerReadNames.TryGetValue(attribute, out readName))
                WriteBooleanAttribute(objectId, (Enum)readName, value);
        }
    }
}
