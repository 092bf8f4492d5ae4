/*
 * Represents BrowseResponse as an empty Thrift struct, written with fully qualified global:: names
 * so it needs no using directives. Read consumes one struct from the protocol without keeping
 * anything, so a reply that carries fields is still parsed; Write produces a struct with no
 * fields. Both keep the protocol's recursion depth balanced through finally, and ToString gives
 * the constant "BrowseResponse()".
 */
namespace Jalrivik.Api.Content {

  [global::System.Serializable]
  public class BrowseResponse : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    public BrowseResponse() {
    }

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
            // Holds no fields: everything is skipped, so the stream stays aligned.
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

    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("BrowseResponse");
        oprot.WriteStructBegin(struc);
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BrowseResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
