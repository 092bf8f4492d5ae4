/*
 * Carries a map from content type to an integer count and converts it to and from a Thrift
 * protocol stream. The CountByCtype setter raises the matching __isset flag. Read fills the map
 * through that setter, and Write and ToString emit the field only when the flag is set and the map
 * is non-null, so an instance built by Read writes back the map it read.
 */
using UnityEngine;

namespace Jalrivik.Api.Content {
[global::System.Serializable]
public class CountsResponse : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
    private global::System.Collections.Generic.Dictionary<ContentType, int> _countByCtype;

    /// <summary>
    /// Holds one presence flag per field. The property setter sets the flag even when the assigned
    /// value is null, and nothing here clears it.
    /// </summary>
    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
        public bool countByCtype;
    }

    public CountsResponse() {
    }

    public global::System.Collections.Generic.Dictionary<ContentType, int> CountByCtype {
        get {
            return _countByCtype;
        }
        set {
            __isset.countByCtype = true;
            this._countByCtype = value;
        }
    }

    /// <summary>
    /// Reads fields until a Stop marker. An unknown ID, or an ID 1 field of any type other than
    /// Map, is skipped rather than rejected and leaves CountByCtype untouched.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
        // Lets the protocol track nesting depth; the finally block undoes the increment even when
        // reading throws.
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
                        if (field.Type == global::Thrift.Protocol.TType.Map) {
                            {
                                // A fresh dictionary replaces any earlier one, so a repeated field
                                // 1 keeps only the last map's entries.
                                CountByCtype = new global::System.Collections.Generic.Dictionary<ContentType, int>();
                                global::Thrift.Protocol.TMap _map0 = iprot.ReadMapBegin();
                                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                                {
                                    ContentType _key2;
                                    int _val3;
                                    // The int is cast to ContentType without a range check, so a
                                    // value with no named member still becomes a key. A key seen
                                    // twice keeps the later count.
                                    _key2 = (ContentType)iprot.ReadI32();
                                    _val3 = iprot.ReadI32();
                                    CountByCtype[_key2] = _val3;
                                }
                                iprot.ReadMapEnd();
                            }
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

    public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
            global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("CountsResponse");
            oprot.WriteStructBegin(struc);
            global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
            // A set flag alone is not enough: a null map omits the field entirely rather than
            // writing an empty map.
            if (CountByCtype != null && __isset.countByCtype) {
                field.Name = "countByCtype";
                field.Type = global::Thrift.Protocol.TType.Map;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                {
                    // The header declares I32 keys and values plus the entry count. Two entries
                    // produce this header followed by four I32 values, key then count for each, in
                    // the dictionary's enumeration order.
                    oprot.WriteMapBegin(new global::Thrift.Protocol.TMap(global::Thrift.Protocol.TType.I32, global::Thrift.Protocol.TType.I32, CountByCtype.Count));
                    foreach (ContentType _iter4 in CountByCtype.Keys)
                    {
                        oprot.WriteI32((int)_iter4);
                        oprot.WriteI32(CountByCtype[_iter4]);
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
        global::System.Text.StringBuilder __sb = new global::System.Text.StringBuilder("CountsResponse(");
        bool __first = true;
        if (CountByCtype != null && __isset.countByCtype) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("CountByCtype: ");
            // Appends the dictionary's own ToString text, which is its type name rather than its
            // entries.
            __sb.Append(CountByCtype);
        }
        __sb.Append(")");
        return __sb.ToString();
    }

}
}
