namespace Jalrivik.Model.Ads {
	/// <summary>
	/// Three ad formats numbered 1 to 3; default(AdType) matches none.
	/// </summary>
	public enum AdType {
		BANNER = 1,
		MEDIUM_RECTANGLE = 2,
		INTERSTITIAL = 3,
	}
	
}
