namespace Jalrivik.Model.Content {
	/// <summary>
	/// Two fingerprint kinds numbered 1 and 2; default(FingerprintType) matches neither.
	/// </summary>
	public enum FingerprintType {
		ORIGINAL_FILE = 1,
		VARIANT = 2,
	}
	
}
