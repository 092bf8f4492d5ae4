namespace Jalrivik.Log {
	/// <summary>
	/// Three list layouts numbered 1 to 3; default(Layout) matches no member.
	/// </summary>
	public enum Layout {
		FOUR_BY_FOUR_MIDDLE_TOP_BOTTOM_ADS = 1,
		SIMPLE_LIST = 2,
		MULTICOLUMN_LIST = 3,
	}
	
}
