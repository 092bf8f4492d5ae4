/*
 * Client platforms numbered 0 through 11 with no gaps; BELBEREN has the value 10 in this enum.
 */
namespace Jalrivik {
  public enum Platform
  {
    UNKNOWN_PLATFORM = 0,
    WWW = 1,
    MOBILE = 2,
    TOUCH = 3,
    ANDROID = 4,
    API = 5,
    IOS = 6,
    WINPHONE = 7,
    INTERNAL = 8,
    FIREFOX = 9,
    BELBEREN = 10,
    WEBAPP = 11,
  }
}
