namespace App.Configuration
{
    using System.Collections.Generic;
    using Autodesk.AutoCAD.Internal;

    /// <summary>The settings that SettingsProvider.Instance gives its callers.</summary>
    public interface ISettingsSource
    {
        string ApiVersion { get; }

        bool IsEnabled { get; }

        string Label { get; }

        string ServiceUrl { set; }

        string RemoteConfig { get; }
    }

    internal static class VersionInfo
    {
        /// <summary>The version of the host's API assembly.</summary>
        internal static string GetApiVersion() => typeof(WebService).Assembly.GetName().Version.ToString();
    }

    internal static class RemoteAccess
    {
        /// <summary>Whether the host is online.</summary>
        internal static bool IsAvailable() => WebService.IsOnline;
    }

    internal static class WebServiceClient
    {
        internal static string Request(string url, Dictionary<string, string> headers, HttpMethod method, WebServiceRequestParsingMode parsingMode, string contentType, string body) => WebService.Send(url, headers, method, parsingMode, contentType, body);
    }
}
