/*
 * Exposes one shared bridge that sends a JSON POST to a settable target URL and keeps the response
 * body until the URL changes.
 */
using Autodesk.AutoCAD.Internal;

namespace App.Web
{
	public sealed partial class WebBridge : IWebBridge
	{
		private WebBridge()
		{
			this.responseBody = string.Empty;
		}

		static WebBridge()
		{
			WebBridge.isInitialized = true;
		}

		public static IWebBridge Instance
		{
			get
			{
				// Created on first access and reused afterwards.
				if (WebBridge.instance == null)
				{
					WebBridge.instance = new WebBridge();
				}
				return WebBridge.instance;
			}
		}

		public string Endpoint
		{
			get
			{
				return llh.dos<byte[]>(acx.lli());
			}
		}

		public bool IsAvailable
		{
			get
			{
				return acx.jnr();
			}
		}

		public string SessionId
		{
			get
			{
				return null;
			}
		}

		public string TargetUrl
		{
			set
			{
				// Assigning the same URL again keeps the cached body.
				if (WebBridge.targetUrl != value)
					this.responseBody = string.Empty;
				WebBridge.targetUrl = value;
			}
		}

		public string ResponseBody
		{
			get
			{
				if (this.IsAvailable)
				{
					string cachedBody = this.responseBody;
					
					if (ajt.kbr(cachedBody))
					{
						// The result is cached, so later reads can skip the request.
						this.responseBody = pu.imo(WebBridge.targetUrl, null, HttpMethod.Post, WebServiceRequestParsingMode.Json, string.Empty, string.Empty);
					}
				}
				// When unavailable, the stored body is returned unchanged.
				return this.responseBody;
			}
		}
	}
}
