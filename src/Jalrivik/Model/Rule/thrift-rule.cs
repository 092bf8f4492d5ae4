/*
 * Defines serializable rule structures for the Apache Thrift protocol. Rule is a container with 22
 * optional struct fields, one per rule or operator kind, and RuleConfigRule and SessionTimeRule
 * are two of the leaf kinds it can hold. Each class reads itself with Read, which loops over
 * tagged fields until a Stop marker, dispatches on the field ID and skips any field whose ID or
 * wire type it does not expect. Each class writes itself with Write in ascending field-ID order.
 * Rule hands each member to that member's own Read and Write on the same protocol object, and
 * every Read and Write raises the protocol's recursion depth on entry and lowers it in a finally
 * block. Setters record presence in a public Isset struct, which Write and ToString check to
 * decide which optional fields appear.
 */
namespace Jalrivik.Model.Rule {

  /// <summary>
  /// Rule
  /// 
  /// Wrapper object used for serializing polymorphic Rule types
  /// </summary>
  [global::System.Serializable]
  public class Rule : global::Thrift.Protocol.TBase {

    /// <summary>
    /// Backing field for field 1. Each private backing field in Rule pairs with a public property
    /// whose setter also raises the matching flag in __isset. Assigning a backing field directly
    /// leaves its flag false, and Write then omits the value.
    /// </summary>
    private ActiveTimeRule __activetime;

    /// <summary>
    /// The setter marks presence even when the assigned value is null. Write and ToString also
    /// require a non-null reference, so setting null suppresses output without clearing the flag.
    /// </summary>
    public ActiveTimeRule _activetime {
      get {
        return __activetime;
      }
      set {
        __isset._activetime = true;
        this.__activetime = value;
      }
    }

    /// <summary>
    /// Field 2. Every member down to _boolean (field 22) follows the same pattern of backing field,
    /// flag-raising setter and struct-typed wire field.
    /// </summary>
    private AndOperator __and;

    /// <summary>
    /// Read assigns through this property, so a decoded _and is always flagged as present.
    /// </summary>
    public AndOperator _and {
      get {
        return __and;
      }
      set {
        __isset._and = true;
        this.__and = value;
      }
    }

    /// <summary>
    /// Field 3. Like every member, it is serialized as a nested struct and never as a primitive
    /// value.
    /// </summary>
    private AndroidApiRule __androidapi;

    public AndroidApiRule _androidapi {
      get {
        return __androidapi;
      }
      set {
        __isset._androidapi = true;
        this.__androidapi = value;
      }
    }

    /// <summary>
    /// Field 4.
    /// </summary>
    private AppStartupsRule __appstartups;

    public AppStartupsRule _appstartups {
      get {
        return __appstartups;
      }
      set {
        __isset._appstartups = true;
        this.__appstartups = value;
      }
    }

    /// <summary>
    /// Field 5.
    /// </summary>
    private AppStoreRule __appstore;

    public AppStoreRule _appstore {
      get {
        return __appstore;
      }
      set {
        __isset._appstore = true;
        this.__appstore = value;
      }
    }

    /// <summary>
    /// Field 6.
    /// </summary>
    private AppVersionRule __appversion;

    public AppVersionRule _appversion {
      get {
        return __appversion;
      }
      set {
        __isset._appversion = true;
        this.__appversion = value;
      }
    }

    /// <summary>
    /// Field 7.
    /// </summary>
    private CountryRule __country;

    public CountryRule _country {
      get {
        return __country;
      }
      set {
        __isset._country = true;
        this.__country = value;
      }
    }

    /// <summary>
    /// Field 8.
    /// </summary>
    private DeviceTypeRule __devicetype;

    public DeviceTypeRule _devicetype {
      get {
        return __devicetype;
      }
      set {
        __isset._devicetype = true;
        this.__devicetype = value;
      }
    }

    /// <summary>
    /// Field 9.
    /// </summary>
    private IpRangeRule __iprange;

    public IpRangeRule _iprange {
      get {
        return __iprange;
      }
      set {
        __isset._iprange = true;
        this.__iprange = value;
      }
    }

    /// <summary>
    /// Field 10.
    /// </summary>
    private MobileCarrierRule __mobilecarrier;

    public MobileCarrierRule _mobilecarrier {
      get {
        return __mobilecarrier;
      }
      set {
        __isset._mobilecarrier = true;
        this.__mobilecarrier = value;
      }
    }

