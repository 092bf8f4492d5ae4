/*
 * Reads and writes an empty Thrift struct. Every incoming field is skipped until the stop marker.
 * Output is a header, a stop marker and an end. ToString shows just the type name in parentheses.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Model.Config
{
  [Serializable]
  public class AnalyticsConfig : TBase
  {
    public AnalyticsConfig() {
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
          // For an empty incoming struct this marker arrives first, and the loop exits without
          // skipping anything.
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
      // The increment here and the decrement in finally keep the output protocol's depth count
      // balanced across exceptions.
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("AnalyticsConfig");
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
      StringBuilder __sb = new StringBuilder("AnalyticsConfig(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
