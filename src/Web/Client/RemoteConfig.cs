/*
 * Holds one lazily created RemoteConfig whose Response fetches text from the address given through
 * SourceUrl and keeps it cached. A read first checks IsAvailable, meaning not in offline mode, and
 * then passes the cache to bci.lpl. If both pass, it posts to sourceUrl with JSON parsing and
 * stores the result. Setting a different SourceUrl resets the cache.
 */
using System.Windows.Forms;
using System.Windows;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

using Acad = Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;

using System.Windows.Threading;
using AutoCADApp = Autodesk.AutoCAD.ApplicationServices.Application;
using System.Xml.XPath;

using System.ComponentModel.Design;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.GraphicsInterface;
using System.IO.Compression;

using System.Windows.Media.Animation;
using DRADATOR.Model;
using utils = Autodesk.AutoCAD.Internal.Utils;
namespace Web.Client
{
    public sealed class RemoteConfig : RemoteConfigBase
    {
        private static bool initialized;
        private static RemoteConfig instance;
        private RemoteConfig()
        {
            cachedResponse = string.Empty;
        }

        static RemoteConfig()
        {
            initialized = true;
        }

        /// <summary>
        /// Constructs the instance on the first read and returns that same object on every later
        /// read.
        /// </summary>
        public static RemoteConfigBase Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RemoteConfig();
                }
                return instance;
            }
        }

        string cachedResponse;
        public string Identifier { get { return ex5.lt7(); } }
        public bool IsAvailable { get { return !APIHandler.checkIfOfflineMode(); } }
        public string Address { get { return null; } }
        /// <summary>
        /// Only a changed value clears the cache. Setting "a" twice keeps the stored response,
        /// while then setting "b" empties it.
        /// </summary>
        public string SourceUrl { set { if (sourceUrl != value) cachedResponse = string.Empty; sourceUrl = value; } }
        string sourceUrl;

        public string Response
        {
            get
            {
                // When offline, the cached string is returned unchanged and no request is made.
                if (IsAvailable)
                {
                    if (bci.lpl(cachedResponse))
                    {
                        cachedResponse = bqj.msj(sourceUrl, null, Autodesk.AutoCAD.Internal.HttpMethod.Post, Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode.Json, "", "");
                    }
                }
                return cachedResponse;
            }
        }
    }
}
