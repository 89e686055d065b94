// SingletonHolder103.GetWallType, the proxy that 004's wall selection filter (App.Holders/ElementFilter.cs) calls: the wall's type.
using Autodesk.Revit.DB;

namespace App
{
    internal sealed partial class SingletonHolder103
    {
        internal static WallType GetWallType(Wall wall) => wall.WallType;
    }
}
