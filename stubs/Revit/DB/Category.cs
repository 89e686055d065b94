// Stand-in for Revit's API (Autodesk.Revit.DB.Category): the built-in category an element of the model belongs to.
namespace Autodesk.Revit.DB
{
    public partial class Category
    {
        internal Category(BuiltInCategory builtIn)
        {
            Id = new ElementId(builtIn);
            Name = builtIn.ToString().Replace("OST_", "");
        }

        public ElementId Id { get; }

        public string Name { get; }
    }
}
