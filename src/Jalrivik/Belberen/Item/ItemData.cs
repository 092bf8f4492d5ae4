/*
 * Carries up to nine optional nested records, five of Garage types and four of Outfit types, and
 * converts them to and from a Thrift protocol stream. Each property setter raises a matching flag
 * in __isset. Read fills fields by numeric ID through those same setters. Write and ToString
 * include a field only when its flag is true and its value is non-null. Read and Write both raise
 * the protocol's recursion-depth counter and lower it again in a finally block.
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
  public partial class ItemData : TBase
  {
    /// <summary>
    /// Backing fields start as null. Assign them through their properties so that the matching
    /// __isset flag stays in step with any assignment made outside Read.
    /// </summary>
    private global::Jalrivik.Belberen.Garage.Vehicle _vehicle;
    private global::Jalrivik.Belberen.Garage.Tyre _tyre;
    private global::Jalrivik.Belberen.Garage.Rim _rim;
    private global::Jalrivik.Belberen.Garage.VehicleTheme _vehicleTheme;
    private global::Jalrivik.Belberen.Garage.PaintJob _paintJob;
    private global::Jalrivik.Belberen.Outfit.HeadGear _headGear;
    private global::Jalrivik.Belberen.Outfit.HeroEye _heroEye;
    private global::Jalrivik.Belberen.Outfit.HeroMouth _heroMouth;
    private global::Jalrivik.Belberen.Outfit.HeroTint _heroTint;

    /// <summary>
    /// Every setter raises its flag before storing, even when the value is null. A property set to
    /// null therefore reads as set in __isset, yet the null checks in Write and ToString still
    /// leave it out. The other eight properties follow the same pattern.
    /// </summary>
    public global::Jalrivik.Belberen.Garage.Vehicle Vehicle
    {
      get
      {
        return _vehicle;
      }
      set
      {
        __isset.vehicle = true;
        this._vehicle = value;
      }
    }

    public global::Jalrivik.Belberen.Garage.Tyre Tyre
    {
      get
      {
        return _tyre;
      }
      set
      {
        __isset.tyre = true;
        this._tyre = value;
      }
    }

    public global::Jalrivik.Belberen.Garage.Rim Rim
    {
      get
      {
        return _rim;
      }
      set
      {
        __isset.rim = true;
        this._rim = value;
      }
    }

    public global::Jalrivik.Belberen.Garage.VehicleTheme VehicleTheme
    {
      get
      {
        return _vehicleTheme;
      }
      set
      {
        __isset.vehicleTheme = true;
        this._vehicleTheme = value;
      }
    }

    public global::Jalrivik.Belberen.Garage.PaintJob PaintJob
    {
      get
      {
        return _paintJob;
      }
      set
      {
        __isset.paintJob = true;
        this._paintJob = value;
      }
    }

    public global::Jalrivik.Belberen.Outfit.HeadGear HeadGear
    {
      get
      {
        return _headGear;
      }
      set
      {
        __isset.headGear = true;
        this._headGear = value;
      }
    }

    public global::Jalrivik.Belberen.Outfit.HeroEye HeroEye
    {
      get
      {
        return _heroEye;
      }
      set
      {
        __isset.heroEye = true;
        this._heroEye = value;
      }
    }

    public global::Jalrivik.Belberen.Outfit.HeroMouth HeroMouth
    {
      get
      {
        return _heroMouth;
      }
      set
      {
        __isset.heroMouth = true;
        this._heroMouth = value;
      }
    }

    public global::Jalrivik.Belberen.Outfit.HeroTint HeroTint
    {
      get
      {
        return _heroTint;
      }
      set
      {
        __isset.heroTint = true;
        this._heroTint = value;
      }
    }


    /// <summary>
    /// Presence flags, one per field, all false on a new instance. Only the setters turn a flag on,
    /// and nothing in this class turns one off. To drop a field from the output, set its property
    /// to null or set its flag here to false.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool vehicle;
      public bool tyre;
      public bool rim;
      public bool vehicleTheme;
      public bool paintJob;
      public bool headGear;
      public bool heroEye;
      public bool heroMouth;
      public bool heroTint;
    }

    /// <summary>
    /// Leaves all nine fields null and all flags false, so an unmodified instance writes an empty
    /// struct.
    /// </summary>
    public ItemData() {
    }

    /// <summary>
    /// Fills this instance from the protocol's current position, one field at a time, until the
    /// Stop marker. Fields absent from the stream keep whatever value and flag they already had, so
    /// reusing an instance can mix old and new data.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Raises the protocol's nesting counter for this struct. The finally block lowers it again
      // even when a nested read throws, which keeps the count balanced for later messages.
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
          // Dispatch is on the numeric field ID, not the name. IDs 1 to 5 are the Garage records
          // and 6 to 9 the Outfit records, matching the IDs that Write uses.
          switch (field.ID)
          {
            case 1:
              // A field whose wire type is not Struct is skipped rather than failing, and the
              // property keeps its earlier state.
              if (field.Type == TType.Struct) {
                // The setter raises the flag before the nested Read runs. If that read throws, the
                // field is already marked set and holds a partly filled object.
                Vehicle = new global::Jalrivik.Belberen.Garage.Vehicle();
                Vehicle.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Tyre = new global::Jalrivik.Belberen.Garage.Tyre();
                Tyre.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Rim = new global::Jalrivik.Belberen.Garage.Rim();
                Rim.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                VehicleTheme = new global::Jalrivik.Belberen.Garage.VehicleTheme();
                VehicleTheme.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                PaintJob = new global::Jalrivik.Belberen.Garage.PaintJob();
                PaintJob.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Struct) {
                HeadGear = new global::Jalrivik.Belberen.Outfit.HeadGear();
                HeadGear.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Struct) {
                HeroEye = new global::Jalrivik.Belberen.Outfit.HeroEye();
                HeroEye.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.Struct) {
                HeroMouth = new global::Jalrivik.Belberen.Outfit.HeroMouth();
                HeroMouth.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.Struct) {
                HeroTint = new global::Jalrivik.Belberen.Outfit.HeroTint();
                HeroTint.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // IDs outside 1 to 9 are skipped whole, so a stream that carries extra fields still
            // parses.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Called after every field, whether it was read or skipped, to keep the protocol's field
          // framing in step.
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
    /// Emits present fields in ID order 1 to 9. Each one is written as a Struct field containing
    /// the nested record's own Write, and the Stop marker follows the last.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("ItemData");
        oprot.WriteStructBegin(struc);
        // One TField is reused. Each block overwrites its Name, Type and ID before
        // WriteFieldBegin, so those three assignments must stay together.
        TField field = new TField();
        // A field is written only when it is both non-null and flagged. For example, with only
        // Tyre and HeroTint set, the output holds field 2, then field 9, then Stop.
        if (Vehicle != null && __isset.vehicle) {
          field.Name = "vehicle";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Vehicle.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Tyre != null && __isset.tyre) {
          field.Name = "tyre";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Tyre.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Rim != null && __isset.rim) {
          field.Name = "rim";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          Rim.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (VehicleTheme != null && __isset.vehicleTheme) {
          field.Name = "vehicleTheme";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          VehicleTheme.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (PaintJob != null && __isset.paintJob) {
          field.Name = "paintJob";
          field.Type = TType.Struct;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          PaintJob.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (HeadGear != null && __isset.headGear) {
          field.Name = "headGear";
          field.Type = TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          HeadGear.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (HeroEye != null && __isset.heroEye) {
          field.Name = "heroEye";
          field.Type = TType.Struct;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          HeroEye.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (HeroMouth != null && __isset.heroMouth) {
          field.Name = "heroMouth";
          field.Type = TType.Struct;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          HeroMouth.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (HeroTint != null && __isset.heroTint) {
          field.Name = "heroTint";
          field.Type = TType.Struct;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          HeroTint.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // The Stop marker is what ends the reading loop in Read. Without it, a reader would treat
        // whatever follows as more fields.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Lists only present fields, using the same non-null-and-flagged test as Write. With Rim and
    /// PaintJob set, it gives "ItemData(Rim: …, PaintJob: …)", and each value is rendered by its
    /// own ToString.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ItemData(");
      // __first suppresses the separator before the first listed field, so no leading comma
      // appears. An instance with nothing set prints "ItemData()".
      bool __first = true;
      if (Vehicle != null && __isset.vehicle) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Vehicle: ");
        __sb.Append(Vehicle== null ? "<null>" : Vehicle.ToString());
      }
      if (Tyre != null && __isset.tyre) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Tyre: ");
        __sb.Append(Tyre== null ? "<null>" : Tyre.ToString());
      }
      if (Rim != null && __isset.rim) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Rim: ");
        __sb.Append(Rim== null ? "<null>" : Rim.ToString());
      }
      if (VehicleTheme != null && __isset.vehicleTheme) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("VehicleTheme: ");
        __sb.Append(VehicleTheme== null ? "<null>" : VehicleTheme.ToString());
      }
      if (PaintJob != null && __isset.paintJob) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PaintJob: ");
        __sb.Append(PaintJob== null ? "<null>" : PaintJob.ToString());
      }
      if (HeadGear != null && __isset.headGear) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HeadGear: ");
        __sb.Append(HeadGear== null ? "<null>" : HeadGear.ToString());
      }
      if (HeroEye != null && __isset.heroEye) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HeroEye: ");
        __sb.Append(HeroEye== null ? "<null>" : HeroEye.ToString());
      }
      if (HeroMouth != null && __isset.heroMouth) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HeroMouth: ");
        __sb.Append(HeroMouth== null ? "<null>" : HeroMouth.ToString());
      }
      if (HeroTint != null && __isset.heroTint) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HeroTint: ");
        __sb.Append(HeroTint== null ? "<null>" : HeroTint.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
