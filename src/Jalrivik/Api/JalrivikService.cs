/*
 * Provides the base pieces that service classes build on: the empty ISync interface; a Client that
 * only stores its input and output protocols plus a sequence number starting at 0; and a Processor
 * that routes each incoming message by name through processMap_. The map starts empty and the
 * Processor constructor ignores its argument, so every call is answered as an unknown method
 * unless a subclass registers entries.
 */
namespace Jalrivik.Api {
  /// <summary>
  /// Base Jalrivik service: BelberenService and ContentService extend its ISync, Client and Processor.
  /// </summary>
  public class JalrivikService {
    public interface ISync {
    }

    public class Client : ISync {
      protected global::Thrift.Protocol.TProtocol iprot_;
      protected global::Thrift.Protocol.TProtocol oprot_;
      protected int seqid_;

      public Client(global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        iprot_ = iprot;
        oprot_ = oprot;
      }
    }

    public class Processor : global::Thrift.TProcessor {
      public Processor(ISync iface)
      {
      }

      protected delegate void ProcessFunction(int seqid, global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot);
      protected global::System.Collections.Generic.Dictionary<string, ProcessFunction> processMap_ = new global::System.Collections.Generic.Dictionary<string, ProcessFunction>();

      public bool Process(global::Thrift.Protocol.TProtocol iprot, global::Thrift.Protocol.TProtocol oprot)
      {
        try
        {
          global::Thrift.Protocol.TMessage msg = iprot.ReadMessageBegin();
          ProcessFunction fn;
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null) {
            // Consumes the unknown call's argument struct and the message end first, so the input
            // is positioned at the next message before the reply goes out.
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, global::Thrift.Protocol.TType.Struct);
            iprot.ReadMessageEnd();
            global::Thrift.TApplicationException x = new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
            // The reply reuses the request's name and SeqID, which lets the caller match the
            // exception to its call.
            oprot.WriteMessageBegin(new global::Thrift.Protocol.TMessage(msg.Name, global::Thrift.Protocol.TMessageType.Exception, msg.SeqID));
            x.Write(oprot);
            oprot.WriteMessageEnd();
            oprot.Transport.Flush();
            return true;
          }
          fn(msg.SeqID, iprot, oprot);
        }
        catch (global::System.IO.IOException)
        {
          // Only an IOException ends processing with false; any other exception leaves this method
          // uncaught.
          return false;
        }
        return true;
      }
    }
  }
}
