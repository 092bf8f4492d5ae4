/*
 * Describes one player as a Thrift struct of nine optional fields. Three are strings (IDs 1 to 3),
 * and six are nested structs (IDs 4 to 9) for profile, bank, stats, outfit, vehicle and social
 * connections. Every setter raises its own __isset flag. Write sends, in ID order, each field that
 * is both flagged and non-null, and passes nested ones to their own Write. Read dispatches on
 * field ID and creates a fresh nested object for each struct field. ToString mirrors the set of
 * fields Write would send.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen.Player
{
  [Serializable]
  public partial class Player : TBase
  {
    /// <summary>
    /// The three strings travel as Thrift strings with IDs 1, 2 and 3. An empty string counts as
    /// present, because only null and the flag are tested.
    /// </summary>
    private string _id;
    private string _email;
    private string _zid;
    private global::Jalrivik.Belberen.Player.Profile _profile;
    private global::Jalrivik.Belberen.Player.Bank _bank;
    private global::Jalrivik.Belberen.Player.PlayerStats _stats;
    private global::Jalrivik.Belberen.Outfit.Outfit _outfit;
    private global::Jalrivik.Belberen.Garage.Vehicle _vehicle;
    private global::Jalrivik.Belberen.Player.SocialConnections _socialConnections;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public string Email
    {
      get
      {
        return _email;
      }
      set
      {
        __isset.email = true;
        this._email = value;
      }
    }

    public string Zid
    {
      get
      {
        return _zid;
      }
      set
      {
        __isset.zid = true;
        this._zid = value;
      }
    }

    public global::Jalrivik.Belberen.Player.Profile Profile
    {
      get
      {
        return _profile;
      }
      set
      {
        __isset.profile = true;
        this._profile = value;
      }
    }

    public global::Jalrivik.Belberen.Player.Bank Bank
    {
      get
      {
        return _bank;
      }
      set
      {
        __isset.bank = true;
        this._bank = value;
      }
    }

    public global::Jalrivik.Belberen.Player.PlayerStats Stats
    {
      get
      {
        return _stats;
      }
      set
      {
        __isset.stats = true;
        this._stats = value;
      }
    }

    public global::Jalrivik.Belberen.Outfit.Outfit Outfit
    {
      get
      {
        return _outfit;
      }
      set
      {
        __isset.outfit = true;
        this._outfit = value;
      }
    }

    public global::Jalrivik.Belberen.Garage.Vehicle Vehicle
    {
      get
      {
        return _vehicle;
      }
      set
      {
        __isset.vehicle = true;
        this._vehicle = value;
      }
    }

    public global::Jalrivik.Belberen.Player.SocialConnections SocialConnections
    {
      get
      {
        return _socialConnections;
      }
      set
      {
        __isset.socialConnections = true;
        this._socialConnections = value;
      }
    }


    /// <summary>
    /// Nine flags, one per field. Each is set by its property setter and never cleared here.
    /// Assigning null sets the flag, but Write and ToString still skip that field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool id;
      public bool email;
      public bool zid;
      public bool profile;
      public bool bank;
      public bool stats;
      public bool outfit;
      public bool vehicle;
      public bool socialConnections;
    }

    public Player() {
    }

    /// <summary>
    /// A string field arrives through ReadString, and a struct field through a new object's own
    /// Read. If the wire type does not match, the value is skipped and the property keeps its
    /// previous value and flag. Unknown IDs are skipped too, so input with extra fields still
    /// reads.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Counts this struct as one nesting level. Profile, Bank and the other nested reads each add
      // their own level, and the protocol throws once its limit is passed.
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
          // The field ID, not the order on the wire, chooses the property, so fields may arrive in
          // any order. A repeated ID overwrites the earlier value.
          switch (field.ID)
          {
            // Fields 1 to 3 must arrive as TType.String. For example, an Id sent as I32 is
            // skipped, and Id stays null unless it was set earlier.
            case 1:
              if (field.Type == TType.String) {
                Id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Email = iprot.ReadString();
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
              // The new object is assigned before its Read runs. If that nested Read throws,
              // Profile already points at a partly filled object and its flag is set.
              if (field.Type == TType.Struct) {
                Profile = new global::Jalrivik.Belberen.Player.Profile();
                Profile.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                Bank = new global::Jalrivik.Belberen.Player.Bank();
                Bank.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Struct) {
                Stats = new global::Jalrivik.Belberen.Player.PlayerStats();
                Stats.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Struct) {
                Outfit = new global::Jalrivik.Belberen.Outfit.Outfit();
                Outfit.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.Struct) {
                Vehicle = new global::Jalrivik.Belberen.Garage.Vehicle();
                Vehicle.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.Struct) {
                SocialConnections = new global::Jalrivik.Belberen.Player.SocialConnections();
                SocialConnections.Read(iprot);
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
        // Runs even when a nested read throws, so the depth count is restored before the exception
        // leaves this method.
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Fields leave in ascending ID order, whatever order they were set in. For a player with only
    /// Id and Bank set, the output is field 1, then field 5, then Stop.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("Player");
        oprot.WriteStructBegin(struc);
        // Reused for every field; each block rewrites Name, Type and ID before calling
        // WriteFieldBegin.
        TField field = new TField();
        if (Id != null && __isset.id) {
          field.Name = "id";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Id);
          oprot.WriteFieldEnd();
        }
        if (Email != null && __isset.email) {
          field.Name = "email";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Email);
          oprot.WriteFieldEnd();
        }
        if (Zid != null && __isset.zid) {
          field.Name = "zid";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Zid);
          oprot.WriteFieldEnd();
        }
        if (Profile != null && __isset.profile) {
          field.Name = "profile";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          Profile.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Bank != null && __isset.bank) {
          field.Name = "bank";
          field.Type = TType.Struct;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          Bank.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Stats != null && __isset.stats) {
          field.Name = "stats";
          field.Type = TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          Stats.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Outfit != null && __isset.outfit) {
          field.Name = "outfit";
          field.Type = TType.Struct;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          Outfit.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Vehicle != null && __isset.vehicle) {
          field.Name = "vehicle";
          field.Type = TType.Struct;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          Vehicle.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (SocialConnections != null && __isset.socialConnections) {
          field.Name = "socialConnections";
          field.Type = TType.Struct;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          SocialConnections.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Read on the other side leaves its loop only on this Stop marker.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        // Keeps the depth count balanced if any nested Write throws.
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      // Example: Id = "p1" and a Bank with only HardCurrency = 3 give "Player(Id: p1, Bank:
      // Bank(HardCurrency: 3))". Strings are appended raw, without quotes, and nested structs use
      // their own ToString.
      StringBuilder __sb = new StringBuilder("Player(");
      bool __first = true;
      if (Id != null && __isset.id) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Id: ");
        __sb.Append(Id);
      }
      if (Email != null && __isset.email) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Email: ");
        __sb.Append(Email);
      }
      if (Zid != null && __isset.zid) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Zid: ");
        __sb.Append(Zid);
      }
      if (Profile != null && __isset.profile) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Profile: ");
        __sb.Append(Profile== null ? "<null>" : Profile.ToString());
      }
      if (Bank != null && __isset.bank) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Bank: ");
        __sb.Append(Bank== null ? "<null>" : Bank.ToString());
      }
      if (Stats != null && __isset.stats) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Stats: ");
        __sb.Append(Stats== null ? "<null>" : Stats.ToString());
      }
      if (Outfit != null && __isset.outfit) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Outfit: ");
        __sb.Append(Outfit== null ? "<null>" : Outfit.ToString());
      }
      if (Vehicle != null && __isset.vehicle) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Vehicle: ");
        __sb.Append(Vehicle== null ? "<null>" : Vehicle.ToString());
      }
      if (SocialConnections != null && __isset.socialConnections) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SocialConnections: ");
        __sb.Append(SocialConnections== null ? "<null>" : SocialConnections.ToString());
      }
      // With no field set, the result is just "Player()".
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
