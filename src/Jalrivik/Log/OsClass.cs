namespace Jalrivik.Log {
	/// <summary>
	/// Operating system classes; zero reads UNKNOWN_OS, and the numbering jumps from 9 to 50.
	/// </summary>
	public enum OsClass {
		UNKNOWN_OS = 0,
		ANDROID = 1,
		SYMBIAN = 2,
		IOS = 3,
		WINDOWS_PHONE = 4,
		BADA = 5,
		WEBOS = 6,
		MEEGO = 7,
		BLACKBERRY_OS = 8,
		FIREFOX_OS = 9,
		MACOS = 50,
		WINDOWS = 51,
		LINUX = 52,
		OTHER_UNIX = 53,
	}
	
}
