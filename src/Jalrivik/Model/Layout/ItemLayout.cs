using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Model.Layout
{
  /// <summary>
  /// The item layout to use for an item in a grid view
  /// </summary>
  public enum ItemLayout
  {
    /// <summary>
    /// The values jump from 10 to 100. ICON_OVER_TITLE and ICON_BY_TITLE sit apart from the thumb
    /// and audio layouts, and new members must avoid both ranges already in use.
    /// </summary>
    TITLE_WITH_BACKGROUND = 1,
    ONLY_THUMB = 2,
    SIMPLE_AUDIO_PLAYER = 3,
    DETAILED_AUDIO_PLAYER = 4,
    DETAILED_THUMB = 5,
    DETAILED_THUMB_WIDE = 6,
    ICON_AND_FEATURED = 7,
    DETAILED_THUMB_WIDE_BADGED = 8,
    DETAILED_RIGHT_THUMB_BADGED = 9,
    THUMB_WITH_TITLE_AND_PUBLISH_STATE = 10,
    ICON_OVER_TITLE = 100,
    ICON_BY_TITLE = 101,
  }
}
