namespace Jalrivik {
  /// <summary>
  /// This type represents the type of the supporting image
  /// 
  /// </summary>
  public enum SupportImageType
  {
    /// <summary>
    /// Starts at 1. A zero value names no image type.
    /// </summary>
    PROFILE_PICTURE = 1,
    BACKGROUND_IMAGE = 2,
    LOGO_BANNER = 3,
    TITLE_IMAGE = 4,
    LANDSCAPE_IMAGE = 5,
  }
}
