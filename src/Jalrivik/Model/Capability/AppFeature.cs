namespace Jalrivik.Model.Capability {
	/// <summary>
	/// App features numbered 1 to 9 with 4 unused; default(AppFeature) matches none.
	/// </summary>
	public enum AppFeature {
		LISTS = 1,
		ICONS = 2,
		AD_CONFIG = 3,
		TRANSLATED_CATEGORIES = 5,
		CLIENT_WALLPAPER_CROPPER = 6,
		CLASSLESS_WALLPAPERS = 7,
		ICON_CATEGORIES = 8,
		ICON_SORTING = 9,
	}
	
}
