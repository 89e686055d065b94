namespace PelviDex
{
    /// <summary>
    /// The commands' messages (their resource file is missing: the texts are worked out from where each is used).
    /// </summary>
    internal static class strings
    {
        /// <summary>What a command answers when the edition check (GTPPro, GTPMax) refuses.</summary>
        internal static string restric { get { return "This command is restricted: the licence does not include it."; } }

        /// <summary>What a command answers when its work returns false.</summary>
        internal static string change_success { get { return "The changes did not succeed."; } }
    }
}
