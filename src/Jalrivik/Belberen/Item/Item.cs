/*
 * Represents a game item as a Thrift struct of fifteen optional fields: three strings, three
 * classification values carried as 32-bit integers, integer prices and level, three flags, and two
 * nested structs. Setters record assignment in __isset. Write and ToString consult those flags and
 * add a non-null check for strings and nested structs, so only assigned data is sent or printed.
 * Read walks the incoming fields and casts the classification integers. It hands the nested
 * SpriteResource and ItemData to their own Read on the same protocol, which nests their
 * recursion-depth accounting inside this one. Field IDs 1 to 15 bind the properties to the wire
 * format.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen.Item
{
  [Serializable]
  public partial class Item : TBase
  {
    private string _id;
    private string _name;
    private string _description;
    /// <summary>
    /// These three are set through a cast from the 32-bit integer Read receives, and Write casts
    /// them back to int. This class does no check that the integer is one the target type names.
    /// </summary>
    private global::Jalrivik.Belberen.Item.ItemClass _itemClass;
    private global::Jalrivik.Belberen.Item.StoreClass _storeClass;
    private global::Jalrivik.Belberen.Item.UnlockStatus _unlockStatus;
    /// <summary>
    /// The integer and bool fields default to 0 and false. Only the matching __isset flag
    /// distinguishes an explicit 0 or false from an unassigned one, and Write relies on that flag.
    /// </summary>
    private int _unlockLevel;
    private int _softPrice;
    private int _hardPrice;
    private bool _consumable;
    private int _softConsumablePrice;
    private int _hardConsumablePrice;
    private bool _equipped;
    /// <summary>
    /// The nested structs are held by reference. Read replaces them with fresh instances rather
    /// than filling the existing ones.
    /// </summary>
    private global::Jalrivik.Belberen.Common.SpriteResource _icon;
    private global::Jalrivik.Belberen.Item.ItemData _itemData;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        // Setting a string or struct property to null still raises its flag. Write then omits the
        // field because of its null check, so assigning null effectively drops the field from the
        // output.
        __isset.id = true;
        this._id = value;
      }
    }

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    public string Description
    {
      get
      {
        return _description;
      }
      set
      {
        __isset.description = true;
        this._description = value;
      }
    }

    public global::Jalrivik.Belberen.Item.ItemClass ItemClass
    {
      get
      {
        return _itemClass;
      }
      set
      {
        __isset.itemClass = true;
        this._itemClass = value;
      }
    }

    public global::Jalrivik.Belberen.Item.StoreClass StoreClass
    {
      get
      {
        return _storeClass;
      }
      set
      {
        __isset.storeClass = true;
        this._storeClass = value;
      }
    }

    public global::Jalrivik.Belberen.Item.UnlockStatus UnlockStatus
    {
      get
      {
        return _unlockStatus;
      }
      set
      {
        __isset.unlockStatus = true;
        this._unlockStatus = value;
      }
    }

    public int UnlockLevel
    {
      get
      {
        return _unlockLevel;
      }
      set
      {
        __isset.unlockLevel = true;
        this._unlockLevel = value;
      }
    }

    public int SoftPrice
    {
      get
      {
        return _softPrice;
      }
      set
      {
        __isset.softPrice = true;
        this._softPrice = value;
      }
    }

    public int HardPrice
    {
      get
      {
        return _hardPrice;
      }
      set
      {
        __isset.hardPrice = true;
        this._hardPrice = value;
      }
    }

    public bool Consumable
    {
      get
      {
        return _consumable;
      }
      set
      {
        __isset.consumable = true;
        this._consumable = value;
      }
    }

    public int SoftConsumablePrice
    {
      get
      {
        return _softConsumablePrice;
      }
      set
      {
        __isset.softConsumablePrice = true;
        this._softConsumablePrice = value;
      }
    }

    public int HardConsumablePrice
    {
      get
      {
        return _hardConsumablePrice;
      }
      set
      {
        __isset.hardConsumablePrice = true;
        this._hardConsumablePrice = value;
      }
    }

    public bool Equipped
    {
      get
      {
        return _equipped;
      }
      set
      {
        __isset.equipped = true;
        this._equipped = value;
      }
    }

    public global::Jalrivik.Belberen.Common.SpriteResource Icon
    {
      get
      {
        return _icon;
      }
      set
      {
        // The flag tracks assignment, not contents. Changes made later inside the referenced
        // SpriteResource need no new assignment and are written as they stand when Write runs.
        __isset.icon = true;
        this._icon = value;
      }
    }

    public global::Jalrivik.Belberen.Item.ItemData ItemData
    {
      get
      {
        return _itemData;
      }
      set
      {
        __isset.itemData = true;
        this._itemData = value;
      }
    }


    /// <summary>
    /// Fifteen flags, one per property, and this class only ever sets them to true. Because the
    /// field is public, a caller can clear one to stop an assigned value from being written.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool id;
      public bool name;
      public bool description;
      public bool itemClass;
      public bool storeClass;
      public bool unlockStatus;
      public bool unlockLevel;
      public bool softPrice;
      public bool hardPrice;
      public bool consumable;
      public bool softConsumablePrice;
      public bool hardConsumablePrice;
      public bool equipped;
      public bool icon;
      public bool itemData;
    }

    /// <summary>
    /// A new Item has no flags set, so Write emits just an empty struct until properties are
    /// assigned.
    /// </summary>
    public Item() {
    }

    public void Read (TProtocol iprot)
    {
      // Raises the protocol's nesting counter for this struct. The nested Icon and ItemData reads
      // raise it again while they run, and the finally block restores it even if any read throws.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          // Fields are taken in arrival order until Stop. A repeated ID is read again, and the
          // later value wins.
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            // Each case accepts its field only with the expected wire type. On a mismatch the
            // value is skipped, and the property and its flag keep whatever they held before this
            // call. Nothing is reset, so reading into a reused Item keeps old values for fields
            // the input omits.
            case 1:
              if (field.Type == TType.String) {
                Id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Name = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                Description = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I32) {
                // The received integer goes through a plain cast. A value the peer sends is stored
                // as is and sent back unchanged by Write.
                ItemClass = (global::Jalrivik.Belberen.Item.ItemClass)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.I32) {
                StoreClass = (global::Jalrivik.Belberen.Item.StoreClass)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.I32) {
                UnlockStatus = (global::Jalrivik.Belberen.Item.UnlockStatus)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.I32) {
                UnlockLevel = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.I32) {
                SoftPrice = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.I32) {
                HardPrice = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == TType.Bool) {
                Consumable = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 11:
              if (field.Type == TType.I32) {
                SoftConsumablePrice = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 12:
              if (field.Type == TType.I32) {
                HardConsumablePrice = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 13:
              if (field.Type == TType.Bool) {
                Equipped = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 14:
              if (field.Type == TType.Struct) {
                // A new SpriteResource is created for each field 14 that is read, replacing any
                // previous Icon. Its own Read consumes the nested struct up to its stop marker.
                Icon = new global::Jalrivik.Belberen.Common.SpriteResource();
                Icon.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 15:
              if (field.Type == TType.Struct) {
                // Same pattern as Icon: a fresh ItemData reads the nested struct, and the Item's
                // previous ItemData reference is dropped.
                ItemData = new global::Jalrivik.Belberen.Item.ItemData();
                ItemData.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // IDs outside 1 to 15 are skipped with all their nested content, so extra fields from
            // the peer do not break parsing but are not kept.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        // This is reached only after the Stop marker. An input that ends early surfaces as an
        // exception from the protocol read calls instead.
        iprot.ReadStructEnd();
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Writes each set field in ascending ID order, then a stop marker. For example, with Id =
    /// "sw", SoftPrice = 0 and Icon = null assigned, the output holds field 1 and field 8 with
    /// value 0, then the stop marker. Field 14 is skipped because Icon is null.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("Item");
        oprot.WriteStructBegin(struc);
        // One TField is reused for every field. Each branch must set Name, Type and ID before
        // WriteFieldBegin, or the header of the previous field would be repeated.
        TField field = new TField();
        if (Id != null && __isset.id) {
          field.Name = "id";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Id);
          oprot.WriteFieldEnd();
        }
        if (Name != null && __isset.name) {
          field.Name = "name";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Name);
          oprot.WriteFieldEnd();
        }
        if (Description != null && __isset.description) {
          field.Name = "description";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Description);
          oprot.WriteFieldEnd();
        }
        // The classification and number fields depend only on their flags, so a value of 0 that
        // was explicitly assigned is still written.
        if (__isset.itemClass) {
          field.Name = "itemClass";
          field.Type = TType.I32;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)ItemClass);
          oprot.WriteFieldEnd();
        }
        if (__isset.storeClass) {
          field.Name = "storeClass";
          field.Type = TType.I32;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)StoreClass);
          oprot.WriteFieldEnd();
        }
        if (__isset.unlockStatus) {
          field.Name = "unlockStatus";
          field.Type = TType.I32;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)UnlockStatus);
          oprot.WriteFieldEnd();
        }
        if (__isset.unlockLevel) {
          field.Name = "unlockLevel";
          field.Type = TType.I32;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(UnlockLevel);
          oprot.WriteFieldEnd();
        }
        if (__isset.softPrice) {
          field.Name = "softPrice";
          field.Type = TType.I32;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(SoftPrice);
          oprot.WriteFieldEnd();
        }
        if (__isset.hardPrice) {
          field.Name = "hardPrice";
          field.Type = TType.I32;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(HardPrice);
          oprot.WriteFieldEnd();
        }
        // Booleans follow the same rule: Consumable = false, once assigned, is written as false
        // rather than left out.
        if (__isset.consumable) {
          field.Name = "consumable";
          field.Type = TType.Bool;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Consumable);
          oprot.WriteFieldEnd();
        }
        if (__isset.softConsumablePrice) {
          field.Name = "softConsumablePrice";
          field.Type = TType.I32;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(SoftConsumablePrice);
          oprot.WriteFieldEnd();
        }
        if (__isset.hardConsumablePrice) {
          field.Name = "hardConsumablePrice";
          field.Type = TType.I32;
          field.ID = 12;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(HardConsumablePrice);
          oprot.WriteFieldEnd();
        }
        if (__isset.equipped) {
          field.Name = "equipped";
          field.Type = TType.Bool;
          field.ID = 13;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Equipped);
          oprot.WriteFieldEnd();
        }
        // Nested structs need a non-null reference as well as the flag. The child writes its own
        // fields and stop marker between this field's begin and end.
        if (Icon != null && __isset.icon) {
          field.Name = "icon";
          field.Type = TType.Struct;
          field.ID = 14;
          oprot.WriteFieldBegin(field);
          Icon.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (ItemData != null && __isset.itemData) {
          field.Name = "itemData";
          field.Type = TType.Struct;
          field.ID = 15;
          oprot.WriteFieldBegin(field);
          ItemData.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Ends the field list. The receiving Read loop stops only when it meets this marker.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Prints exactly the fields Write would send, in ID order, as Name: value pairs. For example,
    /// with Name = "Axe", UnlockLevel = 3 and Equipped = true assigned, the result is Item(Name:
    /// Axe, UnlockLevel: 3, Equipped: True).
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Item(");
      bool __first = true;
      if (Id != null && __isset.id) {
        // __first keeps a separator from appearing before the first printed field, whichever
        // fields are absent.
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Id: ");
        __sb.Append(Id);
      }
      if (Name != null && __isset.name) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Name: ");
        __sb.Append(Name);
      }
      if (Description != null && __isset.description) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Description: ");
        __sb.Append(Description);
      }
      if (__isset.itemClass) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ItemClass: ");
        // The classification values are appended through StringBuilder's object overload, so their
        // own text form is printed rather than the integer sent on the wire.
        __sb.Append(ItemClass);
      }
      if (__isset.storeClass) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StoreClass: ");
        __sb.Append(StoreClass);
      }
      if (__isset.unlockStatus) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UnlockStatus: ");
        __sb.Append(UnlockStatus);
      }
      if (__isset.unlockLevel) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UnlockLevel: ");
        __sb.Append(UnlockLevel);
      }
      if (__isset.softPrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SoftPrice: ");
        __sb.Append(SoftPrice);
      }
      if (__isset.hardPrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HardPrice: ");
        __sb.Append(HardPrice);
      }
      if (__isset.consumable) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Consumable: ");
        __sb.Append(Consumable);
      }
      if (__isset.softConsumablePrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SoftConsumablePrice: ");
        __sb.Append(SoftConsumablePrice);
      }
      if (__isset.hardConsumablePrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HardConsumablePrice: ");
        __sb.Append(HardConsumablePrice);
      }
      if (__isset.equipped) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Equipped: ");
        __sb.Append(Equipped);
      }
      if (Icon != null && __isset.icon) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Icon: ");
        // A nested struct contributes whatever its own ToString returns, so the output of the
        // child is embedded inside this one.
        __sb.Append(Icon== null ? "<null>" : Icon.ToString());
      }
      if (ItemData != null && __isset.itemData) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ItemData: ");
        __sb.Append(ItemData== null ? "<null>" : ItemData.ToString());
      }
      // The closing parenthesis is appended even when no field is set, giving Item() for an empty
      // instance.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
