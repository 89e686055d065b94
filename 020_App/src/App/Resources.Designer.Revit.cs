// SingletonHolder103.GetWallType, the proxy that 004's wall selection filter (App.Holders/ElementFilter.cs) calls: the wall's type.
// Left out of the build until it joins with the 004 issue, which brings the Revit stand-in it needs (README).
using Autodesk.Revit.DB;

namespace App
{
    internal sealed partial class SingletonHolder103
    {
        internal static WallType GetWallType(Wall wall) => wall.WallType;
    }
}
