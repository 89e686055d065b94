/*
 * Builds a response string by a POST call to SingletonHolder286.lzd, using eja and the endpoint
 * given through Endpoint, and keeps it in eiy. AccessToken, HasToken and Content all first test
 * eja with SingletonHolder108.llb. Endpoint should be set before Content is read.
 */
using System;
using Autodesk.Revit;

namespace App.Singletons
{
    public sealed class RemoteResponse : __ne707bb0255363ce4af4d59c8, IDisposable
    {
        public RemoteResponse()
        {
            eiy = string.Empty;
            eiz = SingletonHolder272.lyb();
            eja = SingletonHolder288.lzh();
        }

        static RemoteResponse()
        {
            ejb = true;
        }

        public string AccessToken
        {
            get
            {
                if (SingletonHolder108.llb(eja))
                {
                    return SingletonHolder291.lzn(eja);
                }

                return null;
            }
        }

        public bool HasToken
        {
            get
            {
                return SingletonHolder108.llb(eja);
            }
        }

        public string LastError
        {
            get
            {
                return null;
            }
        }

        public string Endpoint
        {
            set
            {
                // Only a change of endpoint clears eiy, so a value fetched for the old endpoint is
                // not returned for the new one.
                if (ejc != value)
                    eiy = string.Empty;
                ejc = value;
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Without a token, eiy is returned unchanged. With one, lzd is called and eiy is
        /// overwritten only when ajl.jyt(eiy) is true; otherwise the stored eiy is returned.
        /// </summary>
        public string Content => HasToken
            ? (ajl.jyt(eiy)
                ? (eiy = SingletonHolder286.lzd(eja, ejc, SingletonHolder273.lyd(), HttpMethod.POST, ParsingMode.STREAM, "", ""))
                : eiy)
            : eiy;
    }
}
