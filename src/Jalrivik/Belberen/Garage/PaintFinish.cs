using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Belberen.Garage
{
  /// <summary>
  /// The type of finish to apply to a vehicle's paint job
  /// </summary>
  public enum PaintFinish
  {
    /// <summary>
    /// 0 is the unknown finish. Values 1 to 8 are wire numbers and must stay fixed when new
    /// finishes are added.
    /// </summary>
    UNKNOWN_PAINT_FINISH = 0,
    CLEAR_PAINT_FINISH = 1,
    GLOSSY_PAINT_FINISH = 2,
    METALLIC_PAINT_FINISH = 3,
    CARBON_PAINT_FINISH = 4,
    RAINBOW_PAINT_FINISH = 5,
    MIRROR_PAINT_FINISH = 6,
    DECAL_PAINT_FINISH = 7,
    TRANSPARENT_PAINT_FINISH = 8,
  }
}
