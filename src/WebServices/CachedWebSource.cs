/*
 * Shares one lazily created web source that sends the pending payload only when online and reuses
 * the response until a different payload is set.
 */
using Autodesk.AutoCAD.Internal;
using Entity;
using FormulierGatContext;
using SOLDEVEX_GTP_MEP;
using SOLDEVEX_GTP_MEP.Controllers;
using Licensing.Interface;
using System.Runtime.CompilerServices;

namespace WebServices
{
	public sealed partial class CachedWebSource : IWebSource
	{
		public static IWebSource Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new CachedWebSource();
				}
				return instance;
			}
		}

		public string RawContent
		{
			get
			{
				return RawContentProvider.GetContent();
			}
		}

		public bool IsAvailable
		{
			get
			{
				return ConnectionChecker.IsOnline();
			}
		}

		public string DefaultValue
		{
			get
			{
				return null;
			}
		}

		public string PendingRequest
		{
			set
			{
				// Only a changed payload clears the cache; repeating the same value keeps the
				// stored response.
				if (requestPayload != value)
					cachedResponse = string.Empty;
				requestPayload = value;
			}
		}

		public string Response
		{
			get
			{
				// Offline, the cached value, possibly empty, is returned without sending.
				if (IsAvailable)
				{
					// An empty response counts as unfetched, so an empty reply is sent again on
					// the next online read.
					if (StringUtils.IsEmpty(cachedResponse))
					{
						cachedResponse = WebRequestClient.Send(requestPayload, null, (HttpMethod)1, (WebServiceRequestParsingMode)1, "", "");
					}
				}
				return cachedResponse;
			}
		}

		private CachedWebSource()
		{
			cachedResponse = string.Empty;
		}

		static CachedWebSource()
		{
			initialized = true;
		}
	}
}
