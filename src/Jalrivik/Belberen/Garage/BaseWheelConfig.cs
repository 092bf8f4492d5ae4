/*
 * Describes one wheel: three sprite path strings, an X and Y position, a radius, mass, gravity
 * scale, two drag values and three suspension values. It moves these to and from a Thrift protocol
 * stream under field IDs 1 through 13 in declaration order. Every setter marks its field in
 * __isset, and Read fills properties through those setters. Write and ToString emit only marked
 * fields, with the three strings also needing to be non-null. BaseVehicleConfig uses this struct
 * for both its front and rear wheels, creating a new instance for each and calling Read on it.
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
  public partial class BaseWheelConfig : TBase
  {
    /// <summary>
    /// Fields 1 to 3 are the strings; these are the only members with a null case, and null is
    /// written the same as unset.
    /// </summary>
    private string _wheelSpritePath;
    private string _rimSpritePath;
    private string _strutSpritePath;
    /// <summary>
    /// The doubles take IDs 4 through 13 in the order declared here, from positionX at 4 to
    /// suspensionFrequency at 13. The IDs are fixed in Read and Write, so reordering these
    /// declarations does not renumber them.
    /// </summary>
    private double _positionX;
    private double _positionY;
    private double _radius;
    private double _mass;
    private double _gravityScale;
    private double _angularDrag;
    private double _linearDrag;
    private double _suspensionDamping;
    private double _suspensionAngle;
    private double _suspensionFrequency;

    public string WheelSpritePath
    {
      get
      {
        return _wheelSpritePath;
      }
      // Raising the flag even for null means a cleared path still shows as set in __isset, while
      // Write drops it.
      set
      {
        __isset.wheelSpritePath = true;
        this._wheelSpritePath = value;
      }
    }

    public string RimSpritePath
    {
      get
      {
        return _rimSpritePath;
      }
      set
      {
        __isset.rimSpritePath = true;
        this._rimSpritePath = value;
      }
    }

    public string StrutSpritePath
    {
      get
      {
        return _strutSpritePath;
      }
      set
      {
        __isset.strutSpritePath = true;
        this._strutSpritePath = value;
      }
    }

    public double PositionX
    {
      get
      {
        return _positionX;
      }
      // Setting any double, even to its default 0.0, raises the flag, so explicitly assigned zeros
      // are written while untouched zeros are not.
      set
      {
        __isset.positionX = true;
        this._positionX = value;
      }
    }

    public double PositionY
    {
      get
      {
        return _positionY;
      }
      set
      {
        __isset.positionY = true;
        this._positionY = value;
      }
    }

    public double Radius
    {
      get
      {
        return _radius;
      }
      // No validation happens here, so a radius of -1 is stored and flagged exactly as given.
      set
      {
        __isset.radius = true;
        this._radius = value;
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

    public double LinearDrag
    {
      get
      {
        return _linearDrag;
      }
      set
      {
        __isset.linearDrag = true;
        this._linearDrag = value;
      }
    }

    public double SuspensionDamping
    {
      get
      {
        return _suspensionDamping;
      }
      set
      {
        __isset.suspensionDamping = true;
        this._suspensionDamping = value;
      }
    }

    public double SuspensionAngle
    {
      get
      {
        return _suspensionAngle;
      }
      set
      {
        __isset.suspensionAngle = true;
        this._suspensionAngle = value;
      }
    }

    public double SuspensionFrequency
    {
      get
      {
        return _suspensionFrequency;
      }
      set
      {
        __isset.suspensionFrequency = true;
        this._suspensionFrequency = value;
      }
    }


    /// <summary>
    /// Because Isset is a struct held by value, editing a copy taken into a local variable leaves
    /// this instance's flags unchanged; assign through __isset directly instead.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool wheelSpritePath;
      public bool rimSpritePath;
      public bool strutSpritePath;
      public bool positionX;
      public bool positionY;
      public bool radius;
      public bool mass;
      public bool gravityScale;
      public bool angularDrag;
      public bool linearDrag;
      public bool suspensionDamping;
      public bool suspensionAngle;
      public bool suspensionFrequency;
    }

    /// <summary>
    /// All doubles start at 0.0, strings at null and every flag false, so a new wheel writes no
    /// fields.
    /// </summary>
    public BaseWheelConfig() {
    }

    /// <summary>
    /// Assumes the protocol is positioned at the start of this struct; fields absent from the input
    /// keep any value set before the call.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Counted up here and back down in finally, so the depth count stays right even when reading
      // fails partway.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          // Each pass reads one field header; the Stop marker ends the loop, and a repeated ID
          // simply overwrites the earlier value.
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              // IDs 1 to 3 expect String; every other known ID expects Double.
              if (field.Type == TType.String) {
                WheelSpritePath = iprot.ReadString();
              } else { 
                // A string ID arriving with another wire type is skipped, keeping the previous
                // path and flag.
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                RimSpritePath = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                StrutSpritePath = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Double) {
                PositionX = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Double) {
                PositionY = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              // Example: a header with ID 6 and type Double sets Radius and its flag, while ID 6
              // with type String is skipped and Radius keeps its old value.
              if (field.Type == TType.Double) {
                Radius = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Double) {
                Mass = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.Double) {
                GravityScale = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.Double) {
                AngularDrag = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == TType.Double) {
                LinearDrag = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 11:
              if (field.Type == TType.Double) {
                SuspensionDamping = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 12:
              if (field.Type == TType.Double) {
                SuspensionAngle = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 13:
              if (field.Type == TType.Double) {
                SuspensionFrequency = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Any ID beyond 1 to 13 is skipped whole, so readers tolerate extra fields.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Runs after every field, including skipped ones, so the protocol stays in step before
          // the next header.
          iprot.ReadFieldEnd();
        }
        // Consumed after the Stop marker to close the struct before control returns to a parent
        // reader.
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
        TStruct struc = new TStruct("BaseWheelConfig");
        oprot.WriteStructBegin(struc);
        // A single header instance serves all thirteen fields; each block overwrites Name, Type
        // and ID before writing.
        TField field = new TField();
        // Example: WheelSpritePath set to null and Radius set to 0.4 emits only field 6 plus the
        // Stop marker.
        if (WheelSpritePath != null && __isset.wheelSpritePath) {
          field.Name = "wheelSpritePath";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(WheelSpritePath);
          oprot.WriteFieldEnd();
        }
        if (RimSpritePath != null && __isset.rimSpritePath) {
          field.Name = "rimSpritePath";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(RimSpritePath);
          oprot.WriteFieldEnd();
        }
        if (StrutSpritePath != null && __isset.strutSpritePath) {
          field.Name = "strutSpritePath";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(StrutSpritePath);
          oprot.WriteFieldEnd();
        }
        // Doubles are written on their flag alone, with no range check, so negative or NaN values
        // pass through as given.
        if (__isset.positionX) {
          field.Name = "positionX";
          field.Type = TType.Double;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(PositionX);
          oprot.WriteFieldEnd();
        }
        if (__isset.positionY) {
          field.Name = "positionY";
          field.Type = TType.Double;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(PositionY);
          oprot.WriteFieldEnd();
        }
        if (__isset.radius) {
          field.Name = "radius";
          field.Type = TType.Double;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Radius);
          oprot.WriteFieldEnd();
        }
        if (__isset.mass) {
          field.Name = "mass";
          field.Type = TType.Double;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Mass);
          oprot.WriteFieldEnd();
        }
        if (__isset.gravityScale) {
          field.Name = "gravityScale";
          field.Type = TType.Double;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(GravityScale);
          oprot.WriteFieldEnd();
        }
        if (__isset.angularDrag) {
          field.Name = "angularDrag";
          field.Type = TType.Double;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(AngularDrag);
          oprot.WriteFieldEnd();
        }
        if (__isset.linearDrag) {
          field.Name = "linearDrag";
          field.Type = TType.Double;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(LinearDrag);
          oprot.WriteFieldEnd();
        }
        if (__isset.suspensionDamping) {
          field.Name = "suspensionDamping";
          field.Type = TType.Double;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(SuspensionDamping);
          oprot.WriteFieldEnd();
        }
        if (__isset.suspensionAngle) {
          field.Name = "suspensionAngle";
          field.Type = TType.Double;
          field.ID = 12;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(SuspensionAngle);
          oprot.WriteFieldEnd();
        }
        if (__isset.suspensionFrequency) {
          field.Name = "suspensionFrequency";
          field.Type = TType.Double;
          field.ID = 13;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(SuspensionFrequency);
          oprot.WriteFieldEnd();
        }
        // The Stop marker is what lets Read's loop, here or in a parent struct, find the end of
        // this wheel.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("BaseWheelConfig(");
      // Drives comma placement; for example, Radius 0.4 and Mass 1 alone give
      // "BaseWheelConfig(Radius: 0.4, Mass: 1)", with decimals formatted by the current culture.
      bool __first = true;
      if (WheelSpritePath != null && __isset.wheelSpritePath) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("WheelSpritePath: ");
        // Strings are appended as they are, without quotes, so a path containing ", " would look
        // like two entries.
        __sb.Append(WheelSpritePath);
      }
      if (RimSpritePath != null && __isset.rimSpritePath) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RimSpritePath: ");
        __sb.Append(RimSpritePath);
      }
      if (StrutSpritePath != null && __isset.strutSpritePath) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StrutSpritePath: ");
        __sb.Append(StrutSpritePath);
      }
      if (__isset.positionX) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PositionX: ");
        __sb.Append(PositionX);
      }
      if (__isset.positionY) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PositionY: ");
        __sb.Append(PositionY);
      }
      if (__isset.radius) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Radius: ");
        __sb.Append(Radius);
      }
      if (__isset.mass) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Mass: ");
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
      if (__isset.linearDrag) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LinearDrag: ");
        __sb.Append(LinearDrag);
      }
      if (__isset.suspensionDamping) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SuspensionDamping: ");
        __sb.Append(SuspensionDamping);
      }
      if (__isset.suspensionAngle) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SuspensionAngle: ");
        __sb.Append(SuspensionAngle);
      }
      if (__isset.suspensionFrequency) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SuspensionFrequency: ");
        __sb.Append(SuspensionFrequency);
      }
      // Closes the text even when nothing is flagged, giving "BaseWheelConfig()".
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
