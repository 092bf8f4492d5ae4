/*
 * Holds one replay record (ids, vehicle, outfit, length, track, frame list, creation time and
 * scaling factor) and converts it to and from a Thrift protocol stream. Each property setter
 * raises a matching flag in __isset. Write and ToString use those flags to decide which fields to
 * include. Read fills the object through the same setters, so every field it decodes is flagged
 * for later output. Read and Write both bump the protocol's recursion depth and restore it in a
 * finally block, because the nested Vehicle, Outfit, Track and Frame structs read and write
 * through the same protocol object.
 */
#pragma warning disable 0219, 1591

namespace Jalrivik.Belberen.Gameplay {
  #region Replay

  [global::System.SerializableAttribute()]
  public class Replay : global::Thrift.Protocol.TBase {
    private string _id;
    private string _playerId;
    private global::Jalrivik.Belberen.Garage.Vehicle _vehicle;
    private global::Jalrivik.Belberen.Outfit.Outfit _outfit;
    private double _length;
    private global::Jalrivik.Belberen.Gameplay.Track _track;
    private global::System.Collections.Generic.List<global::Jalrivik.Belberen.Gameplay.Frame> _frames;
    private long _created;
    private int _scalingFactor;
    /// <summary>
    /// One flag per field, false until that property's setter runs. Assigning null to a reference
    /// property still sets its flag, but Write and ToString also require non-null, so such a field
    /// is left out. For Length, Created and ScalingFactor the flag alone decides, so a value of
    /// zero is written only when it was set explicitly. The struct is a public field, so callers
    /// can clear a flag to drop a field from output without changing its stored value.
    /// </summary>
    public Isset __isset;
    [global::System.SerializableAttribute()]
    public struct Isset {
      public bool id;
      public bool playerId;
      public bool vehicle;
      public bool outfit;
      public bool length;
      public bool track;
      public bool frames;
      public bool created;
      public bool scalingFactor;
    }

    /// <summary>
    /// All flags start false, so Write on a fresh instance emits only the struct framing and the
    /// stop marker.
    /// </summary>
    public Replay() {
    }

    public string Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    public string PlayerId {
      get {
        return _playerId;
      }
      set {
        __isset.playerId = true;
        this._playerId = value;
      }
    }

    public global::Jalrivik.Belberen.Garage.Vehicle Vehicle {
      get {
        return _vehicle;
      }
      set {
        __isset.vehicle = true;
        this._vehicle = value;
      }
    }

    public global::Jalrivik.Belberen.Outfit.Outfit Outfit {
      get {
        return _outfit;
      }
      set {
        __isset.outfit = true;
        this._outfit = value;
      }
    }

    public double Length {
      get {
        return _length;
      }
      set {
        __isset.length = true;
        this._length = value;
      }
    }

    public global::Jalrivik.Belberen.Gameplay.Track Track {
      get {
        return _track;
      }
      set {
        __isset.track = true;
        this._track = value;
      }
    }

    /// <summary>
    /// The getter returns the stored list itself, so adding frames through it changes what Write
    /// sends without touching the flag; only assigning the property sets __isset.frames.
    /// </summary>
    public global::System.Collections.Generic.List<global::Jalrivik.Belberen.Gameplay.Frame> Frames {
      get {
        return _frames;
      }
      set {
        __isset.frames = true;
        this._frames = value;
      }
    }

    public long Created {
      get {
        return _created;
      }
      set {
        __isset.created = true;
        this._created = value;
      }
    }

    public int ScalingFactor {
      get {
        return _scalingFactor;
      }
      set {
        __isset.scalingFactor = true;
        this._scalingFactor = value;
      }
    }

