namespace Jalrivik {
  public enum ProductId
  {
    UNKNOWN_PRODUCT = 0,
    RINGTONES_AND_WALLPAPERS = 1,
    QUBE = 2,
    /// <summary>
    /// BELBEREN is 3 here but 10 in Platform, so the two are not interchangeable.
    /// </summary>
    BELBEREN = 3,
    SAY = 4,
    INTERNAL = 5,
    WALLPAPERS = 6,
    SNAKK = 7,
    RINGTONES = 8,
  }
}
