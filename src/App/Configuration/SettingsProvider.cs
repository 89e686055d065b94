/*
 * Provides settings through one shared instance that is created on first read. RemoteConfig
 * fetches a configuration string by JSON POST to the URL given to ServiceUrl and caches it.
 * Assigning a different URL clears that cache.
 */
namespace App.Configuration
{
    using System.Runtime.CompilerServices;

    public sealed class SettingsProvider : ISettingsSource
    {
		private static bool _fields_are_reseted;

        private static ISettingsSource _instance;

        private string _servicesBasePath;

        /// <summary>
        /// Cached remote response. An empty value means nothing has been fetched, so a null or
        /// empty reply is requested again on the next read.
        /// </summary>
        private string _pathQ;

        private SettingsProvider()
        {
			_pathQ = string.Empty;
        }

		static SettingsProvider()
        {
            _fields_are_reseted = true;
        }
        
        public static ISettingsSource Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SettingsProvider();
                }
                return _instance;
            }
        }

        public string ApiVersion
        {
            get
            {
                return VersionInfo.GetApiVersion();
            }
        }

        public bool IsEnabled
        {
            get
            {
                return RemoteAccess.IsAvailable();
            }
        }

        public string Label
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
                // Setting the same URL again keeps the cached response.
                if (_servicesBasePath != value)
                    _pathQ = string.Empty;
                _servicesBasePath = value;
            }
        }

        public string RemoteConfig
        {
            get
            {
                // Without remote access no request is sent, and the current cache is returned,
                // which may be empty.
                if (IsEnabled)
                {
                    if (string.IsNullOrEmpty(_pathQ))
                    {
                        _pathQ = WebServiceClient.Request(_servicesBasePath, null, Autodesk.AutoCAD.Internal.HttpMethod.Post, Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode.Json, string.Empty, string.Empty);
                    }
                }
                return _pathQ;
            }
        }
    }
}
