using System;
using System.IO;
using System.Windows;
using Autodesk.Revit;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using ssonet;

namespace Remote
{
    public sealed partial class RemoteDocument : IDocumentSource, IDisposable
    {
        public RemoteDocument()
        {
            cachedResponse = string.Empty;
            request = new System.Collections.Generic.Dictionary<string, string>();
            tokenSource = TokenSource.Load();
        }

        public string ActiveToken
        {
            get
            {
                if (ValidityCheck.IsValid(tokenSource))
                {
                    return ValueExtractor.Extract(tokenSource);
                }
                return null;
            }
        }

        public bool IsActive
        {
            get
            {
                return ValidityCheck.IsValid(tokenSource);
            }
        }
        public string LegacyToken
        {
            get
            {
                return null;
            }
        }
        public string Secret
        {
            set
            {
                if (secret != value)
                    cachedResponse = string.Empty;
                secret = value;
            }
        }

        public void Dispose()
        {
        }

        public string Response
        {
            get
            {
                if (IsActive)
                {
                    if (string.IsNullOrEmpty(cachedResponse))
                    {
                        cachedResponse = HttpRequestHelper.Send(tokenSource, secret, new System.Collections.Generic.Dictionary<string, string>(), HttpMethod.Post, ParsingMode.Nested, "", "");
                    }
                }
                return cachedResponse;
            }
        }

        static RemoteDocument()
        {
            initialized = true;
        }
    }
}
