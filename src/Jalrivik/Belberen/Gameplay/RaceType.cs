/*
 * Lists race kinds with fixed integer values; zero marks an unknown type.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Belberen.Gameplay
{
  /// <summary>
  /// Types of race.
  /// </summary>
  public enum RaceType
  {
    /// <summary>
    /// This is what an unset field of this type holds.
    /// </summary>
    UNKNOWN_RACE_TYPE = 0,
    PRACTICE_RACE_TYPE = 1,
    MATCHED_RACE_TYPE = 2,
    CHALLENGE_RACE_TYPE = 3,
    TUTORIAL_RACE_TYPE = 4,
  }
}
