namespace Jalrivik {
  /// <summary>
  /// This is just to avoid having to tag each individual string and makes it easy to refactor
  /// </summary>
  public enum Feature
  {
    /// <summary>
    /// Numbered from 1, so default(Feature) is 0 and names no feature. Keep existing numbers stable
    /// when adding new ones.
    /// </summary>
    SHOW_DEBUG = 1,
    IMPRESSION_LOGGING = 2,
    FACEBOOK_CONNECT = 3,
    CONTENT_ADS_TEST = 4,
    ADMIN_FOOTER = 5,
    DFP_DIRECT_ADS = 6,
    ANDROID_BETA_MESSAGE = 7,
    ANDROID_POLL = 8,
    CLICKFUSE_FLEXTITIALS = 9,
    DOWNLOAD_TICKET_MOBILE = 10,
    DOWNLOAD_TICKET_WEB = 11,
    MOBILE_SPORTS = 12,
    JS_ERROR_LOGGER = 13,
    SPAMMER_COUNTRIES = 14,
    BETA_TEST_ITEM_VIEW = 15,
    API_SIGNATURE = 16,
    CHARTBOOST_ADS = 17,
    ASYNC_AD_JS = 18,
    APP_DOWNLOAD_REDIRECT = 19,
    BETA_TEST_HOME_VIEW = 20,
  }
}
