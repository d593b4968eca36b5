// Stand-in for the GARSAREX library's weld controller actions as the weld mode favourites use them:
// the favourites set with SetFavoritesID are those GetFavoritesID answers afterwards, whichever
// type the caller gives the action as.
using System;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        partial void OnWeldControllerAction(SimulatedObject obj, Enum action, byte[] data)
        {
            if (action.Equals(ArcLink.Actions.WeldController.SetFavoritesID))
                Put(obj, "Reply." + SimulatedObject.Key(ArcLink.Actions.WeldController.GetFavoritesID), data.Clone());
        }
    }
}
