/*
 * Holds an optional sprite reference and serializes it with Thrift under field ID 1. Assigning
 * Sprite records presence in __isset, and Write outputs the field only when it is marked and
 * non-null. Read rebuilds the sprite from a nested struct and skips a field 1 of any other type,
 * as well as unknown IDs. Read never clears flags, so fields absent from the input keep whatever
 * the object held before.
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
  public partial class Rim : TBase
  {
    private global::Jalrivik.Belberen.Common.SpriteResource _sprite;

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


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool sprite;
    }

    public Rim() {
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
          // The stop marker ends the field list; every other field, known or not, is followed by
          // ReadFieldEnd below.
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
        // Runs in finally so the depth raised on entry is lowered again even when a nested read
        // throws.
        iprot.DecrementRecursionDepth();
      }
    }

    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("Rim");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Sprite != null && __isset.sprite) {
          field.Name = "sprite";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Sprite.Write(oprot);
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
      StringBuilder __sb = new StringBuilder("Rim(");
      bool __first = true;
      // With only one field the separator check never fires; an unset or null sprite yields just
      // "Rim()".
      if (Sprite != null && __isset.sprite) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Sprite: ");
        __sb.Append(Sprite== null ? "<null>" : Sprite.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
