// Stand-in for Revit's API (Autodesk.Revit.DB.FilteredElementCollector): the elements of the model, filtered by class and
// by category.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> elements;

        public FilteredElementCollector(Document document) { elements = document.elements.Values; }

        public FilteredElementCollector OfClass(Type type) => Where(type.IsInstanceOfType);

        public FilteredElementCollector OfCategory(BuiltInCategory category) => Where(e => e.Category != null && e.Category.Id.IntegerValue == (int)category);

        public int GetElementCount() => elements.Count();

        public IEnumerator<Element> GetEnumerator() => elements.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private FilteredElementCollector Where(Func<Element, bool> test)
        {
            elements = elements.Where(test);
            return this;
        }
    }
}
