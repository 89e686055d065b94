/*
 * Holds a token created at construction and exposes it only while the validator accepts it, and
 * lazily fetches and caches a POST/JSON response for the current request payload. Setting a
 * different payload clears the cache, so the next read fetches again.
 */
using System;

namespace AuthClient
{
    public sealed partial class AccessSession : ITokenHolder, IDisposable
    {
        public AccessSession()
        {
            // An empty string means "nothing cached", which makes the first CachedResponse read
            // with a valid token perform the request.
            cachedResponse = string.Empty;
            clientInfo = ClientInfoProvider.GetClientInfo();
            token = TokenFactory.Create();
        }

        public string AccessToken
        {
            get
            {
                if (TokenValidator.IsValid(token))
                {
                    return TokenReader.Read(token);
                }
                return null;
            }
        }

        public bool HasToken
        {
            get
            {
                return TokenValidator.IsValid(token);
            }
        }

        public string LegacyToken
        {
            get
            {
                return null;
            }
        }

        public string RequestPayload
        {
            set
            {
                // Only a changed payload discards the cache; reassigning the same value keeps the
                // cached response.
                if (requestPayload != value)
                    cachedResponse = string.Empty;
                requestPayload = value;
            }
        }

        public void Dispose()
        {
        }

        public string CachedResponse
        {
            get
            {
                // Without a valid token no request is made, and the existing cache, possibly
                // empty, is returned as is.
                if (HasToken)
                {
                    // An empty result is treated like no result, so every later read repeats the
                    // request.
                    if (StringHelper.IsNullOrEmpty(cachedResponse))
                    {
                        cachedResponse = TokenRequestClient.Request(token, requestPayload, RequestContextProvider.GetContext(), Autodesk.Revit.HttpMethod.Post, Autodesk.Revit.ParsingMode.Json, "", "");
                    }
                }
                return cachedResponse;
            }
        }

        static AccessSession()
        {
            staticInitialized = true;
        }
    }
}
