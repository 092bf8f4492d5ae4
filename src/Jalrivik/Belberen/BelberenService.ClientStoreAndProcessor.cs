/*
 * Implements both ends of a Thrift binary RPC for the Belberen service. On the client side, each
 * call has a send_ method that writes a Call message and flushes it, and a recv_ method that reads
 * the reply. The recv_ method returns the success value, or throws whichever declared exception
 * the server filled in. On the server side, Processor maps each method name to a handler delegate,
 * and Process reads one message header and dispatches to that handler. Each handler reads its
 * arguments, calls the shared iface_ implementation, and writes either a Reply or an Exception
 * message under the caller's sequence id. A send_ must be followed by its matching recv_ on the
 * same connection before the next call, because replies are read in stream order.
 */
namespace Jalrivik.Belberen {
  public partial class BelberenService {
    public partial class Client : Jalrivik.Api.JalrivikService.Client, Jalrivik.Api.JalrivikService.ISync, BelberenService.ISync, BelberenService.Iface {
      /// <summary>
      /// Reads the reply to a getConversionProductList call, so it must run right after
      /// send_getConversionProductList on the same connection. It returns the product list, or
      /// throws one of the two declared exceptions, a server-level TApplicationException, or a
      /// MissingResult exception when the reply carries nothing usable.
      /// </summary>
      public System.Collections.Generic.List<Jalrivik.Belberen.InApp.ConversionProduct> recv_getConversionProductList() {
        global::Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        // An Exception-type message carries no result struct, only a TApplicationException, such
        // as the UnknownMethod or InternalError ones Processor writes. The message end is read
        // before throwing so the input stream is left at the start of the next message.
        if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
          global::Thrift.TApplicationException x = global::Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        // The result struct holds an optional success field and one optional field per declared
        // exception. The __isset flags record which of them appeared in the reply.
        BelberenService.getConversionProductList_result result = new BelberenService.getConversionProductList_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // Fields are checked in a fixed order: success first, then ex1, then ex2. Whatever field
        // is set first decides the outcome; a well-formed reply sets exactly one.
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        // Reached when the reply struct had none of the known fields set, for example an empty
        // struct or one holding only fields this client does not recognise.
        throw new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.MissingResult, "getConversionProductList failed: unknown result");
      }
      
      /// <summary>
      /// Blocking call that sends the user id and conversion product, then waits for the reply. It
      /// returns the Player the server sends back, or throws whatever
      /// recv_purchaseCurrencyConversion throws.
      /// </summary>
      public Jalrivik.Belberen.Player.Player purchaseCurrencyConversion(string userId, Jalrivik.Belberen.InApp.ConversionProduct product)
      {
        send_purchaseCurrencyConversion(userId, product);
        return recv_purchaseCurrencyConversion();
      }
      
      /// <summary>
      /// Writes the Call message and flushes it. The method name written here must match a key in
      /// the server's processMap_, or the server answers with an UnknownMethod exception.
      /// </summary>
      public void send_purchaseCurrencyConversion(string userId, Jalrivik.Belberen.InApp.ConversionProduct product)
      {
        // The server copies seqid_ unchanged into its reply header. The recv_ methods in this file
        // do not compare it against the request.
        oprot_.WriteMessageBegin(new global::Thrift.Protocol.TMessage("purchaseCurrencyConversion", global::Thrift.Protocol.TMessageType.Call, seqid_));
        BelberenService.purchaseCurrencyConversion_args args = new BelberenService.purchaseCurrencyConversion_args();
        args.UserId = userId;
        args.Product = product;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Flush pushes the buffered bytes onto the wire. Without it, the server may never see the
        // request, and the following recv_ call would wait for a reply that never comes.
        oprot_.Transport.Flush();
      }
      
