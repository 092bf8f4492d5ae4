/*
 * Pairs an optional Item record (field 1) with an optional Player record (field 2) and converts
 * the pair to and from a Thrift protocol. Setters raise flags in __isset, and Read fills fields by
 * numeric ID through those setters. Write and ToString include a field only when its flag is set
 * and its value is non-null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen.Item
{
  [Serializable]
  public partial class ItemResponse : TBase
  {
    private global::Jalrivik.Belberen.Item.Item _item;
    private global::Jalrivik.Belberen.Player.Player _player;

    public global::Jalrivik.Belberen.Item.Item Item
    {
      get
      {
        return _item;
      }
      set
      {
        __isset.item = true;
        this._item = value;
      }
    }

    public global::Jalrivik.Belberen.Player.Player Player
    {
      get
      {
        return _player;
      }
      set
      {
        __isset.player = true;
        this._player = value;
      }
    }


    /// <summary>
    /// All flags are false on a new instance and are never cleared here. An instance that was never
    /// assigned writes an empty struct containing only Stop.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool item;
      public bool player;
    }

    public ItemResponse() {
    }

    /// <summary>
    /// Reads fields until Stop. A field with the wrong wire type or an unknown ID is skipped, and
    /// fields missing from the stream keep their prior values and flags.
    /// </summary>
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
              if (field.Type == TType.Struct) {
                // The new Item is assigned, and so flagged, before its own Read runs. A failure
                // there leaves a flagged, partly filled object.
                Item = new global::Jalrivik.Belberen.Item.Item();
                Item.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Player = new global::Jalrivik.Belberen.Player.Player();
                Player.Read(iprot);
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

    /// <summary>
    /// Writes item, then player, each only when non-null and flagged, then the Stop marker that
    /// ends the reader's loop. The finally restores the recursion counter even if a nested Write
    /// throws.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("ItemResponse");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Item != null && __isset.item) {
          field.Name = "item";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Item.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Player != null && __isset.player) {
          field.Name = "player";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Player.Write(oprot);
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
      StringBuilder __sb = new StringBuilder("ItemResponse(");
      // Prints "ItemResponse(Player: …)" when only Player is present, and __first keeps the comma
      // off the front.
      bool __first = true;
      if (Item != null && __isset.item) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Item: ");
        __sb.Append(Item== null ? "<null>" : Item.ToString());
      }
      if (Player != null && __isset.player) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Player: ");
        __sb.Append(Player== null ? "<null>" : Player.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
