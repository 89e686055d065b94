/*
 * Declares a PointType enum and a class that caches an access token string. Reading AccessToken
 * can replace the cached value with the result of byt.mrc, called with the dua field, the service
 * URL, Post and Json. Setting ServiceUrl to a different value empties the cache.
 */
using System;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB.Structure;
using System.Security.Cryptography;
using Autodesk.Revit.Creation;
using Autodesk.Revit.DB.Architecture;
using System.Windows.Forms;

namespace DRADATOR.ModelRev
{
    public enum PointType { DUCT, PIPE, SLEEVE, CHASE, ELEC, ESLEEVE, SPRINK, FSLEEVE, TRAPEZE, WALL, STRAP, ROD, WIRE, NONE }
}
namespace RevitCloud.Auth
{
    public sealed partial class CloudTokenProvider : CredentialProviderBase, IDisposable
    {
        public CloudTokenProvider()
        {
            this.dty = string.Empty;
            this.dtz = bjw.lmg();
            this.dua = bmw.lsi();
        }
        static CloudTokenProvider()
        {
            // Runs once, before the type is first used.
            CloudTokenProvider.dub = true;
        }
        public string StoredKeyValue
        {
            get
            {
                // Uses the same test as HasStoredKey, so null comes back exactly when HasStoredKey
                // is false.
                if (cnt.nwb(this.dua))
                {
                    return bgw.lgg(this.dua);
                }
                return null;
            }
        }
        public bool HasStoredKey
        {
            get
            {
                return cnt.nwb(this.dua);
            }
        }
        public string NullLabel
        {
            get
            {
                return null;
            }
        }
        public string ServiceUrl
        {
            set
            {
                // Only a changed URL clears the cached token; setting the same value again keeps
                // it.
                if (this.duc != value)
                    this.dty = string.Empty;
                this.duc = value;
            }
        }
        public void Dispose()
        {
        }
        public string AccessToken
        {
            get
            {
                // The request runs only when HasStoredKey is true and aif.jhs accepts the cached
                // value; otherwise the cached string is returned unchanged.
                if (this.HasStoredKey && aif.jhs(this.dty))
                {
                    this.dty = byt.mrc(this.dua, this.duc, bcw.kyb(), Autodesk.Revit.HttpMethod.Post, Autodesk.Revit.ParsingMode.Json, "", "");
                }
                return this.dty;
            }
        }
    }
}
