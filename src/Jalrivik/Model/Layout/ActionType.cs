using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Model.Layout
{
  /// <summary>
  /// Top level user actions.
  /// </summary>
  public enum ActionType
  {
    /// <summary>
    /// No member has value 0, so a default-initialised ActionType matches no named action.
    /// </summary>
    BROWSE_ACTION = 1,
    PREVIEW_ACTION = 2,
    SHARE_URL_ACTION = 3,
    LINK_ACTION = 4,
  }
}
