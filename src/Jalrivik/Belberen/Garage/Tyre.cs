/*
 * Pairs an optional sprite with an optional tyre configuration and converts both to and from
 * Thrift fields 1 and 2. Each setter flags its field in __isset. Write walks the fields in ID
 * order, emits only those that are flagged and non-null, then writes the stop marker. Read accepts
 * the fields in any order and hands each nested struct its own Read. Fields with the wrong wire
 * type or an unknown ID are skipped, leaving the matching property untouched.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen.Garage
{
  [Serializable]
  public partial class Tyre : TBase
  {
    private global::Jalrivik.Belberen.Common.SpriteResource _sprite;
    private global::Jalrivik.Belberen.Garage.TyreConfig _tyreConfig;

    public global::Jalrivik.Belberen.Common.SpriteResource Sprite
    {
      get
      {
        return _sprite;
      }
      set
      {
        __isset.sprite = true;
        this._sprite = value;
      }
    }

    public global::Jalrivik.Belberen.Garage.TyreConfig TyreConfig
    {
      get
      {
        return _tyreConfig;
      }
      set
      {
        __isset.tyreConfig = true;
        this._tyreConfig = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool sprite;
      public bool tyreConfig;
    }

    public Tyre() {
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
              if (field.Type == TType.Struct) {
                Sprite = new global::Jalrivik.Belberen.Common.SpriteResource();
                Sprite.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              // Field 2 is handled independently of field 1, so input carrying only the
              // configuration leaves Sprite and its flag as they were.
              if (field.Type == TType.Struct) {
                TyreConfig = new global::Jalrivik.Belberen.Garage.TyreConfig();
                TyreConfig.Read(iprot);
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
        TStruct struc = new TStruct("Tyre");
        oprot.WriteStructBegin(struc);
        // One TField is reused for both fields; each block sets Name, Type and ID before its
        // WriteFieldBegin, so a block that left one out would carry over the previous field's
        // value.
        TField field = new TField();
        if (Sprite != null && __isset.sprite) {
          field.Name = "sprite";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Sprite.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // A flag alone is not enough here; a TyreConfig assigned null is flagged but still
        // skipped.
        if (TyreConfig != null && __isset.tyreConfig) {
          field.Name = "tyreConfig";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          TyreConfig.Write(oprot);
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
      StringBuilder __sb = new StringBuilder("Tyre(");
      bool __first = true;
      if (Sprite != null && __isset.sprite) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Sprite: ");
        __sb.Append(Sprite== null ? "<null>" : Sprite.ToString());
      }
      if (TyreConfig != null && __isset.tyreConfig) {
        // Example: with only TyreConfig set, __first is still true at this point, so no comma is
        // added and the result is "Tyre(TyreConfig: " followed by the config's own text and ")".
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TyreConfig: ");
        __sb.Append(TyreConfig== null ? "<null>" : TyreConfig.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
