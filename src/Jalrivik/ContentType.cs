/*
 * Gives each content type a fixed integer, so a stored or transmitted number always maps back to
 * the same member. The values skip some numbers, such as 12, 34 to 37, 58 and 62 to 100. Casting a
 * skipped number to this enum gives an unnamed value, not an exception, so code that converts
 * integers must check the result itself.
 */
namespace Jalrivik {
  /// <summary>
  /// *
  ///  * Provides the different content types in the Jalrivik world
  ///  *
  ///  * NOTE: This must match the order of the content type cohorts e.g. T1, T2, etc.
  ///  *\@managed
  /// 
  /// </summary>
  public enum ContentType
  {
    /// <summary>
    /// ANY_CTYPE is 0, which is also the value an unset ContentType field holds.
    /// </summary>
    ANY_CTYPE = 0,
    WALLPAPER = 1,
    THEME = 2,
    GAME = 3,
    RINGTONE = 4,
    TXT = 5,
    LISTS = 6,
    WALLPAPER_MAKER = 7,
    APPLICATION = 8,
    VIDEO = 9,
    APP_IMAGE = 10,
    SCREENSAVER_MAKER = 11,
    PERSONALISER = 13,
    OTHER_FILE = 14,
    VOICE_MAKER = 15,
    THEME_MAKER = 16,
    COMMENT = 17,
    AVATAR = 18,
    PEOPLE = 19,
    FORUM = 20,
    RINGTONE_MAKER = 21,
    PARTNER_BANNER = 22,
    PARTNER_PATTERN = 23,
    GENERIC = 24,
    GROUP_BANNER = 25,
    GROUP = 26,
    GROUP_PATTERN = 27,
    SPORT = 28,
    PROFILE = 29,
    EDITORIAL = 30,
    STICKER = 31,
    ICON_PACK = 32,
    ICON = 33,
    WIDGET_BUTTON = 38,
    BRANCH_SHARE = 39,
    ADVERTISEMENT = 40,
    APPBOY_CAMPAIGN = 41,
    INTERSTITIAL_AD = 42,
    MEDIUM_RECTANGLE_AD = 43,
    BANNER_AD = 44,
    APPBOY_MESSAGE = 45,
    CONTENT_WALLPAPER = 46,
    CONTENT_SUPPORT_IMAGE = 47,
    CONTENT_EXT_VIDEO = 48,
    CONTENT_EDITORIAL = 49,
    NOTIFICATION_SOUND = 50,
    CONTACT_RINGTONE = 51,
    ALARM_SOUND = 52,
    ANDROID_LIVE_WALLPAPER = 53,
    ANDROID_GAME = 54,
    ANDROID_WIDGET = 55,
    ANDROID_APP = 56,
    PARALLAX_WALLPAPER = 57,
    LICENSED_RINGTONE = 59,
    LICENSED_NOTIFICATION_SOUND = 60,
    IOS_WALLPAPER = 61,
    /// <summary>
    /// Each private type is its public counterpart plus 100: WALLPAPER 1 gives 101, THEME 2 gives
    /// 102, RINGTONE 4 gives 104, TXT 5 gives 105 and VIDEO 9 gives 109.
    /// </summary>
    WALLPAPER_PRIVATE = 101,
    THEME_PRIVATE = 102,
    RINGTONE_PRIVATE = 104,
    TXT_PRIVATE = 105,
    VIDEO_PRIVATE = 109,
    /// <summary>
    /// Belberen types run with no gaps from 110 through 128.
    /// </summary>
    BELBEREN_ASSET = 110,
    BELBEREN_BANK_ACCOUNT = 111,
    BELBEREN_HERO_EYE = 112,
    BELBEREN_HERO_HEADGEAR = 113,
    BELBEREN_HERO_MOUTH = 114,
    BELBEREN_HERO_TINT = 115,
    BELBEREN_LEVEL = 116,
    BELBEREN_PLAYER = 117,
    BELBEREN_RACE = 118,
    BELBEREN_REPLAY = 119,
    BELBEREN_VEHICLE = 120,
    BELBEREN_VEHICLE_PAINT_COLOR = 121,
    BELBEREN_VEHICLE_PAINT_FINISH = 122,
    BELBEREN_VEHICLE_RIM = 123,
    BELBEREN_VEHICLE_THEME = 124,
    BELBEREN_VEHICLE_TYRE = 125,
    BELBEREN_ENGINE_TUNING = 126,
    BELBEREN_SUSPENSION_TUNING = 127,
    BELBEREN_PRACTICE_RACE = 128,
  }
}
