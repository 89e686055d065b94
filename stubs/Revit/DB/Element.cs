// Stand-in for Revit's API (Autodesk.Revit.DB.Element): an element of the stand-in's model, as read from the model file
// (id, class, category, name, level, type, location, parameters).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Element : IDisposable
    {
        internal readonly List<Parameter> parameters = new List<Parameter>();

        internal ElementId typeId = ElementId.InvalidElementId;

        /// <summary>The element's attributes as the model file gives them, for the classes that read more of them.</summary>
        internal IDictionary<string, string> Attributes = new Dictionary<string, string>();

        internal Element() { }

        public ElementId Id { get; internal set; }

        public Document Document { get; internal set; }

        public virtual string Name { get; internal set; } = "";

        public Category Category { get; internal set; }

        public Location Location { get; internal set; }

        public ElementId LevelId { get; internal set; } = ElementId.InvalidElementId;

        public ElementId GetTypeId() => typeId;

        public Parameter LookupParameter(string name) => parameters.FirstOrDefault(p => p.Definition.Name == name);

        public void Dispose() { }

        /// <summary>One line that tells the element's state, to show what a run changed.</summary>
        internal virtual string Describe()
        {
            string line = GetType().Name + " " + Id + " '" + Name + "'";
            if (Category != null) line += " [" + Category.Name + "]";
            if (Location != null) line += " " + Location;
            foreach (Parameter p in parameters) line += " " + p.Definition.Name + "=" + p.Describe();
            return line;
        }
    }

    public partial class ElementType : Element
    {
        internal ElementType() { }
    }
}
