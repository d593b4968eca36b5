// Stand-in for the GARSAREX library: a trim value as displayed, back to the raw value the module
// takes. The simulated modes keep trims unscaled, so the value stays as it is.
namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public ushort GetTrimUnscaled(int objectId, int weldMode, object setpoint, object attribute, double value)
        {
            return unchecked((ushort)(short)value);
        }
    }
}