      /// <summary>
      /// Reads the purchase reply. This method declares four exception fields, checked in the order
      /// ex1 to ex4 after success, so the Ex numbering must line up with the server's result
      /// struct.
      /// </summary>
      public Jalrivik.Belberen.Player.Player recv_purchaseCurrencyConversion()
      {
        global::Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
          global::Thrift.TApplicationException x = global::Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        BelberenService.purchaseCurrencyConversion_result result = new BelberenService.purchaseCurrencyConversion_result();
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
        if (result.__isset.ex4) {
          throw result.Ex4;
        }
        // None of success or ex1 to ex4 was set in the reply, so the failure is reported as
        // MissingResult, naming this method.
        throw new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.MissingResult, "purchaseCurrencyConversion failed: unknown result");
      }
      
      /// <summary>
      /// Blocking call with no arguments that returns the in-app product list. The method name goes
      /// on the wire with a capital G, and the Processor constructor registers that same spelling.
      /// </summary>
      public System.Collections.Generic.List<Jalrivik.Belberen.InApp.InAppProduct> GetInAppProductList()
      {
        send_GetInAppProductList();
        return recv_GetInAppProductList();
      }
      
      public void send_GetInAppProductList()
      {
        oprot_.WriteMessageBegin(new global::Thrift.Protocol.TMessage("GetInAppProductList", global::Thrift.Protocol.TMessageType.Call, seqid_));
        // The args struct has no fields, but it is still written so that the server's args.Read
        // finds a struct to consume.
        BelberenService.GetInAppProductList_args args = new BelberenService.GetInAppProductList_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      
      /// <summary>
      /// Reads the in-app product list reply. It handles the Exception message type and the ex1 and
      /// ex2 fields the same way as recv_getConversionProductList.
      /// </summary>
      public System.Collections.Generic.List<Jalrivik.Belberen.InApp.InAppProduct> recv_GetInAppProductList()
      {
        global::Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
          global::Thrift.TApplicationException x = global::Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        BelberenService.GetInAppProductList_result result = new BelberenService.GetInAppProductList_result();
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
        throw new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.MissingResult, "GetInAppProductList failed: unknown result");
      }
      
      /// <summary>
      /// Blocking call that reports an in-app purchase for a user. It returns the Player from the
      /// reply, or throws one of four declared exceptions.
      /// </summary>
      public Jalrivik.Belberen.Player.Player purchasedInAppProduct(string userId, Jalrivik.Belberen.InApp.InAppProduct product)
      {
        send_purchasedInAppProduct(userId, product);
        return recv_purchasedInAppProduct();
      }
      
