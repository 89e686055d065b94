using Autodesk.Revit.DB;

namespace SingletonHolders
{
    /// <summary>
    /// A point of a placed device (a sleeve, a hanger, a grid family): the element that stands there, and where.
    /// </summary>
    public sealed class DevicePoint
    {
        public ElementId ElementId;

        public XYZ Location;
    }

    /// <summary>
    /// A point record of an element of the project (ProjectContext.elementItems); the code reads none of its members.
    /// </summary>
    public sealed class PointRecord
    {
    }
}
