/*
 * Holds five optional string fields describing a device and moves them to and from a Thrift
 * protocol stream. Each property setter raises a matching flag in the shared Isset struct. Write
 * and ToString emit a field only when its value is non-null and its flag is set, so a field that
 * was never assigned is left out. Read walks the incoming fields until a Stop marker and assigns
 * them by field ID through the setters, so their flags are set along the way. Read and Write both
 * bracket their work with the protocol's recursion depth counter.
 */
using System.Text;
namespace Jalrivik.Log
{
  [System.Serializable()]
  public class Wurfl : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    private string _wurflId;
    private string _brandName;
    private string _modelName;
    private string _marketingName;
    private string _manufacturerName;

    /// <summary>
    /// Flags are only ever set to true, never cleared. Assigning null still marks a field as
    /// present, but Write and ToString also require a non-null value, so such a field is omitted
    /// anyway.
    /// </summary>
    public Isset __isset;

    public Wurfl() {
    }

    public string WurflId {
      get {
        return this._wurflId;
      }
      set {
        // The same pattern repeats in the other four setters: any assignment, including one made
        // by Read, marks the field as present.
        __isset.wurflId = true;
        this._wurflId = value;
      }
    }

    public string BrandName {
      get {
        return this._brandName;
      }
      set {
        __isset.brandName = true;
        this._brandName = value;
      }
    }

    public string ModelName {
      get {
        return this._modelName;
      }
      set {
        __isset.modelName = true;
        this._modelName = value;
      }
    }

    public string MarketingName {
      get {
        return this._marketingName;
      }
      set {
        __isset.marketingName = true;
        this._marketingName = value;
      }
    }

    public string ManufacturerName {
      get {
        return this._manufacturerName;
      }
      set {
        __isset.manufacturerName = true;
        this._manufacturerName = value;
      }
    }

    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      // Depth is raised before any reading and lowered in the finally block, so an exception
      // thrown partway through the struct still restores the counter.
      iprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          // A Stop field type ends the struct, and it is the loop's only exit apart from an
          // exception.
          if (field.Type == global::Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              // A field whose ID matches but whose wire type is not String is skipped rather than
              // read. For example, ID 3 arriving as an integer leaves ModelName null and its flag
              // false.
              if (field.Type == global::Thrift.Protocol.TType.String) {
                WurflId = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                BrandName = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                ModelName = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                MarketingName = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                ManufacturerName = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unrecognised IDs are skipped, so a stream carrying extra fields can still be read.
            default: 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // ReadFieldEnd runs after every field, including skipped ones, keeping the protocol's
          // field framing balanced.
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
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("Wurfl");
        oprot.WriteStructBegin(struc);
        // One TField instance is reused for all five fields, and each block overwrites Name, Type
        // and ID before WriteFieldBegin.
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        // Fields are written in ID order 1 to 5, and only when non-null and flagged. With only
        // BrandName set, the stream holds field 2 followed by the stop marker.
        if (WurflId != null && __isset.wurflId) {
          field.Name = "wurflId";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(WurflId);
          oprot.WriteFieldEnd();
        }
        if (BrandName != null && __isset.brandName) {
          field.Name = "brandName";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(BrandName);
          oprot.WriteFieldEnd();
        }
        if (ModelName != null && __isset.modelName) {
          field.Name = "modelName";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ModelName);
          oprot.WriteFieldEnd();
        }
        if (MarketingName != null && __isset.marketingName) {
          field.Name = "marketingName";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(MarketingName);
          oprot.WriteFieldEnd();
        }
        if (ManufacturerName != null && __isset.manufacturerName) {
          field.Name = "manufacturerName";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ManufacturerName);
          oprot.WriteFieldEnd();
        }
        // The stop marker is what lets the reading loop terminate.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Wurfl(");
      // __first suppresses the separator before the first emitted field. With WurflId "a" and
      // ModelName "b" set, the result is "Wurfl(WurflId: a, ModelName: b)", and with nothing set
      // it is "Wurfl()".
      bool __first = true;
      if (WurflId != null && __isset.wurflId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("WurflId: ");
        __sb.Append(WurflId);
      }
      if (BrandName != null && __isset.brandName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BrandName: ");
        __sb.Append(BrandName);
      }
      if (ModelName != null && __isset.modelName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ModelName: ");
        __sb.Append(ModelName);
      }
      if (MarketingName != null && __isset.marketingName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MarketingName: ");
        __sb.Append(MarketingName);
      }
      if (ManufacturerName != null && __isset.manufacturerName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ManufacturerName: ");
        __sb.Append(ManufacturerName);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// All flags start false on a new Wurfl because the struct is zero-initialized. Since it is a
    /// value type, copying __isset out of an instance yields an independent copy of the flags.
    /// </summary>
    [System.Serializable()]
    public struct Isset {
      public bool wurflId;
      public bool brandName;
      public bool modelName;
      public bool marketingName;
      public bool manufacturerName;
    }
  }

}
