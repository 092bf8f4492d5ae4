/*
 * Defines Thrift structs that carry garage data: tyre settings, a vehicle description, its
 * customization and its theme, each a set of optional fields read from and written to a TProtocol.
 * Every property setter also raises a matching flag in the class's Isset struct. Write emits a
 * field only when that flag is set and, for references, the value is non-null, so presence rather
 * than the default value decides what goes on the wire. Read walks fields until a Stop marker,
 * matching them by numeric ID and type. Vehicle nests VehicleCustomization, which nests
 * VehicleTheme, and nested Read and Write calls share one protocol and its recursion-depth count.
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
  /// <summary>
  /// Holds two scalar coefficients and a per-surface friction map. A freshly constructed instance
  /// has no flags set, so writing it produces an empty struct containing only the Stop marker.
  /// </summary>
  [Serializable]
  public class TyreConfig : TBase
  {
    /// <summary>
    /// Reads as 0.0 until assigned. That 0.0 is written only after the setter has raised
    /// __isset.friction.
    /// </summary>
    private double _friction;
    private double _bounciness;
    /// <summary>
    /// Null until assigned or read. Read replaces it with a new dictionary rather than merging into
    /// an existing one.
    /// </summary>
    private Dictionary<SurfaceType, double> _groundFriction;

    public double Friction
    {
      get
      {
        return _friction;
      }
      set
      {
        // The flag is raised on every assignment, including assigning 0.0, which lets Write tell
        // an explicit zero apart from an unset value.
        __isset.friction = true;
        this._friction = value;
      }
    }

    public double Bounciness
    {
      get
      {
        return _bounciness;
      }
      set
      {
        __isset.bounciness = true;
        this._bounciness = value;
      }
    }

    public Dictionary<SurfaceType, double> GroundFriction
    {
      get
      {
        return _groundFriction;
      }
      set
      {
        // Assigning null still raises the flag, but Write and ToString then skip the field because
        // they also test for null.
        __isset.groundFriction = true;
        this._groundFriction = value;
      }
    }


    /// <summary>
    /// Public and mutable. Clearing a flag here hides the field from Write and ToString without
    /// touching the stored value, and setting a flag for a null reference has no effect on output.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// Holds one flag per property, named after the wire field. Nothing resets these flags except
    /// direct assignment.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool friction;
      public bool bounciness;
      public bool groundFriction;
    }

    /// <summary>
    /// Fills this instance from the protocol's current struct. Fields absent from the stream keep
    /// whatever values and flags the object already had, so reading into a reused instance mixes
    /// old and new data. If the same ID appears twice, the later value wins.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Depth is raised before any read and lowered in the finally, so the protocol's counter
      // stays balanced even when a read throws partway through.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          // The Stop marker that Write emits ends the field list; without this check the loop
          // would keep consuming the bytes that follow the struct.
          if (field.Type == TType.Stop) { 
            break;
          }
          // Fields are identified by ID alone. A known ID arriving with an unexpected type is
          // skipped like an unknown ID, leaving the property untouched.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.Double) {
                // Assigning through the property rather than the backing field raises the isset
                // flag, so a later Write echoes the field back out.
                Friction = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Double) {
                Bounciness = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Map) {
                {
                  // The map is assigned before its entries are read, so the flag is set and an
                  // empty map survives a round trip as an empty map.
                  GroundFriction = new Dictionary<SurfaceType, double>();
                  TMap _map0 = iprot.ReadMapBegin();
                  // The loop trusts the count from the map header. For example, a header of 3
                  // reads three pairs, each an I32 key followed by a double.
                  for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                  {
                    SurfaceType _key2;
                    double _val3;
                    // The enum key travels as its underlying 32-bit integer and is cast straight
                    // back to SurfaceType.
                    _key2 = (SurfaceType)iprot.ReadI32();
                    _val3 = iprot.ReadDouble();
                    // Uses indexer assignment rather than Add, so a key repeated in the stream
                    // overwrites its earlier value instead of throwing.
                    GroundFriction[_key2] = _val3;
                  }
                  iprot.ReadMapEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              // Unknown IDs are consumed according to their type, which keeps the reader aligned
              // on the next field and lets senders with extra fields still be read.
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

    /// <summary>
    /// Serializes only flagged fields, in ascending ID order, and closes with a Stop marker. Fields
    /// never assigned are simply absent, so a reader keeps its own values for them.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("TyreConfig");
        oprot.WriteStructBegin(struc);
        // A single TField is reused, and its Name, Type and ID are overwritten before each
        // WriteFieldBegin, so each block must set all three.
        TField field = new TField();
        if (__isset.friction) {
          field.Name = "friction";
          field.Type = TType.Double;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Friction);
          oprot.WriteFieldEnd();
        }
        if (__isset.bounciness) {
          field.Name = "bounciness";
          field.Type = TType.Double;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Bounciness);
          oprot.WriteFieldEnd();
        }
        // Both tests apply: a cleared flag omits even a non-null map, and a null map is omitted
        // even when flagged, which keeps the Count access below off null.
        if (GroundFriction != null && __isset.groundFriction) {
          field.Name = "groundFriction";
          field.Type = TType.Map;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          {
            // The header carries the key type, value type and entry count up front, so Count must
            // match the number of entries the loop writes.
            oprot.WriteMapBegin(new TMap(TType.I32, TType.Double, GroundFriction.Count));
            // Entries come out in the dictionary's enumeration order; Read does not depend on that
            // order.
            foreach (SurfaceType _iter4 in GroundFriction.Keys)
            {
              oprot.WriteI32((int)_iter4);
              oprot.WriteDouble(GroundFriction[_iter4]);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
        // This terminator is what Read's Stop check looks for to end its loop.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Builds a one-line summary listing only present fields. For example, with only Friction set
    /// to 2 the result is TyreConfig(Friction: 2), and an untouched instance gives TyreConfig().
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TyreConfig(");
      // __first suppresses the separator before the first listed field, so commas appear only
      // between fields.
      bool __first = true;
      if (__isset.friction) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Friction: ");
        __sb.Append(Friction);
      }
      if (__isset.bounciness) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Bounciness: ");
        __sb.Append(Bounciness);
      }
      if (GroundFriction != null && __isset.groundFriction) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("GroundFriction: ");
        // Appends the Dictionary object itself, so the text is whatever Dictionary.ToString
        // returns rather than a list of its entries.
        __sb.Append(GroundFriction);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace Jalrivik.Belberen.Garage
{
  /// <summary>
  /// Describes one vehicle as nine optional fields: four Transform placements, two sprites, tuning
  /// limits, an engine audio clip path and a nested customization.
  /// </summary>
  [Serializable]
  public class Vehicle : TBase
  {
    private Jalrivik.Belberen.Common.Transform _heroPosition;
    private Jalrivik.Belberen.Common.Transform _heroHandPosition;
    private Jalrivik.Belberen.Common.Transform _flagPosition;
    private Jalrivik.Belberen.Common.Transform _emitterPosition;
    private Jalrivik.Belberen.Common.SpriteResource _bodySprite;
    private Jalrivik.Belberen.Common.SpriteResource _bodyTrimSprite;
    private VehicleTrimTuningLimits _tuningLimits;
    /// <summary>
    /// The only field of Vehicle that is not a nested struct; it travels as a Thrift string.
    /// </summary>
    private string _engineAudioClipPath;
    private VehicleCustomization _customization;

    public Jalrivik.Belberen.Common.Transform HeroPosition
    {
      get
      {
        return _heroPosition;
      }
      set
      {
        // As in every setter here, the flag is raised even for null. Write and ToString also test
        // for null, so a null assignment produces no output.
        __isset.heroPosition = true;
        this._heroPosition = value;
      }
    }

    public Jalrivik.Belberen.Common.Transform HeroHandPosition
    {
      get
      {
        return _heroHandPosition;
      }
      set
      {
        __isset.heroHandPosition = true;
        this._heroHandPosition = value;
      }
    }

    public Jalrivik.Belberen.Common.Transform FlagPosition
    {
      get
      {
        return _flagPosition;
      }
      set
      {
        __isset.flagPosition = true;
        this._flagPosition = value;
      }
    }

    public Jalrivik.Belberen.Common.Transform EmitterPosition
    {
      get
      {
        return _emitterPosition;
      }
      set
      {
        __isset.emitterPosition = true;
        this._emitterPosition = value;
      }
    }

    public Jalrivik.Belberen.Common.SpriteResource BodySprite
    {
      get
      {
        return _bodySprite;
      }
      set
      {
        __isset.bodySprite = true;
        this._bodySprite = value;
      }
    }

    public Jalrivik.Belberen.Common.SpriteResource BodyTrimSprite
    {
      get
      {
        return _bodyTrimSprite;
      }
      set
      {
        __isset.bodyTrimSprite = true;
        this._bodyTrimSprite = value;
      }
    }

    public VehicleTrimTuningLimits TuningLimits
    {
      get
      {
        return _tuningLimits;
      }
      set
      {
        __isset.tuningLimits = true;
        this._tuningLimits = value;
      }
    }

    public string EngineAudioClipPath
    {
      get
      {
        return _engineAudioClipPath;
      }
      set
      {
        __isset.engineAudioClipPath = true;
        this._engineAudioClipPath = value;
      }
    }

    public VehicleCustomization Customization
    {
      get
      {
        return _customization;
      }
      set
      {
        __isset.customization = true;
        this._customization = value;
      }
    }


    /// <summary>
    /// Follows the same scheme as TyreConfig: nine flags, one per property, raised by the setters
    /// and therefore also by Read.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool heroPosition;
      public bool heroHandPosition;
      public bool flagPosition;
      public bool emitterPosition;
      public bool bodySprite;
      public bool bodyTrimSprite;
      public bool tuningLimits;
      public bool engineAudioClipPath;
      public bool customization;
    }

    /// <summary>
    /// Reads fields 1 to 9. Each struct field gets a fresh instance whose own Read consumes the
    /// nested struct up to its Stop marker, so control returns here positioned at that field's end.
    /// </summary>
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
              // The new Transform is assigned before it is filled, so the flag is already set even
              // if the nested read throws partway through.
              if (field.Type == TType.Struct) {
                HeroPosition = new Jalrivik.Belberen.Common.Transform();
                HeroPosition.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                HeroHandPosition = new Jalrivik.Belberen.Common.Transform();
                HeroHandPosition.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                FlagPosition = new Jalrivik.Belberen.Common.Transform();
                FlagPosition.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                EmitterPosition = new Jalrivik.Belberen.Common.Transform();
                EmitterPosition.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                BodySprite = new Jalrivik.Belberen.Common.SpriteResource();
                BodySprite.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Struct) {
                BodyTrimSprite = new Jalrivik.Belberen.Common.SpriteResource();
                BodyTrimSprite.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Struct) {
                TuningLimits = new VehicleTrimTuningLimits();
                TuningLimits.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.String) {
                // A string sent under ID 8 with any other type is skipped, leaving
                // EngineAudioClipPath as it was.
                EngineAudioClipPath = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.Struct) {
                // Customization's own Read nests deeper into its parts, and each level raises the
                // depth counter on the same protocol.
                Customization = new VehicleCustomization();
                Customization.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Any ID outside 1 to 9 is consumed and discarded.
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

    /// <summary>
    /// Emits fields 1 to 9 in ID order and hands each nested struct to its own Write between
    /// WriteFieldBegin and WriteFieldEnd. Each nested Write adds its own Stop marker, which the
    /// matching nested Read consumes.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("Vehicle");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Every field of Vehicle is a reference, so each is guarded by both a null test and its
        // flag.
        if (HeroPosition != null && __isset.heroPosition) {
          field.Name = "heroPosition";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          HeroPosition.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (HeroHandPosition != null && __isset.heroHandPosition) {
          field.Name = "heroHandPosition";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          HeroHandPosition.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (FlagPosition != null && __isset.flagPosition) {
          field.Name = "flagPosition";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          FlagPosition.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (EmitterPosition != null && __isset.emitterPosition) {
          field.Name = "emitterPosition";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          EmitterPosition.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (BodySprite != null && __isset.bodySprite) {
          field.Name = "bodySprite";
          field.Type = TType.Struct;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          BodySprite.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (BodyTrimSprite != null && __isset.bodyTrimSprite) {
          field.Name = "bodyTrimSprite";
          field.Type = TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          BodyTrimSprite.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (TuningLimits != null && __isset.tuningLimits) {
          field.Name = "tuningLimits";
          field.Type = TType.Struct;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          TuningLimits.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Only null is skipped; a flagged empty string is still written as field 8.
        if (EngineAudioClipPath != null && __isset.engineAudioClipPath) {
          field.Name = "engineAudioClipPath";
          field.Type = TType.String;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(EngineAudioClipPath);
          oprot.WriteFieldEnd();
        }
        if (Customization != null && __isset.customization) {
          field.Name = "customization";
          field.Type = TType.Struct;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          Customization.Write(oprot);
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

    /// <summary>
    /// Lists present fields in ID order and expands nested structs through their own ToString. For
    /// example, a vehicle with only EngineAudioClipPath set to v8 yields
    /// Vehicle(EngineAudioClipPath: v8).
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Vehicle(");
      bool __first = true;
      if (HeroPosition != null && __isset.heroPosition) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HeroPosition: ");
        __sb.Append(HeroPosition== null ? "<null>" : HeroPosition.ToString());
      }
      if (HeroHandPosition != null && __isset.heroHandPosition) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HeroHandPosition: ");
        __sb.Append(HeroHandPosition== null ? "<null>" : HeroHandPosition.ToString());
      }
      if (FlagPosition != null && __isset.flagPosition) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FlagPosition: ");
        __sb.Append(FlagPosition== null ? "<null>" : FlagPosition.ToString());
      }
      if (EmitterPosition != null && __isset.emitterPosition) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EmitterPosition: ");
        __sb.Append(EmitterPosition== null ? "<null>" : EmitterPosition.ToString());
      }
      if (BodySprite != null && __isset.bodySprite) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BodySprite: ");
        __sb.Append(BodySprite== null ? "<null>" : BodySprite.ToString());
      }
      if (BodyTrimSprite != null && __isset.bodyTrimSprite) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BodyTrimSprite: ");
        __sb.Append(BodyTrimSprite== null ? "<null>" : BodyTrimSprite.ToString());
      }
      if (TuningLimits != null && __isset.tuningLimits) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TuningLimits: ");
        // StringBuilder.Append(object) calls TuningLimits' ToString, which gives the same text as
        // the explicit calls used for the other nested fields.
        __sb.Append(TuningLimits);
      }
      if (EngineAudioClipPath != null && __isset.engineAudioClipPath) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EngineAudioClipPath: ");
        __sb.Append(EngineAudioClipPath);
      }
      if (Customization != null && __isset.customization) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Customization: ");
        __sb.Append(Customization== null ? "<null>" : Customization.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace Jalrivik.Belberen.Garage
{
  /// <summary>
  /// Groups the parts chosen for a vehicle: a string Id plus five nested structs, all optional.
  /// </summary>
  [Serializable]
  public class VehicleCustomization : TBase
  {
    private string _id;
    private Rim _rim;
    private Tyre _tyre;
    private VehicleTheme _theme;
    private PaintJob _paintJob;
    private VehicleTuning _tuning;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public Rim Rim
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

    public Tyre Tyre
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

    public VehicleTheme Theme
    {
      get
      {
        return _theme;
      }
      set
      {
        __isset.theme = true;
        this._theme = value;
      }
    }

    public PaintJob PaintJob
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

    public VehicleTuning Tuning
    {
      get
      {
        return _tuning;
      }
      set
      {
        __isset.tuning = true;
        this._tuning = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool id;
      public bool rim;
      public bool tyre;
      public bool theme;
      public bool paintJob;
      public bool tuning;
    }

    /// <summary>
    /// Uses the same read loop as the other structs. Each of the five struct fields constructs a
    /// new part object and lets it read its own fields.
    /// </summary>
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
              if (field.Type == TType.String) {
                Id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Rim = new Rim();
                Rim.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Tyre = new Tyre();
                Tyre.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                Theme = new VehicleTheme();
                Theme.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                PaintJob = new PaintJob();
                PaintJob.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Struct) {
                Tuning = new VehicleTuning();
                Tuning.Read(iprot);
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

    /// <summary>
    /// Writes Id first as field 1, then the five parts. The null-and-flag test on each field lets a
    /// customization carry any subset of parts.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VehicleCustomization");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Id != null && __isset.id) {
          field.Name = "id";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Id);
          oprot.WriteFieldEnd();
        }
        if (Rim != null && __isset.rim) {
          field.Name = "rim";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Rim.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Tyre != null && __isset.tyre) {
          field.Name = "tyre";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          Tyre.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Theme != null && __isset.theme) {
          field.Name = "theme";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          Theme.Write(oprot);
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
        if (Tuning != null && __isset.tuning) {
          field.Name = "tuning";
          field.Type = TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          Tuning.Write(oprot);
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

    /// <summary>
    /// Nested parts are appended as objects, so each part's own ToString supplies the inner text.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VehicleCustomization(");
      bool __first = true;
      if (Id != null && __isset.id) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Id: ");
        __sb.Append(Id);
      }
      if (Rim != null && __isset.rim) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Rim: ");
        __sb.Append(Rim);
      }
      if (Tyre != null && __isset.tyre) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Tyre: ");
        __sb.Append(Tyre);
      }
      if (Theme != null && __isset.theme) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Theme: ");
        __sb.Append(Theme);
      }
      if (PaintJob != null && __isset.paintJob) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PaintJob: ");
        __sb.Append(PaintJob);
      }
      if (Tuning != null && __isset.tuning) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Tuning: ");
        __sb.Append(Tuning);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace Jalrivik.Belberen.Garage
{
  /// <summary>
  /// Wraps a single optional sprite. When the sprite is absent, Write produces just the Stop
  /// marker.
  /// </summary>
  [Serializable]
  public class VehicleTheme : TBase
  {
    private Jalrivik.Belberen.Common.SpriteResource _sprite;

    public Jalrivik.Belberen.Common.SpriteResource Sprite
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

    /// <summary>
    /// Keeps only ID 1 when it arrives as a struct. Anything else, including a sprite sent with
    /// another type, is skipped.
    /// </summary>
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
                Sprite = new Jalrivik.Belberen.Common.SpriteResource();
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
        iprot.DecrementRecursionDepth();
      }
    }

    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VehicleTheme");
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

    /// <summary>
    /// Yields VehicleTheme() when no sprite is present; otherwise it yields VehicleTheme(Sprite:
    /// ...) with the sprite's own text.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VehicleTheme(");
      bool __first = true;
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
