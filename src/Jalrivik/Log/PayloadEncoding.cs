namespace Jalrivik.Log {
	/// <summary>
	/// Payload encodings; zero is UNKNOWN_ENCODING, which is also default(PayloadEncoding).
	/// </summary>
	public enum PayloadEncoding {
		UNKNOWN_ENCODING = 0,
		JSON = 1,
		THRIFT_BINARY = 2,
		THRIFT_COMPACT = 3,
		PROTOBUF = 4,
	}
	
}
