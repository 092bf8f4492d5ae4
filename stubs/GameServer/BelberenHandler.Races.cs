// Stands in for the game server's challenges: generate, accept, submit, quit, pending and history, in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Jalrivik.Api;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;

namespace GameServer
{
    public sealed partial class BelberenHandler
    {
        // RaceController.raceEndQuitTime: the time the game shows as "Quit".
        const long QuitTime = 999999;

        readonly Dictionary<string, RaceState> races = new Dictionary<string, RaceState>();
        int raceCount;

        public Race generateChallenge(string playerId, string opponentId)
        {
            PlayerState p = Get(playerId), o = Get(opponentId);
            if (p == o || !FriendIds(p.Id).Contains(o.Id)) throw new InvalidSocialConnectionException();
            var r = new RaceState
            {
                Id = "r" + (++raceCount),
                Sequence = raceCount,
                Track = Seed.tracks[(raceCount - 1) % Seed.tracks.Count],
                State = ChallengeState.PLAYER1_RACING_CHALLENGE_STATE,
            };
            r.Entries.Add(new RaceEntry { PlayerId = p.Id });
            r.Entries.Add(new RaceEntry { PlayerId = o.Id });
            races[r.Id] = r;
            return ToRace(r, p.Id);
        }

        public Race acceptChallenge(string playerId, string raceId)
        {
            RaceState r = RaceOf(playerId, raceId);
            if (r.Entries[1].PlayerId != playerId || !Pending(r)) throw new InvalidChallengeStateServiceException();
            r.State = ChallengeState.PLAYER2_RACING_CHALLENGE_STATE;
            return ToRace(r, playerId);
        }

        public bool rejectChallenge(string playerId, string raceId)
        {
            RaceState r = RaceOf(playerId, raceId);
            if (r.Entries[1].PlayerId != playerId || !Pending(r)) throw new InvalidChallengeStateServiceException();
            r.State = ChallengeState.PLAYER2_DECLINED_CHALLENGE_STATE;
            return true;
        }

        public Race submitReplay(string playerId, string raceId, Replay replay)
        {
            RaceState r = RaceOf(playerId, raceId);
            if (replay == null) throw new BadRequestException();
            bool first = r.Entries[0].PlayerId == playerId;
            if (r.State != (first ? ChallengeState.PLAYER1_RACING_CHALLENGE_STATE : ChallengeState.PLAYER2_RACING_CHALLENGE_STATE))
            {
                throw new InvalidChallengeStateServiceException();
            }
            RaceEntry e = r.Entries[first ? 0 : 1];
            e.Replay = replay;
            // Replay.Length counts ScalingFactor units per second; RaceTime is in milliseconds.
            e.RaceTime = replay.ScalingFactor > 0 ? (long)Math.Round(replay.Length * 1000.0 / replay.ScalingFactor) : (long)replay.Length;
            if (first)
            {
                r.State = ChallengeState.PLAYER2_PUSHED_CHALLENGE_STATE;
            }
            else
            {
                r.State = ChallengeState.FINISHED_CHALLENGE_STATE;
                RaceEntry winner = r.Entries[1].RaceTime < r.Entries[0].RaceTime ? r.Entries[1] : r.Entries[0];
                foreach (RaceEntry entry in r.Entries) Award(entry, entry == winner);
            }
            return ToRace(r, playerId);
        }

        public Race quitRace(string playerId, string raceId)
        {
            RaceState r = RaceOf(playerId, raceId);
            bool first = r.Entries[0].PlayerId == playerId;
            if (r.State != (first ? ChallengeState.PLAYER1_RACING_CHALLENGE_STATE : ChallengeState.PLAYER2_RACING_CHALLENGE_STATE))
            {
                throw new InvalidChallengeStateServiceException();
            }
            PlayerState p = players[playerId];
            // HUDLayer writes the quit time into the quitter's replay, so it gets an empty one.
            Player view = ToPlayer(p, false);
            r.Entries[first ? 0 : 1].Replay = new Replay { Id = raceId + "-" + playerId, PlayerId = playerId, Vehicle = view.Vehicle, Outfit = view.Outfit, Length = QuitTime, ScalingFactor = 1000, Track = r.Track.ToThrift(), Frames = new List<Frame>() };
            r.Entries[first ? 0 : 1].RaceTime = QuitTime;
            r.State = first ? ChallengeState.PLAYER1_QUIT_CHALLENGE_STATE : ChallengeState.PLAYER2_QUIT_CHALLENGE_STATE;
            if (!first) Award(r.Entries[0], true);
            return ToRace(r, playerId);
        }

        // A challenge the challenger has raced waits for the opponent; fetching it marks it received.
        public List<Race> getPendingChallenges(string playerId)
        {
            Get(playerId);
            List<RaceState> pending = races.Values.Where(r => r.Entries[1].PlayerId == playerId && Pending(r)).OrderByDescending(r => r.Sequence).ToList();
            foreach (RaceState r in pending) r.State = ChallengeState.PLAYER2_RECEIVED_CHALLENGE_STATE;
            return pending.Select(r => ToRace(r, playerId)).ToList();
        }

