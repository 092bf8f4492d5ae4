namespace Jalrivik.Log.Perf {
	/// <summary>
	/// Response outcomes: SUCCESS is 1 and 2 to 8 name failure kinds.
	/// </summary>
	public enum ResponseType {
		SUCCESS = 1,
		NO_NETWORK = 2,
		DNS_LOOKUP = 3,
		CONNECT_TIMEOUT = 4,
		READ_TIMEOUT = 5,
		CONN_RESET = 6,
		BAD_RESPONSE = 7,
		OTHER_ERROR = 8,
	}
	
}
