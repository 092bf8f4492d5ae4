/*
 * Bundles a BaseVehicleConfig, a store flag, a map from ItemClass to store name, a
 * ScreenshotConfig and a MessagingConfig, and moves them through a Thrift protocol as fields 1 to
 * 5. Setters raise flags in __isset. Write sends a member only when it is flagged and, for
 * reference members, not null. Read builds fresh nested objects and hands the same protocol to
 * their own Read, so each nested struct is read from the current stream position. ToString follows
 * the same inclusion rules as Write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen
{
  [Serializable]
  public partial class ConfigResponse : TBase
  {
    private global::Jalrivik.Belberen.Garage.BaseVehicleConfig _baseVehicleConfig;
    private bool _enableInAppStore;
    private Dictionary<global::Jalrivik.Belberen.Item.ItemClass, string> _storeNames;
    private global::Jalrivik.Belberen.Common.ScreenshotConfig _screenshotConfig;
    private global::Jalrivik.Model.Config.MessagingConfig _messageConfig;

    public global::Jalrivik.Belberen.Garage.BaseVehicleConfig BaseVehicleConfig
    {
      get
      {
        return _baseVehicleConfig;
      }
      set
      {
        __isset.baseVehicleConfig = true;
        this._baseVehicleConfig = value;
      }
    }

    public bool EnableInAppStore
    {
      get
      {
        return _enableInAppStore;
      }
      set
      {
        __isset.enableInAppStore = true;
        this._enableInAppStore = value;
      }
    }

    public Dictionary<global::Jalrivik.Belberen.Item.ItemClass, string> StoreNames
    {
      get
      {
        return _storeNames;
      }
      set
      {
        __isset.storeNames = true;
        this._storeNames = value;
      }
    }

    public global::Jalrivik.Belberen.Common.ScreenshotConfig ScreenshotConfig
    {
      get
      {
        return _screenshotConfig;
      }
      set
      {
        __isset.screenshotConfig = true;
        this._screenshotConfig = value;
      }
    }

    public global::Jalrivik.Model.Config.MessagingConfig MessageConfig
    {
      get
      {
        return _messageConfig;
      }
      set
      {
        __isset.messageConfig = true;
        this._messageConfig = value;
      }
    }


    /// <summary>
    /// Setting a reference member to null raises its flag, yet Write and ToString still leave it
    /// out. Only EnableInAppStore is sent on its flag alone, even when it is false.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool baseVehicleConfig;
      public bool enableInAppStore;
      public bool storeNames;
      public bool screenshotConfig;
      public bool messageConfig;
    }

    public ConfigResponse() {
    }

    public void Read (TProtocol iprot)
    {
      // Raised before any nested Read. ScreenshotConfig.Read, for one, increments again on the
      // same protocol, so nesting depth accumulates.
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
              // A new BaseVehicleConfig replaces any earlier one before its Read consumes the
              // nested struct. If the wire type is not a struct, the field is skipped and the old
              // value stays.
              if (field.Type == TType.Struct) {
                BaseVehicleConfig = new global::Jalrivik.Belberen.Garage.BaseVehicleConfig();
                BaseVehicleConfig.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Bool) {
                EnableInAppStore = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Map) {
                {
                  // A fresh dictionary replaces the old map, so entries from a previous Read or
                  // assignment are not merged.
                  StoreNames = new Dictionary<global::Jalrivik.Belberen.Item.ItemClass, string>();
                  TMap _map0 = iprot.ReadMapBegin();
                  for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                  {
                    global::Jalrivik.Belberen.Item.ItemClass _key2;
                    string _val3;
                    // Each entry is an i32 key cast to ItemClass, followed by a string. A repeated
                    // key overwrites the earlier value through the indexer instead of throwing.
                    // Example: entries (1, "A") then (1, "B") leave one entry, key 1 mapped to
                    // "B".
                    _key2 = (global::Jalrivik.Belberen.Item.ItemClass)iprot.ReadI32();
                    _val3 = iprot.ReadString();
                    StoreNames[_key2] = _val3;
                  }
                  iprot.ReadMapEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                ScreenshotConfig = new global::Jalrivik.Belberen.Common.ScreenshotConfig();
                ScreenshotConfig.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                MessageConfig = new global::Jalrivik.Model.Config.MessagingConfig();
                MessageConfig.Read(iprot);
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
        // Sits in finally so a failing nested read still undoes this level of depth.
        iprot.DecrementRecursionDepth();
      }
    }

    public void Write(TProtocol oprot) {
      // Uses the same field IDs and wire types that Read accepts, so Read can take back what is
      // written here.
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("ConfigResponse");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Delegates the body to BaseVehicleConfig.Write between this field's begin and end
        // markers.
        if (BaseVehicleConfig != null && __isset.baseVehicleConfig) {
          field.Name = "baseVehicleConfig";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          BaseVehicleConfig.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.enableInAppStore) {
          field.Name = "enableInAppStore";
          field.Type = TType.Bool;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(EnableInAppStore);
          oprot.WriteFieldEnd();
        }
        if (StoreNames != null && __isset.storeNames) {
          field.Name = "storeNames";
          field.Type = TType.Map;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          {
            // The header's count comes from StoreNames.Count, and one key/value pair is then
            // written per key, so the count matches the pairs that follow. The map must not change
            // while this loop runs, or enumerating Keys throws.
            oprot.WriteMapBegin(new TMap(TType.I32, TType.String, StoreNames.Count));
            foreach (global::Jalrivik.Belberen.Item.ItemClass _iter4 in StoreNames.Keys)
            {
              // Writes the enum's integer value, the form that Read casts back to ItemClass.
              oprot.WriteI32((int)_iter4);
              oprot.WriteString(StoreNames[_iter4]);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (ScreenshotConfig != null && __isset.screenshotConfig) {
          field.Name = "screenshotConfig";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          ScreenshotConfig.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (MessageConfig != null && __isset.messageConfig) {
          field.Name = "messageConfig";
          field.Type = TType.Struct;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          MessageConfig.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Ends the field list so a reader's loop stops here.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      // With only EnableInAppStore = false set, this returns "ConfigResponse(EnableInAppStore:
      // False)", since a bool prints as False.
      StringBuilder __sb = new StringBuilder("ConfigResponse(");
      bool __first = true;
      if (BaseVehicleConfig != null && __isset.baseVehicleConfig) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BaseVehicleConfig: ");
        __sb.Append(BaseVehicleConfig== null ? "<null>" : BaseVehicleConfig.ToString());
      }
      if (__isset.enableInAppStore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EnableInAppStore: ");
        __sb.Append(EnableInAppStore);
      }
      if (StoreNames != null && __isset.storeNames) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StoreNames: ");
        // Appends the dictionary through its own ToString, which prints its type name, not its
        // entries.
        __sb.Append(StoreNames);
      }
      if (ScreenshotConfig != null && __isset.screenshotConfig) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ScreenshotConfig: ");
        // ScreenshotConfig prints through its own ToString, which lists only its flagged members.
        __sb.Append(ScreenshotConfig== null ? "<null>" : ScreenshotConfig.ToString());
      }
      if (MessageConfig != null && __isset.messageConfig) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MessageConfig: ");
        __sb.Append(MessageConfig== null ? "<null>" : MessageConfig.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
