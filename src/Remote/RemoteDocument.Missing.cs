using System.Collections.Generic;
using Autodesk.Revit;
using ssonet;

namespace Remote
{
    /// <summary>The token-gated request that RemoteDocument gives its callers.</summary>
    public interface IDocumentSource
    {
        string ActiveToken { get; }

        bool IsActive { get; }

        string LegacyToken { get; }

        string Secret { set; }

        string Response { get; }
    }

    public sealed partial class RemoteDocument
    {
        private static bool initialized;

        private string cachedResponse;

        private Dictionary<string, string> request;

        private SignInSession tokenSource;

        private string secret;
    }

    internal static class TokenSource
    {
        internal static SignInSession Load() => SignInSession.Current;
    }

    internal static class ValidityCheck
    {
        internal static bool IsValid(SignInSession session) => !string.IsNullOrEmpty(session.Token);
    }

    internal static class ValueExtractor
    {
        internal static string Extract(SignInSession session) => session.Token;
    }

    internal static class HttpRequestHelper
    {
        internal static string Send(SignInSession session, string url, Dictionary<string, string> headers, HttpMethod method, ParsingMode parsingMode, string contentType, string body) => WebService.Send(session.Token, url, headers, method, parsingMode, contentType, body);
    }
}
