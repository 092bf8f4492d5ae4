/*
 * Carries one optional nested color value and moves it to and from a Thrift protocol. The
 * PaintColor setter marks the field present in __isset. Write emits the field only when it is both
 * marked and non-null. Read fills it by building a new color and letting that object read its own
 * fields. A fresh instance has no flags set, so writing it produces an empty struct holding just
 * the stop marker.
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
  public partial class PaintJob : TBase
  {
    private global::Jalrivik.Belberen.Common.RGBColor _paintColor;

    public global::Jalrivik.Belberen.Common.RGBColor PaintColor
    {
      get
      {
        return _paintColor;
      }
      set
      {
        // The flag is raised before the value is stored and is raised for any value, so even an
        // explicit null counts as set; Write and ToString still drop it because they also test for
        // null.
        __isset.paintColor = true;
        this._paintColor = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool paintColor;
    }

    public PaintJob() {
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
                // A new instance is built for each field-1 entry, so a repeated field replaces the
                // earlier color rather than merging into it.
                PaintColor = new global::Jalrivik.Belberen.Common.RGBColor();
                PaintColor.Read(iprot);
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
        TStruct struc = new TStruct("PaintJob");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (PaintColor != null && __isset.paintColor) {
          field.Name = "paintColor";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          PaintColor.Write(oprot);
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
      StringBuilder __sb = new StringBuilder("PaintJob(");
      bool __first = true;
      if (PaintColor != null && __isset.paintColor) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PaintColor: ");
        __sb.Append(PaintColor== null ? "<null>" : PaintColor.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
