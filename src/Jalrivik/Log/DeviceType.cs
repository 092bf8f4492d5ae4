/*
 * Device classes spaced in steps of 4, with 0 meaning unknown.
 */
namespace Jalrivik.Log {
  public enum DeviceType
  {
    UNKNOWN_DEVICETYPE = 0,
    MOBILE = 4,
    TABLET = 8,
    DESKTOP = 12,
  }
}
