/*
 * Models PermissionDeniedException as an empty Thrift struct that can also be thrown. Reading
 * skips each incoming field by its wire type until the stop marker, then closes the struct;
 * writing sends just the stop marker inside struct framing. When ApiClient hands such an exception
 * to DeliverException, the walk tries PermissionDeniedException, then TException, then Exception.
 * ToString always returns "PermissionDeniedException()".
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Api
{
  [Serializable]
  public partial class PermissionDeniedException : TException, TBase
  {
    public PermissionDeniedException() {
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
        TStruct struc = new TStruct("PermissionDeniedException");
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
      StringBuilder __sb = new StringBuilder("PermissionDeniedException(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
