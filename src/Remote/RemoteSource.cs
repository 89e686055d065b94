namespace Remote
{
	/// <summary>
	/// Remote content source that downloads and caches its content when the source is available.
	/// </summary>
	public sealed class RemoteSource : RemoteSourceBase
	{
		/// <summary>
		/// private constructor to force using the Instance property to get an instance of a RemoteSource object.
		/// </summary>
		private RemoteSource()
		{
			bmr = string.Empty;
		}

		static RemoteSource()
		{
			bmq = true;
		}

		/// <summary>
		/// Gets the single instance of a RemoteSource object, creating it on first use.
		/// </summary>
		public static RemoteSourceBase Instance
		{
			get
			{
				if (bms == null)
				{
					bms = new RemoteSource();
				}
				return bms;
			}
		}

		/// <summary>
		/// The resolved address of the source.
		/// </summary>
		public string ResolvedAddress => aym.iim(qi.fqx());

		/// <summary>
		/// The default credential; always null.
		/// </summary>
		public string DefaultCredential => null;

		/// <summary>
		/// Set the source address.
		/// </summary>
		public string SourceAddress
		{
			set { if (bmt != value) bmr = string.Empty; bmt = value; }
		}

		/// <summary>
		/// Check the source is available.
		/// </summary>
		public bool IsAvailable
		{
			get
			{
				if (qi.fqx() != null)
					return aus.iaq(qi.fqx());
				else
					return false;
			}
		}

		/// <summary>
		/// The content downloaded from the source address, cached after the first successful download.
		/// </summary>
		public string Content
		{
			get
			{
				if (IsAvailable)
				{
					if (dm.era(bmr))
					{
						bmr = nk.fla(bmt, "", null, null, Autodesk.Navisworks.OdViewDll.AppFrameBridge.HttpMethod.GET);
					}
				}
				return bmr;
			}
		}
	}
}
