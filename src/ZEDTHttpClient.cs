using System;
using Thrift.Transport;

/// <summary>
/// The game's HTTP transport for Thrift calls: a THttpClient that names its client in every
/// request.
/// </summary>
public class ZEDTHttpClient : THttpClient
{
	public ZEDTHttpClient (Uri uri, string clientName) : base (uri)
	{
		CustomHeaders ["X-Client-Name"] = clientName;
	}
}
