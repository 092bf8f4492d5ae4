/*
 * Configuration triggers, from app startup to app message, numbered 1 through 5.
 */
namespace Jalrivik.Log {
  public enum ConfigTrigger
  {
    APP_STARTUP = 1,
    INSTALL_TRACKING_SERVICE = 2,
    APP_REFRESH = 3,
    APP_SETTINGS = 4,
    APP_MESSAGE = 5,
  }
}
