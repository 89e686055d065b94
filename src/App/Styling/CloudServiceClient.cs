/*
 * Posts the text set through SourceText with WebRequestSender.mev when IsEnabled holds, and keeps
 * the reply in cxa for later reads of CachedResponse.
 */
using Autodesk.AutoCAD.Internal;


namespace App.Styling {

   public sealed class CloudServiceClient : ServiceConfigBase {

        private CloudServiceClient()
        {
         cxa = string.Empty;
      }

      static CloudServiceClient()
      {
         cwz = true;
      }
   
      /// <summary>
      /// Creates the instance on first read and returns that same object afterwards.
      /// </summary>
      public static ServiceConfigBase Instance => cxb ?? (cxb = new CloudServiceClient());

      public string Edition {
            get {
                return AppInfo.lcm();
            }
        }

      public bool IsEnabled
        {
            get
            {
                return FeatureFlags.lvn();
            }
        }

      public string OverrideUrl { get { return null;
            }
        }

      public string SourceText
        {
            set
            {
                // Only a changed value clears cxa, so setting the same text keeps the earlier
                // reply.
                if (cxc != value)
                    cxa = string.Empty;
                cxc = value;
            }
        } 
      public string CachedResponse
      {
         get
         {
            if (IsEnabled) {
                    if (TextHelper.lag(cxa))
                        cxa = WebRequestSender.mev(cxc, null, HttpMethod.Post, WebServiceRequestParsingMode.UrlEncodedFromString, "", "");
                }

            // When IsEnabled is false, no request is sent and cxa is returned unchanged.
            return cxa;
         }
      }
   }

    }
