namespace Jalrivik.Log {
	/// <summary>
	/// Thirteen log levels numbered 1 to 13, with no zero member.
	/// </summary>
	public enum Level {
		SPAM = 1,
		DEBUG = 2,
		CUSTOM = 3,
		INFO = 4,
		WARNING = 5,
		ERROR = 6,
		EVENT = 7,
		COUNT = 8,
		PERF = 9,
		STAT = 10,
		ALERT = 11,
		DIAG = 12,
		GAUGE = 13,
	}
	
}
