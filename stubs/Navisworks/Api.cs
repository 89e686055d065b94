// Stand-in for Navisworks' .NET API (assembly Autodesk.Navisworks.Api): only what this project's code calls.
// The host program (stubs/Host, "navis") builds the active document from a file; nothing here draws or loads a model.
using System.Collections.Generic;
using System.Net;
using Autodesk.Navisworks.Api.DocumentParts;

namespace Autodesk.Navisworks.Api
{
    /// <summary>The running host: its active document, set by the host program (null when none is open).</summary>
    public static class Application
    {
        public static Document ActiveDocument { get; set; }
    }

    public class Document
    {
        public string Title { get; set; } = "";

        /// <summary>The file the document was read from; null while the document holds no model.</summary>
        public string FileName { get; set; }

        public bool IsClear => string.IsNullOrEmpty(FileName);

        public DocumentSelectionSets SelectionSets { get; } = new DocumentSelectionSets();
    }

    /// <summary>An item of the saved-item tree (selection sets and their folders).</summary>
    public class SavedItem
    {
        public string DisplayName { get; set; } = "";
    }

    /// <summary>A folder of saved items.</summary>
    public class GroupItem : SavedItem
    {
        public List<SavedItem> Children { get; } = new List<SavedItem>();
    }

    public class SelectionSet : SavedItem
    {
    }

    public class ModelItem
    {
        public string DisplayName { get; set; } = "";

        public Transform3D Transform { get; set; } = new Transform3D();

        public BoundingBox3D Bounds { get; set; } = new BoundingBox3D();

        public BoundingBox3D BoundingBox() => Bounds;
    }

    public class Point3D
    {
        public Point3D() { }

        public Point3D(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    public class Vector3D
    {
        public Vector3D(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    public class BoundingBox3D
    {
        public Point3D Min { get; set; } = new Point3D();
        public Point3D Max { get; set; } = new Point3D();
    }

    /// <summary>An item's placement: its three axes and its translation (identity by default).</summary>
    public class Transform3D
    {
        public Vector3D XAxis { get; set; } = new Vector3D(1, 0, 0);
        public Vector3D YAxis { get; set; } = new Vector3D(0, 1, 0);
        public Vector3D ZAxis { get; set; } = new Vector3D(0, 0, 1);
        public Vector3D Translation { get; set; } = new Vector3D(0, 0, 0);
    }
}

namespace Autodesk.Navisworks.Api.DocumentParts
{
    public class DocumentSelectionSets
    {
        public GroupItem RootItem { get; } = new GroupItem();
    }
}

namespace Autodesk.Navisworks.Api.ComApi
{
    /// <summary>Bridge to the host's COM state.</summary>
    public static class ComApiBridge
    {
        public static Interop.ComApi.InwOpState10 State { get; } = new Interop.ComApi.InwOpState10();
    }
}

namespace Autodesk.Navisworks.Api.Interop.ComApi
{
    /// <summary>The host's COM state object; the code only holds it.</summary>
    public class InwOpState10
    {
    }
}

namespace Autodesk.Navisworks.Controls
{
    /// <summary>Marks the host's controls namespace, which the code imports and uses nothing of.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Autodesk.Navisworks.OdViewDll.AppFrameBridge
{
    public enum HttpMethod
    {
        GET,
        Get = GET
    }

    /// <summary>The host's web request helper: sends the request and returns the answer's text.</summary>
    public static class HttpRequest
    {
        public static string Send(string url, string body, string contentType, string headers, HttpMethod method)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString(url);
            }
        }
    }
}
