/*
 * Wraps one optional colour value as a one-field Thrift struct under field ID 1. Assigning Color
 * marks __isset.color, and Write and ToString both need that flag plus a non-null value. Read
 * creates a fresh colour object for field 1 and lets it consume its own nested fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen.Outfit
{
  [Serializable]
  public partial class HeroTint : TBase
  {
    private global::Jalrivik.Belberen.Common.RGBColor _color;

    public global::Jalrivik.Belberen.Common.RGBColor Color
    {
      get
      {
        return _color;
      }
      set
      {
        __isset.color = true;
        this._color = value;
      }
    }


    /// <summary>
    /// Read never resets these flags. If this object is reused and Color was already set, the old
    /// colour stays when incoming data has no field 1.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool color;
    }

    public HeroTint() {
    }

    public void Read (TProtocol iprot)
    {
      // Counts one more nesting level. The Thrift protocol throws once the count passes its limit,
      // which bounds how deeply nested structs can go.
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
                Color = new global::Jalrivik.Belberen.Common.RGBColor();
                Color.Read(iprot);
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
        TStruct struc = new TStruct("HeroTint");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Color != null && __isset.color) {
          field.Name = "color";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Color.Write(oprot);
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
      // Produces "HeroTint()" when the colour is unset or null. Otherwise it produces
      // "HeroTint(Color: " plus the colour's own ToString and a closing parenthesis.
      StringBuilder __sb = new StringBuilder("HeroTint(");
      bool __first = true;
      if (Color != null && __isset.color) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Color: ");
        __sb.Append(Color== null ? "<null>" : Color.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
