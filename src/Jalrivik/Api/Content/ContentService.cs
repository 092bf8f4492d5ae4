/*
 * Carries seven remote operations of a content service over Thrift protocols, with a caller side
 * and a serving side that share one wire layout. On the caller side, the Client turns each
 * operation into a send_ step and a recv_ step. The send_ step writes a Call message holding an
 * _args struct and flushes it. The recv_ step reads the matching _result struct, then returns its
 * success value or throws the exception it carries. The Processor reads a message name, finds a
 * handler in processMap_, decodes the _args struct and calls the ISync implementation, then writes
 * back a _result struct as a Reply, or an InternalError message when the call fails in an
 * undeclared way. Each _args and _result class records which fields were assigned in an __isset
 * struct, and only assigned, non-null fields go on the wire under field IDs that both sides must
 * keep identical.
 */
using System;

namespace Jalrivik.Api.Content {
  public partial class ContentService {
    /// <summary>
    /// Caller-side proxy. Each public operation is a blocking pair of send_ and recv_ calls on the
    /// oprot_ and iprot_ protocols it inherits. The split methods are public, so a caller can also
    /// write a request and read its reply as separate steps. Replies are matched to requests only
    /// by order, so a recv_ must run after its own send_ and before any other call on the same
    /// protocols.
    /// </summary>
    public class Client : JalrivikService.Client, ISync, Iface {
      /// <summary>
      /// Passes the same protocol instance as both input and output, so requests and replies share
      /// one protocol object and therefore one transport.
      /// </summary>
      public Client(global::Thrift.Protocol.TProtocol prot) : this(prot, prot) {
      }

      /// <summary>
      /// Input and output protocols may be different objects; both are handed to the base
      /// constructor, which is where the oprot_ and iprot_ used by every method below come from.
      /// </summary>
      public Client(global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot) : base(iprot, oprot) {
      }

      /// <summary>
      /// Full round trip for the Item fetch: writes the request, then blocks in recv_getItem until
      /// the reply is decoded. The four declared exceptions and any TApplicationException reach the
      /// caller unchanged from recv_getItem.
      /// </summary>
      public Jalrivik.Model.Content.Item getItem(Jalrivik.Model.Content.ItemRequest request)
      {
        send_getItem(request);
        return recv_getItem();
      }

      /// <summary>
      /// Opens a Call message named "getItem" that carries the current seqid_, wraps the request in
      /// getItem_args as field 1, and closes the message. The name string is the Processor's
      /// dispatch key, so it must equal the key registered for getItem_Process.
      /// </summary>
      public void send_getItem(Jalrivik.Model.Content.ItemRequest request)
      {
        oprot_.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getItem", global::Thrift.Protocol.TMessageType.Call, seqid_));
        getItem_args args = new getItem_args();
        // Assigning through the Request property also sets __isset.request. getItem_args.Write
        // still omits a null request, so in that case the server decodes an args struct with no
        // fields and its handler receives null.
        args.Request = request;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Flush pushes buffered bytes to the transport; with a buffering transport the request
        // could otherwise stay local while recv_getItem waits for the reply.
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Decodes the reply to the last getItem request. The header's name and sequence id are not
      /// compared with the request, which is why calls on one client must not interleave.
      /// </summary>
      public Jalrivik.Model.Content.Item recv_getItem()
      {
        global::Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        // An Exception-type message carries a TApplicationException instead of a result struct.
        // Examples are the UnknownMethod and InternalError replies the Processor writes. The
        // exception is read and the message closed before throwing, so the input protocol is left
        // at the start of the next message.
        if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
          global::Thrift.TApplicationException x = global::Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        // getItem_result.Read fills only the fields present in the stream and skips unknown IDs,
        // so a reply that has extra fields still decodes.
        getItem_result result = new getItem_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // The checks run in a fixed order: success first, then ex1 to ex4. The serving side's
        // getItem_result.Write emits at most one of them, so normally only one flag is set. If
        // several were set, success would win and the exceptions would be ignored.
        if (result.__isset.success) {
          return result.Success;
        }
        // Each declared exception is a Thrift struct decoded from the reply and thrown as it is,
        // carrying whatever field values the server wrote into it.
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
        // Reached when the reply held none of fields 0 to 4. Example: the server's getItem returns
        // null, and result.Success = null sets __isset.success. getItem_result.Write then skips
        // the null value, so the client decodes an empty struct and ends here with MissingResult.
        throw new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.MissingResult, "getItem failed: unknown result");
      }

      /// <summary>
      /// Same round trip as getItem, but this operation declares only BadRequestException and
      /// InternalErrorException.
      /// </summary>
      public RecoverItemsResponse recoverItems(RecoverItemsRequest request)
      {
        send_recoverItems(request);
        return recv_recoverItems();
      }

      public void send_recoverItems(RecoverItemsRequest request)
      {
        // The literal "recoverItems" must stay identical to the key mapped in the Processor
        // constructor, or the server answers with UnknownMethod.
        oprot_.WriteMessageBegin(new global::Thrift.Protocol.TMessage("recoverItems", global::Thrift.Protocol.TMessageType.Call, seqid_));
        recoverItems_args args = new recoverItems_args();
        args.Request = request;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Decodes the recoverItems reply. recoverItems_result knows only fields 0, 1 and 2, so a
      /// field 3 or 4 in a reply is skipped as unknown and the call ends in MissingResult.
      /// </summary>
      public RecoverItemsResponse recv_recoverItems()
      {
        global::Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
          global::Thrift.TApplicationException x = global::Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        recoverItems_result result = new recoverItems_result();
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
        // Thrown when neither a response nor one of the two exceptions was present, which also
        // covers a null RecoverItemsResponse returned by the server's handler.
        throw new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.MissingResult, "recoverItems failed: unknown result");
      }

