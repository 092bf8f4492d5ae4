// Stands in for the game server's storage: what the in-memory handler holds per account, friendship and race.
using System.Collections.Generic;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;
using ItemClass = Jalrivik.Belberen.Item.ItemClass;

namespace GameServer
{
    public sealed class PlayerState
    {
        public string Id, Email, Password, Token, UserName;
        public int Soft, Hard, Score, Reputation, RaceCount, WinCount, Gear, Suspension;
        public readonly HashSet<string> Owned = new HashSet<string>();
        public readonly Dictionary<ItemClass, string> Equipped = new Dictionary<ItemClass, string>();
    }

    // Requester asked Target; the state is shared by both sides.
    public sealed class Connection
    {
        public string Requester, Target;
        public PlayerConnectionState State;
    }

    public sealed class RaceEntry
    {
        public string PlayerId;
        public Replay Replay;
        public long RaceTime;
        public int DeltaScore, DeltaReputation, AwardedSoft, AwardedHard;
        public bool NewLevel, NewScoreTier;
    }

    // Player 1 challenges player 2; Entries[0] is player 1.
    public sealed class RaceState
    {
        public string Id;
        public int Sequence;
        public TrackSeed Track;
        public ChallengeState State;
        public readonly List<RaceEntry> Entries = new List<RaceEntry>();
    }
}