      public void send_purchasedInAppProduct(string userId, Jalrivik.Belberen.InApp.InAppProduct product)
      {
        // Sends the purchasedInAppProduct Call with both arguments set on the args struct, then
        // flushes the transport so the request leaves before the reply is read.
        oprot_.WriteMessageBegin(new global::Thrift.Protocol.TMessage("purchasedInAppProduct", global::Thrift.Protocol.TMessageType.Call, seqid_));
        BelberenService.purchasedInAppProduct_args args = new BelberenService.purchasedInAppProduct_args();
        args.UserId = userId;
        args.Product = product;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      
      /// <summary>
      /// Reads the purchasedInAppProduct reply. Success is checked first, then ex1 through ex4 in
      /// order, then MissingResult.
      /// </summary>
      public Jalrivik.Belberen.Player.Player recv_purchasedInAppProduct()
      {
        global::Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
          global::Thrift.TApplicationException x = global::Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        BelberenService.purchasedInAppProduct_result result = new BelberenService.purchasedInAppProduct_result();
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
        if (result.__isset.ex4) {
          throw result.Ex4;
        }
        throw new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.MissingResult, "purchasedInAppProduct failed: unknown result");
      }
    }
    public partial class Processor : Jalrivik.Api.JalrivikService.Processor, global::Thrift.TProcessor {
      /// <summary>
      /// The single handler object that every _Process method below calls. The constructor passes
      /// the same object to the base Processor as well.
      /// </summary>
      private BelberenService.ISync iface_;
      /// <summary>
      /// The base Processor gets the same handler and is expected to fill processMap_ with the
      /// shared JalrivikService calls. The entries below add or replace the Belberen methods.
      /// Assigning by indexer means a name that is already present is overwritten rather than
      /// rejected.
      /// </summary>
      public Processor(BelberenService.ISync iface) : 
          base(iface)
      {
        iface_ = iface;
        // Each key is the exact method name a client writes in its Call header, and each value is
        // the delegate that reads that method's arguments and writes its reply.
        processMap_["getConfig"] = getConfig_Process;
        processMap_["login"] = login_Process;
        processMap_["simpleSignup"] = simpleSignup_Process;
        processMap_["signup"] = signup_Process;
        processMap_["submitReplay"] = submitReplay_Process;
        processMap_["quitRace"] = quitRace_Process;
        processMap_["getReplays"] = getReplays_Process;
        processMap_["getSocialConnections"] = getSocialConnections_Process;
        processMap_["getPlayer"] = getPlayer_Process;
        processMap_["addFriend"] = addFriend_Process;
        processMap_["removeFriend"] = removeFriend_Process;
        processMap_["blockFriend"] = blockFriend_Process;
        processMap_["getLeaderboard"] = getLeaderboard_Process;
        processMap_["getPendingChallenges"] = getPendingChallenges_Process;
        processMap_["getOutgoingChallenges"] = getOutgoingChallenges_Process;
        processMap_["getChallengeHistory"] = getChallengeHistory_Process;
        processMap_["generateMatchedRace"] = generateMatchedRace_Process;
        processMap_["generateChallenge"] = generateChallenge_Process;
        processMap_["acceptChallenge"] = acceptChallenge_Process;
        processMap_["rejectChallenge"] = rejectChallenge_Process;
        processMap_["savePlayer"] = savePlayer_Process;
        processMap_["searchPlayer"] = searchPlayer_Process;
        processMap_["getItems"] = getItems_Process;
        processMap_["getItemsUnlockedAtLevel"] = getItemsUnlockedAtLevel_Process;
        processMap_["getItemsUnlockedAtScore"] = getItemsUnlockedAtScore_Process;
        processMap_["purchaseItem"] = purchaseItem_Process;
        processMap_["applyItem"] = applyItem_Process;
        processMap_["setActiveVehicle"] = setActiveVehicle_Process;
        processMap_["setVehicleEngineTuningValue"] = setVehicleEngineTuningValue_Process;
        processMap_["setVehicleSuspensionTuningValue"] = setVehicleSuspensionTuningValue_Process;
        processMap_["acceptNotification"] = acceptNotification_Process;
        processMap_["stopNotification"] = stopNotification_Process;
        processMap_["refreshNotificationToken"] = refreshNotificationToken_Process;
        processMap_["markNotificationsRead"] = markNotificationsRead_Process;
        processMap_["changePassword"] = changePassword_Process;
        processMap_["recoverPassword"] = recoverPassword_Process;
        processMap_["verifyUsername"] = verifyUsername_Process;
        processMap_["verifyEmail"] = verifyEmail_Process;
        processMap_["changeEmail"] = changeEmail_Process;
        processMap_["changeUsername"] = changeUsername_Process;
        processMap_["suggestUsername"] = suggestUsername_Process;
        // The last four entries serve the conversion and in-app purchase calls whose client halves
        // appear in the Client class above.
        processMap_["getConversionProductList"] = getConversionProductList_Process;
        processMap_["purchaseCurrencyConversion"] = purchaseCurrencyConversion_Process;
        processMap_["GetInAppProductList"] = GetInAppProductList_Process;
        processMap_["purchasedInAppProduct"] = purchasedInAppProduct_Process;
      }
      
      /// <summary>
      /// Handles exactly one incoming message per call. It returns true once a message has been
      /// answered, including an unknown-method error reply, and false when an IOException
      /// interrupts reading or dispatch, so the surrounding loop can tell the connection has
      /// failed.
      /// </summary>
      public bool Process(global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        try
        {
          global::Thrift.Protocol.TMessage msg = iprot.ReadMessageBegin();
          Jalrivik.Api.JalrivikService.Processor.ProcessFunction fn;
          // On a miss, TryGetValue leaves fn null, which sends the code into the unknown-method
          // branch below.
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null) {
            // The unrecognised call's argument struct is still on the input stream. Skipping it
            // and reading the message end keeps the stream aligned, so the next Process call
            // starts at a message header.
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, global::Thrift.Protocol.TType.Struct);
            iprot.ReadMessageEnd();
            global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '"+msg.Name+"'");
            // The error reply reuses the caller's method name and sequence id, and its Exception
            // message type makes the client's recv_ method read it and throw a
            // TApplicationException.
            oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage(msg.Name, global::Thrift.Protocol.TMessageType.Exception, msg.SeqID));
            x.Write(oprot);
            oprot.WriteMessageEnd();
            oprot.Transport.Flush();
            return true;
          }
          // The delegate does all remaining work: it reads the arguments, ends the input message,
          // writes the reply and flushes it.
          fn(msg.SeqID, iprot, oprot);
        }
        catch (System.IO.IOException)
        {
          // The message was not fully handled, so the false return lets the caller stop processing
          // this connection.
          return false;
        }
        return true;
      }

      /// <summary>
      /// Handles getConfig by passing the request field to iface_. Every _Process method below
      /// follows the same steps, differing only in the arguments passed, the exception types
      /// caught, and the name written in the reply header.
      /// </summary>
      public void getConfig_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.getConfig_args args = new BelberenService.getConfig_args();
        args.Read(iprot);
        // The arguments are read in full and the input message is ended before the handler runs,
        // so the input stream is positioned correctly even if the handler throws.
        iprot.ReadMessageEnd();
        BelberenService.getConfig_result result = new BelberenService.getConfig_result();
        try
        {
          // Declared exceptions are stored in the result struct instead of propagating. They still
          // travel to the client in a normal Reply message, and the client's recv_ method rethrows
          // the one that was set.
          try
          {
            result.Success = iface_.getConfig(args.Request);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          // The Reply header is written only after the handler has returned. If the handler throws
          // an undeclared exception, nothing of the reply has been written yet, and the outer
          // catch can start an Exception message instead.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getConfig", global::Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (global::Thrift.Transport.TTransportException)
        {
          // Transport failures are rethrown unchanged rather than answered, since the connection
          // itself is the thing that failed.
          throw;
        }
        catch (System.Exception ex)
        {
          // Any other exception, including one this method does not declare, is logged to standard
          // error. The client receives only an InternalError TApplicationException with generic
          // text, not the exception's details.
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getConfig", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        // Both the Reply branch and the Exception branch leave a message open, so this single
        // end-and-flush completes whichever one was written.
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles login with an email and password. InvalidPasswordServiceException takes the Ex1
      /// slot here, ahead of the internal and bad-request errors, so slot numbers differ from
      /// getConfig's and must match login_result on both sides.
      /// </summary>
      public void login_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.login_args args = new BelberenService.login_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.login_result result = new BelberenService.login_result();
        try
        {
          try
          {
            result.Success = iface_.login(args.Email, args.Password);
          }
          catch (InvalidPasswordServiceException ex1)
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("login", global::Thrift.Protocol.TMessageType.Reply, seqid));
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("login", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void simpleSignup_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.simpleSignup_args args = new BelberenService.simpleSignup_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.simpleSignup_result result = new BelberenService.simpleSignup_result();
        try
        {
          try
          {
            // simpleSignup takes no arguments; args.Read above still consumes the empty struct.
            result.Success = iface_.simpleSignup();
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("simpleSignup", global::Thrift.Protocol.TMessageType.Reply, seqid));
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("simpleSignup", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void signup_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.signup_args args = new BelberenService.signup_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.signup_result result = new BelberenService.signup_result();
        try
        {
          try
          {
            // A UserAlreadyExistsServiceException from signup is returned to the client in Ex1;
            // internal and bad-request errors go in Ex2 and Ex3.
            result.Success = iface_.signup(args.Email, args.Password);
          }
          catch (UserAlreadyExistsServiceException ex1)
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("signup", global::Thrift.Protocol.TMessageType.Reply, seqid));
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("signup", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void submitReplay_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.submitReplay_args args = new BelberenService.submitReplay_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.submitReplay_result result = new BelberenService.submitReplay_result();
        try
        {
          try
          {
            // The player id, race id and replay are passed straight from the args struct, and an
            // invalid challenge state comes back to the client in Ex1.
            result.Success = iface_.submitReplay(args.PlayerId, args.RaceId, args.Replay);
          }
          catch (InvalidChallengeStateServiceException ex1)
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("submitReplay", global::Thrift.Protocol.TMessageType.Reply, seqid));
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("submitReplay", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void quitRace_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.quitRace_args args = new BelberenService.quitRace_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.quitRace_result result = new BelberenService.quitRace_result();
        try
        {
          try
          {
            // Uses the same exception layout as submitReplay: invalid challenge state in Ex1,
            // internal error in Ex2, bad request in Ex3.
            result.Success = iface_.quitRace(args.PlayerId, args.RaceId);
          }
          catch (InvalidChallengeStateServiceException ex1)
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("quitRace", global::Thrift.Protocol.TMessageType.Reply, seqid));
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("quitRace", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      /// <summary>
      /// Handles getReplays for a collection of replay ids. Only Ex2 and Ex3 are filled here, so
      /// any other exception type the handler throws reaches the generic catch and becomes an
      /// InternalError reply.
      /// </summary>
      public void getReplays_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.getReplays_args args = new BelberenService.getReplays_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.getReplays_result result = new BelberenService.getReplays_result();
        try
        {
          try
          {
            result.Success = iface_.getReplays(args.ReplayIds);
          }
          catch (Jalrivik.Api.InternalErrorException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (Jalrivik.Api.BadRequestException ex3)
          {
            result.Ex3 = ex3;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getReplays", global::Thrift.Protocol.TMessageType.Reply, seqid));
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getReplays", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void getSocialConnections_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.getSocialConnections_args args = new BelberenService.getSocialConnections_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.getSocialConnections_result result = new BelberenService.getSocialConnections_result();
        try
        {
          try
          {
            // Returns the player's social connections. Only internal and bad-request errors are
            // declared for this method, in Ex1 and Ex2.
            result.Success = iface_.getSocialConnections(args.PlayerId);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getSocialConnections", global::Thrift.Protocol.TMessageType.Reply, seqid));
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getSocialConnections", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void getPlayer_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.getPlayer_args args = new BelberenService.getPlayer_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.getPlayer_result result = new BelberenService.getPlayer_result();
        try
        {
          try
          {
            result.Success = iface_.getPlayer(args.PlayerId);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (InvalidSocialConnectionException ex3)
          {
            result.Ex3 = ex3;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getPlayer", global::Thrift.Protocol.TMessageType.Reply, seqid));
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getPlayer", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void addFriend_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.addFriend_args args = new BelberenService.addFriend_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.addFriend_result result = new BelberenService.addFriend_result();
        try
        {
          try
          {
            // Passes the player id and friend id to the handler, using the same three-slot
            // exception layout as getPlayer.
            result.Success = iface_.addFriend(args.PlayerId, args.FriendId);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (InvalidSocialConnectionException ex3)
          {
            result.Ex3 = ex3;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("addFriend", global::Thrift.Protocol.TMessageType.Reply, seqid));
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("addFriend", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void removeFriend_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        BelberenService.removeFriend_args args = new BelberenService.removeFriend_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        BelberenService.removeFriend_result result = new BelberenService.removeFriend_result();
        try
        {
          try
          {
            // Mirrors addFriend: the same arguments and the same exception slots, with
            // removeFriend_result as the reply struct.
            result.Success = iface_.removeFriend(args.PlayerId, args.FriendId);
          }
          catch (Jalrivik.Api.InternalErrorException ex1)
          {
            result.Ex1 = ex1;
          }
          catch (Jalrivik.Api.BadRequestException ex2)
          {
            result.Ex2 = ex2;
          }
          catch (InvalidSocialConnectionException ex3)
          {
            result.Ex3 = ex3;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("removeFriend", global::Thrift.Protocol.TMessageType.Reply, seqid));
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
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("removeFriend", global::Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
    }
  }
}
