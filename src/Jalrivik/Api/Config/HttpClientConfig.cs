/*
 * Holds one optional map of extra API header names to values. It converts the map to and from the
 * Thrift wire format as field 1, a map from string to string. Read builds the map through the
 * ExtraApiHeaders setter, which raises __isset.extraApiHeaders. Write emits the map only when it
 * is non-null and flagged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Api.Config
{
  /// <summary>
  /// Configuration values for the HTTP client.
  /// </summary>
  [Serializable]
  public class HttpClientConfig : TBase
  {
    private Dictionary<string, string> _extraApiHeaders;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool extraApiHeaders;
    }

    public HttpClientConfig() {
    }

    public Dictionary<string, string> ExtraApiHeaders {
      get {
        return _extraApiHeaders;
      }
      set {
        __isset.extraApiHeaders = true;
        this._extraApiHeaders = value;
      }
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
            case 1:
              if (field.Type == TType.Map) {
                {
                  // Read replaces any existing map rather than merging into it. A map with a count
                  // of zero still yields an empty dictionary and sets the flag.
                  ExtraApiHeaders = new Dictionary<string, string>();
                  TMap _map167 = iprot.ReadMapBegin();
                  for( int _i168 = 0; _i168 < _map167.Count; ++_i168)
                  {
                    string _key169;
                    string _val170;
                    _key169 = iprot.ReadString();
                    _val170 = iprot.ReadString();
                    // Entries are stored through the indexer, so a repeated key overwrites the
                    // earlier value instead of throwing as Add would. Example: entries ("X-A","1")
                    // then ("X-A","2") leave one entry with value "2".
                    ExtraApiHeaders[_key169] = _val170;
                  }
                  iprot.ReadMapEnd();
                }
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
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
        TStruct struc = new TStruct("HttpClientConfig");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (ExtraApiHeaders != null && __isset.extraApiHeaders) {
          field.Name = "extraApiHeaders";
          field.Type = TType.Map;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The map header carries both element types and the entry count. Read relies on the
            // count to know how many key/value pairs follow.
            oprot.WriteMapBegin(new TMap(TType.String, TType.String, ExtraApiHeaders.Count));
            // Entries are written in the dictionary's enumeration order, which Dictionary does not
            // define. Two maps with equal contents may therefore serialize their pairs in
            // different orders.
            foreach (string _iter171 in ExtraApiHeaders.Keys)
            {
              oprot.WriteString(_iter171);
              oprot.WriteString(ExtraApiHeaders[_iter171]);
            }
            oprot.WriteMapEnd();
          }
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

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("HttpClientConfig(");
      bool __first = true;
      if (ExtraApiHeaders != null && __isset.extraApiHeaders) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ExtraApiHeaders: ");
        __sb.Append(ExtraApiHeaders);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