      /// <summary>
      /// Browse round trip: the BrowseRequest travels as field 1 of browse_args, and a
      /// BrowseResponse returns as field 0 of browse_result.
      /// </summary>
      public BrowseResponse browse(Jalrivik.Model.Content.BrowseRequest request)
      {
        send_browse(request);
        return recv_browse();
      }

      public void send_browse(Jalrivik.Model.Content.BrowseRequest request)
      {
        // Sequence id and message name go into the header; the body written next is only the args
        // struct.
        oprot_.WriteMessageBegin(new global::Thrift.Protocol.TMessage("browse", global::Thrift.Protocol.TMessageType.Call, seqid_));
        browse_args args = new browse_args();
        args.Request = request;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// The header type is checked first because an Exception message has no browse_result body.
      /// Reading one as browse_result would misparse the TApplicationException fields.
      /// </summary>
      public BrowseResponse recv_browse()
      {
        global::Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
          global::Thrift.TApplicationException x = global::Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        browse_result result = new browse_result();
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
        // Covers both an empty reply struct and a server handler that returned a null
        // BrowseResponse, since a null success value is never written.
        throw new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.MissingResult, "browse failed: unknown result");
      }

      /// <summary>
      /// Counts round trip, with the same two declared exceptions as browse and recoverItems.
      /// </summary>
      public CountsResponse getItemCounts(Jalrivik.Model.Content.CountsRequest request)
      {
        send_getItemCounts(request);
        return recv_getItemCounts();
      }

      public void send_getItemCounts(Jalrivik.Model.Content.CountsRequest request)
      {
        // "getItemCounts" is the dispatch key the Processor looks up; renaming it on one side only
        // breaks the call.
        oprot_.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getItemCounts", global::Thrift.Protocol.TMessageType.Call, seqid_));
        getItemCounts_args args = new getItemCounts_args();
        args.Request = request;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Decodes the counts reply in the same order as the others: the exception header first, then
      /// success, then ex1 and ex2.
      /// </summary>
      public CountsResponse recv_getItemCounts()
      {
        global::Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
          global::Thrift.TApplicationException x = global::Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getItemCounts_result result = new getItemCounts_result();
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
        // No success value and no declared exception in the reply, for example when the server
        // handler returned null.
        throw new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.MissingResult, "getItemCounts failed: unknown result");
      }

      /// <summary>
      /// Returns a string computed by the server for the given Item. The argument is an Item struct
      /// rather than a request object, and it travels as the field named "item".
      /// </summary>
      public string getPreviewUrl(Jalrivik.Model.Content.Item item)
      {
        send_getPreviewUrl(item);
        return recv_getPreviewUrl();
      }

      public void send_getPreviewUrl(Jalrivik.Model.Content.Item item)
      {
        // The Item is sent whole as field 1; getPreviewUrl_args.Write calls Item.Write, so every
        // set field of the item goes on the wire.
        oprot_.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getPreviewUrl", global::Thrift.Protocol.TMessageType.Call, seqid_));
        getPreviewUrl_args args = new getPreviewUrl_args();
        args.Item = item;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// The success value is a string field. An empty string is written, read back and returned as
      /// a normal result, while a null string from the server never leaves it and turns into
      /// MissingResult here.
      /// </summary>
      public string recv_getPreviewUrl()
      {
        global::Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
          global::Thrift.TApplicationException x = global::Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getPreviewUrl_result result = new getPreviewUrl_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        // The four exceptions that getItem declares can come back here as well, checked in field
        // order 1 to 4.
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
        // Thrown when the reply struct was empty, including a null string returned by the server
        // handler.
        throw new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.MissingResult, "getPreviewUrl failed: unknown result");
      }

      /// <summary>
      /// Same shape as getPreviewUrl, with its own message name and its own args and result
      /// classes, so the two can change independently.
      /// </summary>
      public string getDownloadUrl(Jalrivik.Model.Content.Item item)
      {
        send_getDownloadUrl(item);
        return recv_getDownloadUrl();
      }

      public void send_getDownloadUrl(Jalrivik.Model.Content.Item item)
      {
        // The "getDownloadUrl" name must match the Processor key for getDownloadUrl_Process.
        oprot_.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getDownloadUrl", global::Thrift.Protocol.TMessageType.Call, seqid_));
        getDownloadUrl_args args = new getDownloadUrl_args();
        args.Item = item;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Decodes the string reply. As with getPreviewUrl, a null returned on the server side
      /// arrives as MissingResult, not as a null string.
      /// </summary>
      public string recv_getDownloadUrl()
      {
        global::Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
          global::Thrift.TApplicationException x = global::Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getDownloadUrl_result result = new getDownloadUrl_result();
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
        // Reached only when the reply carried none of fields 0 to 4.
        throw new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.MissingResult, "getDownloadUrl failed: unknown result");
      }

      /// <summary>
      /// submitRating returns nothing. Its outcomes are a normal return or an exception thrown from
      /// recv_submitRating, so a caller learns of a failure only through a throw.
      /// </summary>
      public void submitRating(RateRequest request)
      {
        send_submitRating(request);
        recv_submitRating();
      }

      public void send_submitRating(RateRequest request)
      {
        // The rating request is sent as field 1 of submitRating_args; the client still waits for a
        // reply in recv_submitRating.
        oprot_.WriteMessageBegin(new global::Thrift.Protocol.TMessage("submitRating", global::Thrift.Protocol.TMessageType.Call, seqid_));
        submitRating_args args = new submitRating_args();
        args.Request = request;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// submitRating_result has no success field, so an empty result struct is the success case
      /// and the method simply returns.
      /// </summary>
      public void recv_submitRating()
      {
        global::Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
          global::Thrift.TApplicationException x = global::Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        submitRating_result result = new submitRating_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // Checked in order ex1 to ex4. submitRating_result.Write on the serving side emits only
        // the first one set in that order.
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
        // Falling through every check means the server reported no exception. Unlike the
        // value-returning calls, an empty reply here is not turned into MissingResult.
        return;
      }

    }

