/*
 * Holds a token source and an endpoint, exposes the token while one is present, and posts to the
 * endpoint for a JSON response that is cached until the endpoint changes.
 */
using System;
using Autodesk.Revit;
namespace App.Singletons {
public sealed partial class TokenSession : __n6ce59dd6d92067814f6e4f0a, IDisposable
{
	public TokenSession()
	{
		cachedResponse=string.Empty;
		options=SingletonHolder2102.okn();
		tokenSource=bqy.mqr();
	}
	static TokenSession()
	{
		initialized=true;
	}
	public string AccessToken
	{
		get
		{
			if(Holder3862.kxw(tokenSource))
			{
				return SingletonHolder356.mfn(tokenSource);
			}
			else
			{
				return (string)null;
			}
		}
	}
	public bool HasToken
	{
		get
		{
			return Holder3862.kxw(tokenSource);
		}
	}
	public string PreviousToken
	{
		get
		{
			return (string)null;
		}
	}
	public string Endpoint
	{
		set
		{
			// Only a different endpoint clears the cache, so the next RemoteData read fetches
			// again.
			if(endpoint!=value)
				cachedResponse=string.Empty;
			endpoint=value;
		}
	}
	public void Dispose()
	{}
	public string RemoteData
	{
		get
		{
			// Without a token no request is made and the cached text, initially empty, is
			// returned.
			if(HasToken)
			{
				if(lj.ice(cachedResponse))
				{
					cachedResponse=SingletonHolder328.mdj(tokenSource,endpoint,SingletonHolder079.ljb(),HttpMethod.Post,ParsingMode.Json,"","");
				}
			}
			return cachedResponse;
		}
	}
}
}
