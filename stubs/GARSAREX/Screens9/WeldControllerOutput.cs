// Stand-in for the power source's weld output: turning the output control on or off is what the
// weld controller then reports as its output command.
using System;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void WriteBooleanAttribute(int objectId, ArcLink.Attributes.WeldController attribute, bool value)
        {
            WriteBooleanAttribute(objectId, (Enum)attribute, value);
            if (attribute == ArcLink.Attributes.WeldController.WC_OUTPUT_CONTROL_RW)
                WriteBooleanAttribute(objectId, (Enum)ArcLink.Attributes.WeldController.GetOutputCommand, value);
        }
    }
}