    /// <summary>
    /// Server side. It adds seven content handlers to the inherited processMap_, and each handler
    /// decodes its args, calls the ISync implementation and writes a result. Handlers take the
    /// sequence id from the request header, so each reply carries the id the client sent.
    /// </summary>
    public class Processor : JalrivikService.Processor, global::Thrift.TProcessor {
      /// <summary>
      /// Typed as the content ISync so the handlers can call the seven content methods; the same
      /// object is also passed to the base constructor.
      /// </summary>
      private ISync iface_;

      /// <summary>
      /// The base constructor runs first, then seven entries are registered. Assigning by key
      /// replaces any existing entry, so a name already present in processMap_ is routed to these
      /// handlers from then on.
      /// </summary>
      public Processor(ISync iface) : base(iface) {
        iface_ = iface;
        // Each key must equal the message name the Client writes; a mismatch turns every such call
        // into the UnknownMethod reply in Process.
        processMap_["getItem"] = getItem_Process;
        processMap_["recoverItems"] = recoverItems_Process;
        processMap_["browse"] = browse_Process;
        processMap_["getItemCounts"] = getItemCounts_Process;
        processMap_["getPreviewUrl"] = getPreviewUrl_Process;
        processMap_["getDownloadUrl"] = getDownloadUrl_Process;
        processMap_["submitRating"] = submitRating_Process;
      }

      /// <summary>
      /// Handles exactly one message per call. The new keyword hides the base Process instead of
      /// overriding it, so a call through a variable typed as JalrivikService.Processor runs the
      /// base version. Because this class lists TProcessor again in its base list, calls made
      /// through that interface map to this method.
      /// </summary>
      new public bool Process(global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        try {
          // Reads only the message header. The handler or the skip below consumes the args struct
          // and the message end.
          global::Thrift.Protocol.TMessage msg = iprot.ReadMessageBegin();
          ProcessFunction fn;
          // TryGetValue leaves fn null when the name is not registered, which selects the
          // unknown-method branch.
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null) {
            // Skips the whole args struct and closes the input message, so the stream lines up
            // with the next message even though this request is refused.
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, global::Thrift.Protocol.TType.Struct);
            iprot.ReadMessageEnd();
            global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
            // The reply reuses the request's name and SeqID with type Exception, so the client's
            // recv_ step reads a TApplicationException of type UnknownMethod. Example: a message
            // named "getItems" gets back "Invalid method name: 'getItems'".
            oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage(msg.Name, global::Thrift.Protocol.TMessageType.Exception, msg.SeqID));
            x.Write(oprot);
            oprot.WriteMessageEnd();
            oprot.Transport.Flush();
            // A reply has been written and both streams are at message boundaries, so the result
            // is true just as for a handled call.
            return true;
          }
          // The handler receives the header's sequence id so that its reply echoes it.
          fn(msg.SeqID, iprot, oprot);
        } catch (System.IO.IOException) {
          // Only an IOException, or a type derived from it, becomes false. Any other exception
          // escaping the header read or a handler propagates to the caller of Process.
          return false;
        }
        return true;
      }

