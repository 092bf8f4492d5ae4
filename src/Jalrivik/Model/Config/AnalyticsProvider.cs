namespace Jalrivik.Model.Config {
	/// <summary>
	/// Two analytics providers numbered 1 and 2; default(AnalyticsProvider) matches neither.
	/// </summary>
	public enum AnalyticsProvider {
		GOOGLE = 1,
		FLURRY = 2,
	}
	
}
