/*
 * Holds nine optional strings and converts them to and from the Thrift wire format, using field
 * IDs 1 to 9 in declaration order from AppConfig to Suggest. Each property setter records presence
 * in __isset, and Read fills values through those setters. Write and ToString include only values
 * that are both non-null and flagged. ConfigResponse carries an instance of this type as its field
 * 11.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Api.Config
{
  /// <summary>
  /// All generic service URLs used by the client.
  /// </summary>
  [Serializable]
  public class ServiceUrls : TBase
  {
    private string _appConfig;
    private string _content;
    private string _logSink;
    private string _crashReport;
    private string _feedback;
    private string _listSync;
    private string _appSync;
    private string _databaseUpgrade;
    private string _suggest;

    /// <summary>
    /// Presence flags, all false after construction. The matching setter raises a flag even for a
    /// null value, and nothing in this class lowers one.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool appConfig;
      public bool content;
      public bool logSink;
      public bool crashReport;
      public bool feedback;
      public bool listSync;
      public bool appSync;
      public bool databaseUpgrade;
      public bool suggest;
    }

    /// <summary>
    /// Leaves all nine strings null and unflagged, so Write on a fresh instance emits only the stop
    /// marker.
    /// </summary>
    public ServiceUrls() {
    }

    public string AppConfig {
      get {
        return _appConfig;
      }
      // Assigning any value, null included, marks AppConfig as present. The other eight setters
      // follow the same rule.
      set {
        __isset.appConfig = true;
        this._appConfig = value;
      }
    }

    public string Content {
      get {
        return _content;
      }
      set {
        __isset.content = true;
        this._content = value;
      }
    }

    public string LogSink {
      get {
        return _logSink;
      }
      set {
        __isset.logSink = true;
        this._logSink = value;
      }
    }

    public string CrashReport {
      get {
        return _crashReport;
      }
      set {
        __isset.crashReport = true;
        this._crashReport = value;
      }
    }

    public string Feedback {
      get {
        return _feedback;
      }
      set {
        __isset.feedback = true;
        this._feedback = value;
      }
    }

    public string ListSync {
      get {
        return _listSync;
      }
      set {
        __isset.listSync = true;
        this._listSync = value;
      }
    }

    public string AppSync {
      get {
        return _appSync;
      }
      set {
        __isset.appSync = true;
        this._appSync = value;
      }
    }

    public string DatabaseUpgrade {
      get {
        return _databaseUpgrade;
      }
      set {
        __isset.databaseUpgrade = true;
        this._databaseUpgrade = value;
      }
    }

    public string Suggest {
      get {
        return _suggest;
      }
      set {
        __isset.suggest = true;
        this._suggest = value;
      }
    }

    /// <summary>
    /// Reads string fields until the stop marker. Fields absent from the input keep the instance's
    /// prior values, so only a fresh instance holds exactly what was received.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Registers a nesting level with the protocol so its recursion limit applies. The finally
      // block releases the level on every exit path.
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
          // These IDs must match the ones in Write. Example: a header with ID 3 and type String
          // sets LogSink, while ID 3 with type I32 is skipped and LogSink keeps its value.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String) {
                // If an ID appears more than once, each occurrence goes through the setter, so the
                // last string read wins.
                AppConfig = iprot.ReadString();
              }
              else { 
                // A known ID with a non-string type is discarded without error, so the property
                // and its flag keep their previous state.
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Content = iprot.ReadString();
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                LogSink = iprot.ReadString();
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.String) {
                CrashReport = iprot.ReadString();
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.String) {
                Feedback = iprot.ReadString();
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.String) {
                ListSync = iprot.ReadString();
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.String) {
                AppSync = iprot.ReadString();
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.String) {
                DatabaseUpgrade = iprot.ReadString();
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.String) {
                Suggest = iprot.ReadString();
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown IDs are skipped, so input carrying additional fields still decodes.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Closes every field, read or skipped, so the protocol's field framing stays aligned.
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
    /// Writes the flagged, non-null strings in ID order, then the stop marker that ends Read's loop
    /// on the other side.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("ServiceUrls");
        oprot.WriteStructBegin(struc);
        // The single TField is reused. Each block sets Name, Type and ID before writing its
        // header.
        TField field = new TField();
        // Both checks matter. A property set to null has its flag raised but is still left out,
        // and a value whose flag is false is also left out. Example: after AppConfig = null, no
        // field 1 is written.
        if (AppConfig != null && __isset.appConfig) {
          field.Name = "appConfig";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(AppConfig);
          oprot.WriteFieldEnd();
        }
        if (Content != null && __isset.content) {
          field.Name = "content";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Content);
          oprot.WriteFieldEnd();
        }
        if (LogSink != null && __isset.logSink) {
          field.Name = "logSink";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(LogSink);
          oprot.WriteFieldEnd();
        }
        if (CrashReport != null && __isset.crashReport) {
          field.Name = "crashReport";
          field.Type = TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(CrashReport);
          oprot.WriteFieldEnd();
        }
        if (Feedback != null && __isset.feedback) {
          field.Name = "feedback";
          field.Type = TType.String;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Feedback);
          oprot.WriteFieldEnd();
        }
        if (ListSync != null && __isset.listSync) {
          field.Name = "listSync";
          field.Type = TType.String;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ListSync);
          oprot.WriteFieldEnd();
        }
        if (AppSync != null && __isset.appSync) {
          field.Name = "appSync";
          field.Type = TType.String;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(AppSync);
          oprot.WriteFieldEnd();
        }
        if (DatabaseUpgrade != null && __isset.databaseUpgrade) {
          field.Name = "databaseUpgrade";
          field.Type = TType.String;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(DatabaseUpgrade);
          oprot.WriteFieldEnd();
        }
        if (Suggest != null && __isset.suggest) {
          field.Name = "suggest";
          field.Type = TType.String;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Suggest);
          oprot.WriteFieldEnd();
        }
        // Without this stop field, a reader would go on parsing headers past the end of this
        // struct.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Lists "Name: value" pairs for the same subset that Write emits, in ID order and separated by
    /// commas. Example: with only AppConfig "a" and Suggest "s" set, the result is
    /// "ServiceUrls(AppConfig: a, Suggest: s)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ServiceUrls(");
      // Stays true until the first entry is appended, so no comma comes before it.
      bool __first = true;
      if (AppConfig != null && __isset.appConfig) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AppConfig: ");
        // Values are appended as they are, without quotes.
        __sb.Append(AppConfig);
      }
      if (Content != null && __isset.content) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Content: ");
        __sb.Append(Content);
      }
      if (LogSink != null && __isset.logSink) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LogSink: ");
        __sb.Append(LogSink);
      }
      if (CrashReport != null && __isset.crashReport) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CrashReport: ");
        __sb.Append(CrashReport);
      }
      if (Feedback != null && __isset.feedback) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Feedback: ");
        __sb.Append(Feedback);
      }
      if (ListSync != null && __isset.listSync) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ListSync: ");
        __sb.Append(ListSync);
      }
      if (AppSync != null && __isset.appSync) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AppSync: ");
        __sb.Append(AppSync);
      }
      if (DatabaseUpgrade != null && __isset.databaseUpgrade) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DatabaseUpgrade: ");
        __sb.Append(DatabaseUpgrade);
      }
      if (Suggest != null && __isset.suggest) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Suggest: ");
        __sb.Append(Suggest);
      }
      // The closing parenthesis is appended even when nothing was listed, giving "ServiceUrls()".
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
