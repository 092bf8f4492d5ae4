/*
 * Defines serializable Thrift structs that carry geographic details for an IP address: GeoLocation
 * holds optional City, Continent, Country, Location and Postal structs, and each nested struct
 * reads and writes itself on the same TProtocol. Each optional field has a private backing field
 * and a flag in a public Isset struct. The property setter raises that flag, and Write and
 * ToString include a field only when its flag is up and, for references, its value is non-null.
 * Read walks field headers by numeric ID until a Stop marker, skipping unknown or mistyped fields.
 * Location's latitude and longitude, and Postal's code, have no flag and are always written.
 */
namespace Jalrivik.Geo {

  /**
   * Provides the geographical location of an IP address.
   */
  [System.Serializable]
  public class GeoLocation : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    /// <summary>
    /// These are backing fields. Assigning them directly skips the Isset flags, so Write and
    /// ToString would then ignore the value.
    /// </summary>
    private City _city;
    private Continent _continent;
    private Country _country;
    private Location _location;
    private Postal _postal;

    public City City
    {
      get
      {
        return _city;
      }
      set
      {
        // The flag is raised even when value is null. Write still leaves the field out in that
        // case because it also checks for null.
        __isset.city = true;
        this._city = value;
      }
    }

    public Continent Continent
    {
      get
      {
        return _continent;
      }
      set
      {
        __isset.continent = true;
        this._continent = value;
      }
    }

    public Country Country
    {
      get
      {
        return _country;
      }
      set
      {
        __isset.country = true;
        this._country = value;
      }
    }

    public Location Location
    {
      get
      {
        return _location;
      }
      set
      {
        __isset.location = true;
        this._location = value;
      }
    }

    public Postal Postal
    {
      get
      {
        return _postal;
      }
      set
      {
        __isset.postal = true;
        this._postal = value;
      }
    }

