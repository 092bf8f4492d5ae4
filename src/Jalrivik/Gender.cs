namespace Jalrivik {
  /// <summary>
  /// *
  ///  * Gender represents the supported gender values in this user profile API.
  /// 
  /// </summary>
  public enum Gender
  {
    /// <summary>
    /// UNKNOWN_GENDER is 0, so an unset field reads as unknown.
    /// </summary>
    UNKNOWN_GENDER = 0,
    MALE = 1,
    FEMALE = 2,
  }
}
