using Autodesk.AutoCAD.Internal;

namespace App.Connectivity
{
	public sealed partial class OnlineService : ServiceBase
	{
		private OnlineService() { s_fileFullPath = string.Empty; }

		static OnlineService() { s_firstTime = true; }

		public static ServiceBase Instance { get { if (s_instance == null) { s_instance = new OnlineService(); } return s_instance; } }

		public string ClientId
		{
			get
			{
				return ClientInfo.idj();
			}
		}

		public bool IsAvailable
		{
			get
			{
				return Authorization.nob();
			}
		}

		public string ErrorMessage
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
				if (i_assemblyVersionNumberLocal != value)
					s_fileFullPath = string.Empty;
				i_assemblyVersionNumberLocal =  value;
			}
		}
		
		public string Response
		{
			get
			{
				if (IsAvailable == true)
				{
					if (TextChecks.ixe(s_fileFullPath) == true)
					{
						s_fileFullPath = WebRequester.hun(i_assemblyVersionNumberLocal, null, HttpMethod.Get, WebServiceRequestParsingMode.Old, "", "");
						
					}
					
				}
				return s_fileFullPath;
			}
		}
	}
}
