using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Belberen.Player
{
  /// <summary>
  /// States in which a player-to-player connection can be in.
  /// </summary>
  public enum PlayerConnectionState
  {
    /// <summary>
    /// Zero marks an unknown connection. PLAYER1 and PLAYER2 blocked states record which side
    /// blocked the other.
    /// </summary>
    UNKNOWN_PLAYER_CONNECTION_STATE = 0,
    PENDING_PLAYER_CONNECTION_STATE = 1,
    ACCEPTED_PLAYER_CONNECTION_STATE = 2,
    REJECTED_PLAYER_CONNECTION_STATE = 3,
    PLAYER1_BLOCKED_PLAYER_CONNECTION_STATE = 4,
    PLAYER2_BLOCKED_PLAYER_CONNECTION_STATE = 5,
    DELETED_PLAYER_CONNECTION_STATE = 6,
  }
}
