// Stand-in for the GARSAREX library: a trim attribute's raw value as the weld mode scales it for
// display. The simulated modes keep trims unscaled, so the value stays as it is.
namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public short GetTrimScaled(int objectId, int weldMode, object setpoint, object attribute, short value)
        {
            return value;
        }
    }
}
