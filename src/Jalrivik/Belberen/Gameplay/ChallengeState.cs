/*
 * Lists the states a challenge between two players can be in, numbered one to twelve after an
 * unknown zero.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Belberen.Gameplay
{
  /// <summary>
  /// States that a challenge can be in.
  /// </summary>
  public enum ChallengeState
  {
    /// <summary>
    /// Zero, so an unassigned field of this type holds this value.
    /// </summary>
    UNKNOWN_CHALLENGE_STATE = 0,
    INITIAL_CHALLENGE_STATE = 1,
    PLAYER1_RACING_CHALLENGE_STATE = 2,
    PLAYER1_QUIT_CHALLENGE_STATE = 3,
    PLAYER1_TIMED_OUT_CHALLENGE_STATE = 4,
    /// <summary>
    /// Values two to four name player-one outcomes; five onward name player-two steps before the
    /// finished state.
    /// </summary>
    PLAYER2_PUSHED_CHALLENGE_STATE = 5,
    PLAYER2_RECEIVED_CHALLENGE_STATE = 6,
    PLAYER2_CHALLENGE_EXPIRED_STATE = 7,
    PLAYER2_RACE_TIMED_OUT_CHALLENGE_STATE = 8,
    PLAYER2_DECLINED_CHALLENGE_STATE = 9,
    PLAYER2_RACING_CHALLENGE_STATE = 10,
    PLAYER2_QUIT_CHALLENGE_STATE = 11,
    FINISHED_CHALLENGE_STATE = 12,
  }
}
