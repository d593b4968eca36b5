// Stand-in for the GARSAREX library's byte reads of weld controller attributes. A real module
// that lacks an attribute answers an error (the TrueEnergy check and the calibration screen rest
// on it); a simulated machine says so by giving the attribute the value "absent".
using System;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public byte ReadByteAttribute(int objectId, ArcLink.Attributes.WeldController attribute)
        {
            if ("absent".Equals(ReadRaw(objectId, attribute)))
                throw new ArcLinkError(ErrorCode.AttributeNotSupported, string.Format("Object {0} has no attribute {1}.", objectId, attribute));
            return ReadByteAttribute(objectId, (Enum)attribute);
        }
    }
}
