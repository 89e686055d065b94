/*
 * Holds a response text that is fetched on demand as a GET call with JSON parsing, using the
 * stored key object and request body, and keeps it cached until a different body is set.
 */
using System;

namespace Singletons
{
	public sealed class ExportSession : ExportBase, IDisposable
	{
		public ExportSession()
		{
			eis = string.Empty;
			eit = SingletonHolder085.oak();
			eiu = InstanceHolder232.ndq();
		}

		static ExportSession()
		{
			eiv = true;
		}

		public string DocumentKeyText
		{
			get
			{
				return InstanceHolder262.nfz(eiu) ? InstanceHolder210.nby(eiu) : null;
			}
		}

		public bool HasDocumentKey
		{
			get
			{
				return InstanceHolder262.nfz(eiu);
			}
		}

		public string ReservedPath
		{
			get
			{
				return null;
			}
		}

		public string RequestBody
		{
			set
			{
				// Setting a different body clears the cache so the next ResponseText read fetches
				// again. Setting the same body keeps the cached text.
				if (eiw != value)
					eis = string.Empty;
				eiw = value;
			}
		}

		#region Implements IDispose
		public void Dispose()
		{
		}
		#endregion

		public string ResponseText
		{
			get
			{
				if (HasDocumentKey)
				{
					// Without a document key no fetch happens, and the cached text is returned as
					// it is.
					if (InstanceHolder097.mtc(eis))
					{
						eis = InstanceHolder212.ncc(eiu, eiw, InstanceHolder226.nde(), Autodesk.Revit.HttpMethod.Get, Autodesk.Revit.ParsingMode.Json, "", "");
					}
				}
				return eis;
			}
		}
	}
}
