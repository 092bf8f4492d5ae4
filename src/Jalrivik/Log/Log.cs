/*
 * Defines two serializable Thrift structs for log records. ClickInfo has optional position, layout
 * and column values. Client describes the calling app with a nested Device, several strings, a
 * build number, nested ClientCapabilities and a ProductId. Both follow one pattern: setters raise
 * a flag in a public Isset struct, and Read loops over field headers by ID until Stop, skipping
 * unknown or mistyped fields. Write and ToString include only flagged fields, and only non-null
 * ones for references. Nested structs read and write themselves on the same protocol, with
 * recursion depth counted around each call.
 */
namespace Jalrivik.Log {

  /**
   * Placeholder for specific info about the click. This will no be used for now.
   */
  [System.Serializable]
  public class ClickInfo : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    /// <summary>
    /// These are backing fields; writing them directly skips the flags, so the value would be left
    /// out of Write and ToString.
    /// </summary>
    private short _position;
    private sbyte _layout;
    private sbyte _columns;

    /// <summary>
    /// The position of the item in the view when it's a gallery view where you can pick one of multiple items to choose from
    /// </summary>
    public short Position
    {
      get
      {
        return _position;
      }
      set
      {
        // The flag makes an explicit 0 distinct from never set, so assigning Position = 0 still
        // writes field 1.
        __isset.position = true;
        this._position = value;
      }
    }

    /// <summary>
    /// The layout index of the gallery view we're referring to (each gallery has a layout index)
    /// </summary>
    public sbyte Layout
    {
      get
      {
        return _layout;
      }
      set
      {
        __isset.layout = true;
        this._layout = value;
      }
    }

    /// <summary>
    /// The number of columns for the given layout
    /// </summary>
    public sbyte Columns
    {
      get
      {
        return _columns;
      }
      set
      {
        __isset.columns = true;
        this._columns = value;
      }
    }

