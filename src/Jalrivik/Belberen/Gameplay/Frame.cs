/*
 * Holds one sample of ten 32-bit integer values and moves it to and from a Thrift TProtocol. Each
 * property setter records in the public __isset struct that its value was assigned. That flag, not
 * the value, decides whether Write emits the field and whether ToString prints it. Read fills the
 * properties through those same setters, so after decoding, flags are set exactly for the fields
 * found on the wire with the expected I32 type. Write and Read share field IDs 1 through 10, so a
 * Frame written and read back keeps both its values and its flags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen.Gameplay
{
  [Serializable]
  public partial class Frame : TBase
  {
    /// <summary>
    /// Backing fields start at 0. Write sends a value only when the matching __isset flag is true,
    /// so an explicit zero and an untouched field are told apart by the flag alone.
    /// </summary>
    private int _elapsedTime;
    private int _x;
    private int _y;
    private int _r;
    private int _vehicleFrontWheelHeight;
    private int _vehicleRearwheelHeight;
    private int _vehicleWheelTurnRate;
    private int _enginePitch;
    private int _heroBodyRotation;
    private int _heroHeadRotation;

    public int ElapsedTime
    {
      get
      {
        return _elapsedTime;
      }
      set
      {
        // The flag is raised on every assignment, even when the value is the default 0 or equals
        // the current value, so assigning ElapsedTime = 0 still makes Write send field 1.
        __isset.elapsedTime = true;
        this._elapsedTime = value;
      }
    }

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

    public int R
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

    public int VehicleFrontWheelHeight
    {
      get
      {
        return _vehicleFrontWheelHeight;
      }
      set
      {
        __isset.vehicleFrontWheelHeight = true;
        this._vehicleFrontWheelHeight = value;
      }
    }

    public int VehicleRearwheelHeight
    {
      get
      {
        return _vehicleRearwheelHeight;
      }
      set
      {
        __isset.vehicleRearwheelHeight = true;
        this._vehicleRearwheelHeight = value;
      }
    }

    public int VehicleWheelTurnRate
    {
      get
      {
        return _vehicleWheelTurnRate;
      }
      set
      {
        __isset.vehicleWheelTurnRate = true;
        this._vehicleWheelTurnRate = value;
      }
    }

    public int EnginePitch
    {
      get
      {
        return _enginePitch;
      }
      set
      {
        __isset.enginePitch = true;
        this._enginePitch = value;
      }
    }

    public int HeroBodyRotation
    {
      get
      {
        return _heroBodyRotation;
      }
      set
      {
        __isset.heroBodyRotation = true;
        this._heroBodyRotation = value;
      }
    }

    public int HeroHeadRotation
    {
      get
      {
        return _heroHeadRotation;
      }
      set
      {
        __isset.heroHeadRotation = true;
        this._heroHeadRotation = value;
      }
    }


    /// <summary>
    /// These flags are public and mutable. A caller can clear one directly to drop a field from
    /// Write and ToString while its backing value stays. Nothing in this class resets the flags
    /// after Read or Write.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool elapsedTime;
      public bool x;
      public bool y;
      public bool r;
      public bool vehicleFrontWheelHeight;
      public bool vehicleRearwheelHeight;
      public bool vehicleWheelTurnRate;
      public bool enginePitch;
      public bool heroBodyRotation;
      public bool heroHeadRotation;
    }

    public Frame() {
    }

    /// <summary>
    /// Fills this instance in place rather than returning a new one. Values already present are
    /// overwritten only for fields that appear in the input; all others keep their earlier values
    /// and flags.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Depth is raised before any read so nested structs count against the protocol's recursion
      // limit. The finally block lowers it again even when a read throws, which keeps the counter
      // balanced for the next call on the same protocol.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        // Fields are consumed in whatever order they arrive until a Stop marker. A field ID seen
        // twice is assigned twice, so the last occurrence wins.
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              // A field with the right ID but the wrong wire type is skipped, not converted. For
              // example, field 1 sent as I64 leaves ElapsedTime at its prior value and its flag
              // unchanged.
              if (field.Type == TType.I32) {
                ElapsedTime = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                X = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I32) {
                Y = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I32) {
                R = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.I32) {
                VehicleFrontWheelHeight = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.I32) {
                VehicleRearwheelHeight = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.I32) {
                VehicleWheelTurnRate = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.I32) {
                EnginePitch = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.I32) {
                HeroBodyRotation = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == TType.I32) {
                HeroHeadRotation = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // IDs outside 1 to 10 are skipped whole, so extra fields from a sender with a larger
            // field set are discarded instead of causing an error.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // ReadFieldEnd must follow every field, including skipped ones, so the protocol stays
          // aligned for the next ReadFieldBegin.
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
    /// Mirrors Read's field IDs and I32 types. Changing an ID or a type here without the matching
    /// change in Read would make the reader drop that field as unknown or mismatched.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        // Read never checks this struct name; matching between Write and Read relies only on field
        // IDs and types.
        TStruct struc = new TStruct("Frame");
        oprot.WriteStructBegin(struc);
        // One TField is reused for every field. Name, Type and ID are all overwritten before each
        // WriteFieldBegin, so nothing carries over from the previous field.
        TField field = new TField();
        // Fields whose flag is false are omitted entirely, so a fresh Frame writes only the Stop
        // marker.
        if (__isset.elapsedTime) {
          field.Name = "elapsedTime";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(ElapsedTime);
          oprot.WriteFieldEnd();
        }
        if (__isset.x) {
          field.Name = "x";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(X);
          oprot.WriteFieldEnd();
        }
        if (__isset.y) {
          field.Name = "y";
          field.Type = TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Y);
          oprot.WriteFieldEnd();
        }
        if (__isset.r) {
          field.Name = "r";
          field.Type = TType.I32;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(R);
          oprot.WriteFieldEnd();
        }
        if (__isset.vehicleFrontWheelHeight) {
          field.Name = "vehicleFrontWheelHeight";
          field.Type = TType.I32;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(VehicleFrontWheelHeight);
          oprot.WriteFieldEnd();
        }
        if (__isset.vehicleRearwheelHeight) {
          field.Name = "vehicleRearwheelHeight";
          field.Type = TType.I32;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(VehicleRearwheelHeight);
          oprot.WriteFieldEnd();
        }
        if (__isset.vehicleWheelTurnRate) {
          field.Name = "vehicleWheelTurnRate";
          field.Type = TType.I32;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(VehicleWheelTurnRate);
          oprot.WriteFieldEnd();
        }
        if (__isset.enginePitch) {
          field.Name = "enginePitch";
          field.Type = TType.I32;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(EnginePitch);
          oprot.WriteFieldEnd();
        }
        if (__isset.heroBodyRotation) {
          field.Name = "heroBodyRotation";
          field.Type = TType.I32;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(HeroBodyRotation);
          oprot.WriteFieldEnd();
        }
        if (__isset.heroHeadRotation) {
          field.Name = "heroHeadRotation";
          field.Type = TType.I32;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(HeroHeadRotation);
          oprot.WriteFieldEnd();
        }
        // The Stop marker is what ends the loop in Read; without it a reader would run on into
        // whatever bytes follow.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Only flagged fields appear, in field-ID order. With X = 3 and R = 90 set the result is
    /// "Frame(X: 3, R: 90)"; with none set it is "Frame()".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Frame(");
      bool __first = true;
      if (__isset.elapsedTime) {
        // __first suppresses the separator before the first printed field, so a comma only
        // precedes the second and later ones.
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ElapsedTime: ");
        __sb.Append(ElapsedTime);
      }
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
      if (__isset.r) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("R: ");
        __sb.Append(R);
      }
      if (__isset.vehicleFrontWheelHeight) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("VehicleFrontWheelHeight: ");
        __sb.Append(VehicleFrontWheelHeight);
      }
      if (__isset.vehicleRearwheelHeight) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("VehicleRearwheelHeight: ");
        __sb.Append(VehicleRearwheelHeight);
      }
      if (__isset.vehicleWheelTurnRate) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("VehicleWheelTurnRate: ");
        __sb.Append(VehicleWheelTurnRate);
      }
      if (__isset.enginePitch) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EnginePitch: ");
        __sb.Append(EnginePitch);
      }
      if (__isset.heroBodyRotation) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HeroBodyRotation: ");
        __sb.Append(HeroBodyRotation);
      }
      if (__isset.heroHeadRotation) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HeroHeadRotation: ");
        __sb.Append(HeroHeadRotation);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
