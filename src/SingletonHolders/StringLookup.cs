using System.IO;

namespace SingletonHolders
{
    /// <summary>
    /// The add-in's hidden strings. Their table is a resource that is not in the code and is not decoded here:
    /// each lookup returns its own key as text, so that equal keys stay equal and the code runs.
    /// </summary>
    internal sealed partial class StringLookup
    {
        public static string cvi(int key) => key.ToString();

        public static string Get(int key) => key.ToString();
    }

    internal sealed partial class ResourceCache
    {
        /// <summary>The bytes of a resource stream as they stand (no resource ships: null).</summary>
        public static byte[] cvw(long key, Stream stream)
        {
            if (stream == null) return null;
            using (var bytes = new MemoryStream())
            {
                stream.CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}
