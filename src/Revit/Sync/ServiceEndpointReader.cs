/*
 * Reads a response from oa.hrz using the key from chq.niy() and the request body, and caches it in
 * dtk. Response makes the call lazily, and setting a different RequestBody resets the cache so the
 * next read calls again.
 */
using System;

namespace Revit.Sync
{
    public sealed class ServiceEndpointReader : ResourceReaderBase, IDisposable
    {
        public ServiceEndpointReader()
        {
            // The cache starts as String.Empty, the same value RequestBody writes to reset it.
            dtk = String.Empty;
            dtl = mi.hon();
            dtm = chq.niy();
        }

        static ServiceEndpointReader()
        {
            dtn = true;
        }

        public String ResolvedKey
        {
            get
            {
                if (aqp.jyc(dtm))
                {
                    return uq.ifh(dtm);
                }
                else
                {
                    return null;
                }
            }
        }

        public Boolean HasKey
        {
            get
            {
                return aqp.jyc(dtm);
            }
        }

        public String DefaultValue
        {
            get
            {
                return null;
            }
        }

        public String RequestBody
        {
            set
            {
                // Only a changed body resets the cache. Assigning the same value again keeps the
                // stored response.
                if (dto != value)
                    dtk = String.Empty;
                dto = value;
            }
        }

        public void Dispose()
        {
        }

        public String Response
        {
            get
            {
                // Without a key no call is made, and the current dtk is returned unchanged.
                if (HasKey)
                {
                    if (aot.juk(dtk))
                    {
                        // The result replaces the cache, so later reads reuse it until RequestBody
                        // changes.
                        dtk = oa.hrz(dtm, dto, asu.kcq(), Autodesk.Revit.HttpMethod.Post, Autodesk.Revit.ParsingMode.Parsed, "", "");
                    }
                }
                return dtk;
            }
        }
    }
}
