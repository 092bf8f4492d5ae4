/*
 * Lists the reasons a social connection exception can carry: unknown, not friends, or blocked.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Belberen
{
  /// <summary>
  /// Exception types for SocialConnectionExceptions
  /// </summary>
  public enum SocialConnectionExceptionType
  {
    /// <summary>
    /// Zero, and so the default value of the type.
    /// </summary>
    UNKNOWN_SOCIAL_EXCEPTION_TYPE = 0,
    NOT_FRIENDS_SOCIAL_EXCEPTION_TYPE = 1,
    BLOCKED_SOCIAL_EXCEPTION_TYPE = 2,
  }
}