    /// <summary>
    /// Field 11.
    /// </summary>
    private NetworkTypeRule __networktype;

    public NetworkTypeRule _networktype {
      get {
        return __networktype;
      }
      set {
        __isset._networktype = true;
        this.__networktype = value;
      }
    }

    /// <summary>
    /// Field 12. It is a separate member from _and and _or, so nothing here links the operator
    /// members to each other.
    /// </summary>
    private NotOperator __not;

    public NotOperator _not {
      get {
        return __not;
      }
      set {
        __isset._not = true;
        this.__not = value;
      }
    }

    /// <summary>
    /// Field 13.
    /// </summary>
    private NumSessionsRule __numsessions;

    public NumSessionsRule _numsessions {
      get {
        return __numsessions;
      }
      set {
        __isset._numsessions = true;
        this.__numsessions = value;
      }
    }

    /// <summary>
    /// Field 14.
    /// </summary>
    private OrOperator __or;

    public OrOperator _or {
      get {
        return __or;
      }
      set {
        __isset._or = true;
        this.__or = value;
      }
    }

    /// <summary>
    /// Field 15.
    /// </summary>
    private PlatformRule __platform;

    public PlatformRule _platform {
      get {
        return __platform;
      }
      set {
        __isset._platform = true;
        this.__platform = value;
      }
    }

    /// <summary>
    /// Field 16. It holds a RuleConfigRule, the config-variable leaf defined below, not a nested
    /// Rule.
    /// </summary>
    private RuleConfigRule __rule;

    public RuleConfigRule _rule {
      get {
        return __rule;
      }
      set {
        __isset._rule = true;
        this.__rule = value;
      }
    }

    /// <summary>
    /// Field 17. It holds a SessionTimeRule, also defined below, whose own Read demands a Value.
    /// </summary>
    private SessionTimeRule __sessiontime;

    public SessionTimeRule _sessiontime {
      get {
        return __sessiontime;
      }
      set {
        __isset._sessiontime = true;
        this.__sessiontime = value;
      }
    }

    /// <summary>
    /// Field 18.
    /// </summary>
    private TimePeriodRule __timeperiod;

    public TimePeriodRule _timeperiod {
      get {
        return __timeperiod;
      }
      set {
        __isset._timeperiod = true;
        this.__timeperiod = value;
      }
    }

    /// <summary>
    /// Field 19.
    /// </summary>
    private TimeSinceAdRule __timesincead;

    public TimeSinceAdRule _timesincead {
      get {
        return __timesincead;
      }
      set {
        __isset._timesincead = true;
        this.__timesincead = value;
      }
    }

    /// <summary>
    /// Field 20.
    /// </summary>
    private TransitionRule __transition;

    public TransitionRule _transition {
      get {
        return __transition;
      }
      set {
        __isset._transition = true;
        this.__transition = value;
      }
    }

    /// <summary>
    /// Field 21.
    /// </summary>
    private UserBucketRule __userbucket;

    public UserBucketRule _userbucket {
      get {
        return __userbucket;
      }
      set {
        __isset._userbucket = true;
        this.__userbucket = value;
      }
    }

    /// <summary>
    /// Field 22 is the highest ID, so it is read when it arrives and always written last.
    /// </summary>
    private BooleanRule __boolean;

    public BooleanRule _boolean {
      get {
        return __boolean;
      }
      set {
        __isset._boolean = true;
        this.__boolean = value;
      }
    }


    /// <summary>
    /// Presence flags, one per member. No code in this class sets a flag back to false, and Read
    /// does not clear members that are absent from the stream. Reusing an instance for a second
    /// Read therefore keeps the members from the first Read alongside the new ones.
    /// </summary>
    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool _activetime;
      public bool _and;
      public bool _androidapi;
      public bool _appstartups;
      public bool _appstore;
      public bool _appversion;
      public bool _country;
      public bool _devicetype;
      public bool _iprange;
      public bool _mobilecarrier;
      public bool _networktype;
      public bool _not;
      public bool _numsessions;
      public bool _or;
      public bool _platform;
      public bool _rule;
      public bool _sessiontime;
      public bool _timeperiod;
      public bool _timesincead;
      public bool _transition;
      public bool _userbucket;
      public bool _boolean;
    }

