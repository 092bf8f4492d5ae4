/*
 * Lists item kinds with fixed integer values.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Belberen.Item
{
  public enum ItemClass
  {
    /// <summary>
    /// Zero, so an unassigned field of this type reads as VEHICLE, not UNKNOWN.
    /// </summary>
    VEHICLE = 0,
    TYRE = 1,
    RIM = 2,
    PAINT = 3,
    HEADGEAR = 4,
    VEHICLE_THEME = 5,
    HERO_EYE = 6,
    HERO_MOUTH = 7,
    HERO_TINT = 8,
    BACKGROUND = 9,
    UNKNOWN = 10,
  }
}
