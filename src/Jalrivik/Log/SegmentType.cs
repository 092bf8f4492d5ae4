namespace Jalrivik.Log {
	/// <summary>
	/// Two segment kinds numbered 1 and 2; default(SegmentType) matches neither.
	/// </summary>
	public enum SegmentType {
		CONTENT = 1,
		PERSONALIZED_AD = 2,
	}
	
}
