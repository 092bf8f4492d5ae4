using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Model.Layout
{
  /// <summary>
  /// The different layouts for a screen having a grid view of items
  /// </summary>
  public enum BrowseLayout
  {
    /// <summary>
    /// Numbering starts at 1, so the C# default of 0 names no layout. The values are wire numbers,
    /// so new layouts take numbers after 9.
    /// </summary>
    ONE_COLUMN_IMAGE = 1,
    TWO_COLUMN_IMAGE = 2,
    ONE_COLUMN_SOUND = 3,
    ONE_COLUMN_APP = 4,
    TWO_COLUMN_LIVE_IMAGE = 5,
    ONE_COLUMN_LIVE_IMAGE = 6,
    DYNAMIC_GRID_LAYOUT = 7,
    FIXED_GRID_LAYOUT = 8,
    HARDCODED_LISTS_LAYOUT = 9,
  }
}
