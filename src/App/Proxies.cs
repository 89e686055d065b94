using System.Globalization;
using System.Resources;
using Autodesk.Navisworks.Api;

namespace App
{
    /// <summary>Hidden-string lookups: each returns its own key as text.</summary>
    internal static class ResourceLoader
    {
        internal static string GetString(int key) => key.ToString(CultureInfo.InvariantCulture);
        internal static string Message(int key) => key.ToString(CultureInfo.InvariantCulture);
        internal static string bwl(int key) => key.ToString(CultureInfo.InvariantCulture);
    }

    internal sealed partial class SingletonHolder108
    {
        /// <summary>Whether a token source was loaded (RemoteResponse's HasToken, 009).</summary>
        internal static bool llb(object tokenSource) => tokenSource != null;
    }

    internal static class Holder183 { internal static bool IsDocumentValid(Document document) => !document.IsClear; }

    internal static class Marker275 { internal static object hut(ResourceManager manager, string name, CultureInfo culture) => manager.GetObject(name, culture); }
}
