/*
 * Synchronous Thrift client for the Belberen service that turns each remote operation into a
 * blocking request and reply. Each public operation calls a send_ method, which writes a named
 * Call message holding an args struct and flushes it, then a recv_ method, which blocks for the
 * reply and decodes a result struct. All methods share the protocol objects given to the
 * constructors and the sequence id seqid_, which is written into every outgoing header. A reply
 * becomes a return value when its success field is set, a thrown declared exception when one of
 * its exception fields is set, a rethrown TApplicationException when the message type is
 * Exception, and a MissingResult error otherwise. recv_ reads whatever message arrives next, so
 * calls on one instance must run one at a time, each send_ followed by its own recv_.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen
{
  public partial class BelberenService {
    public partial class Client : Jalrivik.Api.JalrivikService.Client, Jalrivik.Api.JalrivikService.ISync, BelberenService.ISync, BelberenService.Iface {
      /// <summary>
      /// Uses one protocol object both for reading replies and for writing requests, which suits a
      /// single duplex transport.
      /// </summary>
      public Client(TProtocol prot) : this(prot, prot)
      {
      }

      /// <summary>
      /// Passes the input and output protocols to the base constructor; every recv_ method reads
      /// from iprot_ and every send_ method writes to oprot_.
      /// </summary>
      public Client(TProtocol iprot, TProtocol oprot) : base(iprot, oprot)
      {
      }

      /// <summary>
      /// Blocking round trip. The request is fully written and flushed before recv_getConfig starts
      /// waiting, and any exception from either half reaches the caller unchanged.
      /// </summary>
      public ConfigResponse getConfig(ConfigRequest request)
      {
        send_getConfig(request);
        return recv_getConfig();
      }

      public void send_getConfig(ConfigRequest request)
      {
        // The method name in the header must match the name the server dispatches on. seqid_ is
        // copied in with whatever value it holds at this moment.
        oprot_.WriteMessageBegin(new TMessage("getConfig", TMessageType.Call, seqid_));
        getConfig_args args = new getConfig_args();
        // The request object is stored in the args struct by reference and serialised by the
        // struct's own Write.
        args.Request = request;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Flushing hands the buffered request bytes to the transport, so the server can receive it
        // and answer before recv_getConfig blocks on the input side.
        oprot_.Transport.Flush();
      }

      public ConfigResponse recv_getConfig()
      {
        // Reads the header of the next message on the input protocol. Only its type is examined,
        // so this message must be the reply to the getConfig call just sent.
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          // A failure in the server's framework arrives as an Exception-type message whose body is
          // a serialised TApplicationException.
          TApplicationException x = TApplicationException.Read(iprot_);
          // The message is closed before throwing, which leaves the protocol at the next message
          // boundary so a later call can still read cleanly.
          iprot_.ReadMessageEnd();
          throw x;
        }
        getConfig_result result = new getConfig_result();
        // Decodes whichever fields the server sent; the __isset flags record which of them were
        // present.
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // The checks run in a fixed order: a set success wins, then Ex1, then Ex2. For example, a
        // reply that carries only Ex2 fails the first two checks and throws Ex2.
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        // Reached when the reply set neither success nor any declared exception field, so the
        // caller never receives a null or default response by accident.
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getConfig failed: unknown result");
      }

      /// <summary>
      /// Sends the email and password exactly as given; this client does not check or transform
      /// either string.
      /// </summary>
      public LoginResponse login(string email, string password)
      {
        send_login(email, password);
        return recv_login();
      }

      public void send_login(string email, string password)
      {
        oprot_.WriteMessageBegin(new TMessage("login", TMessageType.Call, seqid_));
        login_args args = new login_args();
        args.Email = email;
        args.Password = password;
        // Serialises both string fields of login_args into the Call message body.
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      public LoginResponse recv_login()
      {
        // Same reply handling as recv_getConfig, except that login declares three exception fields
        // instead of two.
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        login_result result = new login_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        // Ex3 is thrown only when success, Ex1 and Ex2 are all unset in the decoded result.
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "login failed: unknown result");
      }

      /// <summary>
      /// Takes no parameters and returns the same LoginResponse type that login and signup return.
      /// </summary>
      public LoginResponse simpleSignup()
      {
        send_simpleSignup();
        return recv_simpleSignup();
      }

      public void send_simpleSignup()
      {
        oprot_.WriteMessageBegin(new TMessage("simpleSignup", TMessageType.Call, seqid_));
        // No fields are assigned. The empty struct is still written so the Call message has a
        // well-formed body.
        simpleSignup_args args = new simpleSignup_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Checks success, then Ex1, then Ex2; any other outcome becomes a MissingResult error.
      /// </summary>
      public LoginResponse recv_simpleSignup()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        simpleSignup_result result = new simpleSignup_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "simpleSignup failed: unknown result");
      }

      /// <summary>
      /// Uses the same argument shape as login on the wire, differing only in the message name
      /// signup and in its args and result types.
      /// </summary>
      public LoginResponse signup(string email, string password)
      {
        send_signup(email, password);
        return recv_signup();
      }

      public void send_signup(string email, string password)
      {
        // The server chooses the signup handler from this name, so a call must never be sent under
        // another operation's name.
        oprot_.WriteMessageBegin(new TMessage("signup", TMessageType.Call, seqid_));
        signup_args args = new signup_args();
        args.Email = email;
        args.Password = password;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Decodes a reply that can hold a LoginResponse or one of three declared exceptions, checked
      /// in numbered order.
      /// </summary>
      public LoginResponse recv_signup()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        signup_result result = new signup_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        // Ex3 is the last declared exception examined before the call is reported as having no
        // result.
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "signup failed: unknown result");
      }

      /// <summary>
      /// Sends a replay with the player and race ids and returns the Gameplay.Race object decoded
      /// from the reply.
      /// </summary>
      public Gameplay.Race submitReplay(string playerId, string raceId, Gameplay.Replay replay)
      {
        send_submitReplay(playerId, raceId, replay);
        return recv_submitReplay();
      }

      public void send_submitReplay(string playerId, string raceId, Gameplay.Replay replay)
      {
        oprot_.WriteMessageBegin(new TMessage("submitReplay", TMessageType.Call, seqid_));
        submitReplay_args args = new submitReplay_args();
        args.PlayerId = playerId;
        args.RaceId = raceId;
        // The whole Replay object is serialised inside the args struct, so the request grows with
        // the size of the replay.
        args.Replay = replay;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Uses the same three-exception reply order as login: success, then Ex1, Ex2, Ex3.
      /// </summary>
      public Gameplay.Race recv_submitReplay()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        submitReplay_result result = new submitReplay_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "submitReplay failed: unknown result");
      }

      /// <summary>
      /// Sends only the two ids and returns the Race decoded from the reply.
      /// </summary>
      public Gameplay.Race quitRace(string playerId, string raceId)
      {
        send_quitRace(playerId, raceId);
        return recv_quitRace();
      }

      public void send_quitRace(string playerId, string raceId)
      {
        oprot_.WriteMessageBegin(new TMessage("quitRace", TMessageType.Call, seqid_));
        quitRace_args args = new quitRace_args();
        args.PlayerId = playerId;
        args.RaceId = raceId;
        // Both id strings are written as fields of quitRace_args within a single Call message.
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// If the server sets no field, this ends in MissingResult rather than returning a null Race.
      /// </summary>
      public Gameplay.Race recv_quitRace()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        quitRace_result result = new quitRace_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "quitRace failed: unknown result");
      }

      /// <summary>
      /// Fetches several replays in one round trip, identified by the given list of ids.
      /// </summary>
      public List<Gameplay.Replay> getReplays(List<string> replayIds)
      {
        send_getReplays(replayIds);
        return recv_getReplays();
      }

      public void send_getReplays(List<string> replayIds)
      {
        oprot_.WriteMessageBegin(new TMessage("getReplays", TMessageType.Call, seqid_));
        getReplays_args args = new getReplays_args();
        // The list reference is stored in the args struct and written out by the struct's Write
        // during this call.
        args.ReplayIds = replayIds;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Returns the decoded list of replays when success is set.
      /// </summary>
      public List<Gameplay.Replay> recv_getReplays()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getReplays_result result = new getReplays_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        // Only Ex2 and Ex3 are examined for this call. A reply with neither of them nor success
        // set ends in MissingResult.
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getReplays failed: unknown result");
      }

      /// <summary>
      /// Looks up social connections for a single player id.
      /// </summary>
      public Player.SocialConnections getSocialConnections(string playerId)
      {
        send_getSocialConnections(playerId);
        return recv_getSocialConnections();
      }

      public void send_getSocialConnections(string playerId)
      {
        oprot_.WriteMessageBegin(new TMessage("getSocialConnections", TMessageType.Call, seqid_));
        getSocialConnections_args args = new getSocialConnections_args();
        // The player id is the only argument carried in the args struct.
        args.PlayerId = playerId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Checks success, then Ex1, then Ex2.
      /// </summary>
      public Player.SocialConnections recv_getSocialConnections()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getSocialConnections_result result = new getSocialConnections_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getSocialConnections failed: unknown result");
      }

      /// <summary>
      /// Returns the Player.Player decoded from the reply for the given id.
      /// </summary>
      public Player.Player getPlayer(string playerId)
      {
        send_getPlayer(playerId);
        return recv_getPlayer();
      }

      public void send_getPlayer(string playerId)
      {
        // The message name getPlayer tells the server which handler should receive this args
        // struct.
        oprot_.WriteMessageBegin(new TMessage("getPlayer", TMessageType.Call, seqid_));
        getPlayer_args args = new getPlayer_args();
        args.PlayerId = playerId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Success, Ex1, Ex2 and Ex3 are checked in that order; the first one found set decides the
      /// outcome.
      /// </summary>
      public Player.Player recv_getPlayer()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getPlayer_result result = new getPlayer_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getPlayer failed: unknown result");
      }

      /// <summary>
      /// Sends the requesting player's id and the friend's id and returns the PlayerConnectionState
      /// decoded from the reply.
      /// </summary>
      public Player.PlayerConnectionState addFriend(string playerId, string friendId)
      {
        send_addFriend(playerId, friendId);
        return recv_addFriend();
      }

      public void send_addFriend(string playerId, string friendId)
      {
        oprot_.WriteMessageBegin(new TMessage("addFriend", TMessageType.Call, seqid_));
        addFriend_args args = new addFriend_args();
        args.PlayerId = playerId;
        // The two ids are stored as separate fields, so their order of assignment does not affect
        // the encoding.
        args.FriendId = friendId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Uses the same three-exception reply order shared by removeFriend and blockFriend.
      /// </summary>
      public Player.PlayerConnectionState recv_addFriend()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        addFriend_result result = new addFriend_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "addFriend failed: unknown result");
      }

      /// <summary>
      /// Same argument pair and return type as addFriend, sent under the message name removeFriend.
      /// </summary>
      public Player.PlayerConnectionState removeFriend(string playerId, string friendId)
      {
        send_removeFriend(playerId, friendId);
        return recv_removeFriend();
      }

      public void send_removeFriend(string playerId, string friendId)
      {
        oprot_.WriteMessageBegin(new TMessage("removeFriend", TMessageType.Call, seqid_));
        removeFriend_args args = new removeFriend_args();
        args.PlayerId = playerId;
        args.FriendId = friendId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// The decoded PlayerConnectionState is returned only when the success flag is set, not
      /// merely when the value is non-default.
      /// </summary>
      public Player.PlayerConnectionState recv_removeFriend()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        removeFriend_result result = new removeFriend_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "removeFriend failed: unknown result");
      }

      /// <summary>
      /// Same argument pair and return type as addFriend and removeFriend, sent under the message
      /// name blockFriend.
      /// </summary>
      public Player.PlayerConnectionState blockFriend(string playerId, string friendId)
      {
        send_blockFriend(playerId, friendId);
        return recv_blockFriend();
      }

      public void send_blockFriend(string playerId, string friendId)
      {
        oprot_.WriteMessageBegin(new TMessage("blockFriend", TMessageType.Call, seqid_));
        blockFriend_args args = new blockFriend_args();
        args.PlayerId = playerId;
        args.FriendId = friendId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// A blocked or failed request surfaces as one of Ex1 to Ex3, or as MissingResult if the
      /// reply sets none of them.
      /// </summary>
      public Player.PlayerConnectionState recv_blockFriend()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        blockFriend_result result = new blockFriend_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "blockFriend failed: unknown result");
      }

      /// <summary>
      /// count and page are passed through unchanged; this client applies no range check to them.
      /// For example, count 20 with page 2 is written as the integers 20 and 2.
      /// </summary>
      public List<Player.Player> getLeaderboard(string playerId, LeaderboardsScope scope, int count, int page)
      {
        send_getLeaderboard(playerId, scope, count, page);
        return recv_getLeaderboard();
      }

      public void send_getLeaderboard(string playerId, LeaderboardsScope scope, int count, int page)
      {
        oprot_.WriteMessageBegin(new TMessage("getLeaderboard", TMessageType.Call, seqid_));
        getLeaderboard_args args = new getLeaderboard_args();
        args.PlayerId = playerId;
        // The scope enum value is written as a field of the args struct alongside the player id
        // and the paging numbers.
        args.Scope = scope;
        args.Count = count;
        args.Page = page;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Returns the list of players from the reply; only Ex1 and Ex2 are declared for this call.
      /// </summary>
      public List<Player.Player> recv_getLeaderboard()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getLeaderboard_result result = new getLeaderboard_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getLeaderboard failed: unknown result");
      }

      /// <summary>
      /// Sends one player id and returns the list of races decoded from the reply.
      /// </summary>
      public List<Gameplay.Race> getPendingChallenges(string playerId)
      {
        send_getPendingChallenges(playerId);
        return recv_getPendingChallenges();
      }

      public void send_getPendingChallenges(string playerId)
      {
        oprot_.WriteMessageBegin(new TMessage("getPendingChallenges", TMessageType.Call, seqid_));
        getPendingChallenges_args args = new getPendingChallenges_args();
        args.PlayerId = playerId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Checks success, then Ex1, then Ex2.
      /// </summary>
      public List<Gameplay.Race> recv_getPendingChallenges()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getPendingChallenges_result result = new getPendingChallenges_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getPendingChallenges failed: unknown result");
      }

      /// <summary>
      /// count is forwarded as given, with no client-side limit or default applied.
      /// </summary>
      public List<Gameplay.Race> getOutgoingChallenges(string playerId, int count)
      {
        send_getOutgoingChallenges(playerId, count);
        return recv_getOutgoingChallenges();
      }

      public void send_getOutgoingChallenges(string playerId, int count)
      {
        oprot_.WriteMessageBegin(new TMessage("getOutgoingChallenges", TMessageType.Call, seqid_));
        getOutgoingChallenges_args args = new getOutgoingChallenges_args();
        args.PlayerId = playerId;
        args.Count = count;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Returns the decoded race list when success is set; otherwise Ex1, then Ex2, then
      /// MissingResult.
      /// </summary>
      public List<Gameplay.Race> recv_getOutgoingChallenges()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getOutgoingChallenges_result result = new getOutgoingChallenges_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getOutgoingChallenges failed: unknown result");
      }

      /// <summary>
      /// Same argument shape as getOutgoingChallenges (a player id and a count), sent under a
      /// different message name.
      /// </summary>
      public List<Gameplay.Race> getChallengeHistory(string playerId, int count)
      {
        send_getChallengeHistory(playerId, count);
        return recv_getChallengeHistory();
      }

      public void send_getChallengeHistory(string playerId, int count)
      {
        oprot_.WriteMessageBegin(new TMessage("getChallengeHistory", TMessageType.Call, seqid_));
        getChallengeHistory_args args = new getChallengeHistory_args();
        args.PlayerId = playerId;
        args.Count = count;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Checks success, then Ex1, then Ex2.
      /// </summary>
      public List<Gameplay.Race> recv_getChallengeHistory()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getChallengeHistory_result result = new getChallengeHistory_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getChallengeHistory failed: unknown result");
      }

      /// <summary>
      /// Needs only the requesting player's id; the returned Race is whatever the server puts in
      /// the reply.
      /// </summary>
      public Gameplay.Race generateMatchedRace(string playerId)
      {
        send_generateMatchedRace(playerId);
        return recv_generateMatchedRace();
      }

      public void send_generateMatchedRace(string playerId)
      {
        oprot_.WriteMessageBegin(new TMessage("generateMatchedRace", TMessageType.Call, seqid_));
        generateMatchedRace_args args = new generateMatchedRace_args();
        args.PlayerId = playerId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Two declared exception fields are examined after success, in numbered order.
      /// </summary>
      public Gameplay.Race recv_generateMatchedRace()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        generateMatchedRace_result result = new generateMatchedRace_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "generateMatchedRace failed: unknown result");
      }

      /// <summary>
      /// Sends the requesting player's id and an opponent id and returns the resulting Race.
      /// </summary>
      public Gameplay.Race generateChallenge(string playerId, string opponentId)
      {
        send_generateChallenge(playerId, opponentId);
        return recv_generateChallenge();
      }

      public void send_generateChallenge(string playerId, string opponentId)
      {
        oprot_.WriteMessageBegin(new TMessage("generateChallenge", TMessageType.Call, seqid_));
        generateChallenge_args args = new generateChallenge_args();
        args.PlayerId = playerId;
        args.OpponentId = opponentId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// This reply declares four exception fields, the most of any call here, and they are checked
      /// Ex1 through Ex4 after success.
      /// </summary>
      public Gameplay.Race recv_generateChallenge()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        generateChallenge_result result = new generateChallenge_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        // Ex4 is thrown only when success and Ex1 to Ex3 are all unset.
        if (result.__isset.ex4) {
          throw result.Ex4;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "generateChallenge failed: unknown result");
      }

      /// <summary>
      /// Sends a player id and a race id and returns the Race decoded from the reply.
      /// </summary>
      public Gameplay.Race acceptChallenge(string playerId, string raceId)
      {
        send_acceptChallenge(playerId, raceId);
        return recv_acceptChallenge();
      }

      public void send_acceptChallenge(string playerId, string raceId)
      {
        oprot_.WriteMessageBegin(new TMessage("acceptChallenge", TMessageType.Call, seqid_));
        acceptChallenge_args args = new acceptChallenge_args();
        args.PlayerId = playerId;
        args.RaceId = raceId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Uses the same four-exception reply order as generateChallenge.
      /// </summary>
      public Gameplay.Race recv_acceptChallenge()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        acceptChallenge_result result = new acceptChallenge_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        // If none of the four exception fields is set either, the call ends in MissingResult.
        if (result.__isset.ex4) {
          throw result.Ex4;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "acceptChallenge failed: unknown result");
      }

      /// <summary>
      /// Returns the server's bool unchanged. A set success flag with the value false returns false
      /// rather than throwing, because presence and value are tracked separately.
      /// </summary>
      public bool rejectChallenge(string playerId, string raceId)
      {
        send_rejectChallenge(playerId, raceId);
        return recv_rejectChallenge();
      }

      public void send_rejectChallenge(string playerId, string raceId)
      {
        oprot_.WriteMessageBegin(new TMessage("rejectChallenge", TMessageType.Call, seqid_));
        rejectChallenge_args args = new rejectChallenge_args();
        args.PlayerId = playerId;
        args.RaceId = raceId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Uses the same four-exception order as the other challenge calls.
      /// </summary>
      public bool recv_rejectChallenge()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        rejectChallenge_result result = new rejectChallenge_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // The check is on __isset.success, not on the bool itself, so a false result still counts
        // as a valid reply.
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        if (result.__isset.ex4) {
          throw result.Ex4;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "rejectChallenge failed: unknown result");
      }

      /// <summary>
      /// Sends a whole Player object and returns the Player decoded by recv_savePlayer.
      /// </summary>
      public Player.Player savePlayer(Player.Player player)
      {
        send_savePlayer(player);
        return recv_savePlayer();
      }

      public void send_savePlayer(Player.Player player)
      {
        oprot_.WriteMessageBegin(new TMessage("savePlayer", TMessageType.Call, seqid_));
        savePlayer_args args = new savePlayer_args();
        // The player object is stored by reference and serialised in full as the single argument.
        args.Player = player;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Flushing here finishes the request; the reply is read separately by recv_savePlayer.
        oprot_.Transport.Flush();
      }
    }
  }
}
