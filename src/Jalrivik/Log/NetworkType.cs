namespace Jalrivik.Log {
	/// <summary>
	/// Network kinds; zero is UNKNOWN_NETWORK, so default(NetworkType) reads as unknown.
	/// </summary>
	public enum NetworkType {
		UNKNOWN_NETWORK = 0,
		MOBILE1G = 1,
		MOBILE2G = 2,
		MOBILE3G = 3,
		MOBILE4G = 4,
		WIFI = 5,
		WIRED = 6,
	}
	
}
