namespace Jalrivik {
  /// <summary>
  /// This type defines the various supported encoding types for this thumbnail API.
  /// 
  /// </summary>
  public enum ImageEncoding
  {
    /// <summary>
    /// No zero member, so an unset value names no encoding.
    /// </summary>
    JPEG = 1,
    WEBP = 2,
    PNG = 3,
  }
}
