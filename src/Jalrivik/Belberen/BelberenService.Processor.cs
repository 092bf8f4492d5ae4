/*
 * Serves remote calls of the BelberenService interface. Each _Process method decodes one call's
 * argument struct from iprot, passes the fields to the matching method on the iface_ handler, and
 * encodes the return value or a declared exception as a Reply message on oprot. The seqid arrives
 * as a parameter and reading starts at the argument struct, so the message header must already
 * have been read before any of these methods runs. TTransportException is rethrown without a
 * reply. Any other exception is written to standard error and replaced by a TApplicationException
 * of type InternalError, sent as an Exception message. The methods share only the iface_ handler
 * and the protocol objects passed in.
 */
namespace Jalrivik.Belberen {
  public partial class BelberenService {
    public partial class Processor {
      /// <summary>
      /// Handles one blockFriend call. PlayerId and FriendId go to iface_.blockFriend in that
      /// order, and the reply carries either the return value or one of three declared exceptions.
      /// A declared exception is sent as a normal Reply rather than a protocol-level failure, so
      /// the client can tell it apart from the generic InternalError path further down.
      /// </summary>
      public void blockFriend_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        // A new args struct is made for each call, so no field from an earlier request can leak
        // into this one. Its Read fills PlayerId and FriendId from the input protocol.
        BelberenService.blockFriend_args args = new BelberenService.blockFriend_args();
        // This Read sits outside every try block. A malformed or truncated request therefore
        // throws straight to the caller of this method, and no reply of any kind is written for
        // it.
        args.Read(iprot);
        // Closing the inbound message before any output is written is the required order. It
        // leaves iprot positioned for the next message header.
        iprot.ReadMessageEnd();
        // The result struct has a Success field plus one numbered slot per declared exception. The
        // code below assigns at most one of them per call.
        BelberenService.blockFriend_result result = new BelberenService.blockFriend_result();
        // The outer try covers both the handler call and the encoding of the reply. An exception
        // thrown while writing the result is therefore also caught and turned into an
        // InternalError message.
        try
        {
          try
          {
            // Success is assigned only if the handler returns normally. If the handler throws, the
            // assignment never runs and Success keeps whatever the new result struct held.
            result.Success = iface_.blockFriend(args.PlayerId, args.FriendId);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            // The first catch clause whose type matches wins and the later clauses are not tried.
            // So a thrown InternalErrorException is stored in Ex1 and the reply is still written
            // as a normal Reply below.
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            // A BadRequestException from the handler goes to Ex2 for this call. Slot numbers
            // belong to each result type: several methods further down store the same exception in
            // Ex3.
            result.Ex2 = ex2;
          }
          catch (InvalidSocialConnectionException ex3)
          {
            // InvalidSocialConnectionException fills Ex3 here, but Ex4 in the challenge calls
            // below. Keep each catch matched to the slot its own result type defines.
            result.Ex3 = ex3;
          }
          // The reply reuses the incoming seqid and the literal method name so the client can pair
          // it with its request. The Reply type is used even when an Ex slot holds a declared
          // exception.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("blockFriend", global::Thrift.Protocol.TMessageType.Reply, seqid));
          // Encoding happens inside the outer try, so an exception thrown during Write is handled
          // by the generic catch below rather than escaping.
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          // Transport failures are rethrown unchanged. WriteMessageEnd and Flush below are then
          // skipped, and the caller of this method receives the TTransportException.
          throw;
        }
        catch (System.Exception ex)
        {
          // Any exception that is neither declared nor a transport failure reaches this point, for
          // example a null reference inside the handler. Its full text, including the stack trace,
          // is written only to standard error.
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          // The client receives only the InternalError type and this fixed message text. None of
          // the server-side exception details are sent.
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          // An Exception message tells the client the call failed instead of returning a result
          // struct. It carries the same seqid and name as a normal reply would, so the client can
          // still match it to the request.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("blockFriend", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        // The reply path and the error path both reach this line. It closes whichever message
        // envelope was begun above.
        oprot.WriteMessageEnd();
        // Flush pushes the buffered reply bytes to the transport. On a buffered or framed
        // transport, leaving it out would keep the reply from reaching the client.
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles getLeaderboard. Four decoded fields are forwarded by position: PlayerId, Scope,
      /// Count, then Page. A change to the parameter order of the handler method has to be mirrored
      /// in this call. Only the two common exceptions are declared, in Ex1 and Ex2.
      /// </summary>
      public void getLeaderboard_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        // Read fills all four fields for this call, before the end of the inbound message is
        // consumed on the next lines.
        BelberenService.getLeaderboard_args args = new BelberenService.getLeaderboard_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.getLeaderboard_result result = new BelberenService.getLeaderboard_result();
        try
        {
          try
          {
            // No range check is done here on Count or Page; they are passed exactly as decoded. A
            // handler that rejects a value, such as a zero count, can report it with
            // BadRequestException, which lands in Ex2.
            result.Success = iface_.getLeaderboard(args.PlayerId, args.Scope, args.Count, args.Page);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // The name string must stay "getLeaderboard", matching the call this method serves, so
          // the client accepts the reply.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getLeaderboard", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          // Even a failure inside the leaderboard lookup reaches the client only as this generic
          // InternalError, with the details left in the server's standard error output.
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getLeaderboard", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles getPendingChallenges with PlayerId as the only argument. Only
      /// InternalErrorException and BadRequestException are declared.
      /// InvalidChallengeStateServiceException is not caught here, so if the handler threw it, it
      /// would reach the generic catch and go out as InternalError, unless it derives from one of
      /// the two caught types.
      /// </summary>
      public void getPendingChallenges_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.getPendingChallenges_args args = new BelberenService.getPendingChallenges_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.getPendingChallenges_result result = new BelberenService.getPendingChallenges_result();
        try
        {
          try
          {
            // The returned value goes into Success as the handler produced it. This method neither
            // filters nor reorders it.
            result.Success = iface_.getPendingChallenges(args.PlayerId);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // The reply type stays Reply even when Ex1 or Ex2 is set.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getPendingChallenges", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getPendingChallenges", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles getOutgoingChallenges. PlayerId and Count are forwarded in that order, and only
      /// the two common exceptions are declared.
      /// </summary>
      public void getOutgoingChallenges_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.getOutgoingChallenges_args args = new BelberenService.getOutgoingChallenges_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.getOutgoingChallenges_result result = new BelberenService.getOutgoingChallenges_result();
        try
        {
          try
          {
            // Count goes to the handler unchanged; any limit on its size has to be applied by the
            // handler. A BadRequestException thrown for an out-of-range count is stored in Ex2.
            result.Success = iface_.getOutgoingChallenges(args.PlayerId, args.Count);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // The seqid echoed here is the one the caller passed in, not a value read from the args
          // struct.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getOutgoingChallenges", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getOutgoingChallenges", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles getChallengeHistory. The shape matches getOutgoingChallenges: PlayerId and Count
      /// in that order, two declared exceptions, and its own name string in both outgoing messages.
      /// </summary>
      public void getChallengeHistory_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.getChallengeHistory_args args = new BelberenService.getChallengeHistory_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.getChallengeHistory_result result = new BelberenService.getChallengeHistory_result();
        try
        {
          try
          {
            // Count reaches iface_.getChallengeHistory without adjustment, so a zero or negative
            // value is the handler's to accept or reject.
            result.Success = iface_.getChallengeHistory(args.PlayerId, args.Count);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // The name in this TMessage differs from getOutgoingChallenges, even though the argument
          // layout is the same.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getChallengeHistory", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getChallengeHistory", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles generateMatchedRace. Only PlayerId is passed, so any choice of opponent is made
      /// inside the handler rather than taken from the request. Two exceptions are declared.
      /// </summary>
      public void generateMatchedRace_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.generateMatchedRace_args args = new BelberenService.generateMatchedRace_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.generateMatchedRace_result result = new BelberenService.generateMatchedRace_result();
        try
        {
          try
          {
            // The race value returned by the handler is placed in Success and sent back without
            // further processing here.
            result.Success = iface_.generateMatchedRace(args.PlayerId);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // If the handler threw a declared exception, the Reply still goes out here, with Success
          // unassigned by this method.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("generateMatchedRace", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("generateMatchedRace", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles generateChallenge. PlayerId and OpponentId go to the handler, and four exception
      /// types are declared. Their slot order differs from the simpler calls:
      /// InvalidChallengeStateServiceException takes Ex1, which pushes InternalErrorException to
      /// Ex2 and BadRequestException to Ex3.
      /// </summary>
      public void generateChallenge_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.generateChallenge_args args = new BelberenService.generateChallenge_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.generateChallenge_result result = new BelberenService.generateChallenge_result();
        try
        {
          try
          {
            // The arguments are passed in the order PlayerId, then OpponentId. Swapping them would
            // create the challenge in the opposite direction without any error being raised here.
            result.Success = iface_.generateChallenge(args.PlayerId, args.OpponentId);
          }
          catch (InvalidChallengeStateServiceException ex1)
          {
            // Ex1 for this result type holds the challenge-state exception, not
            // InternalErrorException as in most other methods.
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          catch (InvalidSocialConnectionException ex4)
          {
            // InvalidSocialConnectionException is stored in Ex4 here, one slot later than in
            // blockFriend.
            result.Ex4 = ex4;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("generateChallenge", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("generateChallenge", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles acceptChallenge. The second argument is RaceId rather than an opponent id. It uses
      /// the same four-slot exception layout as generateChallenge, with
      /// InvalidChallengeStateServiceException in Ex1.
      /// </summary>
      public void acceptChallenge_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.acceptChallenge_args args = new BelberenService.acceptChallenge_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.acceptChallenge_result result = new BelberenService.acceptChallenge_result();
        try
        {
          try
          {
            // PlayerId and RaceId are forwarded in that order; the args struct names both fields
            // explicitly.
            result.Success = iface_.acceptChallenge(args.PlayerId, args.RaceId);
          }
          catch (InvalidChallengeStateServiceException ex1)
          {
            // The handler can signal a challenge-state problem with
            // InvalidChallengeStateServiceException, which travels to the client in Ex1 of an
            // ordinary Reply.
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          catch (InvalidSocialConnectionException ex4)
          {
            result.Ex4 = ex4;
          }
          // The name string "acceptChallenge" must match the request's method so the reply is
          // paired correctly along with the seqid.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("acceptChallenge", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("acceptChallenge", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles rejectChallenge. It mirrors acceptChallenge: PlayerId and RaceId in that order and
      /// the same four declared exceptions in the same slots. Only the handler method and the name
      /// string differ.
      /// </summary>
      public void rejectChallenge_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.rejectChallenge_args args = new BelberenService.rejectChallenge_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.rejectChallenge_result result = new BelberenService.rejectChallenge_result();
        try
        {
          try
          {
            // The handler receives the same two values that acceptChallenge gets. Which operation
            // happens depends only on which handler method is called here.
            result.Success = iface_.rejectChallenge(args.PlayerId, args.RaceId);
          }
          catch (InvalidChallengeStateServiceException ex1)
          {
            // The challenge-state exception fills Ex1 for this result type as well, keeping the
            // layout identical to acceptChallenge.
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          catch (InvalidSocialConnectionException ex4)
          {
            result.Ex4 = ex4;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("rejectChallenge", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("rejectChallenge", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles savePlayer. The whole Player value is decoded as one field of the args struct and
      /// handed to the handler in a single argument. Two exceptions are declared.
      /// </summary>
      public void savePlayer_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.savePlayer_args args = new BelberenService.savePlayer_args();
        // Reading args here decodes the full nested Player structure before the handler sees it. A
        // decode failure therefore escapes before the try and produces no reply.
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.savePlayer_result result = new BelberenService.savePlayer_result();
        try
        {
          try
          {
            // Whatever the handler returns for the save goes into Success unchanged.
            result.Success = iface_.savePlayer(args.Player);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("savePlayer", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("savePlayer", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles searchPlayer with Username as the only argument. Two exceptions are declared.
      /// </summary>
      public void searchPlayer_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.searchPlayer_args args = new BelberenService.searchPlayer_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.searchPlayer_result result = new BelberenService.searchPlayer_result();
        try
        {
          try
          {
            // The username is passed exactly as decoded; any trimming or case handling is up to
            // the handler. An empty or missing value is not checked here.
            result.Success = iface_.searchPlayer(args.Username);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // A search that throws BadRequestException still produces a Reply, with the exception in
          // Ex2.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("searchPlayer", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("searchPlayer", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles getItems. ItemClass comes first and UserId last. That differs from
      /// purchaseCurrencyConversion below, where UserId is the first argument, so take care when
      /// copying calls between methods.
      /// </summary>
      public void getItems_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.getItems_args args = new BelberenService.getItems_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.getItems_result result = new BelberenService.getItems_result();
        try
        {
          try
          {
            // Both values go straight to iface_.getItems; nothing here limits which item classes
            // may be requested.
            result.Success = iface_.getItems(args.ItemClass, args.UserId);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // Only InternalErrorException and BadRequestException can appear in this reply's
          // exception slots.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getItems", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getItems", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles getItemsUnlockedAtLevel. It passes Level and then UserId, with the user id last
      /// like getItems. Two exceptions are declared.
      /// </summary>
      public void getItemsUnlockedAtLevel_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.getItemsUnlockedAtLevel_args args = new BelberenService.getItemsUnlockedAtLevel_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.getItemsUnlockedAtLevel_result result = new BelberenService.getItemsUnlockedAtLevel_result();
        try
        {
          try
          {
            // Level is forwarded without bounds checking, so a level below the first or above the
            // last is handled, or rejected, by the handler alone.
            result.Success = iface_.getItemsUnlockedAtLevel(args.Level, args.UserId);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // The reply name matches this method's name exactly, which is what the client compares
          // along with the seqid.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getItemsUnlockedAtLevel", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getItemsUnlockedAtLevel", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles getItemsUnlockedAtScore. It passes Score and then UserId, in the same layout as
      /// the level variant but calling a different handler method.
      /// </summary>
      public void getItemsUnlockedAtScore_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.getItemsUnlockedAtScore_args args = new BelberenService.getItemsUnlockedAtScore_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.getItemsUnlockedAtScore_result result = new BelberenService.getItemsUnlockedAtScore_result();
        try
        {
          try
          {
            // Score is forwarded unchanged. A negative or very large score is accepted or rejected
            // only by the handler.
            result.Success = iface_.getItemsUnlockedAtScore(args.Score, args.UserId);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // If the handler signals a bad score with BadRequestException, it is returned in Ex2
          // inside a normal Reply.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getItemsUnlockedAtScore", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getItemsUnlockedAtScore", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles purchaseItem. Item and UserId are forwarded, and six exception types are declared,
      /// the most of any call here. Slots run ItemNotOwned in Ex1, InternalError in Ex2, BadRequest
      /// in Ex3, NotFound in Ex4, PermissionDenied in Ex5 and InsufficientFunds in Ex6.
      /// </summary>
      public void purchaseItem_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.purchaseItem_args args = new BelberenService.purchaseItem_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.purchaseItem_result result = new BelberenService.purchaseItem_result();
        try
        {
          try
          {
            // Item comes before UserId in this call, the opposite of the UserId-first order used
            // by the currency and in-app purchase calls.
            result.Success = iface_.purchaseItem(args.Item, args.UserId);
          }
          catch (ItemNotOwnedException ex1)
          {
            // ItemNotOwnedException is the first clause tried, so a handler exception matching it
            // lands in Ex1 before the common types are checked.
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          catch (Jalrivik.Api.NotFoundException ex4)
          {
            result.Ex4 = ex4;
          }
          catch (Jalrivik.Api.PermissionDeniedException ex5)
          {
            // PermissionDeniedException is declared for this purchase call but not for applyItem
            // below.
            result.Ex5 = ex5;
          }
          catch (InsufficientFundsException ex6)
          {
            // InsufficientFundsException lands in Ex6 here, while the currency conversion and
            // in-app purchase calls place it in Ex1.
            result.Ex6 = ex6;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("purchaseItem", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("purchaseItem", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles applyItem. Item and UserId are forwarded with five declared exceptions. The layout
      /// follows purchaseItem up to Ex4, but there is no PermissionDeniedException, so
      /// InsufficientFundsException moves up to Ex5.
      /// </summary>
      public void applyItem_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.applyItem_args args = new BelberenService.applyItem_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.applyItem_result result = new BelberenService.applyItem_result();
        try
        {
          try
          {
            // The arguments are passed in the same Item-then-UserId order as purchaseItem.
            result.Success = iface_.applyItem(args.Item, args.UserId);
          }
          catch (ItemNotOwnedException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          catch (Jalrivik.Api.NotFoundException ex4)
          {
            result.Ex4 = ex4;
          }
          catch (InsufficientFundsException ex5)
          {
            // Ex5 in this result type holds InsufficientFundsException. In purchaseItem, Ex5 is
            // PermissionDeniedException instead.
            result.Ex5 = ex5;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("applyItem", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("applyItem", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles setActiveVehicle. VehicleId and UserId are forwarded, and three exceptions are
      /// declared, with ItemNotOwnedException in Ex1.
      /// </summary>
      public void setActiveVehicle_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.setActiveVehicle_args args = new BelberenService.setActiveVehicle_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.setActiveVehicle_result result = new BelberenService.setActiveVehicle_result();
        try
        {
          try
          {
            // The vehicle is identified by VehicleId alone. Whether the user may select it is
            // decided by the handler, which can throw ItemNotOwnedException.
            result.Success = iface_.setActiveVehicle(args.VehicleId, args.UserId);
          }
          catch (ItemNotOwnedException ex1)
          {
            // An ItemNotOwnedException from the handler reaches the client in Ex1 as a typed error
            // rather than as InternalError.
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("setActiveVehicle", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("setActiveVehicle", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles setVehicleEngineTuningValue. It forwards TuningValue and then UserId, with the
      /// same three-slot layout as setActiveVehicle.
      /// </summary>
      public void setVehicleEngineTuningValue_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.setVehicleEngineTuningValue_args args = new BelberenService.setVehicleEngineTuningValue_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.setVehicleEngineTuningValue_result result = new BelberenService.setVehicleEngineTuningValue_result();
        try
        {
          try
          {
            // TuningValue is passed exactly as decoded; no range is enforced in this method.
            // Validation, if any, is left to the handler.
            result.Success = iface_.setVehicleEngineTuningValue(args.TuningValue, args.UserId);
          }
          catch (ItemNotOwnedException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          // The name string must match exactly, including case, for the reply to pair with the
          // request.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("setVehicleEngineTuningValue", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("setVehicleEngineTuningValue", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles setVehicleSuspensionTuningValue. It has the same argument order and exception
      /// slots as the engine variant; only the handler method and the name string differ.
      /// </summary>
      public void setVehicleSuspensionTuningValue_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.setVehicleSuspensionTuningValue_args args = new BelberenService.setVehicleSuspensionTuningValue_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.setVehicleSuspensionTuningValue_result result = new BelberenService.setVehicleSuspensionTuningValue_result();
        try
        {
          try
          {
            // TuningValue and UserId reach the suspension handler unchanged, so the same value can
            // be valid for one tuning call and rejected by the other.
            result.Success = iface_.setVehicleSuspensionTuningValue(args.TuningValue, args.UserId);
          }
          catch (ItemNotOwnedException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          // Keeping a distinct name here is what separates this reply from the engine tuning reply
          // on the same connection, together with the seqid.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("setVehicleSuspensionTuningValue", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("setVehicleSuspensionTuningValue", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles acceptNotification. Three values go to the handler in order: UserId, Udid and
      /// Token. Two exceptions are declared.
      /// </summary>
      public void acceptNotification_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.acceptNotification_args args = new BelberenService.acceptNotification_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.acceptNotification_result result = new BelberenService.acceptNotification_result();
        try
        {
          try
          {
            // The three-argument order matters. Udid and Token are both passed by position, so
            // swapping them in the handler signature would not be caught here.
            result.Success = iface_.acceptNotification(args.UserId, args.Udid, args.Token);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // A registration refused by the handler with BadRequestException comes back in Ex2 of a
          // normal Reply.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("acceptNotification", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("acceptNotification", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles stopNotification. Only Token is sent, so no user id is involved in this request.
      /// Two exceptions are declared.
      /// </summary>
      public void stopNotification_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.stopNotification_args args = new BelberenService.stopNotification_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.stopNotification_result result = new BelberenService.stopNotification_result();
        try
        {
          try
          {
            // The token is passed exactly as decoded; an unknown or empty token is for the handler
            // to report.
            result.Success = iface_.stopNotification(args.Token);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // The reply goes out with the original seqid whether or not the handler succeeded.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("stopNotification", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("stopNotification", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles refreshNotificationToken. OldToken comes first and NewToken second. Two exceptions
      /// are declared.
      /// </summary>
      public void refreshNotificationToken_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.refreshNotificationToken_args args = new BelberenService.refreshNotificationToken_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.refreshNotificationToken_result result = new BelberenService.refreshNotificationToken_result();
        try
        {
          try
          {
            // Reversing OldToken and NewToken would replace the wrong token without any check in
            // this method.
            result.Success = iface_.refreshNotificationToken(args.OldToken, args.NewToken);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // A successful refresh and a declared failure both produce a Reply with this name and
          // seqid.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("refreshNotificationToken", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("refreshNotificationToken", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles markNotificationsRead. Token is the single argument, as in stopNotification. Two
      /// exceptions are declared.
      /// </summary>
      public void markNotificationsRead_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.markNotificationsRead_args args = new BelberenService.markNotificationsRead_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.markNotificationsRead_result result = new BelberenService.markNotificationsRead_result();
        try
        {
          try
          {
            // Success carries whatever the handler reports for the token; no count or check is
            // applied here.
            result.Success = iface_.markNotificationsRead(args.Token);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // Only Ex1 and Ex2 exist in this result, for InternalErrorException and
          // BadRequestException.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("markNotificationsRead", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("markNotificationsRead", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles changePassword. Username, OldPassword and NewPassword go to the handler in that
      /// order. Three exceptions are declared, with InvalidPasswordServiceException first in Ex1.
      /// </summary>
      public void changePassword_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.changePassword_args args = new BelberenService.changePassword_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.changePassword_result result = new BelberenService.changePassword_result();
        try
        {
          try
          {
            // Both passwords are passed by position, so their order must match the handler's
            // parameters exactly.
            result.Success = iface_.changePassword(args.Username, args.OldPassword, args.NewPassword);
          }
          catch (InvalidPasswordServiceException ex1)
          {
            // A handler that rejects the password with InvalidPasswordServiceException gets it
            // returned in Ex1. InternalErrorException and BadRequestException shift to Ex2 and
            // Ex3.
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("changePassword", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          // Only the exception's text is logged here, not the args struct with its password
          // fields.
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("changePassword", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles recoverPassword with Email as the only argument. Two exceptions are declared.
      /// </summary>
      public void recoverPassword_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.recoverPassword_args args = new BelberenService.recoverPassword_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.recoverPassword_result result = new BelberenService.recoverPassword_result();
        try
        {
          try
          {
            // The email is forwarded as decoded, with no format check in this method.
            result.Success = iface_.recoverPassword(args.Email);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // The reply is written the same way whether or not the address was known to the handler;
          // any difference shows only in Success or the Ex slots.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("recoverPassword", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("recoverPassword", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles verifyUsername with Username as the only argument. Two exceptions are declared.
      /// </summary>
      public void verifyUsername_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.verifyUsername_args args = new BelberenService.verifyUsername_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.verifyUsername_result result = new BelberenService.verifyUsername_result();
        try
        {
          try
          {
            // Success holds the handler's verdict on the username and is passed back unchanged.
            result.Success = iface_.verifyUsername(args.Username);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // An invalid username that the handler reports through BadRequestException is returned
          // in Ex2.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("verifyUsername", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("verifyUsername", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles verifyEmail, the email counterpart of verifyUsername, with the same two-exception
      /// layout.
      /// </summary>
      public void verifyEmail_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.verifyEmail_args args = new BelberenService.verifyEmail_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.verifyEmail_result result = new BelberenService.verifyEmail_result();
        try
        {
          try
          {
            // Email is passed through untouched; format and availability are judged by the handler
            // alone.
            result.Success = iface_.verifyEmail(args.Email);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // This reply name differs from verifyUsername even though both results share the same
          // slot layout.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("verifyEmail", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("verifyEmail", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles changeEmail. Username, Password and NewEmail go to the handler in that order.
      /// Three exceptions are declared, with UserAlreadyExistsServiceException in Ex1.
      /// </summary>
      public void changeEmail_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.changeEmail_args args = new BelberenService.changeEmail_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.changeEmail_result result = new BelberenService.changeEmail_result();
        try
        {
          try
          {
            // The current password is passed by position between Username and NewEmail. A change
            // to that order in the handler must be mirrored here.
            result.Success = iface_.changeEmail(args.Username, args.Password, args.NewEmail);
          }
          catch (UserAlreadyExistsServiceException ex1)
          {
            // A clash with an existing account reaches the client as
            // UserAlreadyExistsServiceException in Ex1, distinct from the generic
            // BadRequestException in Ex3.
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("changeEmail", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("changeEmail", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles changeUsername. It has the same three-argument shape and the same exception layout
      /// as changeEmail, with NewUsername as the last argument.
      /// </summary>
      public void changeUsername_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.changeUsername_args args = new BelberenService.changeUsername_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.changeUsername_result result = new BelberenService.changeUsername_result();
        try
        {
          try
          {
            // Username, Password and NewUsername are forwarded in that order.
            result.Success = iface_.changeUsername(args.Username, args.Password, args.NewUsername);
          }
          catch (UserAlreadyExistsServiceException ex1)
          {
            // A username that is already taken can be reported in Ex1 through
            // UserAlreadyExistsServiceException.
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("changeUsername", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("changeUsername", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles suggestUsername. The handler takes no arguments, but the argument struct is still
      /// read.
      /// </summary>
      public void suggestUsername_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.suggestUsername_args args = new BelberenService.suggestUsername_args();
        // Even with no fields to fill, Read has to run: it consumes the struct so that
        // ReadMessageEnd and the next request start at the right place in the stream.
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.suggestUsername_result result = new BelberenService.suggestUsername_result();
        try
        {
          try
          {
            // The suggestion is produced entirely by the handler and returned in Success.
            result.Success = iface_.suggestUsername();
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("suggestUsername", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("suggestUsername", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles getConversionProductList, which takes no arguments. As with suggestUsername, the
      /// empty args struct is still read to keep the input stream aligned.
      /// </summary>
      public void getConversionProductList_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.getConversionProductList_args args = new BelberenService.getConversionProductList_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.getConversionProductList_result result = new BelberenService.getConversionProductList_result();
        try
        {
          try
          {
            // The product list returned by the handler is sent back as is, with no filtering here.
            result.Success = iface_.getConversionProductList();
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // Only the two common exceptions can be returned for this call.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getConversionProductList", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getConversionProductList", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles purchaseCurrencyConversion. UserId comes first and Product second. Four exceptions
      /// are declared, with InsufficientFundsException in Ex1, InternalError in Ex2, BadRequest in
      /// Ex3 and NotFound in Ex4.
      /// </summary>
      public void purchaseCurrencyConversion_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.purchaseCurrencyConversion_args args = new BelberenService.purchaseCurrencyConversion_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.purchaseCurrencyConversion_result result = new BelberenService.purchaseCurrencyConversion_result();
        try
        {
          try
          {
            // UserId leads here, the reverse of the Item-then-UserId order used by purchaseItem
            // and applyItem.
            result.Success = iface_.purchaseCurrencyConversion(args.UserId, args.Product);
          }
          catch (InsufficientFundsException ex1)
          {
            // InsufficientFundsException takes Ex1 in this result type, not Ex6 as in
            // purchaseItem.
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          catch (Jalrivik.Api.NotFoundException ex4)
          {
            // NotFoundException lets the handler report an unknown product separately from a
            // malformed request in Ex3.
            result.Ex4 = ex4;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("purchaseCurrencyConversion", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("purchaseCurrencyConversion", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles GetInAppProductList, which takes no arguments and declares two exceptions. Unlike
      /// the other methods, its name starts with a capital letter, and the name string in both
      /// outgoing messages keeps that exact spelling.
      /// </summary>
      public void GetInAppProductList_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.GetInAppProductList_args args = new BelberenService.GetInAppProductList_args();
        // Read consumes the empty argument struct so the stream stays in step, as in the other
        // argument-free calls.
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.GetInAppProductList_result result = new BelberenService.GetInAppProductList_result();
        try
        {
          try
          {
            result.Success = iface_.GetInAppProductList();
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // "GetInAppProductList" is sent with its capital G because the name has to match the
          // request exactly.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("GetInAppProductList", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("GetInAppProductList", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles purchasedInAppProduct. It passes UserId and Product in the same order and with the
      /// same four-slot exception layout as purchaseCurrencyConversion, but calls a different
      /// handler method.
      /// </summary>
      public void purchasedInAppProduct_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.purchasedInAppProduct_args args = new BelberenService.purchasedInAppProduct_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.purchasedInAppProduct_result result = new BelberenService.purchasedInAppProduct_result();
        try
        {
          try
          {
            // Product is forwarded as decoded. Whether the purchase is valid is decided by the
            // handler, which can throw any of the four declared exceptions.
            result.Success = iface_.purchasedInAppProduct(args.UserId, args.Product);
          }
          catch (InsufficientFundsException ex1)
          {
            // InsufficientFundsException goes to Ex1, matching the layout of
            // purchaseCurrencyConversion rather than purchaseItem.
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          catch (Jalrivik.Api.NotFoundException ex4)
          {
            result.Ex4 = ex4;
          }
          // This reply, or the Exception message below, is followed by WriteMessageEnd and Flush
          // so the client receives it promptly.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("purchasedInAppProduct", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("purchasedInAppProduct", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
    }
  }
}
