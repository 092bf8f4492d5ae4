/*
 * Describes a vehicle body as one string and seven doubles, and moves it to and from a Thrift
 * protocol stream under field IDs 1 through 8, in the order the fields are declared. Each setter
 * flags its field in __isset; Read assigns through the setters, and Write and ToString consider
 * only flagged fields. The string must also be non-null to be written or printed, while the
 * doubles need only their flag. The struct can stand alone or be nested as field 1 of
 * BaseVehicleConfig, whose Read and Write call into this one.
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
  public partial class BaseVehicleBodyConfig : TBase
  {
    /// <summary>
    /// Field 1 on the wire, and the only reference-typed member, so it alone has a null case.
    /// </summary>
    private string _chassisSpritePath;
    /// <summary>
    /// Fields 2 through 8 follow in declaration order: mass 2, gravityScale 3, angularDrag 4,
    /// dragBase 5, dragCoefficient 6, centerOfGravityX 7, centerOfGravityY 8.
    /// </summary>
    private double _mass;
    private double _gravityScale;
    private double _angularDrag;
    private double _dragBase;
    private double _dragCoefficient;
    private double _centerOfGravityX;
    private double _centerOfGravityY;

    public string ChassisSpritePath
    {
      get
      {
        return _chassisSpritePath;
      }
      // Assigning null still sets the flag, yet Write and ToString skip the field because they
      // also test for null, so null and unset look the same on the wire.
      set
      {
        __isset.chassisSpritePath = true;
        this._chassisSpritePath = value;
      }
    }

    public double Mass
    {
      get
      {
        return _mass;
      }
      set
      {
        __isset.mass = true;
        this._mass = value;
      }
    }

    public double GravityScale
    {
      get
      {
        return _gravityScale;
      }
      set
      {
        __isset.gravityScale = true;
        this._gravityScale = value;
      }
    }

    public double AngularDrag
    {
      get
      {
        return _angularDrag;
      }
      set
      {
        __isset.angularDrag = true;
        this._angularDrag = value;
      }
    }

    public double DragBase
    {
      get
      {
        return _dragBase;
      }
      set
      {
        __isset.dragBase = true;
        this._dragBase = value;
      }
    }

    public double DragCoefficient
    {
      get
      {
        return _dragCoefficient;
      }
      set
      {
        __isset.dragCoefficient = true;
        this._dragCoefficient = value;
      }
    }

    public double CenterOfGravityX
    {
      get
      {
        return _centerOfGravityX;
      }
      set
      {
        __isset.centerOfGravityX = true;
        this._centerOfGravityX = value;
      }
    }

    public double CenterOfGravityY
    {
      get
      {
        return _centerOfGravityY;
      }
      set
      {
        __isset.centerOfGravityY = true;
        this._centerOfGravityY = value;
      }
    }


    /// <summary>
    /// A double that is never assigned stays at 0.0 and is omitted, whereas assigning 0.0 makes it
    /// written. The field is public, so callers can clear a flag to drop a field from output
    /// without touching its value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool chassisSpritePath;
      public bool mass;
      public bool gravityScale;
      public bool angularDrag;
      public bool dragBase;
      public bool dragCoefficient;
      public bool centerOfGravityX;
      public bool centerOfGravityY;
    }

    public BaseVehicleBodyConfig() {
    }

    /// <summary>
    /// Works for both top-level and nested use: BaseVehicleConfig constructs a fresh instance and
    /// hands it the same protocol, so reading stops at this struct's own Stop marker.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Balanced by the decrement in finally, even if a read throws partway.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          // Loops until the Stop marker; because dispatch is by ID, field order on the wire does
          // not matter, and a repeated ID keeps the last value read.
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String) {
                ChassisSpritePath = iprot.ReadString();
              } else { 
                // A matching ID with the wrong wire type is skipped instead of read, so the
                // property keeps its earlier value and flag.
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Double) {
                Mass = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Double) {
                GravityScale = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Double) {
                AngularDrag = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Double) {
                DragBase = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Double) {
                DragCoefficient = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Double) {
                CenterOfGravityX = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.Double) {
                CenterOfGravityY = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // IDs outside 1 to 8 are skipped entirely, letting data that carries extra fields
            // still load.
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
        TStruct struc = new TStruct("BaseVehicleBodyConfig");
        oprot.WriteStructBegin(struc);
        // Reused for every field header; each block resets Name, Type and ID before
        // WriteFieldBegin.
        TField field = new TField();
        // Example: with ChassisSpritePath = null and Mass = 2.5 set, only field 2 is emitted,
        // followed by the Stop marker.
        if (ChassisSpritePath != null && __isset.chassisSpritePath) {
          field.Name = "chassisSpritePath";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ChassisSpritePath);
          oprot.WriteFieldEnd();
        }
        if (__isset.mass) {
          field.Name = "mass";
          field.Type = TType.Double;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Mass);
          oprot.WriteFieldEnd();
        }
        if (__isset.gravityScale) {
          field.Name = "gravityScale";
          field.Type = TType.Double;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(GravityScale);
          oprot.WriteFieldEnd();
        }
        if (__isset.angularDrag) {
          field.Name = "angularDrag";
          field.Type = TType.Double;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(AngularDrag);
          oprot.WriteFieldEnd();
        }
        if (__isset.dragBase) {
          field.Name = "dragBase";
          field.Type = TType.Double;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(DragBase);
          oprot.WriteFieldEnd();
        }
        if (__isset.dragCoefficient) {
          field.Name = "dragCoefficient";
          field.Type = TType.Double;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(DragCoefficient);
          oprot.WriteFieldEnd();
        }
        if (__isset.centerOfGravityX) {
          field.Name = "centerOfGravityX";
          field.Type = TType.Double;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(CenterOfGravityX);
          oprot.WriteFieldEnd();
        }
        if (__isset.centerOfGravityY) {
          field.Name = "centerOfGravityY";
          field.Type = TType.Double;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(CenterOfGravityY);
          oprot.WriteFieldEnd();
        }
        // The Stop marker is what ends the reader's field loop.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("BaseVehicleBodyConfig(");
      // Prepends ", " before every entry except the first, giving for example
      // "BaseVehicleBodyConfig(Mass: 2.5, GravityScale: 1)".
      bool __first = true;
      if (ChassisSpritePath != null && __isset.chassisSpritePath) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ChassisSpritePath: ");
        __sb.Append(ChassisSpritePath);
      }
      if (__isset.mass) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Mass: ");
        // Appending a double formats it with the current culture, so 2.5 can print as 2,5.
        __sb.Append(Mass);
      }
      if (__isset.gravityScale) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("GravityScale: ");
        __sb.Append(GravityScale);
      }
      if (__isset.angularDrag) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AngularDrag: ");
        __sb.Append(AngularDrag);
      }
      if (__isset.dragBase) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DragBase: ");
        __sb.Append(DragBase);
      }
      if (__isset.dragCoefficient) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DragCoefficient: ");
        __sb.Append(DragCoefficient);
      }
      if (__isset.centerOfGravityX) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CenterOfGravityX: ");
        __sb.Append(CenterOfGravityX);
      }
      if (__isset.centerOfGravityY) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CenterOfGravityY: ");
        __sb.Append(CenterOfGravityY);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