    /** Used to toggle whether this field is equals to null. */
    public Isset __isset;
    /// <summary>
    /// All flags are false in a new instance, and no code here ever clears them. To drop a field
    /// after setting it, reset its flag on __isset directly.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool city;
      public bool continent;
      public bool country;
      public bool location;
      public bool postal;
    }

    public GeoLocation() {
    }

    /// <summary>
    /// Fills this instance from the protocol by looping over field headers until Stop, dispatching
    /// on field ID and checking the wire type before reading. Fields absent from the input leave
    /// the existing values and flags as they were.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      // Counts nesting depth so the protocol can bound how deep nested structs recurse. The
      // finally block undoes the count even when reading throws.
      iprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == global::Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                // A fresh City is assigned through the property, which raises its flag. Its own
                // Read then consumes the nested struct from the same stream.
                City = new City();
                City.Read(iprot);
              } else { 
                // If ID 1 arrives with a non-struct type, the field is skipped rather than
                // rejected, and City keeps its prior value.
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                Continent = new Continent();
                Continent.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                Country = new Country();
                Country.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                Location = new Location();
                Location.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                Postal = new Postal();
                Postal.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown IDs, such as a field from a newer schema, are skipped whole so reading stays
            // aligned with the next field header.
            default: 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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
    /// Emits only the fields that are both flagged and non-null, in ID order 1 to 5, followed by a
    /// Stop marker. An empty GeoLocation writes just struct begin, Stop and struct end.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("GeoLocation");
        oprot.WriteStructBegin(struc);
        // One TField is reused for every field. Each block overwrites Name, Type and ID before
        // WriteFieldBegin, so every block must set all three.
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        if (City != null && __isset.city) {
          field.Name = "city";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          City.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Continent != null && __isset.continent) {
          field.Name = "continent";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Continent.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Country != null && __isset.country) {
          field.Name = "country";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          Country.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Location != null && __isset.location) {
          field.Name = "location";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          Location.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Postal != null && __isset.postal) {
          field.Name = "postal";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          Postal.Write(oprot);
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
    /// Lists only flagged, non-null parts, separated by ", ". For example, with only Country and
    /// Postal set the result is "GeoLocation(Country: …, Postal: …)", where each part comes from
    /// that struct's own ToString.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GeoLocation(");
      // __first keeps the separator off the first part printed. An empty instance gives
      // "GeoLocation()".
      bool __first = true;
      if (City != null && __isset.city) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("City: ");
        __sb.Append(City== null ? "<null>" : City.ToString());
      }
      if (Continent != null && __isset.continent) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Continent: ");
        __sb.Append(Continent== null ? "<null>" : Continent.ToString());
      }
      if (Country != null && __isset.country) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Country: ");
        __sb.Append(Country== null ? "<null>" : Country.ToString());
      }
      if (Location != null && __isset.location) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Location: ");
        __sb.Append(Location== null ? "<null>" : Location.ToString());
      }
      if (Postal != null && __isset.postal) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Postal: ");
        __sb.Append(Postal== null ? "<null>" : Postal.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [System.Serializable]
  public class Location : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    /// <summary>
    /// Unset ints are 0 with their flag down, but a 0 assigned through the property is flagged and
    /// written. The flags, not the values, distinguish absent from zero.
    /// </summary>
    private int _accuracyRadius;
    private int _metroCode;
    private string _timeZone;

    public int AccuracyRadius
    {
      get
      {
        return _accuracyRadius;
      }
      set
      {
        __isset.accuracyRadius = true;
        this._accuracyRadius = value;
      }
    }

    /// <summary>
    /// Latitude in degrees north of the Equator, from -90.0 to 90.0
    /// </summary>
    public double Latitude { get; set; }

    /// <summary>
    /// Longitude in degrees east of the Prime Meridian, from -180.0 to 180.0
    /// </summary>
    public double Longitude { get; set; }

    public int MetroCode
    {
      get
      {
        return _metroCode;
      }
      set
      {
        __isset.metroCode = true;
        this._metroCode = value;
      }
    }

    public string TimeZone
    {
      get
      {
        return _timeZone;
      }
      set
      {
        __isset.timeZone = true;
        this._timeZone = value;
      }
    }

    /** Used to toggle whether this field is equals to null. */
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool accuracyRadius;
      public bool metroCode;
      public bool timeZone;
    }

    public Location() {
    }

    /// <summary>
    /// Sets the two values that Read requires. The optional fields stay unflagged.
    /// </summary>
    public Location(double latitude, double longitude) : this() {
      this.Latitude = latitude;
      this.Longitude = longitude;
    }

    /// <summary>
    /// Uses the same loop as GeoLocation.Read, plus local flags for latitude and longitude, since
    /// those two properties have no Isset entries.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        // These local flags record whether fields 2 and 3 arrived in this message. A value already
        // on the object from an earlier assignment does not count.
        bool isset_latitude = false;
        bool isset_longitude = false;
        global::Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == global::Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              // AccuracyRadius must be I32 on the wire; any other type under ID 1 is skipped, not
              // converted.
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                AccuracyRadius = iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == global::Thrift.Protocol.TType.Double) {
                Latitude = iprot.ReadDouble();
                isset_latitude = true;
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == global::Thrift.Protocol.TType.Double) {
                Longitude = iprot.ReadDouble();
                isset_longitude = true;
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                MetroCode = iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                TimeZone = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
        // Checked only after the whole struct has been consumed, so the stream is already past it
        // when this throws, and fields read before the throw stay assigned. For example, input
        // with only fields 1 and 5 sets AccuracyRadius and TimeZone and then fails here with
        // INVALID_DATA.
        if (!isset_latitude)
          throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
        if (!isset_longitude)
          throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Latitude and longitude are written every time as fields 2 and 3, between the optional fields
    /// 1, 4 and 5. A new Location with nothing set writes both as 0.0.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("Location");
        oprot.WriteStructBegin(struc);
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        if (__isset.accuracyRadius) {
          field.Name = "accuracyRadius";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(AccuracyRadius);
          oprot.WriteFieldEnd();
        }
        field.Name = "latitude";
        field.Type = global::Thrift.Protocol.TType.Double;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Latitude);
        oprot.WriteFieldEnd();
        field.Name = "longitude";
        field.Type = global::Thrift.Protocol.TType.Double;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Longitude);
        oprot.WriteFieldEnd();
        if (__isset.metroCode) {
          field.Name = "metroCode";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(MetroCode);
          oprot.WriteFieldEnd();
        }
        // TimeZone is a reference, so it also needs a non-null value. The int fields need only
        // their flag.
        if (TimeZone != null && __isset.timeZone) {
          field.Name = "timeZone";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(TimeZone);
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
    /// Latitude and Longitude are always printed, and optional parts appear only when flagged. For
    /// example, AccuracyRadius 50, Latitude 1.5 and Longitude 2.5 give "Location(AccuracyRadius:
    /// 50, Latitude: 1.5, Longitude: 2.5)". The numbers are formatted with the current culture.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Location(");
      bool __first = true;
      if (__isset.accuracyRadius) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AccuracyRadius: ");
        __sb.Append(AccuracyRadius);
      }
      // A separator is needed here only when AccuracyRadius was printed. Later parts always follow
      // Longitude, so they prepend ", " without checking __first.
      if(!__first) { __sb.Append(", "); }
      __sb.Append("Latitude: ");
      __sb.Append(Latitude);
      __sb.Append(", Longitude: ");
      __sb.Append(Longitude);
      if (__isset.metroCode) {
        __sb.Append(", MetroCode: ");
        __sb.Append(MetroCode);
      }
      if (TimeZone != null && __isset.timeZone) {
        __sb.Append(", TimeZone: ");
        __sb.Append(TimeZone);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [System.Serializable]
  public class Postal : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    private int _confidence;

    /// <summary>
    /// A plain auto-property: setting Code raises no flag, and Write sends it every time.
    /// </summary>
    public string Code { get; set; }

    public int Confidence
    {
      get
      {
        return _confidence;
      }
      set
      {
        __isset.confidence = true;
        this._confidence = value;
      }
    }

    /** Used to toggle whether this field is equals to null. */
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool confidence;
    }

    public Postal() {
    }

    /// <summary>
    /// Sets the one value Read requires. Confidence stays unflagged until it is assigned.
    /// </summary>
    public Postal(string code) : this() {
      this.Code = code;
    }

    /// <summary>
    /// Requires field 1 as a string. If field 1 arrives with another type, it is skipped and then
    /// counts as missing.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        bool isset_code = false;
        global::Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == global::Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                Code = iprot.ReadString();
                isset_code = true;
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                Confidence = iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
        // Thrown after ReadStructEnd, so the stream is already past this struct, and Confidence
        // may already have been set on the instance.
        if (!isset_code)
          throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Code goes out as field 1 every time, whatever its value. Confidence follows as field 2 only
    /// when flagged.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("Postal");
        oprot.WriteStructBegin(struc);
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        field.Name = "code";
        field.Type = global::Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Code);
        oprot.WriteFieldEnd();
        if (__isset.confidence) {
          field.Name = "confidence";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Confidence);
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
    /// For example, Code "A1" with Confidence 80 set gives "Postal(Code: A1, Confidence: 80)", and
    /// without the flag gives "Postal(Code: A1)". A null Code appends nothing after "Code: ".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Postal(");
      __sb.Append("Code: ");
      __sb.Append(Code);
      if (__isset.confidence) {
        __sb.Append(", Confidence: ");
        __sb.Append(Confidence);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
