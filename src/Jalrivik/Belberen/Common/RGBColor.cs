/*
 * Holds one color as three double channels and moves it to and from a Thrift protocol stream. Each
 * property setter also raises a matching flag in __isset. Write emits only flagged channels, and
 * ToString prints only those, so an unassigned channel stays absent rather than being sent as 0.
 * Read fills channels through the same setters, so any channel found in the input becomes flagged
 * and survives a later Write.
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
  public partial class RGBColor : TBase
  {
    private double _r;
    private double _g;
    private double _b;

    public double R
    {
      get
      {
        return _r;
      }
      set
      {
        __isset.r = true;
        this._r = value;
      }
    }

    public double G
    {
      get
      {
        return _g;
      }
      set
      {
        __isset.g = true;
        this._g = value;
      }
    }

    public double B
    {
      get
      {
        return _b;
      }
      set
      {
        __isset.b = true;
        this._b = value;
      }
    }


    /// <summary>
    /// Tracks which channels have been assigned. Clearing a flag here hides that channel from Write
    /// and ToString without resetting its value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool r;
      public bool g;
      public bool b;
    }

    public RGBColor() {
    }

    public void Read (TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        // Reads fields until the Stop marker, and they may arrive in any order. An ID other than
        // 1, 2 or 3 is skipped, and so is a known ID whose type is not double, so the rest of the
        // struct still parses.
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.Double) {
                R = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Double) {
                G = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Double) {
                B = iprot.ReadDouble();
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
        // Runs even when a read throws, so the protocol's depth count drops back to where it was
        // before this struct.
        iprot.DecrementRecursionDepth();
      }
    }

    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("RGBColor");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Example: with only R = 1 set, the struct body holds field 1 as a double and then the
        // stop marker; G and B are left out.
        if (__isset.r) {
          field.Name = "r";
          field.Type = TType.Double;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(R);
          oprot.WriteFieldEnd();
        }
        if (__isset.g) {
          field.Name = "g";
          field.Type = TType.Double;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(G);
          oprot.WriteFieldEnd();
        }
        if (__isset.b) {
          field.Name = "b";
          field.Type = TType.Double;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(B);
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
      // With only R = 1 and B = 2 set, the result is "RGBColor(R: 1, B: 2)". __first keeps the
      // separator off the first printed channel.
      StringBuilder __sb = new StringBuilder("RGBColor(");
      bool __first = true;
      if (__isset.r) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("R: ");
        __sb.Append(R);
      }
      if (__isset.g) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("G: ");
        __sb.Append(G);
      }
      if (__isset.b) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("B: ");
        __sb.Append(B);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
