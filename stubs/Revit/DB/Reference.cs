// Stand-in for Revit's API (Autodesk.Revit.DB.Reference, ElementSet, IntersectionResult): what a pick returns, the set of
// elements a command is handed, and a point where curves meet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Reference
    {
        internal Reference(Element element, XYZ globalPoint) { ElementId = element.Id; GlobalPoint = globalPoint; }

        public ElementId ElementId { get; }

        public XYZ GlobalPoint { get; }
    }

    public partial class ElementSet : IEnumerable
    {
        private readonly List<Element> items = new List<Element>();

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public partial class IntersectionResult
    {
    }
}
