using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Belberen.Item
{
  /// <summary>
  /// Unlock status for the items. Consider each new level starting with a new locking scheme.
  /// When a new level it reached tracks, vehicles that were locked at that level are unlocked and others that are hardlocked
  /// at that level are softlocked a new level, following the same pattern.
  /// </summary>
  public enum UnlockStatus
  {
    /// <summary>
    /// OWNED is 0, so an unset status reads as owned. The numbers rise from owned through unlocked
    /// and soft-locked to hard-locked.
    /// </summary>
    OWNED = 0,
    UNLOCKED = 1,
    SOFT_LOCKED = 2,
    HARD_LOCKED = 3,
    IAP_LOCKED = 4,
  }
}
