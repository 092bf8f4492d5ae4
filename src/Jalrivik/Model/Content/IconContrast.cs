namespace Jalrivik.Model.Content {
	/// <summary>
	/// Four icon contrast kinds numbered 1 to 4; default(IconContrast) matches none.
	/// </summary>
	public enum IconContrast {
		DARK = 1,
		LIGHT = 2,
		MEDIUM = 3,
		TRANSPARENT = 4,
	}
	
}
