// Stand-in for the GARSAREX library: a weld mode's description with the categories it belongs to.
using System.Collections.Generic;

namespace GARSAREX
{
    public partial class WeldProcedureDataExtended : WeldProcedureData
    {
        /// <summary>The mode's categories, by their index in the controller's category list.</summary>
        public List<ushort> categories = new List<ushort>();
        public List<ushort> categoryID { get { return categories; } }
    }
}
