// Stand-in for the GARSAREX library: forgets the attribute values the connection keeps. The
// stand-in reads the simulated module each time, so there is nothing to forget.
namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void ClearAttributeCache()
        {
        }
    }
}