    /// <summary>
    /// Leaves every member null and every flag false, so a fresh Rule writes as an empty struct
    /// holding only the Stop marker.
    /// </summary>
    public Rule() {
    }
    /// <summary>
    /// Fills members from iprot. For a known ID that arrives with the Struct wire type, Read
    /// creates a fresh instance of that member's type and lets it read its own body, and the
    /// property setter marks it present. A repeated ID replaces the earlier instance. Nothing
    /// checks that only one member arrives, so a stream carrying fields 2 and 12 leaves both _and
    /// and _not set.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      // Raises the protocol's nesting counter before anything is read. The Thrift library throws
      // once the counter passes the protocol's recursion limit, which bounds how deeply nested
      // structures can go.
      iprot.IncrementRecursionDepth();
      try
      {
        // A single TField local is overwritten by each ReadFieldBegin and keeps no state between
        // loop passes.
        global::Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          // The Stop type marks the end of this struct's fields. Apart from an exception, it is
          // the only way out of the loop.
          if (field.Type == global::Thrift.Protocol.TType.Stop) { 
            break;
          }
          // Dispatch uses the numeric ID only, and field names from the stream are not consulted.
          switch (field.ID)
          {
            case 1:
              // A known ID with the wrong wire type is skipped instead of rejected. The member
              // keeps whatever value it already had, and its flag is not touched.
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _activetime = new ActiveTimeRule();
                // The nested Read consumes the member's entire body, including its own Stop
                // marker, before control returns here.
                _activetime.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _and = new AndOperator();
                _and.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _androidapi = new AndroidApiRule();
                _androidapi.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _appstartups = new AppStartupsRule();
                _appstartups.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _appstore = new AppStoreRule();
                _appstore.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _appversion = new AppVersionRule();
                _appversion.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _country = new CountryRule();
                _country.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _devicetype = new DeviceTypeRule();
                _devicetype.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _iprange = new IpRangeRule();
                _iprange.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _mobilecarrier = new MobileCarrierRule();
                _mobilecarrier.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 11:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _networktype = new NetworkTypeRule();
                _networktype.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 12:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _not = new NotOperator();
                _not.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 13:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _numsessions = new NumSessionsRule();
                _numsessions.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 14:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _or = new OrOperator();
                _or.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 15:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _platform = new PlatformRule();
                _platform.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 16:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                // Unlike RuleConfigRule's own Read, a missing field 16 is not an error here. A
                // RuleConfigRule that is present but lacks its configVariable makes this call
                // throw, and the exception propagates out of Rule.Read.
                _rule = new RuleConfigRule();
                _rule.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 17:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                // SessionTimeRule's Read throws if its Value is absent, and that exception aborts
                // this whole Read after the finally block lowers the depth.
                _sessiontime = new SessionTimeRule();
                _sessiontime.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 18:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _timeperiod = new TimePeriodRule();
                _timeperiod.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 19:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _timesincead = new TimeSinceAdRule();
                _timesincead.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 20:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _transition = new TransitionRule();
                _transition.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 21:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _userbucket = new UserBucketRule();
                _userbucket.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 22:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                _boolean = new BooleanRule();
                _boolean.Read(iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Any ID outside 1 to 22 is skipped in full, so extra fields in the stream do not stop
            // the known ones from being read.
            default: 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Every field, whether read or skipped, is closed before the next ReadFieldBegin so that
          // the protocol stays aligned.
          iprot.ReadFieldEnd();
        }
        // Rule has no required members, so an empty struct reads without error and leaves every
        // member null.
        iprot.ReadStructEnd();
      }
      finally
      {
        // Runs even when a member's Read throws, so the depth counter stays balanced for the
        // caller that catches the exception.
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Emits the struct header, then each member whose reference is non-null and whose flag is set,
    /// in ascending ID order from 1 to 22, then a Stop marker. A member set through its property
    /// and later assigned null is left out. So is one whose backing field was assigned without
    /// raising its flag.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      // Mirrors Read: the depth rises once per nesting level of Write, and the finally block below
      // restores it.
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("Rule");
        oprot.WriteStructBegin(struc);
        // One TField is reused. Each block overwrites Name, Type and ID before WriteFieldBegin, so
        // no value carries over from an earlier block.
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        // Both conditions must hold. The null check keeps a flagged but null member from reaching
        // Write, and the flag keeps an unflagged backing field from being sent.
        if (_activetime != null && __isset._activetime) {
          field.Name = "_activetime";
          field.Type = global::Thrift.Protocol.TType.Struct;
          // The ID is what Read switches on, so each ID here must match the case number in Read
          // for the data to come back into the same member.
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          // The member writes its own struct header, fields and Stop marker between this class's
          // WriteFieldBegin and WriteFieldEnd.
          _activetime.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_and != null && __isset._and) {
          field.Name = "_and";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          _and.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_androidapi != null && __isset._androidapi) {
          field.Name = "_androidapi";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          _androidapi.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_appstartups != null && __isset._appstartups) {
          field.Name = "_appstartups";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          _appstartups.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_appstore != null && __isset._appstore) {
          field.Name = "_appstore";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          _appstore.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_appversion != null && __isset._appversion) {
          field.Name = "_appversion";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          _appversion.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_country != null && __isset._country) {
          field.Name = "_country";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          _country.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_devicetype != null && __isset._devicetype) {
          field.Name = "_devicetype";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          _devicetype.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_iprange != null && __isset._iprange) {
          field.Name = "_iprange";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          _iprange.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_mobilecarrier != null && __isset._mobilecarrier) {
          field.Name = "_mobilecarrier";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          _mobilecarrier.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_networktype != null && __isset._networktype) {
          field.Name = "_networktype";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          _networktype.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_not != null && __isset._not) {
          field.Name = "_not";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 12;
          oprot.WriteFieldBegin(field);
          _not.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_numsessions != null && __isset._numsessions) {
          field.Name = "_numsessions";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 13;
          oprot.WriteFieldBegin(field);
          _numsessions.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_or != null && __isset._or) {
          field.Name = "_or";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 14;
          oprot.WriteFieldBegin(field);
          _or.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_platform != null && __isset._platform) {
          field.Name = "_platform";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 15;
          oprot.WriteFieldBegin(field);
          _platform.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_rule != null && __isset._rule) {
          field.Name = "_rule";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 16;
          oprot.WriteFieldBegin(field);
          _rule.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_sessiontime != null && __isset._sessiontime) {
          field.Name = "_sessiontime";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 17;
          oprot.WriteFieldBegin(field);
          _sessiontime.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_timeperiod != null && __isset._timeperiod) {
          field.Name = "_timeperiod";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 18;
          oprot.WriteFieldBegin(field);
          _timeperiod.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_timesincead != null && __isset._timesincead) {
          field.Name = "_timesincead";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 19;
          oprot.WriteFieldBegin(field);
          _timesincead.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_transition != null && __isset._transition) {
          field.Name = "_transition";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 20;
          oprot.WriteFieldBegin(field);
          _transition.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_userbucket != null && __isset._userbucket) {
          field.Name = "_userbucket";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 21;
          oprot.WriteFieldBegin(field);
          _userbucket.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (_boolean != null && __isset._boolean) {
          field.Name = "_boolean";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 22;
          oprot.WriteFieldBegin(field);
          _boolean.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // The Stop marker is what ends the loop in Read, and it is written even when no member was
        // emitted.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        // Runs even when a member's Write throws, keeping the depth counter balanced.
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Lists set, non-null members as name: value pairs in ID order. __first suppresses the
    /// separator before the first entry. With only _and and _not set, the result is Rule(_and: ...,
    /// _not: ...), and with none set it is Rule().
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Rule(");
      // Becomes false after the first printed member, so each later member is preceded by a comma
      // and a space.
      bool __first = true;
      if (_activetime != null && __isset._activetime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_activetime: ");
        // Each member's own ToString supplies the nested text, so a nested structure prints as
        // nested parentheses.
        __sb.Append(_activetime== null ? "<null>" : _activetime.ToString());
      }
      if (_and != null && __isset._and) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_and: ");
        __sb.Append(_and== null ? "<null>" : _and.ToString());
      }
      if (_androidapi != null && __isset._androidapi) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_androidapi: ");
        __sb.Append(_androidapi== null ? "<null>" : _androidapi.ToString());
      }
      if (_appstartups != null && __isset._appstartups) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_appstartups: ");
        __sb.Append(_appstartups== null ? "<null>" : _appstartups.ToString());
      }
      if (_appstore != null && __isset._appstore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_appstore: ");
        __sb.Append(_appstore== null ? "<null>" : _appstore.ToString());
      }
      if (_appversion != null && __isset._appversion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_appversion: ");
        __sb.Append(_appversion== null ? "<null>" : _appversion.ToString());
      }
      if (_country != null && __isset._country) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_country: ");
        __sb.Append(_country== null ? "<null>" : _country.ToString());
      }
      if (_devicetype != null && __isset._devicetype) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_devicetype: ");
        __sb.Append(_devicetype== null ? "<null>" : _devicetype.ToString());
      }
      if (_iprange != null && __isset._iprange) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_iprange: ");
        __sb.Append(_iprange== null ? "<null>" : _iprange.ToString());
      }
      if (_mobilecarrier != null && __isset._mobilecarrier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_mobilecarrier: ");
        __sb.Append(_mobilecarrier== null ? "<null>" : _mobilecarrier.ToString());
      }
      if (_networktype != null && __isset._networktype) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_networktype: ");
        __sb.Append(_networktype== null ? "<null>" : _networktype.ToString());
      }
      if (_not != null && __isset._not) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_not: ");
        __sb.Append(_not== null ? "<null>" : _not.ToString());
      }
      if (_numsessions != null && __isset._numsessions) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_numsessions: ");
        __sb.Append(_numsessions== null ? "<null>" : _numsessions.ToString());
      }
      if (_or != null && __isset._or) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_or: ");
        __sb.Append(_or== null ? "<null>" : _or.ToString());
      }
      if (_platform != null && __isset._platform) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_platform: ");
        __sb.Append(_platform== null ? "<null>" : _platform.ToString());
      }
      if (_rule != null && __isset._rule) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_rule: ");
        __sb.Append(_rule== null ? "<null>" : _rule.ToString());
      }
      if (_sessiontime != null && __isset._sessiontime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_sessiontime: ");
        __sb.Append(_sessiontime== null ? "<null>" : _sessiontime.ToString());
      }
      if (_timeperiod != null && __isset._timeperiod) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_timeperiod: ");
        __sb.Append(_timeperiod== null ? "<null>" : _timeperiod.ToString());
      }
      if (_timesincead != null && __isset._timesincead) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_timesincead: ");
        __sb.Append(_timesincead== null ? "<null>" : _timesincead.ToString());
      }
      if (_transition != null && __isset._transition) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_transition: ");
        __sb.Append(_transition== null ? "<null>" : _transition.ToString());
      }
      if (_userbucket != null && __isset._userbucket) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_userbucket: ");
        __sb.Append(_userbucket== null ? "<null>" : _userbucket.ToString());
      }
      if (_boolean != null && __isset._boolean) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("_boolean: ");
        __sb.Append(_boolean== null ? "<null>" : _boolean.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// RuleConfigRule
  /// 
  /// Specifies a variable value to look for in the Config
  /// </summary>
  [global::System.Serializable]
  public class RuleConfigRule : global::Thrift.Protocol.TBase
  {

    /// <summary>
    /// Name of the variable
    /// </summary>
    public string ConfigVariable { get; set; }

    /// <summary>
    /// Leaves ConfigVariable null. Read or the other constructor must fill it before Write, because
    /// the field is required on the wire.
    /// </summary>
    public RuleConfigRule() {
    }
    /// <summary>
    /// Chains to the parameterless constructor and then stores the name. A null argument is stored
    /// as null.
    /// </summary>
    public RuleConfigRule(string configVariable) : this() {
      this.ConfigVariable = configVariable;
    }

    /// <summary>
    /// Reads field 1 as a string into ConfigVariable. The local flag records whether that field
    /// arrived. If the Stop marker comes first, Read throws INVALID_DATA after ReadStructEnd, so a
    /// Read that returns normally has always assigned ConfigVariable from the stream.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        // A local flag is used instead of a field, so presence is judged only from the current
        // stream, not from any earlier value of the property.
        bool isset_configVariable = false;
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
              // A field 1 of a non-string type is skipped and does not count as present, so it
              // still leads to the INVALID_DATA exception.
              if (field.Type == global::Thrift.Protocol.TType.String) {
                ConfigVariable = iprot.ReadString();
                // A repeated field 1 overwrites the previous string, and the last one wins.
                isset_configVariable = true;
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              // Any ID other than 1 is skipped in full.
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
        // The check runs only after the whole struct is consumed, so the protocol is positioned
        // past this struct when the exception is raised.
        if (!isset_configVariable)
          throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      }
      finally
      {
        // Restores the depth counter even when the INVALID_DATA exception above is thrown.
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Writes ConfigVariable unconditionally as field 1, which matches Read's requirement that the
    /// field be present. This class keeps no presence flag.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("RuleConfigRule");
        oprot.WriteStructBegin(struc);
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        // The name and type must agree with Read: field 1 with the String wire type, or a reader
        // skips it and then throws.
        field.Name = "configVariable";
        field.Type = global::Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ConfigVariable);
        oprot.WriteFieldEnd();
        // Writes the Stop marker right after the single field, which ends the reader's loop.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Builds text from the class name and ConfigVariable. A null ConfigVariable adds nothing,
    /// because StringBuilder.Append ignores a null string.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RuleConfigRule(");
      __sb.Append(", ConfigVariable: ");
      __sb.Append(ConfigVariable);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// A leaf rule that pairs a CompareOp operator with a string Value. Operator is optional,
  /// defaults to EQUAL and is tracked by __isset. Value is required by Read and is written every
  /// time.
  /// </summary>
  [global::System.Serializable]
  public class SessionTimeRule : global::Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing field for Operator. Only the property setter and the constructor raise
    /// __isset.@operator.
    /// </summary>
    private CompareOp _operator;
    public CompareOp Operator
    {
      get
      {
        return _operator;
      }
      set
      {
        // The @ prefix is needed because operator is a C# keyword.
        __isset.@operator = true;
        this._operator = value;
      }
    }

    /// <summary>
    /// Required on the wire: Read throws without it. It is a plain auto-property with no presence
    /// flag, and it stays null until assigned.
    /// </summary>
    public string Value { get; set; }


    /// <summary>
    /// Tracks only the operator, because Value is required and always written.
    /// </summary>
    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool @operator;
    }

    /// <summary>
    /// Sets Operator to EQUAL and marks it present, so Write emits field 1 even when no caller
    /// assigns it. A stream without field 1 therefore reads back as EQUAL.
    /// </summary>
    public SessionTimeRule() {
      this._operator = CompareOp.EQUAL;
      this.__isset.@operator = true;
    }
    /// <summary>
    /// Chains to the parameterless constructor first, so the EQUAL default and its flag are in
    /// place before Value is stored.
    /// </summary>
    public SessionTimeRule(string value) : this() {
      this.Value = value;
    }

    /// <summary>
    /// Field 1 is an I32 cast to CompareOp, and field 2 is the required Value. Example: a stream
    /// holding only field 2 = "30" yields Operator EQUAL from the constructor and Value "30". A
    /// stream holding only field 1 throws INVALID_DATA.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        // Only Value needs a local presence check. Operator already has its default from the
        // constructor.
        bool isset_value = false;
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
              // Field 1 is accepted only as an I32. Any other wire type is skipped, and the
              // operator stays at its current value.
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                // The cast keeps any integer, including one with no named CompareOp member.
                // Assigning through the property keeps the flag set.
                Operator = (CompareOp)iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                // A repeated field 2 overwrites the earlier value, and the last one wins.
                Value = iprot.ReadString();
                isset_value = true;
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
        // Runs after ReadStructEnd, so the whole struct has been consumed before the exception is
        // raised.
        if (!isset_value)
          throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      }
      finally
      {
        // Restores the depth counter on both the normal path and the exception path.
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Field 1 is written only while __isset.@operator is true, which holds from construction
    /// unless a caller clears the public flag. Field 2 is written every time, matching Read's
    /// demand for it.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SessionTimeRule");
        oprot.WriteStructBegin(struc);
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        if (__isset.@operator) {
          field.Name = "operator";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          // The enum is sent as its underlying integer, the same form that Read casts back.
          oprot.WriteI32((int)Operator);
          oprot.WriteFieldEnd();
        }
        // Reuses the TField from the operator block and overwrites all three properties, so
        // nothing from field 1 leaks into field 2.
        field.Name = "value";
        field.Type = global::Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Value);
        oprot.WriteFieldEnd();
        // The Stop marker follows Value, which is always the last field written.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// With the default operator and Value "30", this produces SessionTimeRule(Operator: EQUAL,
    /// Value: 30). If the flag is cleared, the Operator part disappears and the text starts at
    /// Value.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("SessionTimeRule(");
      bool __first = true;
      if (__isset.@operator) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Operator: ");
        // Appending the enum as an object prints its name for named members, and its number
        // otherwise.
        __sb.Append(Operator);
      }
      // __first is false exactly when Operator was printed, so the comma appears only between the
      // two entries.
      if(!__first) { __sb.Append(", "); }
      __sb.Append("Value: ");
      // Value is appended without a null check. A null Value leaves an empty text after the label.
      __sb.Append(Value);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
