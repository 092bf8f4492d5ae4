using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Model.Layout
{
  /// <summary>
  /// The different layouts for preview screens
  /// </summary>
  public enum PreviewLayout
  {
    /// <summary>
    /// Values start at 1, so 0 is never a valid preview layout. Numbers are wire values and must
    /// stay fixed.
    /// </summary>
    SINGLE_SCREENSHOT = 1,
    MULTIPLE_SCREENSHOT = 2,
    AUDIO_PLAYER = 3,
    VIDEO_PLAYER = 4,
    PARALLAX_IMAGE = 5,
    ICON_CHOOSER = 6,
    LIST_OF_ITEMS = 7,
  }
}
