// Stand-in for the GARSAREX library's weld controller actions as the weld mode favourites use them:
// the favourites set with SetFavoritesID are those GetFavoritesID answers afterwards.
using System;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public byte[] Action(int objectId, ArcLink.Actions.WeldController action, params byte[] data)
        {
            if (action == ArcLink.Actions.WeldController.SetFavoritesID)
                Set(objectId, "Reply." + SimulatedObject.Key(ArcLink.Actions.WeldController.GetFavoritesID), (byte[])(data ?? new byte[0]).Clone());
            return Action(objectId, (Enum)action, data);
        }
    }
}
