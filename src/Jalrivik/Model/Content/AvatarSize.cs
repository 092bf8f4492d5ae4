namespace Jalrivik.Model.Content {
	/// <summary>
	/// Three avatar sizes numbered 1 to 3; default(AvatarSize) matches none.
	/// </summary>
	public enum AvatarSize {
		SIZE_THUMB = 1,
		SIZE_MEDIUM = 2,
		SIZE_LARGE = 3,
	}
	
}
