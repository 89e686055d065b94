// Stand-in for Revit's API (Autodesk.Revit.DB.Parameter, Definition, StorageType, ParameterType): a named value of an
// element; setting it is a change of the document, allowed only inside a transaction and undone by its rollback.
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public enum StorageType { None, Integer, Double, String, ElementId }

    public enum ParameterType { Invalid, Text, Integer, Number, Length, YesNo }

    public partial class Definition
    {
        internal Definition(string name, ParameterType type) { Name = name; ParameterType = type; }

        public string Name { get; }

        public ParameterType ParameterType { get; }
    }

    public partial class Parameter
    {
        private object value;

        internal Parameter(Element element, Definition definition, StorageType storageType, object value)
        {
            Element = element;
            Definition = definition;
            StorageType = storageType;
            this.value = value;
        }

        public Definition Definition { get; }

        public Element Element { get; }

        public StorageType StorageType { get; }

        public bool IsReadOnly { get; internal set; }

        public bool HasValue => value != null;

        public string AsString() => StorageType == StorageType.String ? (string)value : null;

        public double AsDouble() => StorageType == StorageType.Double && value != null ? (double)value : 0.0;

        public int AsInteger() => StorageType == StorageType.Integer && value != null ? (int)value : 0;

        public ElementId AsElementId() => StorageType == StorageType.ElementId ? (ElementId)value ?? ElementId.InvalidElementId : ElementId.InvalidElementId;

        public bool Set(string text) => SetValue(StorageType.String, text);

        public bool Set(double number) => SetValue(StorageType.Double, number);

        public bool Set(int number) => SetValue(StorageType.Integer, number);

        public bool Set(ElementId id) => SetValue(StorageType.ElementId, id);

        private bool SetValue(StorageType type, object newValue)
        {
            if (type != StorageType) return false;
            if (IsReadOnly) throw new Exceptions.InvalidOperationException("The parameter is read-only.");
            object old = value;
            Element.Document.Modify(() => value = old);
            value = newValue;
            return true;
        }

        internal string Describe() => value == null ? "(none)" : value is double d ? d.ToString("0.######", CultureInfo.InvariantCulture) : "'" + value + "'";
    }
}
