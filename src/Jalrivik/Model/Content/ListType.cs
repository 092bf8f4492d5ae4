namespace Jalrivik.Model.Content {
	/// <summary>
	/// List types; NORMAL is zero and the default, and 3 and 5 are unused.
	/// </summary>
	public enum ListType {
		NORMAL = 0,
		FAVORITES = 1,
		FOLLOWING = 2,
		DOWNLOAD_HISTORY = 4,
		RECENTLY_SHARED = 6,
	}
	
}
