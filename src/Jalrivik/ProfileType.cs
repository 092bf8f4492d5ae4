namespace Jalrivik {
  /// <summary>
  /// *
  ///  * Defines the type of profile
  ///  * Note: This should never be changed, always add a new type
  /// 
  /// </summary>
  public enum ProfileType
  {
    /// <summary>
    /// No zero member, so default(ProfileType) is 0 and matches neither type.
    /// </summary>
    PERSONAL = 1,
    BRAND = 2,
  }
}
