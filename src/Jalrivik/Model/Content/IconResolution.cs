namespace Jalrivik.Model.Content {
	/// <summary>
	/// Seven icon resolutions whose numbers rise 1 to 7 from LDPI to HIRES.
	/// </summary>
	public enum IconResolution {
		LDPI = 1,
		MDPI = 2,
		HDPI = 3,
		XHDPI = 4,
		XXHDPI = 5,
		XXXHDPI = 6,
		HIRES = 7,
	}
	
}