    /** Used to toggle whether this field is equals to null. */
    public Isset __isset;
    /// <summary>
    /// There is one flag for each of the three optional fields. A new ClickInfo has all flags false
    /// and writes an empty struct.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool position;
      public bool layout;
      public bool columns;
    }

    public ClickInfo() {
    }

    /// <summary>
    /// Every field is optional, so Read never throws for missing ones. Fields not in the input keep
    /// their earlier values and flags.
    /// </summary>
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
              // Position is I16 on the wire; an I32 or any other type under ID 1 is skipped, not
              // converted.
              if (field.Type == global::Thrift.Protocol.TType.I16) {
                Position = iprot.ReadI16();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              // ReadByte yields a signed byte matching Layout's sbyte type, so wire values range
              // from -128 to 127.
              if (field.Type == global::Thrift.Protocol.TType.Byte) {
                Layout = iprot.ReadByte();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == global::Thrift.Protocol.TType.Byte) {
                Columns = iprot.ReadByte();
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

    /// <summary>
    /// Writes the flagged fields in ID order 1 to 3, then Stop. The same TField instance is reused,
    /// with all three of its attributes reset for each field.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ClickInfo");
        oprot.WriteStructBegin(struc);
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        if (__isset.position) {
          field.Name = "position";
          field.Type = global::Thrift.Protocol.TType.I16;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI16(Position);
          oprot.WriteFieldEnd();
        }
        if (__isset.layout) {
          field.Name = "layout";
          field.Type = global::Thrift.Protocol.TType.Byte;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteByte(Layout);
          oprot.WriteFieldEnd();
        }
        if (__isset.columns) {
          field.Name = "columns";
          field.Type = global::Thrift.Protocol.TType.Byte;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteByte(Columns);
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
    /// For example, only Layout 2 and Columns 4 set gives "ClickInfo(Layout: 2, Columns: 4)". An
    /// instance with nothing set gives "ClickInfo()".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClickInfo(");
      bool __first = true;
      if (__isset.position) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Position: ");
        __sb.Append(Position);
      }
      if (__isset.layout) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Layout: ");
        __sb.Append(Layout);
      }
      if (__isset.columns) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Columns: ");
        __sb.Append(Columns);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  [System.Serializable]
  public class Client : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    /// <summary>
    /// Backing fields for the nine optional fields. Only the property setters raise the matching
    /// Isset flag.
    /// </summary>
    private Device _device;
    private string _clientName;
    private string _clientVersion;
    private string _host;
    private string _store;
    private string _appId;
    private int _buildNumber;
    private Jalrivik.Model.Capability.ClientCapabilities _capabilities;
    private ProductId _productId;

    public Device Device
    {
      get
      {
        return _device;
      }
      set
      {
        __isset.device = true;
        this._device = value;
      }
    }

    public string ClientName
    {
      get
      {
        return _clientName;
      }
      set
      {
        __isset.clientName = true;
        this._clientName = value;
      }
    }

    public string ClientVersion
    {
      get
      {
        return _clientVersion;
      }
      set
      {
        __isset.clientVersion = true;
        this._clientVersion = value;
      }
    }

    public string Host
    {
      get
      {
        return _host;
      }
      set
      {
        __isset.host = true;
        this._host = value;
      }
    }

    public string Store
    {
      get
      {
        return _store;
      }
      set
      {
        __isset.store = true;
        this._store = value;
      }
    }

    public string AppId
    {
      get
      {
        return _appId;
      }
      set
      {
        __isset.appId = true;
        this._appId = value;
      }
    }

    public int BuildNumber
    {
      get
      {
        return _buildNumber;
      }
      set
      {
        __isset.buildNumber = true;
        this._buildNumber = value;
      }
    }

    public Jalrivik.Model.Capability.ClientCapabilities Capabilities
    {
      get
      {
        return _capabilities;
      }
      set
      {
        __isset.capabilities = true;
        this._capabilities = value;
      }
    }

    public ProductId ProductId
    {
      get
      {
        return _productId;
      }
      set
      {
        __isset.productId = true;
        this._productId = value;
      }
    }

    /** Used to toggle whether this field is equals to null. */
    public Isset __isset;
    /// <summary>
    /// There is one flag per field, and each is raised by its setter and by Read, since Read
    /// assigns through the properties.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool device;
      public bool clientName;
      public bool clientVersion;
      public bool host;
      public bool store;
      public bool appId;
      public bool buildNumber;
      public bool capabilities;
      public bool productId;
    }

    public Client() {
    }

    /// <summary>
    /// All nine fields are optional, so nothing here throws for a missing one. Device and
    /// Capabilities get fresh instances each time they appear, replacing any earlier ones.
    /// </summary>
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
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                // The new Device consumes the nested struct with its own Read on the same protocol
                // before the loop reads the next header.
                Device = new Device();
                Device.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                ClientName = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                ClientVersion = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                Host = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // No case handles ID 5, so a field 5 falls to the default branch and is skipped. Store
            // uses ID 6.
            case 6:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                Store = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                AppId = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                BuildNumber = iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                // Capabilities lives in another namespace. The new instance's own Read consumes
                // the nested struct from this protocol.
                Capabilities = new Jalrivik.Model.Capability.ClientCapabilities();
                Capabilities.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                // The int read from the wire is cast directly to ProductId, with no check against
                // its defined values.
                ProductId = (ProductId)iprot.ReadI32();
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

    /// <summary>
    /// Writes the flagged fields in ID order 1, 2, 3, 4, 6, 7, 8, 9, 10 and then Stop. Strings and
    /// structs must also be non-null, while BuildNumber and ProductId need only their flags.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("Client");
        oprot.WriteStructBegin(struc);
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        if (Device != null && __isset.device) {
          field.Name = "device";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Device.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (ClientName != null && __isset.clientName) {
          field.Name = "clientName";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ClientName);
          oprot.WriteFieldEnd();
        }
        if (ClientVersion != null && __isset.clientVersion) {
          field.Name = "clientVersion";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ClientVersion);
          oprot.WriteFieldEnd();
        }
        if (Host != null && __isset.host) {
          field.Name = "host";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Host);
          oprot.WriteFieldEnd();
        }
        if (Store != null && __isset.store) {
          field.Name = "store";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Store);
          oprot.WriteFieldEnd();
        }
        if (AppId != null && __isset.appId) {
          field.Name = "appId";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(AppId);
          oprot.WriteFieldEnd();
        }
        if (__isset.buildNumber) {
          field.Name = "buildNumber";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(BuildNumber);
          oprot.WriteFieldEnd();
        }
        if (Capabilities != null && __isset.capabilities) {
          field.Name = "capabilities";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          Capabilities.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // ProductId has no null check, so once flagged its current value is always written,
        // including the default.
        if (__isset.productId) {
          field.Name = "productId";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          // Converted back to its int value, which case 10 of Read expects as I32.
          oprot.WriteI32((int)ProductId);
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
    /// For example, ClientName "app" and BuildNumber 12 set give "Client(ClientName: app,
    /// BuildNumber: 12)". Nested structs print through their own ToString, and ProductId through
    /// its ToString.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Client(");
      bool __first = true;
      if (Device != null && __isset.device) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Device: ");
        __sb.Append(Device== null ? "<null>" : Device.ToString());
      }
      if (ClientName != null && __isset.clientName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ClientName: ");
        __sb.Append(ClientName);
      }
      if (ClientVersion != null && __isset.clientVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ClientVersion: ");
        __sb.Append(ClientVersion);
      }
      if (Host != null && __isset.host) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Host: ");
        __sb.Append(Host);
      }
      if (Store != null && __isset.store) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Store: ");
        __sb.Append(Store);
      }
      if (AppId != null && __isset.appId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AppId: ");
        __sb.Append(AppId);
      }
      if (__isset.buildNumber) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BuildNumber: ");
        __sb.Append(BuildNumber);
      }
      if (Capabilities != null && __isset.capabilities) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Capabilities: ");
        __sb.Append(Capabilities== null ? "<null>" : Capabilities.ToString());
      }
      if (__isset.productId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProductId: ");
        __sb.Append(ProductId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
