// Stand-in for AutoCAD's drawing units and annotation scales.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum UnitsValue { Undefined = 0, Inches = 1, Feet = 2, Miles = 3, Millimeters = 4, Centimeters = 5, Meters = 6, Kilometers = 7 }

    public static partial class UnitsConverter
    {
        private static double Meters(UnitsValue u)
        {
            switch (u)
            {
                case UnitsValue.Inches: return 0.0254;
                case UnitsValue.Feet: return 0.3048;
                case UnitsValue.Miles: return 1609.344;
                case UnitsValue.Millimeters: return 0.001;
                case UnitsValue.Centimeters: return 0.01;
                case UnitsValue.Kilometers: return 1000;
                default: return 1;
            }
        }

        /// <summary>What a length in the first units is multiplied by to be in the second (1 where either is undefined).</summary>
        public static double GetConversionFactor(UnitsValue from, UnitsValue to) =>
            from == UnitsValue.Undefined || to == UnitsValue.Undefined ? 1 : Meters(from) / Meters(to);
    }

    /// <summary>An annotation scale; here it is also the object that keeps it in the drawing's scale list.</summary>
    public partial class ObjectContext : DBObject
    {
        internal string name = "";
        public string Name { get => name; set { Touch(); name = value; } }
        public long UniqueIdentifier => ObjectId.OldId;
    }

    public partial class AnnotationScale : ObjectContext
    {
        internal double paperUnits = 1, drawingUnits = 1;
        public double PaperUnits { get => paperUnits; set { Touch(); paperUnits = value; } }
        public double DrawingUnits { get => drawingUnits; set { Touch(); drawingUnits = value; } }
        public double Scale => paperUnits / drawingUnits;
    }

    public partial class ObjectContextManager
    {
        private readonly Database db;
        internal ObjectContextManager(Database db) { this.db = db; }
        public ObjectContextCollection GetContextCollection(string name) =>
            name == "ACDB_ANNOTATIONSCALES_" && ((DBDictionary)db.NamedObjectsDictionaryId.Target).Contains("ACAD_SCALELIST")
                ? new ObjectContextCollection((DBDictionary)((DBDictionary)db.NamedObjectsDictionaryId.Target).GetAt("ACAD_SCALELIST").Target) : null;
    }

    /// <summary>The annotation scales of the drawing's scale list dictionary.</summary>
    public partial class ObjectContextCollection : IEnumerable<ObjectContext>
    {
        private readonly DBDictionary list;
        internal ObjectContextCollection(DBDictionary list) { this.list = list; }
        public string Name => "ACDB_ANNOTATIONSCALES_";
        public bool HasContext(string name) => GetContext(name) != null;
        public ObjectContext GetContext(string name) => this.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));

        public void AddContext(ObjectContext context)
        {
            if (HasContext(context.Name)) throw new Runtime.Exception(ErrorStatus.DuplicateKey, context.Name);
            string key = "A" + list._keys.Count;
            while (list.Contains(key)) key += "0";
            list.SetAt(key, context);
        }

        public IEnumerator<ObjectContext> GetEnumerator() => list.Select(e => (ObjectContext)e.Value.Target).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
