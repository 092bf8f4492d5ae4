/*
 * Carries four optional device attributes, an OsClass enum and three strings, and serializes them
 * over Thrift as fields 1 to 4. Every setter raises its own isset flag. Write and ToString then
 * include a string only when it is flagged and non-null, and include the enum whenever its flag is
 * up. Read walks the incoming fields until the stop marker, assigns each known ID through the
 * setters when its wire type matches, and skips the rest, so fields absent from the stream keep
 * their prior values and flags.
 */
namespace Jalrivik.Log {

  /// <summary>
  /// The device a Client runs on. Every field is optional and sent only once set.
  /// </summary>
  [System.Serializable]
  public class Device : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    /// <summary>
    /// Holds the default enum value until assigned; Write ignores that default while the isset flag
    /// is down.
    /// </summary>
    private OsClass _osClass;
    private string _osVersion;
    private string _advertiserId;
    private string _fingerprint;

    public OsClass OsClass
    {
      get
      {
        return _osClass;
      }
      set
      {
        __isset.osClass = true;
        this._osClass = value;
      }
    }

    public string OsVersion
    {
      get
      {
        return _osVersion;
      }
      set
      {
        __isset.osVersion = true;
        this._osVersion = value;
      }
    }

    public string AdvertiserId
    {
      get
      {
        return _advertiserId;
      }
      set
      {
        __isset.advertiserId = true;
        this._advertiserId = value;
      }
    }

    public string Fingerprint
    {
      get
      {
        return _fingerprint;
      }
      set
      {
        __isset.fingerprint = true;
        this._fingerprint = value;
      }
    }


    /// <summary>
    /// One flag per field, all false on a new Device. As a public field, it also lets callers clear
    /// a flag so Write leaves that field out.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool osClass;
      public bool osVersion;
      public bool advertiserId;
      public bool fingerprint;
    }

    public Device() {
    }

    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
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
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                // The cast does no range check, so an int with no named OsClass member is kept as
                // that raw number.
                OsClass = (OsClass)iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                OsVersion = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                AdvertiserId = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                Fingerprint = iprot.ReadString();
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
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("Device");
        oprot.WriteStructBegin(struc);
        // One TField is reused for all four fields; each block sets Name, Type and ID before
        // WriteFieldBegin, so no field inherits the previous field's values.
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        // Only the flag is checked here, since an enum cannot be null; a flagged OsClass whose
        // value is 0 is still written.
        if (__isset.osClass) {
          field.Name = "osClass";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)OsClass);
          oprot.WriteFieldEnd();
        }
        // Setting OsVersion to null raises its flag but the field is still left out, so a reader
        // sees it as absent rather than null.
        if (OsVersion != null && __isset.osVersion) {
          field.Name = "osVersion";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(OsVersion);
          oprot.WriteFieldEnd();
        }
        if (AdvertiserId != null && __isset.advertiserId) {
          field.Name = "advertiserId";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(AdvertiserId);
          oprot.WriteFieldEnd();
        }
        if (Fingerprint != null && __isset.fingerprint) {
          field.Name = "fingerprint";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Fingerprint);
          oprot.WriteFieldEnd();
        }
        // Fields go out in ascending ID order, 1 to 4, followed by the stop marker that ends
        // Read's loop.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Device(");
      // With OsClass unset and OsVersion and AdvertiserId set to a and b, the result is
      // Device(OsVersion: a, AdvertiserId: b); the first flag keeps a comma from leading the list.
      bool __first = true;
      if (__isset.osClass) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OsClass: ");
        // Appends the enum's member name, or its number when the value has no named member.
        __sb.Append(OsClass);
      }
      if (OsVersion != null && __isset.osVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OsVersion: ");
        __sb.Append(OsVersion);
      }
      if (AdvertiserId != null && __isset.advertiserId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AdvertiserId: ");
        __sb.Append(AdvertiserId);
      }
      if (Fingerprint != null && __isset.fingerprint) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Fingerprint: ");
        __sb.Append(Fingerprint);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
