/*
 * Lists notification kinds with fixed integer values.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Belberen
{
  /// <summary>
  /// Notification type
  /// </summary>
  public enum NotificationType
  {
    /// <summary>
    /// Zero, the value an unassigned field of this type holds.
    /// </summary>
    UNKNOWN_NOTIFICATION_TYPE = 0,
    DIRECT_NOTIFICATION_TYPE = 1,
    RESPONSE_NOTIFICATION_TYPE = 2,
    EXTERNAL_NOTIFICATION_TYPE = 3,
  }
}
