/*
 * Moves an AppStoreRule with no fields over a Thrift protocol. Read keeps reading field headers,
 * skips each one regardless of its ID, and ends at Stop. Write emits only the struct frame and a
 * Stop marker, so every instance goes onto the wire empty.
 */
namespace Jalrivik.Model.Rule {

  [global::System.Serializable]
  public class AppStoreRule : global::Thrift.Protocol.TBase
  {
    public AppStoreRule() {
    }

    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      // The increment sits before the try so the finally undoes it exactly once, including when
      // skipping a malformed field throws.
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
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("AppStoreRule");
        oprot.WriteStructBegin(struc);
        // The Stop marker is written at once because there is no field to send; a reader needs it
        // to find the struct's end.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AppStoreRule(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
