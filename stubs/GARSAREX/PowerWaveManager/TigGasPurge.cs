// Stand-in for a power source with a display user interface: its TIG gas purge is commanded on
// the cloo object, and the TIG gas object reports it, as the advanced module screen reads it back.
using System;
using GARSAREX.ArcLink;
using TigGas = GARSAREX.ArcLink.Attributes.TigGas;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void WriteBooleanAttribute(int objectId, TigGas attribute, bool value)
        {
            WriteBooleanAttribute(objectId, (Enum)attribute, value);
            if (Obj(objectId).Class == ObjectClass.cloo)
                foreach (int tigGas in SearchObjects(0, ObjectClass.TigGas))
                    WriteBooleanAttribute(tigGas, (Enum)attribute, value);
        }
    }
}
