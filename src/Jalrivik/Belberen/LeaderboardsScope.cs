using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Belberen
{
  /// <summary>
  /// Scope for the leaderboard
  /// </summary>
  public enum LeaderboardsScope
  {
    /// <summary>
    /// 0 is what an unset scope reads as. Only friends and country scopes are defined.
    /// </summary>
    UNKNOWN_LEADERBOARD_SCOPE = 0,
    FRIENDS_LEADERBOARD_SCOPE = 1,
    COUNTRY_LEADERBOARD_SCOPE = 2,
  }
}
