// Stand-in for the AutoCAD and AEC namespaces that the code imports: the types it names there, and for the
// namespaces it imports but takes nothing from, an empty internal class so that the namespace exists.
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public partial struct FontDescriptor
    {
        public FontDescriptor(string typeFace, bool bold, bool italic, int characterSet, int pitchAndFamily)
        { TypeFace = typeFace ?? ""; Bold = bold; Italic = italic; CharacterSet = characterSet; PitchAndFamily = pitchAndFamily; }
        public string TypeFace { get; }
        public bool Bold { get; }
        public bool Italic { get; }
        public int CharacterSet { get; }
        public int PitchAndFamily { get; }
    }
}

namespace Autodesk.Aec.DatabaseServices
{
    /// <summary>The code only casts a number to it.</summary>
    public enum BuiltInShape { }
}

namespace Autodesk.AutoCAD.Internal { internal static class NamespaceAnchor { } }
namespace Autodesk.AutoCAD.Windows { internal static class NamespaceAnchor { } }
namespace Autodesk.AutoCAD.BoundaryRepresentation { internal static class NamespaceAnchor { } }
namespace Autodesk.AutoCAD.DatabaseServices.Filters { internal static class NamespaceAnchor { } }
namespace Autodesk.Aec.Building.DatabaseServices { internal static class NamespaceAnchor { } }
namespace Autodesk.Aec.GeometryHelper { internal static class NamespaceAnchor { } }
namespace Autodesk.Aec.Tools { internal static class NamespaceAnchor { } }
