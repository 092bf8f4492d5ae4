/*
 * Carries an optional list of player connections and serializes it with Thrift as list field 1 of
 * a struct. The setter raises an isset flag. Write emits the list only when it is non-null and
 * flagged, as a list header of struct type and count followed by each element's own Write. Read
 * rebuilds the list by calling Read on a fresh PlayerConnection for each entry the header counts,
 * so nested elements are parsed by their own type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen.Player
{
  [Serializable]
  public partial class SocialConnections : TBase
  {
    private List<global::Jalrivik.Belberen.Player.PlayerConnection> _connections;

    public List<global::Jalrivik.Belberen.Player.PlayerConnection> Connections
    {
      get
      {
        return _connections;
      }
      set
      {
        __isset.connections = true;
        this._connections = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool connections;
    }

    public SocialConnections() {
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
              if (field.Type == TType.List) {
                {
                  // A new list replaces any earlier one each time field 1 arrives, so a repeated
                  // field keeps only its last occurrence. An empty list header still leaves a
                  // non-null, empty, flagged list.
                  Connections = new List<global::Jalrivik.Belberen.Player.PlayerConnection>();
                  TList _list0 = iprot.ReadListBegin();
                  // The loop trusts the count in the list header: a header announcing 3 reads
                  // exactly three nested structs, each consumed by that element's Read call.
                  for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                  {
                    global::Jalrivik.Belberen.Player.PlayerConnection _elem2;
                    _elem2 = new global::Jalrivik.Belberen.Player.PlayerConnection();
                    _elem2.Read(iprot);
                    Connections.Add(_elem2);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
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
        TStruct struc = new TStruct("SocialConnections");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Connections != null && __isset.connections) {
          field.Name = "connections";
          field.Type = TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The header announces Connections.Count before any element is written, so the list
            // must not change while the foreach runs, or the foreach throws.
            oprot.WriteListBegin(new TList(TType.Struct, Connections.Count));
            foreach (global::Jalrivik.Belberen.Player.PlayerConnection _iter3 in Connections)
            {
              _iter3.Write(oprot);
            }
            oprot.WriteListEnd();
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
      StringBuilder __sb = new StringBuilder("SocialConnections(");
      bool __first = true;
      if (Connections != null && __isset.connections) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Connections: ");
        // Appending the list object uses List's own ToString, which gives its type name rather
        // than its elements.
        __sb.Append(Connections);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
