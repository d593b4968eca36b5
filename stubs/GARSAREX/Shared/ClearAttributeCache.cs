// Stand-in for the GARSAREX library: forgets cached attribute values. The stand-in keeps no cache,
// every read asks the simulated machine, so there is nothing to forget.
namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void ClearAttributeCache()
        {
        }
    }
}