        public List<Race> getOutgoingChallenges(string playerId, int count)
        {
            Get(playerId);
            IEnumerable<RaceState> outgoing = races.Values.Where(r => r.Entries[0].PlayerId == playerId && (Pending(r) || r.State == ChallengeState.PLAYER2_RACING_CHALLENGE_STATE))
                .OrderByDescending(r => r.Sequence);
            return (count > 0 ? outgoing.Take(count) : outgoing).Select(r => ToRace(r, playerId)).ToList();
        }

        // Finished races only: the history opens them as replays, which needs both runs.
        public List<Race> getChallengeHistory(string playerId, int count)
        {
            Get(playerId);
            IEnumerable<RaceState> done = races.Values.Where(r => r.State == ChallengeState.FINISHED_CHALLENGE_STATE && r.Entries.Any(e => e.PlayerId == playerId))
                .OrderByDescending(r => r.Sequence);
            return (count > 0 ? done.Take(count) : done).Select(r => ToRace(r, playerId)).ToList();
        }

        public Race generateMatchedRace(string playerId)
        {
            throw new InternalErrorException();
        }

        public List<Replay> getReplays(List<string> replayIds)
        {
            throw new InternalErrorException();
        }

        static bool Pending(RaceState r)
        {
            return r.State == ChallengeState.PLAYER2_PUSHED_CHALLENGE_STATE || r.State == ChallengeState.PLAYER2_RECEIVED_CHALLENGE_STATE;
        }

        RaceState RaceOf(string playerId, string raceId)
        {
            Get(playerId);
            RaceState r;
            if (raceId == null || !races.TryGetValue(raceId, out r) || !r.Entries.Any(e => e.PlayerId == playerId)) throw new BadRequestException();
            return r;
        }

        void Award(RaceEntry e, bool won)
        {
            PlayerState p = players[e.PlayerId];
            int level = Level(p), tier = Tier(p);
            p.RaceCount++;
            p.Reputation += Seed.rules.raceReputation;
            e.DeltaReputation = Seed.rules.raceReputation;
            if (won)
            {
                p.WinCount++;
                p.Soft += Seed.rules.winSoftCurrency;
                p.Score += Seed.rules.winScore;
                e.AwardedSoft = Seed.rules.winSoftCurrency;
                e.DeltaScore = Seed.rules.winScore;
            }
            if (Level(p) > level)
            {
                p.Soft += (Level(p) - level) * Seed.rules.levelUpSoftCurrency;
                e.NewLevel = true;
            }
            if (Tier(p) != tier)
            {
                p.Hard += Seed.rules.tierUpHardCurrency;
                e.NewScoreTier = true;
            }
        }

        Race ToRace(RaceState r, string viewerId)
        {
            RaceEntry mine = r.Entries.First(e => e.PlayerId == viewerId);
            RaceEntry other = r.Entries.First(e => e != mine);
            var race = new Race
            {
                Id = r.Id,
                PlayerId = r.Entries[0].PlayerId,
                Racetype = RaceType.CHALLENGE_RACE_TYPE,
                Track = r.Track.ToThrift(),
                ChallengeState = r.State,
                Results = r.Entries.Select(ToResult).ToList(),
                PlayerHasNewLevel = mine.NewLevel,
                PlayerHasNewScoreTier = mine.NewScoreTier,
            };
            string opponent = players[other.PlayerId].UserName;
            switch (r.State)
            {
                case ChallengeState.FINISHED_CHALLENGE_STATE: race.RaceEndMessage = mine.RaceTime < other.RaceTime || (mine == r.Entries[0] && mine.RaceTime == other.RaceTime) ? "You won!" : "You lost!"; break;
                case ChallengeState.PLAYER2_PUSHED_CHALLENGE_STATE:
                case ChallengeState.PLAYER2_RECEIVED_CHALLENGE_STATE: race.RaceEndMessage = "Challenge sent to " + opponent; break;
                case ChallengeState.PLAYER1_QUIT_CHALLENGE_STATE:
                case ChallengeState.PLAYER2_QUIT_CHALLENGE_STATE: race.RaceEndMessage = "Race quit"; break;
                default: race.RaceEndMessage = "Race against " + opponent; break;
            }
            return race;
        }

        RaceResult ToResult(RaceEntry e)
        {
            var result = new RaceResult
            {
                Player = ToPlayer(players[e.PlayerId], false),
                RaceTime = e.RaceTime,
                DeltaScore = e.DeltaScore,
                DeltaReputation = e.DeltaReputation,
                AwardedSoftCurrency = e.AwardedSoft,
                AwardedHardCurrency = e.AwardedHard,
            };
            if (e.Replay != null) result.Replay = e.Replay;
            return result;
        }
    }
}
