using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Belberen.Common
{
  /// <summary>
  /// Asset types supported by the entitlement system.
  /// </summary>
  public enum AssetType
  {
    /// <summary>
    /// 0 is reserved for unknown. Stored entitlements keep these numbers, so existing values must
    /// not be renumbered.
    /// </summary>
    UNKNOWN_ASSET = 0,
    TRACK_ASSET = 1,
    VEHICLE_ASSET = 2,
    PAINTJOB_ASSET = 3,
    THEME_ASSET = 4,
    HEADGEAR_ASSET = 5,
    RIM_ASSET = 6,
    TYRE_ASSET = 7,
  }
}
