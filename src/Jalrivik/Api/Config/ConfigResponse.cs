/*
 * Holds thirteen optional configuration sections and converts them to and from the Thrift wire
 * format. Each section has a private field, a property whose setter also raises the matching flag
 * in __isset, and a numeric field ID from 1 to 13 that Read and Write share. Read fills sections
 * from a TProtocol through the property setters, so every section it decodes is marked as set.
 * Write emits only sections that are both non-null and flagged, in ID order, and ToString lists
 * the same subset. Nested sections, including ServiceUrls and HttpClientConfig, use their own
 * Read, Write and ToString.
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
  /// Full config response.
  /// </summary>
  [Serializable]
  public class ConfigResponse : TBase
  {
    /// <summary>
    /// Backing fields for the sections. Each starts null, and within this class it is assigned only
    /// through its property, including when Read assigns it.
    /// </summary>
    private ConfigChecksums _checksums;
    private Jalrivik.Model.Config.BaseConfig _base;
    private Jalrivik.Model.Config.AdConfig _ads;
    private Jalrivik.Model.Config.ContentConfig _content;
    private Jalrivik.Model.Config.MessagingConfig _messages;
    private Jalrivik.Model.Config.TranslationConfig _translations;
    private Jalrivik.Model.Config.ClockAdjustmentConfig _clockAdjustment;
    private Jalrivik.Model.Config.MenuConfig _menus;
    private Jalrivik.Model.Config.AnalyticsConfig _analytics;
    private Jalrivik.Model.Config.UserConfig _user;
    private ServiceUrls _serviceUrls;
    private HttpClientConfig _httpClientConfig;
    private Jalrivik.Thrift.Any.AnyStruct _cartagenaConfig;

    /// <summary>
    /// Per-section presence flags, all false after construction. A setter raises its flag even when
    /// the assigned value is null, and no code in this class lowers a flag. A flag alone therefore
    /// does not mean a value is present, which is why Write and ToString also test for null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool checksums;
      public bool @base;
      public bool ads;
      public bool content;
      public bool messages;
      public bool translations;
      public bool clockAdjustment;
      public bool menus;
      public bool analytics;
      public bool user;
      public bool serviceUrls;
      public bool httpClientConfig;
      public bool cartagenaConfig;
    }

    /// <summary>
    /// Leaves every section null and every flag false. Writing an instance in this state produces
    /// an empty struct containing only the stop marker.
    /// </summary>
    public ConfigResponse() {
    }

    public ConfigChecksums Checksums {
      get {
        return _checksums;
      }
      // Assigning any value, null included, marks the section as present. Setters are the only
      // place a flag changes, and every section property follows this pattern.
      set {
        __isset.checksums = true;
        this._checksums = value;
      }
    }

    public Jalrivik.Model.Config.BaseConfig Base {
      get {
        return _base;
      }
      set {
        __isset.@base = true;
        this._base = value;
      }
    }

    public Jalrivik.Model.Config.AdConfig Ads {
      get {
        return _ads;
      }
      set {
        __isset.ads = true;
        this._ads = value;
      }
    }

    public Jalrivik.Model.Config.ContentConfig Content {
      get {
        return _content;
      }
      set {
        __isset.content = true;
        this._content = value;
      }
    }

    public Jalrivik.Model.Config.MessagingConfig Messages {
      get {
        return _messages;
      }
      set {
        __isset.messages = true;
        this._messages = value;
      }
    }

    public Jalrivik.Model.Config.TranslationConfig Translations {
      get {
        return _translations;
      }
      set {
        __isset.translations = true;
        this._translations = value;
      }
    }

    public Jalrivik.Model.Config.ClockAdjustmentConfig ClockAdjustment {
      get {
        return _clockAdjustment;
      }
      set {
        __isset.clockAdjustment = true;
        this._clockAdjustment = value;
      }
    }

    public Jalrivik.Model.Config.MenuConfig Menus {
      get {
        return _menus;
      }
      set {
        __isset.menus = true;
        this._menus = value;
      }
    }

    public Jalrivik.Model.Config.AnalyticsConfig Analytics {
      get {
        return _analytics;
      }
      set {
        __isset.analytics = true;
        this._analytics = value;
      }
    }

    public Jalrivik.Model.Config.UserConfig User {
      get {
        return _user;
      }
      set {
        __isset.user = true;
        this._user = value;
      }
    }

    public ServiceUrls ServiceUrls {
      get {
        return _serviceUrls;
      }
      set {
        __isset.serviceUrls = true;
        this._serviceUrls = value;
      }
    }

    public HttpClientConfig HttpClientConfig {
      get {
        return _httpClientConfig;
      }
      set {
        __isset.httpClientConfig = true;
        this._httpClientConfig = value;
      }
    }

    /// <summary>
    /// This section is typed as AnyStruct, so it is read and written through that type's own Read
    /// and Write rather than through a config model type.
    /// </summary>
    public Jalrivik.Thrift.Any.AnyStruct CartagenaConfig {
      get {
        return _cartagenaConfig;
      }
      set {
        __isset.cartagenaConfig = true;
        this._cartagenaConfig = value;
      }
    }

    /// <summary>
    /// Reads one struct from iprot, field by field, until the stop marker. Nothing is reset first,
    /// so sections missing from the input keep the value and flag the instance already had. Only
    /// reading into a fresh instance yields exactly the received sections.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Counts one nesting level on the protocol so that the protocol's recursion limit applies to
      // deeply nested input. The finally block undoes the count even when reading throws.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          // Each iteration consumes one field header. A Stop type ends the struct and matches the
          // WriteFieldStop call in Write.
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          // Fields are matched by numeric ID, not by name, so these IDs must stay in step with the
          // ones used in Write. Example: a header with ID 7 and type Struct becomes a new
          // ClockAdjustmentConfig, while ID 7 with any other type is skipped.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.Struct) {
                // A new instance is created for each occurrence, so if an ID appears twice the
                // later occurrence replaces the earlier one. Assigning through the property also
                // sets the flag.
                Checksums = new ConfigChecksums();
                Checksums.Read(iprot);
              }
              else { 
                // A known ID with an unexpected wire type is skipped rather than raising an error,
                // and the section keeps its previous state.
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Base = new Jalrivik.Model.Config.BaseConfig();
                Base.Read(iprot);
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Ads = new Jalrivik.Model.Config.AdConfig();
                Ads.Read(iprot);
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                Content = new Jalrivik.Model.Config.ContentConfig();
                Content.Read(iprot);
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                Messages = new Jalrivik.Model.Config.MessagingConfig();
                Messages.Read(iprot);
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Struct) {
                Translations = new Jalrivik.Model.Config.TranslationConfig();
                Translations.Read(iprot);
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Struct) {
                ClockAdjustment = new Jalrivik.Model.Config.ClockAdjustmentConfig();
                ClockAdjustment.Read(iprot);
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.Struct) {
                Menus = new Jalrivik.Model.Config.MenuConfig();
                Menus.Read(iprot);
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.Struct) {
                Analytics = new Jalrivik.Model.Config.AnalyticsConfig();
                Analytics.Read(iprot);
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == TType.Struct) {
                User = new Jalrivik.Model.Config.UserConfig();
                User.Read(iprot);
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 11:
              if (field.Type == TType.Struct) {
                ServiceUrls = new ServiceUrls();
                ServiceUrls.Read(iprot);
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 12:
              if (field.Type == TType.Struct) {
                HttpClientConfig = new HttpClientConfig();
                HttpClientConfig.Read(iprot);
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 13:
              if (field.Type == TType.Struct) {
                CartagenaConfig = new Jalrivik.Thrift.Any.AnyStruct();
                CartagenaConfig.Read(iprot);
              }
              else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown IDs are skipped whole, so input that carries extra fields still decodes.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Runs after every field, including skipped ones, to keep the protocol's field framing
          // balanced.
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
    /// Serializes the sections in ID order 1 through 13, then the stop marker. A section is written
    /// only when its value is non-null and its flag is set. A section assigned null, or never
    /// assigned, is omitted rather than written empty.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("ConfigResponse");
        oprot.WriteStructBegin(struc);
        // One TField is reused for every section. Name, Type and ID are overwritten before each
        // WriteFieldBegin, so each block must set all three.
        TField field = new TField();
        // Example: after Checksums = null the flag is true but the value is null, so field 1 is
        // left out.
        if (Checksums != null && __isset.checksums) {
          field.Name = "checksums";
          field.Type = TType.Struct;
          field.ID = 1;
          // The field header comes first, then the nested struct, then the field end. The nested
          // Write opens and closes its own struct.
          oprot.WriteFieldBegin(field);
          Checksums.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Base != null && __isset.@base) {
          field.Name = "base";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Base.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Ads != null && __isset.ads) {
          field.Name = "ads";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          Ads.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Content != null && __isset.content) {
          field.Name = "content";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          Content.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Messages != null && __isset.messages) {
          field.Name = "messages";
          field.Type = TType.Struct;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          Messages.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Translations != null && __isset.translations) {
          field.Name = "translations";
          field.Type = TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          Translations.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (ClockAdjustment != null && __isset.clockAdjustment) {
          field.Name = "clockAdjustment";
          field.Type = TType.Struct;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          ClockAdjustment.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Menus != null && __isset.menus) {
          field.Name = "menus";
          field.Type = TType.Struct;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          Menus.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Analytics != null && __isset.analytics) {
          field.Name = "analytics";
          field.Type = TType.Struct;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          Analytics.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (User != null && __isset.user) {
          field.Name = "user";
          field.Type = TType.Struct;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          User.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (ServiceUrls != null && __isset.serviceUrls) {
          field.Name = "serviceUrls";
          field.Type = TType.Struct;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          ServiceUrls.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (HttpClientConfig != null && __isset.httpClientConfig) {
          field.Name = "httpClientConfig";
          field.Type = TType.Struct;
          field.ID = 12;
          oprot.WriteFieldBegin(field);
          HttpClientConfig.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (CartagenaConfig != null && __isset.cartagenaConfig) {
          field.Name = "cartagenaConfig";
          field.Type = TType.Struct;
          field.ID = 13;
          oprot.WriteFieldBegin(field);
          CartagenaConfig.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Ends the field list. Without it, Read on the receiving side would never reach the Stop
        // field that ends its loop.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Builds "ConfigResponse(", then "Name: value" for each non-null, flagged section in ID order,
    /// then ")". Example: with only Base and User set, the result is "ConfigResponse(Base: &lt;base
    /// text&gt;, User: &lt;user text&gt;)". With nothing set, it is "ConfigResponse()".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ConfigResponse(");
      // Stays true until the first entry is appended, so a comma appears only between entries and
      // never before the first.
      bool __first = true;
      if (Checksums != null && __isset.checksums) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Checksums: ");
        // Nested sections are rendered with their own ToString.
        __sb.Append(Checksums== null ? "<null>" : Checksums.ToString());
      }
      if (Base != null && __isset.@base) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Base: ");
        __sb.Append(Base== null ? "<null>" : Base.ToString());
      }
      if (Ads != null && __isset.ads) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ads: ");
        __sb.Append(Ads== null ? "<null>" : Ads.ToString());
      }
      if (Content != null && __isset.content) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Content: ");
        __sb.Append(Content== null ? "<null>" : Content.ToString());
      }
      if (Messages != null && __isset.messages) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Messages: ");
        __sb.Append(Messages== null ? "<null>" : Messages.ToString());
      }
      if (Translations != null && __isset.translations) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Translations: ");
        __sb.Append(Translations== null ? "<null>" : Translations.ToString());
      }
      if (ClockAdjustment != null && __isset.clockAdjustment) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ClockAdjustment: ");
        __sb.Append(ClockAdjustment== null ? "<null>" : ClockAdjustment.ToString());
      }
      if (Menus != null && __isset.menus) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Menus: ");
        __sb.Append(Menus== null ? "<null>" : Menus.ToString());
      }
      if (Analytics != null && __isset.analytics) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Analytics: ");
        __sb.Append(Analytics== null ? "<null>" : Analytics.ToString());
      }
      if (User != null && __isset.user) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("User: ");
        __sb.Append(User== null ? "<null>" : User.ToString());
      }
      if (ServiceUrls != null && __isset.serviceUrls) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ServiceUrls: ");
        __sb.Append(ServiceUrls== null ? "<null>" : ServiceUrls.ToString());
      }
      if (HttpClientConfig != null && __isset.httpClientConfig) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HttpClientConfig: ");
        __sb.Append(HttpClientConfig== null ? "<null>" : HttpClientConfig.ToString());
      }
      if (CartagenaConfig != null && __isset.cartagenaConfig) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CartagenaConfig: ");
        __sb.Append(CartagenaConfig== null ? "<null>" : CartagenaConfig.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
