/*
 * Holds one client log event as a set of optional fields and converts it to and from a Thrift
 * protocol stream. Each property setter stores its value and raises a matching flag in the public
 * __isset struct. Write and ToString check those flags, and for reference-typed fields they also
 * require a non-null value, so only assigned fields are emitted. Read walks the incoming struct
 * field by field, choosing a case by numeric field ID and assigning through the same setters. A
 * freshly constructed Event filled by Read therefore carries flags for exactly the fields that
 * arrived with the expected wire type. Nested structs such as User or LogItem decode and encode
 * themselves on the same protocol, inside this struct's recursion-depth bracket.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Log
{
  /// <summary>
  /// Log event fired from client
  /// </summary>
  [Serializable]
  public class Event : TBase, TAbstractBase
  {
    /// <summary>
    /// Backing store for Type and Subtype, carried as single signed bytes under field IDs 1 and 2.
    /// A stored zero cannot be told apart from unset except through the matching __isset flag.
    /// </summary>
    private sbyte _type;
    private sbyte _subtype;
    /// <summary>
    /// _zid is field 3, a string. Null is the default for this and every other reference-typed
    /// field. Write skips such a field when it is null, even if its flag is raised.
    /// </summary>
    private string _zid;
    /// <summary>
    /// _timestamp is field 4 and _rawtimestamp field 15, both 64-bit. _serverTimestamp (28),
    /// _activeTime (42), _duration (43) and _configCtime (46) use the same I64 wire type. The code
    /// attaches no unit to any of them.
    /// </summary>
    private long _timestamp;
    private sbyte _platform;
    /// <summary>
    /// _user, _item, _params, _click, _startup, _client and _target hold nested structs under IDs
    /// 6, 7, 8, 9, 12, 14 and 16. _item and _target are both LogItem. Each one is serialized by
    /// calling its own Write inside this struct's field frame.
    /// </summary>
    private User _user;
    private LogItem _item;
    private SearchParams _params;
    private ClickInfo _click;
    private string _listId;
    /// <summary>
    /// _shown is field 11, a Thrift list of LogItem structs. When writing, its element count comes
    /// from List.Count; when reading, it comes from the list header.
    /// </summary>
    private List<LogItem> _shown;
    private StartupInfo _startup;
    private string _component;
    private Client _client;
    private long _rawtimestamp;
    private LogItem _target;
    /// <summary>
    /// _reqid (17), _tzOffset (30) and _timeSinceParent (33) are plain signed 32-bit integers on
    /// the wire. Negative values pass through unchanged.
    /// </summary>
    private int _reqid;
    private string _experiment;
    /// <summary>
    /// Three map fields follow one pattern: _handlers (19, string to string), _counts (20, byte to
    /// i32) and _timers (44, string to i64). Read rebuilds each one as a new Dictionary.
    /// </summary>
    private Dictionary<string, string> _handlers;
    private Dictionary<sbyte, int> _counts;
    private string _newZid;
    /// <summary>
    /// _socialNetwork (22), _product (29) and _level (37) are enums sent as 32-bit integers.
    /// Because none of them is a reference type, Write sends each one whenever its flag is set.
    /// </summary>
    private Jalrivik.Model.Social.SocialNetwork _socialNetwork;
    /// <summary>
    /// _intent (23), _sessionInfo (24), _configInfo (27), _crop (39) and _payload (45) are further
    /// nested structs, handled the same way as _user.
    /// </summary>
    private Jalrivik.Model.Android.Intent _intent;
    private SessionInfo _sessionInfo;
    private string _messageId;
    private string _messageState;
    private ConfigInfo _configInfo;
    private long _serverTimestamp;
    private ProductId _product;
    private int _tzOffset;
    private string _eventId;
    private string _parentEventId;
    private int _timeSinceParent;
    private string _node;
    private Level _level;
    private string _permission;
    private CropParams _crop;
    private string _pageUri;
    private string _referrerUri;
    private long _activeTime;
    private long _duration;
    private Dictionary<string, long> _timers;
    private Jalrivik.Thrift.Any.AnyStruct _payload;
    private long _configCtime;
    private string _configUuid;
    private string _pageFragment;
    private string _referrerSource;
    private string _referrerCampaign;
    /// <summary>
    /// Presence flags, one per property, which Write and ToString check before emitting a field.
    /// __isset is a public field of struct type, so callers can clear a flag in place, e.g.
    /// ev.__isset.zid = false. That drops the field from output without touching its stored value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool type;
      public bool subtype;
      public bool zid;
      public bool timestamp;
      public bool platform;
      public bool user;
      public bool item;
      public bool @params;
      public bool click;
      public bool listId;
      public bool shown;
      public bool startup;
      public bool component;
      public bool client;
      public bool rawtimestamp;
      public bool target;
      public bool reqid;
      public bool experiment;
      public bool handlers;
      public bool counts;
      public bool newZid;
      public bool socialNetwork;
      public bool intent;
      public bool sessionInfo;
      public bool messageId;
      public bool messageState;
      public bool configInfo;
      public bool serverTimestamp;
      public bool product;
      public bool tzOffset;
      public bool eventId;
      public bool parentEventId;
      public bool timeSinceParent;
      public bool node;
      public bool level;
      public bool permission;
      public bool crop;
      public bool pageUri;
      public bool referrerUri;
      public bool activeTime;
      public bool duration;
      public bool timers;
      public bool payload;
      public bool configCtime;
      public bool configUuid;
      public bool pageFragment;
      public bool referrerSource;
      public bool referrerCampaign;
    }

    /// <summary>
    /// Leaves every field at its default and every flag false. An Event written right away
    /// therefore produces a struct holding only the stop marker.
    /// </summary>
    public Event() {
    }

    /// <summary>
    /// Each setter records presence before storing the value. Assigning the default, e.g. Type = 0,
    /// still flags the field, so Write sends a zero byte rather than omitting it.
    /// </summary>
    public sbyte Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    public sbyte Subtype {
      get {
        return _subtype;
      }
      set {
        __isset.subtype = true;
        this._subtype = value;
      }
    }

    public string Zid {
      get {
        return _zid;
      }
      set {
        __isset.zid = true;
        this._zid = value;
      }
    }

    public long Timestamp {
      get {
        return _timestamp;
      }
      set {
        __isset.timestamp = true;
        this._timestamp = value;
      }
    }

    public sbyte Platform {
      get {
        return _platform;
      }
      set {
        __isset.platform = true;
        this._platform = value;
      }
    }

    /// <summary>
    /// Assigning null still raises __isset.user. Write and ToString skip the field anyway, because
    /// they also require a non-null value.
    /// </summary>
    public User User {
      get {
        return _user;
      }
      set {
        __isset.user = true;
        this._user = value;
      }
    }

    public LogItem Item {
      get {
        return _item;
      }
      set {
        __isset.item = true;
        this._item = value;
      }
    }

    public SearchParams Params {
      get {
        return _params;
      }
      set {
        __isset.@params = true;
        this._params = value;
      }
    }

    public ClickInfo Click {
      get {
        return _click;
      }
      set {
        __isset.click = true;
        this._click = value;
      }
    }

    public string ListId {
      get {
        return _listId;
      }
      set {
        __isset.listId = true;
        this._listId = value;
      }
    }

    /// <summary>
    /// The setter stores the caller's list reference itself. Items added to that list afterwards
    /// are therefore included by the next Write.
    /// </summary>
    public List<LogItem> Shown {
      get {
        return _shown;
      }
      set {
        __isset.shown = true;
        this._shown = value;
      }
    }

    public StartupInfo Startup {
      get {
        return _startup;
      }
      set {
        __isset.startup = true;
        this._startup = value;
      }
    }

    public string Component {
      get {
        return _component;
      }
      set {
        __isset.component = true;
        this._component = value;
      }
    }

    public Client Client {
      get {
        return _client;
      }
      set {
        __isset.client = true;
        this._client = value;
      }
    }

    public long Rawtimestamp {
      get {
        return _rawtimestamp;
      }
      set {
        __isset.rawtimestamp = true;
        this._rawtimestamp = value;
      }
    }

    public LogItem Target {
      get {
        return _target;
      }
      set {
        __isset.target = true;
        this._target = value;
      }
    }

    public int Reqid {
      get {
        return _reqid;
      }
      set {
        __isset.reqid = true;
        this._reqid = value;
      }
    }

    public string Experiment {
      get {
        return _experiment;
      }
      set {
        __isset.experiment = true;
        this._experiment = value;
      }
    }

    /// <summary>
    /// Like Shown, the dictionary is kept by reference. Its pairs are written in the dictionary's
    /// own enumeration order.
    /// </summary>
    public Dictionary<string, string> Handlers {
      get {
        return _handlers;
      }
      set {
        __isset.handlers = true;
        this._handlers = value;
      }
    }

    public Dictionary<sbyte, int> Counts {
      get {
        return _counts;
      }
      set {
        __isset.counts = true;
        this._counts = value;
      }
    }

    public string NewZid {
      get {
        return _newZid;
      }
      set {
        __isset.newZid = true;
        this._newZid = value;
      }
    }

    /// <summary>
    /// Any integer value of the enum can be stored here. Write casts it back to int unchanged.
    /// </summary>
    public Jalrivik.Model.Social.SocialNetwork SocialNetwork {
      get {
        return _socialNetwork;
      }
      set {
        __isset.socialNetwork = true;
        this._socialNetwork = value;
      }
    }

    public Jalrivik.Model.Android.Intent Intent {
      get {
        return _intent;
      }
      set {
        __isset.intent = true;
        this._intent = value;
      }
    }

    public SessionInfo SessionInfo {
      get {
        return _sessionInfo;
      }
      set {
        __isset.sessionInfo = true;
        this._sessionInfo = value;
      }
    }


    public string MessageId {
      get {
        return _messageId;
      }
      set {
        __isset.messageId = true;
        this._messageId = value;
      }
    }


    public string MessageState {
      get {
        return _messageState;
      }
      set {
        __isset.messageState = true;
        this._messageState = value;
      }
    }


    public ConfigInfo ConfigInfo {
      get {
        return _configInfo;
      }
      set {
        __isset.configInfo = true;
        this._configInfo = value;
      }
    }


    public long ServerTimestamp {
      get {
        return _serverTimestamp;
      }
      set {
        __isset.serverTimestamp = true;
        this._serverTimestamp = value;
      }
    }

    public ProductId Product {
      get {
        return _product;
      }
      set {
        __isset.product = true;
        this._product = value;
      }
    }
   

    public int TzOffset {
      get {
        return _tzOffset;
      }
      set {
        __isset.tzOffset = true;
        this._tzOffset = value;
      }
    }

    public string EventId {
      get {
        return _eventId;
      }
      set {
        __isset.eventId = true;
        this._eventId = value;
      }
    }

    public string ParentEventId {
      get {
        return _parentEventId;
      }
      set {
        __isset.parentEventId = true;
        this._parentEventId = value;
      }
    }

    public int TimeSinceParent {
      get {
        return _timeSinceParent;
      }
      set {
        __isset.timeSinceParent = true;
        this._timeSinceParent = value;
      }
    }
    
    public string Node {
      get {
        return _node;
      }
      set {
        __isset.node = true;
        this._node = value;
      }
    }

    /// <summary>
    /// Level is written whenever its flag is set, with no null test, since an enum value cannot be
    /// null.
    /// </summary>
    public Level Level {
      get {
        return _level;
      }
      set {
        __isset.level = true;
        this._level = value;
      }
    }

    public string Permission {
      get {
        return _permission;
      }
      set {
        __isset.permission = true;
        this._permission = value;
      }
    }

    public CropParams Crop {
      get {
        return _crop;
      }
      set {
        __isset.crop = true;
        this._crop = value;
      }
    }

    public string PageUri {
      get {
        return _pageUri;
      }
      set {
        __isset.pageUri = true;
        this._pageUri = value;
      }
    }

    public string ReferrerUri {
      get {
        return _referrerUri;
      }
      set {
        __isset.referrerUri = true;
        this._referrerUri = value;
      }
    }

    public long ActiveTime {
      get {
        return _activeTime;
      }
      set {
        __isset.activeTime = true;
        this._activeTime = value;
      }
    }

    public long Duration {
      get {
        return _duration;
      }
      set {
        __isset.duration = true;
        this._duration = value;
      }
    }

    public Dictionary<string, long> Timers {
      get {
        return _timers;
      }
      set {
        __isset.timers = true;
        this._timers = value;
      }
    }
    /// <summary>
    /// Payload is a nested struct whose own Read and Write run within this struct's recursion-depth
    /// bracket.
    /// </summary>
    public Jalrivik.Thrift.Any.AnyStruct Payload {
      get {
        return _payload;
      }
      set {
        __isset.payload = true;
        this._payload = value;
      }
    }

    public long ConfigCtime {
      get {
        return _configCtime;
      }
      set {
        __isset.configCtime = true;
        this._configCtime = value;
      }
    }

    public string ConfigUuid {
      get {
        return _configUuid;
      }
      set {
        __isset.configUuid = true;
        this._configUuid = value;
      }
    }

    public string PageFragment {
      get {
        return _pageFragment;
      }
      set {
        __isset.pageFragment = true;
        this._pageFragment = value;
      }
    }

    public string ReferrerSource {
      get {
        return _referrerSource;
      }
      set {
        __isset.referrerSource = true;
        this._referrerSource = value;
      }
    }

    public string ReferrerCampaign {
      get {
        return _referrerCampaign;
      }
      set {
        __isset.referrerCampaign = true;
        this._referrerCampaign = value;
      }
    }

    /// <summary>
    /// Decodes one Event struct from iprot, assigning each recognized field through its property so
    /// the matching flag is raised. Nothing is reset before reading. Fields already set on this
    /// instance and absent from the input keep their earlier values and flags. A field ID that
    /// appears twice in the input overwrites the earlier value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Counts one level of nesting on the protocol before anything is read. Nested Read calls on
      // User, LogItem and the other structs add their own levels, which lets the protocol bound
      // how deeply a payload may nest.
      iprot.IncrementRecursionDepth();
      // The try/finally gives the depth back even when a read throws midway. A failed decode
      // therefore does not leave the protocol's counter raised for later messages.
      try
      {
        TField field;
        // The TStruct header returned here is discarded; only the field headers that follow drive
        // decoding.
        iprot.ReadStructBegin();
        // Fields are accepted in whatever order they arrive; only the ID decides where a value
        // goes.
        while (true)
        {
          // Each header gives the wire type and numeric ID of the next field; its name part is not
          // consulted.
          field = iprot.ReadFieldBegin();
          // TType.Stop marks the end of this struct's fields. It is the only way out of the loop
          // other than an exception.
          if (field.Type == TType.Stop) {
            break;
          }
          // A case takes a field only when both the ID and the wire type match. For example, ID 4
          // sent as I32 instead of I64 goes to Skip, leaving Timestamp and its flag unchanged.
          switch (field.ID)
          {
            // Every case assigns through the property, so a decoded byte 0 for Type still sets
            // __isset.type.
            case 1:
              if (field.Type == TType.Byte) {
                Type = iprot.ReadByte();
              } else {
                // Skip consumes the value according to its declared wire type, which leaves the
                // stream positioned on the next field header.
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Byte) {
                Subtype = iprot.ReadByte();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                Zid = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I64) {
                Timestamp = iprot.ReadI64();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Byte) {
                Platform = iprot.ReadByte();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Struct) {
                // A fresh User replaces any previous one and then decodes itself from the same
                // protocol, consuming the nested struct up to its own stop marker.
                User = new User();
                User.Read(iprot);
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Struct) {
                Item = new LogItem();
                Item.Read(iprot);
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.Struct) {
                Params = new SearchParams();
                Params.Read(iprot);
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.Struct) {
                Click = new ClickInfo();
                Click.Read(iprot);
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == TType.String) {
                ListId = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 11:
              if (field.Type == TType.List) {
                {
                  // Shown is replaced by an empty list before elements are read. A list header
                  // with count 0 therefore yields an empty but flagged list rather than null.
                  Shown = new List<LogItem>();
                  // The header supplies the element count. The element type it declares is not
                  // checked here; each element is read as a LogItem struct.
                  TList shownList = iprot.ReadListBegin();
                  for (int i = 0; i < shownList.Count; ++i)
                  {
                    LogItem elem = new LogItem();
                    elem.Read(iprot);
                    Shown.Add(elem);
                  }
                  // Closes the list frame after the last element so the protocol's container
                  // framing stays balanced before ReadFieldEnd.
                  iprot.ReadListEnd();
                }
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 12:
              if (field.Type == TType.Struct) {
                Startup = new StartupInfo();
                Startup.Read(iprot);
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 13:
              if (field.Type == TType.String) {
                Component = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 14:
              if (field.Type == TType.Struct) {
                Client = new Client();
                Client.Read(iprot);
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 15:
              if (field.Type == TType.I64) {
                Rawtimestamp = iprot.ReadI64();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 16:
              if (field.Type == TType.Struct) {
                Target = new LogItem();
                Target.Read(iprot);
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 17:
              if (field.Type == TType.I32) {
                Reqid = iprot.ReadI32();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 18:
              if (field.Type == TType.String) {
                Experiment = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 19:
              if (field.Type == TType.Map) {
                {
                  // Handlers is rebuilt from scratch, so entries from any earlier value are
                  // discarded rather than merged.
                  Handlers = new Dictionary<string, string>();
                  TMap handlersMap = iprot.ReadMapBegin();
                  for (int i = 0; i < handlersMap.Count; ++i)
                  {
                    string key = iprot.ReadString();
                    string val = iprot.ReadString();
                    // Indexer assignment keeps the last value for a key repeated in the input,
                    // where Dictionary.Add would throw. Pairs ("a","x") then ("a","y") leave a
                    // single entry, a -> y.
                    Handlers[key] = val;
                  }
                  iprot.ReadMapEnd();
                }
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 20:
              if (field.Type == TType.Map) {
                {
                  // Keys are single signed bytes and values 32-bit integers, read as one key-value
                  // pair per entry, countsMap.Count times.
                  Counts = new Dictionary<sbyte, int>();
                  TMap countsMap = iprot.ReadMapBegin();
                  for (int i = 0; i < countsMap.Count; ++i)
                  {
                    sbyte key = iprot.ReadByte();
                    int val = iprot.ReadI32();
                    Counts[key] = val;
                  }
                  iprot.ReadMapEnd();
                }
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 21:
              if (field.Type == TType.String) {
                NewZid = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 22:
              if (field.Type == TType.I32) {
                // The raw integer is cast straight to the enum, and C# enum casts do not check
                // that the value is defined. An incoming 99 is therefore stored as SocialNetwork
                // value 99.
                SocialNetwork = (Jalrivik.Model.Social.SocialNetwork)iprot.ReadI32();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 23:
              if (field.Type == TType.Struct) {
                Intent = new Jalrivik.Model.Android.Intent();
                Intent.Read(iprot);
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 24:
              if (field.Type == TType.Struct) {
                SessionInfo = new SessionInfo();
                SessionInfo.Read(iprot);
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 25:
              if (field.Type == TType.String) {
                MessageId = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 26:
              if (field.Type == TType.String) {
                MessageState = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 27:
              if (field.Type == TType.Struct) {
                ConfigInfo = new ConfigInfo();
                ConfigInfo.Read(iprot);
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 28:
              if (field.Type == TType.I64) {
                ServerTimestamp = iprot.ReadI64();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 29:
              if (field.Type == TType.I32) {
                Product = (ProductId)iprot.ReadI32();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 30:
              if (field.Type == TType.I32) {
                TzOffset = iprot.ReadI32();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 31:
              if (field.Type == TType.String) {
                EventId = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 32:
              if (field.Type == TType.String) {
                ParentEventId = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 33:
              if (field.Type == TType.I32) {
                TimeSinceParent = iprot.ReadI32();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Case 33 is followed directly by 36. No field in this class carries ID 34 or 35, so
            // those IDs reach the default branch.
            case 36:
              if (field.Type == TType.String) {
                Node = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 37:
              if (field.Type == TType.I32) {
                Level = (Level)iprot.ReadI32();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 38:
              if (field.Type == TType.String) {
                Permission = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 39:
              if (field.Type == TType.Struct) {
                Crop = new CropParams();
                Crop.Read(iprot);
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 40:
              if (field.Type == TType.String) {
                PageUri = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 41:
              if (field.Type == TType.String) {
                ReferrerUri = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 42:
              if (field.Type == TType.I64) {
                ActiveTime = iprot.ReadI64();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 43:
              if (field.Type == TType.I64) {
                Duration = iprot.ReadI64();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 44:
              if (field.Type == TType.Map) {
                {
                  // Timer values are 64-bit. As with Handlers and Counts, the map is replaced
                  // rather than merged.
                  Timers = new Dictionary<string, long>();
                  TMap timersMap = iprot.ReadMapBegin();
                  for (int i = 0; i < timersMap.Count; ++i)
                  {
                    string key = iprot.ReadString();
                    long val = iprot.ReadI64();
                    Timers[key] = val;
                  }
                  iprot.ReadMapEnd();
                }
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 45:
              if (field.Type == TType.Struct) {
                Payload = new Jalrivik.Thrift.Any.AnyStruct();
                Payload.Read(iprot);
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 46:
              if (field.Type == TType.I64) {
                ConfigCtime = iprot.ReadI64();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 47:
              if (field.Type == TType.String) {
                ConfigUuid = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 48:
              if (field.Type == TType.String) {
                PageFragment = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 49:
              if (field.Type == TType.String) {
                ReferrerSource = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 50:
              if (field.Type == TType.String) {
                ReferrerCampaign = iprot.ReadString();
              } else {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown IDs are skipped rather than rejected. Input carrying fields this class does
            // not define still decodes the fields it does know.
            default:
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Closes each field frame, including skipped ones, before the next header is read.
          iprot.ReadFieldEnd();
        }
        // Runs only after the stop marker. It stays inside try, so the depth is still released if
        // it throws.
        iprot.ReadStructEnd();
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Encodes the flagged fields in ascending ID order, from 1 through 50, followed by a stop
    /// marker. Value-typed fields go out whenever their flag is set; reference-typed ones need both
    /// a raised flag and a non-null value. The Event itself is not modified. Reading the output
    /// into a fresh Event restores the same flags, except for reference fields that were flagged
    /// but null.
    /// </summary>
    public void Write(TProtocol oprot) {
      // Same depth bracket as in Read. Nested Write calls on User, LogItem and the rest add
      // further levels.
      oprot.IncrementRecursionDepth();
      try
      {
        // Read in this class matches fields by ID alone. The IDs and wire types set below, not the
        // names, must therefore stay in step with the cases in Read.
        TStruct struc = new TStruct("Event");
        oprot.WriteStructBegin(struc);
        // One TField instance is reused for every field. Name, Type and ID are all overwritten
        // before each WriteFieldBegin, so nothing carries over from the previous field.
        TField field = new TField();
        // For value-typed fields only the flag decides. The type written must equal what Read
        // expects for the ID, here TType.Byte for ID 1, or the reader will skip the value.
        if (__isset.type) {
          field.Name = "type";
          field.Type = TType.Byte;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteByte(Type);
          oprot.WriteFieldEnd();
        }
        if (__isset.subtype) {
          field.Name = "subtype";
          field.Type = TType.Byte;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteByte(Subtype);
          oprot.WriteFieldEnd();
        }
        // For reference-typed fields, a raised flag with a null Zid writes nothing. The field is
        // then absent on the wire and a reader sees it as unset.
        if (Zid != null && __isset.zid) {
          field.Name = "zid";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Zid);
          oprot.WriteFieldEnd();
        }
        if (__isset.timestamp) {
          field.Name = "timestamp";
          field.Type = TType.I64;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(Timestamp);
          oprot.WriteFieldEnd();
        }
        if (__isset.platform) {
          field.Name = "platform";
          field.Type = TType.Byte;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteByte(Platform);
          oprot.WriteFieldEnd();
        }
        if (User != null && __isset.user) {
          field.Name = "user";
          field.Type = TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          // The nested struct writes its own begin, fields, stop and end between this field's
          // begin and end calls.
          User.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Item != null && __isset.item) {
          field.Name = "item";
          field.Type = TType.Struct;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          Item.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Params != null && __isset.@params) {
          field.Name = "params";
          field.Type = TType.Struct;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          Params.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Click != null && __isset.click) {
          field.Name = "click";
          field.Type = TType.Struct;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          Click.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (ListId != null && __isset.listId) {
          field.Name = "listId";
          field.Type = TType.String;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ListId);
          oprot.WriteFieldEnd();
        }
        if (Shown != null && __isset.shown) {
          field.Name = "shown";
          field.Type = TType.List;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          {
            // The list header declares TType.Struct elements and the current count, which is taken
            // once. Every element is then written directly, so each element must be non-null and
            // the list must not change during the write.
            oprot.WriteListBegin(new TList(TType.Struct, Shown.Count));
            foreach (LogItem elem in Shown)
            {
              elem.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (Startup != null && __isset.startup) {
          field.Name = "startup";
          field.Type = TType.Struct;
          field.ID = 12;
          oprot.WriteFieldBegin(field);
          Startup.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Component != null && __isset.component) {
          field.Name = "component";
          field.Type = TType.String;
          field.ID = 13;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Component);
          oprot.WriteFieldEnd();
        }
        if (Client != null && __isset.client) {
          field.Name = "client";
          field.Type = TType.Struct;
          field.ID = 14;
          oprot.WriteFieldBegin(field);
          Client.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Rawtimestamp is independent of Timestamp. Each has its own flag and is written only when
        // that flag is set.
        if (__isset.rawtimestamp) {
          field.Name = "rawtimestamp";
          field.Type = TType.I64;
          field.ID = 15;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(Rawtimestamp);
          oprot.WriteFieldEnd();
        }
        if (Target != null && __isset.target) {
          field.Name = "target";
          field.Type = TType.Struct;
          field.ID = 16;
          oprot.WriteFieldBegin(field);
          Target.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.reqid) {
          field.Name = "reqid";
          field.Type = TType.I32;
          field.ID = 17;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Reqid);
          oprot.WriteFieldEnd();
        }
        if (Experiment != null && __isset.experiment) {
          field.Name = "experiment";
          field.Type = TType.String;
          field.ID = 18;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Experiment);
          oprot.WriteFieldEnd();
        }
        if (Handlers != null && __isset.handlers) {
          field.Name = "handlers";
          field.Type = TType.Map;
          field.ID = 19;
          oprot.WriteFieldBegin(field);
          {
            // The header declares string keys and values plus the entry count. An empty dictionary
            // writes a header with count 0 and no entries, and Read restores it as an empty,
            // flagged map.
            oprot.WriteMapBegin(new TMap(TType.String, TType.String, Handlers.Count));
            // Each entry is emitted as key then value, in the dictionary's enumeration order,
            // matching the pairwise reads for ID 19.
            foreach (string key in Handlers.Keys)
            {
              oprot.WriteString(key);
              oprot.WriteString(Handlers[key]);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (Counts != null && __isset.counts) {
          field.Name = "counts";
          field.Type = TType.Map;
          field.ID = 20;
          oprot.WriteFieldBegin(field);
          {
            // Keys go out as single bytes and values as I32, matching the Byte and I32 reads for
            // ID 20.
            oprot.WriteMapBegin(new TMap(TType.Byte, TType.I32, Counts.Count));
            foreach (sbyte key in Counts.Keys)
            {
              oprot.WriteByte(key);
              oprot.WriteI32(Counts[key]);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (NewZid != null && __isset.newZid) {
          field.Name = "newZid";
          field.Type = TType.String;
          field.ID = 21;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(NewZid);
          oprot.WriteFieldEnd();
        }
        if (__isset.socialNetwork) {
          field.Name = "socialNetwork";
          field.Type = TType.I32;
          field.ID = 22;
          oprot.WriteFieldBegin(field);
          // The enum goes out as its integer value; a SocialNetwork holding numeric value 2 is
          // sent as I32 2.
          oprot.WriteI32((int)SocialNetwork);
          oprot.WriteFieldEnd();
        }
        if (Intent != null && __isset.intent) {
          field.Name = "intent";
          field.Type = TType.Struct;
          field.ID = 23;
          oprot.WriteFieldBegin(field);
          Intent.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (SessionInfo != null && __isset.sessionInfo) {
          field.Name = "sessionInfo";
          field.Type = TType.Struct;
          field.ID = 24;
          oprot.WriteFieldBegin(field);
          SessionInfo.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (MessageId != null && __isset.messageId) {
          field.Name = "messageId";
          field.Type = TType.String;
          field.ID = 25;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(MessageId);
          oprot.WriteFieldEnd();
        }
        if (MessageState != null && __isset.messageState) {
          field.Name = "messageState";
          field.Type = TType.String;
          field.ID = 26;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(MessageState);
          oprot.WriteFieldEnd();
        }
        if (ConfigInfo != null && __isset.configInfo) {
          field.Name = "configInfo";
          field.Type = TType.Struct;
          field.ID = 27;
          oprot.WriteFieldBegin(field);
          ConfigInfo.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.serverTimestamp) {
          field.Name = "serverTimestamp";
          field.Type = TType.I64;
          field.ID = 28;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(ServerTimestamp);
          oprot.WriteFieldEnd();
        }
        // Product is an enum sent as I32, with no null test, like the other value-typed fields.
        if (__isset.product) {
          field.Name = "product";
          field.Type = TType.I32;
          field.ID = 29;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Product);
          oprot.WriteFieldEnd();
        }
        if (__isset.tzOffset) {
          field.Name = "tzOffset";
          field.Type = TType.I32;
          field.ID = 30;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(TzOffset);
          oprot.WriteFieldEnd();
        }
        if (EventId != null && __isset.eventId) {
          field.Name = "eventId";
          field.Type = TType.String;
          field.ID = 31;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(EventId);
          oprot.WriteFieldEnd();
        }
        if (ParentEventId != null && __isset.parentEventId) {
          field.Name = "parentEventId";
          field.Type = TType.String;
          field.ID = 32;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ParentEventId);
          oprot.WriteFieldEnd();
        }
        if (__isset.timeSinceParent) {
          field.Name = "timeSinceParent";
          field.Type = TType.I32;
          field.ID = 33;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(TimeSinceParent);
          oprot.WriteFieldEnd();
        }
        // The ID jumps from 33 to 36 here, matching Read, so fields still go out in ascending ID
        // order.
        if (Node != null && __isset.node) {
          field.Name = "node";
          field.Type = TType.String;
          field.ID = 36;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Node);
          oprot.WriteFieldEnd();
        }
        if (__isset.level) {
          field.Name = "level";
          field.Type = TType.I32;
          field.ID = 37;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Level);
          oprot.WriteFieldEnd();
        }
        if (Permission != null && __isset.permission) {
          field.Name = "permission";
          field.Type = TType.String;
          field.ID = 38;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Permission);
          oprot.WriteFieldEnd();
        }
        if (Crop != null && __isset.crop) {
          field.Name = "crop";
          field.Type = TType.Struct;
          field.ID = 39;
          oprot.WriteFieldBegin(field);
          Crop.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (PageUri != null && __isset.pageUri) {
          field.Name = "pageUri";
          field.Type = TType.String;
          field.ID = 40;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(PageUri);
          oprot.WriteFieldEnd();
        }
        if (ReferrerUri != null && __isset.referrerUri) {
          field.Name = "referrerUri";
          field.Type = TType.String;
          field.ID = 41;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ReferrerUri);
          oprot.WriteFieldEnd();
        }
        if (__isset.activeTime) {
          field.Name = "activeTime";
          field.Type = TType.I64;
          field.ID = 42;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(ActiveTime);
          oprot.WriteFieldEnd();
        }
        if (__isset.duration) {
          field.Name = "duration";
          field.Type = TType.I64;
          field.ID = 43;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(Duration);
          oprot.WriteFieldEnd();
        }
        if (Timers != null && __isset.timers) {
          field.Name = "timers";
          field.Type = TType.Map;
          field.ID = 44;
          oprot.WriteFieldBegin(field);
          {
            // Timer values are written as I64, so the header declares string keys and I64 values
            // to match the reads for ID 44.
            oprot.WriteMapBegin(new TMap(TType.String, TType.I64, Timers.Count));
            foreach (string key in Timers.Keys)
            {
              oprot.WriteString(key);
              oprot.WriteI64(Timers[key]);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (Payload != null && __isset.payload) {
          field.Name = "payload";
          field.Type = TType.Struct;
          field.ID = 45;
          oprot.WriteFieldBegin(field);
          Payload.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.configCtime) {
          field.Name = "configCtime";
          field.Type = TType.I64;
          field.ID = 46;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(ConfigCtime);
          oprot.WriteFieldEnd();
        }
        if (ConfigUuid != null && __isset.configUuid) {
          field.Name = "configUuid";
          field.Type = TType.String;
          field.ID = 47;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ConfigUuid);
          oprot.WriteFieldEnd();
        }
        if (PageFragment != null && __isset.pageFragment) {
          field.Name = "pageFragment";
          field.Type = TType.String;
          field.ID = 48;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(PageFragment);
          oprot.WriteFieldEnd();
        }
        if (ReferrerSource != null && __isset.referrerSource) {
          field.Name = "referrerSource";
          field.Type = TType.String;
          field.ID = 49;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ReferrerSource);
          oprot.WriteFieldEnd();
        }
        if (ReferrerCampaign != null && __isset.referrerCampaign) {
          field.Name = "referrerCampaign";
          field.Type = TType.String;
          field.ID = 50;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ReferrerCampaign);
          oprot.WriteFieldEnd();
        }
        // The stop marker is what ends the field loop in Read. Without it, a reader would run on
        // into the bytes that follow.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        // Released in finally, so an exception from a nested Write or the transport still restores
        // the depth.
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Builds a one-line summary listing flagged fields in ID order as Name: value pairs, using the
    /// same presence rules as Write. With only Type = 3 and Zid = "a" set, the result is
    /// Event(Type: 3, Zid: a). With nothing set, it is Event().
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Event(");
      // __first suppresses the separator before the first printed field, so commas appear only
      // between entries whichever subset is set.
      bool __first = true;
      if (__isset.type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Type: ");
        __sb.Append(Type);
      }
      if (__isset.subtype) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Subtype: ");
        __sb.Append(Subtype);
      }
      // Uses the same null-and-flag test as Write, so a flagged null Zid is left out of the text
      // rather than printed.
      if (Zid != null && __isset.zid) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Zid: ");
        __sb.Append(Zid);
      }
      if (__isset.timestamp) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Timestamp: ");
        __sb.Append(Timestamp);
      }
      if (__isset.platform) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Platform: ");
        __sb.Append(Platform);
      }
      if (User != null && __isset.user) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("User: ");
        // Nested structs are rendered through their own ToString.
        __sb.Append(User== null ? "<null>" : User.ToString());
      }
      if (Item != null && __isset.item) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Item: ");
        __sb.Append(Item== null ? "<null>" : Item.ToString());
      }
      if (Params != null && __isset.@params) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Params: ");
        __sb.Append(Params== null ? "<null>" : Params.ToString());
      }
      if (Click != null && __isset.click) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Click: ");
        __sb.Append(Click== null ? "<null>" : Click.ToString());
      }
      if (ListId != null && __isset.listId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ListId: ");
        __sb.Append(ListId);
      }
      if (Shown != null && __isset.shown) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Shown: ");
        // Appending a List uses the list's own ToString, which prints the type name rather than
        // the LogItem elements. Handlers, Counts and Timers below print the same way.
        __sb.Append(Shown);
      }
      if (Startup != null && __isset.startup) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Startup: ");
        __sb.Append(Startup== null ? "<null>" : Startup.ToString());
      }
      if (Component != null && __isset.component) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Component: ");
        __sb.Append(Component);
      }
      if (Client != null && __isset.client) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Client: ");
        __sb.Append(Client== null ? "<null>" : Client.ToString());
      }
      if (__isset.rawtimestamp) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Rawtimestamp: ");
        __sb.Append(Rawtimestamp);
      }
      if (Target != null && __isset.target) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Target: ");
        __sb.Append(Target== null ? "<null>" : Target.ToString());
      }
      if (__isset.reqid) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Reqid: ");
        __sb.Append(Reqid);
      }
      if (Experiment != null && __isset.experiment) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Experiment: ");
        __sb.Append(Experiment);
      }
      if (Handlers != null && __isset.handlers) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Handlers: ");
        __sb.Append(Handlers);
      }
      if (Counts != null && __isset.counts) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Counts: ");
        __sb.Append(Counts);
      }
      if (NewZid != null && __isset.newZid) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("NewZid: ");
        __sb.Append(NewZid);
      }
      if (__isset.socialNetwork) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SocialNetwork: ");
        // Enum.ToString prints the member name when the value is defined and the number otherwise.
        // The same holds for Product and Level below.
        __sb.Append(SocialNetwork);
      }
      if (Intent != null && __isset.intent) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Intent: ");
        __sb.Append(Intent== null ? "<null>" : Intent.ToString());
      }
      if (SessionInfo != null && __isset.sessionInfo) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SessionInfo: ");
        __sb.Append(SessionInfo== null ? "<null>" : SessionInfo.ToString());
      }
      if (MessageId != null && __isset.messageId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MessageId: ");
        __sb.Append(MessageId);
      }
      if (MessageState != null && __isset.messageState) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MessageState: ");
        __sb.Append(MessageState);
      }
      if (ConfigInfo != null && __isset.configInfo) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ConfigInfo: ");
        __sb.Append(ConfigInfo== null ? "<null>" : ConfigInfo.ToString());
      }
      if (__isset.serverTimestamp) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ServerTimestamp: ");
        __sb.Append(ServerTimestamp);
      }
      if (__isset.product) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Product: ");
        __sb.Append(Product);
      }
      if (__isset.tzOffset) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TzOffset: ");
        __sb.Append(TzOffset);
      }
      if (EventId != null && __isset.eventId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EventId: ");
        __sb.Append(EventId);
      }
      if (ParentEventId != null && __isset.parentEventId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ParentEventId: ");
        __sb.Append(ParentEventId);
      }
      if (__isset.timeSinceParent) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TimeSinceParent: ");
        __sb.Append(TimeSinceParent);
      }
      if (Node != null && __isset.node) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Node: ");
        __sb.Append(Node);
      }
      if (__isset.level) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Level: ");
        __sb.Append(Level);
      }
      if (Permission != null && __isset.permission) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Permission: ");
        __sb.Append(Permission);
      }
      if (Crop != null && __isset.crop) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Crop: ");
        __sb.Append(Crop== null ? "<null>" : Crop.ToString());
      }
      if (PageUri != null && __isset.pageUri) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PageUri: ");
        __sb.Append(PageUri);
      }
      if (ReferrerUri != null && __isset.referrerUri) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReferrerUri: ");
        __sb.Append(ReferrerUri);
      }
      if (__isset.activeTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ActiveTime: ");
        __sb.Append(ActiveTime);
      }
      if (__isset.duration) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Duration: ");
        __sb.Append(Duration);
      }
      if (Timers != null && __isset.timers) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Timers: ");
        __sb.Append(Timers);
      }
      if (Payload != null && __isset.payload) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Payload: ");
        __sb.Append(Payload== null ? "<null>" : Payload.ToString());
      }
      if (__isset.configCtime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ConfigCtime: ");
        __sb.Append(ConfigCtime);
      }
      if (ConfigUuid != null && __isset.configUuid) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ConfigUuid: ");
        __sb.Append(ConfigUuid);
      }
      if (PageFragment != null && __isset.pageFragment) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PageFragment: ");
        __sb.Append(PageFragment);
      }
      if (ReferrerSource != null && __isset.referrerSource) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReferrerSource: ");
        __sb.Append(ReferrerSource);
      }
      // Last field in ID order; its entry, when present, ends the list before the closing
      // parenthesis.
      if (ReferrerCampaign != null && __isset.referrerCampaign) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReferrerCampaign: ");
        __sb.Append(ReferrerCampaign);
      }
      // The closing parenthesis is added in every case, pairing with the opening text the builder
      // starts with.
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
