namespace App.Holders
{
    /// <summary>
    /// The hidden strings of App.Holders. Their table is a resource that is not in the code and is not decoded here:
    /// each lookup returns its own key as text, so that equal keys stay equal and the code runs.
    /// </summary>
    internal static class StringLookup
    {
        public static string Get(int key) => key.ToString();
    }
}
