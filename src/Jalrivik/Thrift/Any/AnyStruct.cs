/*
 * Maps an empty Thrift struct to and from the wire. Write emits a header, a Stop field and the
 * struct end, so the encoding carries no values. Read accepts a struct holding any fields and
 * skips each one until Stop, so none of the incoming data is kept. Both methods count one level of
 * nesting on the protocol and release it in finally, even when an exception escapes.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Thrift.Any
{
  [Serializable]
  public class AnyStruct : TBase
  {
    public AnyStruct() {
    }

    public void Read (TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            // Holds no fields: everything is skipped, so the stream stays aligned.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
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

    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("AnyStruct");
        oprot.WriteStructBegin(struc);
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// No fields, so the output is always "AnyStruct()".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AnyStruct(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