      /// <summary>
      /// The getItem handler reads the args, ends the input message, calls the service, then writes
      /// either a Reply or an Exception message. The input message is fully consumed before the
      /// service runs, so a failing service call never leaves unread request bytes behind.
      /// </summary>
      public void getItem_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        getItem_args args = new getItem_args();
        args.Read(iprot);
        // Must come before any writing; the input side of this message is finished here whatever
        // the service does.
        iprot.ReadMessageEnd();
        getItem_result result = new getItem_result();
        try {
          try {
            // Assigning Success sets __isset.success even when the service returns null.
            // getItem_result.Write then omits the null value, and the client reports
            // MissingResult.
            result.Success = iface_.getItem(args.Request);
          } catch (BadRequestException ex1) {
            result.Ex1 = ex1;
          } catch (InternalErrorException ex2) {
            result.Ex2 = ex2;
          } catch (NotFoundException ex3) {
            result.Ex3 = ex3;
          } catch (PermissionDeniedException ex4) {
            result.Ex4 = ex4;
          }
          // The Reply header carries the request's seqid. This point is reached after a normal
          // return and after any of the four declared exceptions.
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getItem", global::Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (global::Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          // The message text is fixed, so the client cannot tell which exception occurred; the
          // details exist only in the console output above.
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getItem", global::Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        // Both branches meet here, so the message is closed and flushed exactly once, whether it
        // is a Reply or an Exception.
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The recoverItems handler maps only BadRequestException and InternalErrorException into the
      /// result. Any other exception from the service, such as a NotFoundException, falls into the
      /// generic branch and reaches the client as an InternalError TApplicationException.
      /// </summary>
      public void recoverItems_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        recoverItems_args args = new recoverItems_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        recoverItems_result result = new recoverItems_result();
        try {
          try {
            // A null response still sets __isset.success but is not written, so the client sees
            // MissingResult.
            result.Success = iface_.recoverItems(args.Request);
          } catch (BadRequestException ex1) {
            result.Ex1 = ex1;
          } catch (InternalErrorException ex2) {
            result.Ex2 = ex2;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("recoverItems", global::Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (global::Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("recoverItems", global::Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The browse handler follows the same read, call, reply sequence, with two declared
      /// exceptions.
      /// </summary>
      public void browse_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        browse_args args = new browse_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        browse_result result = new browse_result();
        try {
          try {
            // Whatever BrowseResponse the service returns is written as field 0, provided it is
            // not null.
            result.Success = iface_.browse(args.Request);
          } catch (BadRequestException ex1) {
            result.Ex1 = ex1;
          } catch (InternalErrorException ex2) {
            result.Ex2 = ex2;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("browse", global::Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (global::Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("browse", global::Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The getItemCounts handler follows the same sequence, with the same two declared exceptions
      /// as browse.
      /// </summary>
      public void getItemCounts_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        getItemCounts_args args = new getItemCounts_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getItemCounts_result result = new getItemCounts_result();
        try {
          try {
            // The decoded CountsRequest can be null if the client sent no field 1, because the
            // args struct is then left unset.
            result.Success = iface_.getItemCounts(args.Request);
          } catch (BadRequestException ex1) {
            result.Ex1 = ex1;
          } catch (InternalErrorException ex2) {
            result.Ex2 = ex2;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getItemCounts", global::Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (global::Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getItemCounts", global::Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The getPreviewUrl handler passes the decoded Item to the service; its reply is a string
      /// and four exceptions are declared.
      /// </summary>
      public void getPreviewUrl_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        getPreviewUrl_args args = new getPreviewUrl_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getPreviewUrl_result result = new getPreviewUrl_result();
        try {
          try {
            // A null string from the service is stored with its flag set but is not written, which
            // the client reports as MissingResult. An empty string is written and returned
            // normally.
            result.Success = iface_.getPreviewUrl(args.Item);
          } catch (BadRequestException ex1) {
            result.Ex1 = ex1;
          } catch (InternalErrorException ex2) {
            result.Ex2 = ex2;
          } catch (NotFoundException ex3) {
            result.Ex3 = ex3;
          } catch (PermissionDeniedException ex4) {
            result.Ex4 = ex4;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getPreviewUrl", global::Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (global::Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getPreviewUrl", global::Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The getDownloadUrl handler mirrors getPreviewUrl, with its own message name and result
      /// type.
      /// </summary>
      public void getDownloadUrl_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        getDownloadUrl_args args = new getDownloadUrl_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getDownloadUrl_result result = new getDownloadUrl_result();
        try {
          try {
            // As with getPreviewUrl, only a non-null string reaches the client as a value.
            result.Success = iface_.getDownloadUrl(args.Item);
          } catch (BadRequestException ex1) {
            result.Ex1 = ex1;
          } catch (InternalErrorException ex2) {
            result.Ex2 = ex2;
          } catch (NotFoundException ex3) {
            result.Ex3 = ex3;
          } catch (PermissionDeniedException ex4) {
            result.Ex4 = ex4;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getDownloadUrl", global::Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (global::Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("getDownloadUrl", global::Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The submitRating handler has no return value to store. When the service returns normally,
      /// the result struct is written with no fields and the client's recv_submitRating returns.
      /// </summary>
      public void submitRating_Process(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        submitRating_args args = new submitRating_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        submitRating_result result = new submitRating_result();
        try {
          try {
            // Only the four declared exceptions become typed result fields; any other exception is
            // reported as InternalError.
            iface_.submitRating(args.Request);
          } catch (BadRequestException ex1) {
            result.Ex1 = ex1;
          } catch (InternalErrorException ex2) {
            result.Ex2 = ex2;
          } catch (NotFoundException ex3) {
            result.Ex3 = ex3;
          } catch (PermissionDeniedException ex4) {
            result.Ex4 = ex4;
          }
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("submitRating", global::Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (global::Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          System.Console.Error.WriteLine("Error occurred in processor:");
          System.Console.Error.WriteLine(ex.ToString());
          global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage("submitRating", global::Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

    }

    /// <summary>
    /// Wire form of the getItem parameters: a struct whose only field, ID 1, holds the ItemRequest.
    /// The Client writes it and the Processor reads it, so the ID and type checked in Read must
    /// match those used in Write.
    /// </summary>
    [Serializable]
    public class getItem_args : global::Thrift.Protocol.TBase
    {
      /// <summary>
      /// Backing store for Request; it is only read or written through the property, so the isset
      /// flag stays in step.
      /// </summary>
      private Jalrivik.Model.Content.ItemRequest _request;

      /// <summary>
      /// One flag per field, all false in a freshly created struct. The property setter sets the
      /// flag, and nothing in this class clears it.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool request;
      }
      public Isset __isset = new Isset();

      public getItem_args() {
      }

      /// <summary>
      /// The setter sets the flag before storing the value, including when the value is null. Write
      /// and ToString therefore test both the flag and the value.
      /// </summary>
      public Jalrivik.Model.Content.ItemRequest Request {
        get {
          return _request;
        }
        set {
          __isset.request = true;
          this._request = value;
        }
      }

      /// <summary>
      /// Loops over fields until the Stop marker, keeping field 1 when it is a struct and skipping
      /// everything else.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        // Raises the protocol's nesting counter so the protocol can enforce its depth limit on
        // deeply nested input; the finally block lowers it again even when a read throws.
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            // Stop ends the struct. Without a Stop in the input, the loop keeps reading until the
            // protocol throws.
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                // A field 1 of another type, such as an i32, is skipped rather than parsed as an
                // ItemRequest, so Request stays unset.
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // The new ItemRequest is assigned before it is filled, so __isset.request is
                  // already true if ItemRequest.Read then throws.
                  Request = new Jalrivik.Model.Content.ItemRequest();
                  Request.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                // Unknown field IDs are consumed and dropped, so a sender whose struct has extra
                // fields can still be read.
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            // ReadFieldEnd is paired with every ReadFieldBegin, including for skipped fields.
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          // Keeps the depth counter balanced on every exit path, so an error in one struct does
          // not skew later reads on the same protocol.
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes the struct begin, the optional field 1, a Stop marker and the struct end, with the
      /// same depth bookkeeping as Read.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getItem_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Both conditions are required: a field that was never assigned and one assigned null
          // are both left out, and the reader then sees no field 1.
          if (Request != null && __isset.request) {
            field.Name = "request";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Request.Write(oprot);
            oprot.WriteFieldEnd();
          }
          // The Stop marker must come last, because Read loops until it sees one.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Produces text such as "getItem_args(Request: ...)", or "getItem_args()" when the request
      /// is unset or null; __first puts ", " before every field after the first.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getItem_args(");
        bool __first = true;
        if (Request != null && __isset.request) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Request: ");
          __sb.Append(Request== null ? "<null>" : Request.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// The getItem reply body: field 0 holds the returned Item, and fields 1 to 4 hold the four
    /// declared exceptions. Write emits at most one of them per reply.
    /// </summary>
    [Serializable]
    public class getItem_result : global::Thrift.Protocol.TBase
    {
      private Jalrivik.Model.Content.Item _success;
      private BadRequestException _ex1;
      private InternalErrorException _ex2;
      private NotFoundException _ex3;
      private PermissionDeniedException _ex4;

      /// <summary>
      /// Five independent flags. Nothing here stops several from being true at once; only Write's
      /// ordering decides what is sent.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
        public bool ex4;
      }
      public Isset __isset = new Isset();

      public getItem_result() {
      }

      /// <summary>
      /// Setting Success marks it present even for null, which is how a null return from the
      /// service becomes an empty reply.
      /// </summary>
      public Jalrivik.Model.Content.Item Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }

      public BadRequestException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }

      public InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }

      public NotFoundException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }

      public PermissionDeniedException Ex4 {
        get {
          return _ex4;
        }
        set {
          __isset.ex4 = true;
          this._ex4 = value;
        }
      }

      /// <summary>
      /// Accepts fields in any order and keeps every one that matches its ID and type. A struct
      /// carrying both field 0 and field 2 would set both flags, and recv_getItem then prefers
      /// Success.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              // Field 0 is the return value, by the usual result layout; fields 1 and up are the
              // exceptions in their declared order.
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Success = new Jalrivik.Model.Content.Item();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // Each exception object is created first and then filled from the stream, the
                  // same way as a plain struct field.
                  Ex1 = new BadRequestException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new NotFoundException();
                  Ex3.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex4 = new PermissionDeniedException();
                  Ex4.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes only one field, chosen by the else-if chain, followed by the Stop marker.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getItem_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();

          // The chain writes only the first set flag in the order success, ex1, ex2, ex3, ex4.
          // Example: after the handler catches a NotFoundException, only __isset.ex3 is true and
          // the struct contains field 3 alone.
          if (this.__isset.success) {
            // A set flag with a null value writes nothing and also keeps the later branches from
            // being tried, which produces an empty struct.
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex3) {
            if (Ex3 != null) {
              field.Name = "Ex3";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              Ex3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex4) {
            if (Ex4 != null) {
              field.Name = "Ex4";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              Ex4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          // The Stop marker is written even when no field was, so an empty result is still a
          // well-formed struct.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Lists every field whose flag is set and whose value is non-null, in ID order; for example
      /// "getItem_result(Ex3: ...)" after a NotFoundException.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getItem_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        if (Ex3 != null && __isset.ex3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex3: ");
          __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
        }
        if (Ex4 != null && __isset.ex4) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex4: ");
          __sb.Append(Ex4== null ? "<null>" : Ex4.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of the recoverItems parameters: one struct field with ID 1 that holds the
    /// RecoverItemsRequest.
    /// </summary>
    [Serializable]
    public class recoverItems_args : global::Thrift.Protocol.TBase
    {
      private RecoverItemsRequest _request;

      [Serializable]
      public struct Isset {
        public bool request;
      }
      /// <summary>
      /// A fresh Isset has request false, so a new args object writes no field until Request is
      /// assigned.
      /// </summary>
      public Isset __isset = new Isset();

      public recoverItems_args() {
      }

      /// <summary>
      /// Assigning null still marks the field present, but Write leaves it out.
      /// </summary>
      public RecoverItemsRequest Request {
        get {
          return _request;
        }
        set {
          __isset.request = true;
          this._request = value;
        }
      }

      /// <summary>
      /// Reads until Stop. A struct-typed field 1 becomes the Request, and all other fields are
      /// skipped so the stream stays aligned.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // The object is assigned before it is read, so the flag is set even if decoding
                  // the nested request fails partway.
                  Request = new RecoverItemsRequest();
                  Request.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Emits field 1 only when it is both flagged and non-null, then the Stop marker.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("recoverItems_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (Request != null && __isset.request) {
            field.Name = "request";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Request.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Text form of the args, such as "recoverItems_args(Request: ...)", or "recoverItems_args()"
      /// with nothing set.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("recoverItems_args(");
        bool __first = true;
        if (Request != null && __isset.request) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Request: ");
          __sb.Append(Request== null ? "<null>" : Request.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// The recoverItems reply body: field 0 holds the response, and fields 1 and 2 hold the only
    /// two exceptions this operation declares.
    /// </summary>
    [Serializable]
    public class recoverItems_result : global::Thrift.Protocol.TBase
    {
      private RecoverItemsResponse _success;
      private BadRequestException _ex1;
      private InternalErrorException _ex2;

      /// <summary>
      /// Three flags, matching the three fields; recv_recoverItems checks them in the order
      /// success, ex1, ex2.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public Isset __isset = new Isset();

      public recoverItems_result() {
      }

      public RecoverItemsResponse Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }

      public BadRequestException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }

      public InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }

      /// <summary>
      /// Reads fields 0 to 2 when they have struct type. IDs 3 and 4, which other results in this
      /// service use for exceptions, are skipped here as unknown.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Success = new RecoverItemsResponse();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new BadRequestException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes the first flagged field in the order success, ex1, ex2, then Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("recoverItems_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();

          // Example: the service returns a response, Success is set and written as field 0, and
          // neither exception branch is considered.
          if (this.__isset.success) {
            // A flagged but null response writes no field at all, which the client turns into
            // MissingResult.
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Appends each flagged, non-null field in ID order, separated by ", ".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("recoverItems_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of the browse parameters: the BrowseRequest as struct field 1.
    /// </summary>
    [Serializable]
    public class browse_args : global::Thrift.Protocol.TBase
    {
      private Jalrivik.Model.Content.BrowseRequest _request;

      [Serializable]
      public struct Isset {
        public bool request;
      }
      public Isset __isset = new Isset();

      public browse_args() {
      }

      /// <summary>
      /// The setter marks the field even for null; Write checks the value as well.
      /// </summary>
      public Jalrivik.Model.Content.BrowseRequest Request {
        get {
          return _request;
        }
        set {
          __isset.request = true;
          this._request = value;
        }
      }

      /// <summary>
      /// Field 1 must have struct type to be kept. Anything else is skipped, and Request is then
      /// left null for the handler.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Request = new Jalrivik.Model.Content.BrowseRequest();
                  Request.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes field 1 when it is set and non-null; otherwise only the Stop marker goes out, which
      /// the server reads as an empty args struct.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("browse_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (Request != null && __isset.request) {
            field.Name = "request";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Request.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Shows the request when present, for example "browse_args(Request: ...)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("browse_args(");
        bool __first = true;
        if (Request != null && __isset.request) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Request: ");
          __sb.Append(Request== null ? "<null>" : Request.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// The browse reply body: field 0 holds the BrowseResponse, field 1 a BadRequestException and
    /// field 2 an InternalErrorException.
    /// </summary>
    [Serializable]
    public class browse_result : global::Thrift.Protocol.TBase
    {
      private BrowseResponse _success;
      private BadRequestException _ex1;
      private InternalErrorException _ex2;

      /// <summary>
      /// Flags set only through the property setters, either by Read on the client or by the
      /// handler on the server.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public Isset __isset = new Isset();

      public browse_result() {
      }

      public BrowseResponse Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }

      public BadRequestException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }

      public InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }

      /// <summary>
      /// Reads fields 0 to 2 by ID and type and skips the rest, then closes the struct; the depth
      /// counter is restored in finally.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Success = new BrowseResponse();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new BadRequestException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes at most one field, the first flagged one in ID order, then Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("browse_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();

          // The ordering decides precedence if more than one flag were set: success is written,
          // and the exceptions are dropped.
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Text form such as "browse_result(Success: ...)" or "browse_result(Ex1: ...)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("browse_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of the getItemCounts parameters: the CountsRequest as struct field 1.
    /// </summary>
    [Serializable]
    public class getItemCounts_args : global::Thrift.Protocol.TBase
    {
      private Jalrivik.Model.Content.CountsRequest _request;

      [Serializable]
      public struct Isset {
        public bool request;
      }
      public Isset __isset = new Isset();

      public getItemCounts_args() {
      }

      /// <summary>
      /// Setting the property marks the field present; reading it never changes the flag.
      /// </summary>
      public Jalrivik.Model.Content.CountsRequest Request {
        get {
          return _request;
        }
        set {
          __isset.request = true;
          this._request = value;
        }
      }

      /// <summary>
      /// Only a struct-typed field 1 is decoded into a CountsRequest; every other field is skipped.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // The new CountsRequest is assigned before it is read, so Request is non-null
                  // and flagged even if the nested read throws.
                  Request = new Jalrivik.Model.Content.CountsRequest();
                  Request.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Emits field 1 only when flagged and non-null, then the Stop marker that ends the struct.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getItemCounts_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (Request != null && __isset.request) {
            field.Name = "request";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Request.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// For example "getItemCounts_args(Request: ...)", or "getItemCounts_args()" when nothing was
      /// assigned.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getItemCounts_args(");
        bool __first = true;
        if (Request != null && __isset.request) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Request: ");
          __sb.Append(Request== null ? "<null>" : Request.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// The getItemCounts reply body: field 0 holds the CountsResponse, and fields 1 and 2 hold the
    /// two declared exceptions.
    /// </summary>
    [Serializable]
    public class getItemCounts_result : global::Thrift.Protocol.TBase
    {
      private CountsResponse _success;
      private BadRequestException _ex1;
      private InternalErrorException _ex2;

      [Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public Isset __isset = new Isset();

      public getItemCounts_result() {
      }

      /// <summary>
      /// A null CountsResponse from the service still flips this flag, which leads to an empty
      /// reply and MissingResult on the client.
      /// </summary>
      public CountsResponse Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }

      public BadRequestException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }

      public InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }

      /// <summary>
      /// Decodes fields 0 to 2 as structs, skips anything of an unexpected type or ID, and stops at
      /// the Stop marker.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Success = new CountsResponse();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new BadRequestException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes the single chosen field and the Stop marker within the depth bookkeeping.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getItemCounts_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();

          // Example: the handler catches an InternalErrorException, so only __isset.ex2 is true
          // and field 2 is the only one written.
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Lists the flagged, non-null fields in ID order, for instance "getItemCounts_result(Ex2:
      /// ...)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getItemCounts_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of the getPreviewUrl parameters: a single Item as struct field 1, named "item" in
    /// the field header.
    /// </summary>
    [Serializable]
    public class getPreviewUrl_args : global::Thrift.Protocol.TBase
    {
      private Jalrivik.Model.Content.Item _item;

      [Serializable]
      public struct Isset {
        public bool item;
      }
      public Isset __isset = new Isset();

      public getPreviewUrl_args() {
      }

      /// <summary>
      /// The argument is an Item itself rather than a request wrapper, but it follows the same flag
      /// rule: set on assignment, even for null.
      /// </summary>
      public Jalrivik.Model.Content.Item Item {
        get {
          return _item;
        }
        set {
          __isset.item = true;
          this._item = value;
        }
      }

      /// <summary>
      /// Field 1 is kept only when its type is struct. The handler then receives the decoded Item,
      /// or null when the field was absent or skipped.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Item = new Jalrivik.Model.Content.Item();
                  Item.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes the item when flagged and non-null. The field name "item" is written with it,
      /// though Read matches by ID only.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getPreviewUrl_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // A null Item leaves the args struct empty, and the server's handler receives null.
          if (Item != null && __isset.item) {
            field.Name = "item";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Item.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Produces "getPreviewUrl_args(Item: ...)" or "getPreviewUrl_args()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getPreviewUrl_args(");
        bool __first = true;
        if (Item != null && __isset.item) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Item: ");
          __sb.Append(Item== null ? "<null>" : Item.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// The getPreviewUrl reply body: field 0 holds the string result, and fields 1 to 4 hold the
    /// four declared exceptions in the same order as getItem.
    /// </summary>
    [Serializable]
    public class getPreviewUrl_result : global::Thrift.Protocol.TBase
    {
      private string _success;
      private BadRequestException _ex1;
      private InternalErrorException _ex2;
      private NotFoundException _ex3;
      private PermissionDeniedException _ex4;

      [Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
        public bool ex4;
      }
      public Isset __isset = new Isset();

      public getPreviewUrl_result() {
      }

      /// <summary>
      /// The string setter marks the field present even for null, so a null return and an empty
      /// string differ on the wire: the first is omitted and the second is written.
      /// </summary>
      public string Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }

      public BadRequestException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }

      public InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }

      public NotFoundException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }

      public PermissionDeniedException Ex4 {
        get {
          return _ex4;
        }
        set {
          __isset.ex4 = true;
          this._ex4 = value;
        }
      }

      /// <summary>
      /// Same loop as the other results, except that field 0 is read as a string rather than a
      /// nested struct.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                // Field 0 is accepted only as a string; a field 0 of any other type is skipped and
                // the reply then counts as having no result.
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  Success = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new BadRequestException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new NotFoundException();
                  Ex3.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex4 = new PermissionDeniedException();
                  Ex4.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes the first flagged field in ID order, then Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getPreviewUrl_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();

          // Example: the service returns "", Success is set and non-null, and an empty string is
          // written as field 0; the client returns "".
          if (this.__isset.success) {
            // A null string writes nothing here, and no exception field is considered either.
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.String;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              // The string is written with the protocol's own string encoding rather than through
              // a nested Write.
              oprot.WriteString(Success);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex3) {
            if (Ex3 != null) {
              field.Name = "Ex3";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              Ex3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex4) {
            if (Ex4 != null) {
              field.Name = "Ex4";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              Ex4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// The string result is appended as it is, without quotes, for example
      /// "getPreviewUrl_result(Success: abc)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getPreviewUrl_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          // No null fallback is needed here because the surrounding test already requires a
          // non-null Success.
          __sb.Append(Success);
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        if (Ex3 != null && __isset.ex3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex3: ");
          __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
        }
        if (Ex4 != null && __isset.ex4) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex4: ");
          __sb.Append(Ex4== null ? "<null>" : Ex4.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of the getDownloadUrl parameters, with the same layout as getPreviewUrl_args: the
    /// Item as struct field 1.
    /// </summary>
    [Serializable]
    public class getDownloadUrl_args : global::Thrift.Protocol.TBase
    {
      private Jalrivik.Model.Content.Item _item;

      [Serializable]
      public struct Isset {
        public bool item;
      }
      public Isset __isset = new Isset();

      public getDownloadUrl_args() {
      }

      /// <summary>
      /// Assignment sets __isset.item. The flag alone does not make Write emit a null Item.
      /// </summary>
      public Jalrivik.Model.Content.Item Item {
        get {
          return _item;
        }
        set {
          __isset.item = true;
          this._item = value;
        }
      }

      /// <summary>
      /// Keeps a struct-typed field 1 as the Item and skips every other field until Stop.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Item = new Jalrivik.Model.Content.Item();
                  Item.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Emits field 1 only when it is flagged and non-null, then Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getDownloadUrl_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (Item != null && __isset.item) {
            field.Name = "item";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Item.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Text form: "getDownloadUrl_args(Item: ...)" when set, otherwise "getDownloadUrl_args()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getDownloadUrl_args(");
        bool __first = true;
        if (Item != null && __isset.item) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Item: ");
          __sb.Append(Item== null ? "<null>" : Item.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// The getDownloadUrl reply body: field 0 holds the string result, and fields 1 to 4 hold the
    /// four declared exceptions.
    /// </summary>
    [Serializable]
    public class getDownloadUrl_result : global::Thrift.Protocol.TBase
    {
      private string _success;
      private BadRequestException _ex1;
      private InternalErrorException _ex2;
      private NotFoundException _ex3;
      private PermissionDeniedException _ex4;

      [Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
        public bool ex4;
      }
      public Isset __isset = new Isset();

      public getDownloadUrl_result() {
      }

      /// <summary>
      /// Same rule as the preview result: null is marked but never written, while an empty string
      /// is written.
      /// </summary>
      public string Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }

      public BadRequestException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }

      public InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }

      public NotFoundException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }

      public PermissionDeniedException Ex4 {
        get {
          return _ex4;
        }
        set {
          __isset.ex4 = true;
          this._ex4 = value;
        }
      }

      /// <summary>
      /// Reads the string result and up to four exceptions by ID and type; unknown or mistyped
      /// fields are skipped.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                // A string field 0 is read directly with ReadString; no nested struct is created.
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  Success = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new BadRequestException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new NotFoundException();
                  Ex3.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex4 = new PermissionDeniedException();
                  Ex4.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes the first flagged field in the order success, ex1 to ex4, then the Stop marker.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getDownloadUrl_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();

          // Example: the handler catches a PermissionDeniedException, so only __isset.ex4 is true
          // and the chain reaches the last branch to write field 4.
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.String;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              oprot.WriteString(Success);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex3) {
            if (Ex3 != null) {
              field.Name = "Ex3";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              Ex3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex4) {
            if (Ex4 != null) {
              field.Name = "Ex4";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              Ex4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Appends each flagged, non-null field in ID order, separated by ", ".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getDownloadUrl_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        if (Ex3 != null && __isset.ex3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex3: ");
          __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
        }
        if (Ex4 != null && __isset.ex4) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex4: ");
          __sb.Append(Ex4== null ? "<null>" : Ex4.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Wire form of the submitRating parameters: the RateRequest as struct field 1.
    /// </summary>
    [Serializable]
    public class submitRating_args : global::Thrift.Protocol.TBase
    {
      private RateRequest _request;

      [Serializable]
      public struct Isset {
        public bool request;
      }
      public Isset __isset = new Isset();

      public submitRating_args() {
      }

      /// <summary>
      /// The setter marks the field present whatever value is assigned.
      /// </summary>
      public RateRequest Request {
        get {
          return _request;
        }
        set {
          __isset.request = true;
          this._request = value;
        }
      }

      /// <summary>
      /// A struct-typed field 1 becomes the RateRequest; all other fields are consumed and ignored.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Request = new RateRequest();
                  Request.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes the request as field 1 when it is flagged and non-null; a null request yields an
      /// empty struct and a null argument on the server.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("submitRating_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (Request != null && __isset.request) {
            field.Name = "request";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Request.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// For example "submitRating_args(Request: ...)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("submitRating_args(");
        bool __first = true;
        if (Request != null && __isset.request) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Request: ");
          __sb.Append(Request== null ? "<null>" : Request.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// The submitRating reply body. It has no field 0 because the operation returns nothing, and
    /// fields 1 to 4 hold the declared exceptions. An empty struct means success.
    /// </summary>
    [Serializable]
    public class submitRating_result : global::Thrift.Protocol.TBase
    {
      private BadRequestException _ex1;
      private InternalErrorException _ex2;
      private NotFoundException _ex3;
      private PermissionDeniedException _ex4;

      /// <summary>
      /// Four flags; when none is set, the reply is the bare Stop marker.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool ex1;
        public bool ex2;
        public bool ex3;
        public bool ex4;
      }
      public Isset __isset = new Isset();

      public submitRating_result() {
      }

      public BadRequestException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }

      public InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }

      public NotFoundException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }

      public PermissionDeniedException Ex4 {
        get {
          return _ex4;
        }
        set {
          __isset.ex4 = true;
          this._ex4 = value;
        }
      }

      /// <summary>
      /// The cases start at ID 1, so a field 0 in this reply would be skipped as unknown.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new BadRequestException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new NotFoundException();
                  Ex3.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex4 = new PermissionDeniedException();
                  Ex4.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes at most one exception field, chosen in ID order, followed by Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("submitRating_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();

          // Example: the service returns normally, no flag is set, every branch is passed over,
          // and only the Stop marker is written; recv_submitRating then returns.
          if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex3) {
            if (Ex3 != null) {
              field.Name = "Ex3";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              Ex3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex4) {
            if (Ex4 != null) {
              field.Name = "Ex4";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              Ex4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// With no exception set this yields "submitRating_result()"; otherwise it lists the flagged,
      /// non-null exceptions in ID order.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("submitRating_result(");
        bool __first = true;
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        if (Ex3 != null && __isset.ex3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex3: ");
          __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
        }
        if (Ex4 != null && __isset.ex4) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex4: ");
          __sb.Append(Ex4== null ? "<null>" : Ex4.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    /// <summary>
    /// The seven operations a server implementation provides and the Client implements, added to
    /// the inherited JalrivikService.ISync. The Processor calls them with the decoded arguments,
    /// which can be null when a request field was absent. Throwing one of the exceptions an
    /// operation declares sends that exception back typed; any other exception becomes
    /// InternalError, and a null return from a value-returning method becomes MissingResult on the
    /// client.
    /// </summary>
    public interface ISync : JalrivikService.ISync {
      Jalrivik.Model.Content.Item getItem(Jalrivik.Model.Content.ItemRequest request);
      RecoverItemsResponse recoverItems(RecoverItemsRequest request);
      BrowseResponse browse(Jalrivik.Model.Content.BrowseRequest request);
      CountsResponse getItemCounts(Jalrivik.Model.Content.CountsRequest request);
      string getPreviewUrl(Jalrivik.Model.Content.Item item);
      string getDownloadUrl(Jalrivik.Model.Content.Item item);
      void submitRating(RateRequest request);
    }

  }

}