    /// <summary>
    /// Loops over incoming fields until the stop marker and matches each one by both ID and wire
    /// type. A known ID with the wrong type, or an unknown ID, is skipped so the stream stays
    /// aligned for the next field. For example, field 5 arriving as I32 is skipped and Length keeps
    /// its old value and flag. Fields absent from the stream are left as they were, so reading into
    /// a reused instance does not clear earlier values or flags.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot) {
      iprot.IncrementRecursionDepth();
      try {
        global::Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          // The stop marker is the only way out of the loop; Write emits it after the last field.
          if (field.Type == global::Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                Id = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                PlayerId = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                // A new Vehicle is created and assigned before its contents are read, so any
                // earlier Vehicle is replaced rather than merged. Track and Outfit work the same
                // way.
                Vehicle = new global::Jalrivik.Belberen.Garage.Vehicle();
                Vehicle.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                Outfit = new global::Jalrivik.Belberen.Outfit.Outfit();
                Outfit.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == global::Thrift.Protocol.TType.Double) {
                Length = iprot.ReadDouble();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                Track = new global::Jalrivik.Belberen.Gameplay.Track();
                Track.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == global::Thrift.Protocol.TType.List) {
                {
                  // The list is replaced, not appended to, so repeated reads of field 7 keep only
                  // the last list. The loop runs for the count in the list header and reads each
                  // element as a Frame. For example, a header count of 3 yields three Frame reads
                  // added in stream order.
                  Frames = new global::System.Collections.Generic.List<global::Jalrivik.Belberen.Gameplay.Frame>();
                  global::Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                  for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                  {
                    global::Jalrivik.Belberen.Gameplay.Frame _elem2;
                    _elem2 = new global::Jalrivik.Belberen.Gameplay.Frame();
                    _elem2.Read(iprot);
                    Frames.Add(_elem2);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == global::Thrift.Protocol.TType.I64) {
                Created = iprot.ReadI64();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                ScalingFactor = iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Called for every field, including skipped ones, to keep begin and end calls paired.
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      } finally {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Writes fields in ID order 1 to 9. Reference fields need both their flag and a non-null
    /// value, while the double, long and int fields need only their flag.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("Replay");
        oprot.WriteStructBegin(struc);
        // One TField is reused; its name, type and ID are overwritten before each WriteFieldBegin,
        // so each block must set all three.
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        if (Id != null && __isset.id) {
          field.Name = "id";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Id);
          oprot.WriteFieldEnd();
        }
        if (PlayerId != null && __isset.playerId) {
          field.Name = "playerId";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(PlayerId);
          oprot.WriteFieldEnd();
        }
        if (Vehicle != null && __isset.vehicle) {
          field.Name = "vehicle";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          Vehicle.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Outfit != null && __isset.outfit) {
          field.Name = "outfit";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          Outfit.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.length) {
          field.Name = "length";
          field.Type = global::Thrift.Protocol.TType.Double;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Length);
          oprot.WriteFieldEnd();
        }
        if (Track != null && __isset.track) {
          field.Name = "track";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          Track.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Frames != null && __isset.frames) {
          field.Name = "frames";
          field.Type = global::Thrift.Protocol.TType.List;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          {
            // The header declares Struct elements and the current Frames.Count, and then each
            // frame writes itself in list order. A null entry in the list would throw when its
            // Write is called.
            oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, Frames.Count));
            foreach (Frame _iter3 in Frames)
            {
              _iter3.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (__isset.created) {
          field.Name = "created";
          field.Type = global::Thrift.Protocol.TType.I64;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(Created);
          oprot.WriteFieldEnd();
        }
        if (__isset.scalingFactor) {
          field.Name = "scalingFactor";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(ScalingFactor);
          oprot.WriteFieldEnd();
        }
        // Terminates the field sequence so a reader's loop stops at this point.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      } finally {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Uses the same inclusion tests as Write, so the text shows only the fields that would be
    /// serialized. For example, an object with only Id "a" and Length 2.5 set gives "Replay(Id: a,
    /// Length: 2.5)".
    /// </summary>
    public override string ToString() {
      var __sb = new global::System.Text.StringBuilder("Replay(");
      // Only entries after the first get a leading comma separator.
      bool __first = true;
      if (Id != null && __isset.id) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Id: ");
        __sb.Append(Id);
      }
      if (PlayerId != null && __isset.playerId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerId: ");
        __sb.Append(PlayerId);
      }
      if (Vehicle != null && __isset.vehicle) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Vehicle: ");
        __sb.Append(Vehicle== null ? "<null>" : Vehicle.ToString());
      }
      if (Outfit != null && __isset.outfit) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Outfit: ");
        __sb.Append(Outfit== null ? "<null>" : Outfit.ToString());
      }
      if (__isset.length) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Length: ");
        __sb.Append(Length);
      }
      if (Track != null && __isset.track) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Track: ");
        __sb.Append(Track== null ? "<null>" : Track.ToString());
      }
      if (Frames != null && __isset.frames) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Frames: ");
        // The list is appended as an object, so the output is the List's own ToString text rather
        // than a listing of each frame.
        __sb.Append(Frames);
      }
      if (__isset.created) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Created: ");
        __sb.Append(Created);
      }
      if (__isset.scalingFactor) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ScalingFactor: ");
        __sb.Append(ScalingFactor);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  #endregion

}
