/*
 * Carries two integers, a double named Quality and a ScreenshotFormat, and moves them through a
 * Thrift protocol. Setters flag each member in __isset, and Read assigns through those setters.
 * Write emits only flagged members, using field IDs 1 to 4, and ToString lists only flagged
 * members. A member left unassigned keeps its default and is omitted on the wire, so its flag
 * stays false when the struct is read back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen.Common
{
  [Serializable]
  public partial class ScreenshotConfig : TBase
  {
    private int _x;
    private int _y;
    private double _quality;
    private global::Jalrivik.Belberen.Common.ScreenshotFormat _format;

    public int X
    {
      get
      {
        return _x;
      }
      set
      {
        __isset.x = true;
        this._x = value;
      }
    }

    public int Y
    {
      get
      {
        return _y;
      }
      set
      {
        __isset.y = true;
        this._y = value;
      }
    }

    public double Quality
    {
      get
      {
        return _quality;
      }
      set
      {
        __isset.quality = true;
        this._quality = value;
      }
    }

    public global::Jalrivik.Belberen.Common.ScreenshotFormat Format
    {
      get
      {
        return _format;
      }
      set
      {
        __isset.format = true;
        this._format = value;
      }
    }


    /// <summary>
    /// Holds one flag per member, raised by the setters. Write and ToString consult only these
    /// flags, so a member set to 0 is still sent while an unassigned one is not.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool x;
      public bool y;
      public bool quality;
      public bool format;
    }

    public ScreenshotConfig() {
    }

    public void Read (TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        // Loops until the Stop marker. An unknown ID, or a known ID whose wire type does not
        // match, is skipped and leaves that member and its flag untouched.
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.I32) {
                X = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                Y = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Double) {
                Quality = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              // The format travels as a 32-bit integer and is cast straight to the enum. A number
              // with no named member is kept as that number rather than rejected.
              if (field.Type == TType.I32) {
                Format = (global::Jalrivik.Belberen.Common.ScreenshotFormat)iprot.ReadI32();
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
        // Sits in finally so the depth count is restored even if a field read throws.
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Mirrors Read: each flagged member goes out with the same ID and type that Read expects, so
    /// output from here reads back into the same set of flags.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("ScreenshotConfig");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.x) {
          field.Name = "x";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(X);
          oprot.WriteFieldEnd();
        }
        if (__isset.y) {
          field.Name = "y";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Y);
          oprot.WriteFieldEnd();
        }
        if (__isset.quality) {
          field.Name = "quality";
          field.Type = TType.Double;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Quality);
          oprot.WriteFieldEnd();
        }
        if (__isset.format) {
          field.Name = "format";
          field.Type = TType.I32;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          // Writes the enum's underlying integer, the same form that Read casts back from.
          oprot.WriteI32((int)Format);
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
      // With X = 10 and nothing else assigned, this yields "ScreenshotConfig(X: 10)". An enum
      // value with no name prints as its number.
      StringBuilder __sb = new StringBuilder("ScreenshotConfig(");
      bool __first = true;
      if (__isset.x) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("X: ");
        __sb.Append(X);
      }
      if (__isset.y) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Y: ");
        __sb.Append(Y);
      }
      if (__isset.quality) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Quality: ");
        __sb.Append(Quality);
      }
      if (__isset.format) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Format: ");
        __sb.Append(Format);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
