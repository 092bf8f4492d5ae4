namespace Jalrivik.Model.Ads {
	/// <summary>
	/// Three ad providers numbered 1 to 3; default(AdProvider) matches none.
	/// </summary>
	public enum AdProvider {
		MOPUB = 1,
		APPLOVIN = 2,
		ADMOB = 3,
	}
	
}
