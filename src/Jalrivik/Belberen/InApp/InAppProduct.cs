/*
 * Holds one purchasable product's data as a Thrift struct with six optional fields, and converts
 * it to and from any Thrift protocol. Each property setter records in __isset that its field was
 * assigned. Write and ToString check those flags, and for strings also require a non-null value,
 * so only assigned fields reach the wire or the text form. Read fills the properties through the
 * same setters, so a field received from the peer counts as set and is written back out by a later
 * Write. Field IDs 1 to 6 tie the wire format to these properties, and they must match the peer's
 * definition of the struct.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen.InApp
{
  [Serializable]
  public partial class InAppProduct : TBase
  {
    /// <summary>
    /// The backing fields are private, so every assignment goes through a setter and marks its
    /// flag. The value-type fields start at 0 and false.
    /// </summary>
    private string _id;
    private string _playStoreID;
    private string _iconPath;
    private string _ribbonText;
    /// <summary>
    /// An explicit 0 and an unassigned amount both read back as 0. Only
    /// __isset.includedHardCurrencyAmount tells them apart, and that flag decides whether Write
    /// sends the field.
    /// </summary>
    private int _includedHardCurrencyAmount;
    private bool _isSpecialRibbon;

    public string Id
    {
      get
      {
        return _id;
      }
      // Assigning null still sets the flag, but Write and ToString skip a null string, so the
      // field is left out rather than sent empty.
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public string PlayStoreID
    {
      get
      {
        return _playStoreID;
      }
      set
      {
        __isset.playStoreID = true;
        this._playStoreID = value;
      }
    }

    public string IconPath
    {
      get
      {
        return _iconPath;
      }
      set
      {
        __isset.iconPath = true;
        this._iconPath = value;
      }
    }

    public string RibbonText
    {
      get
      {
        return _ribbonText;
      }
      set
      {
        __isset.ribbonText = true;
        this._ribbonText = value;
      }
    }

    public int IncludedHardCurrencyAmount
    {
      get
      {
        return _includedHardCurrencyAmount;
      }
      set
      {
        __isset.includedHardCurrencyAmount = true;
        this._includedHardCurrencyAmount = value;
      }
    }

    public bool IsSpecialRibbon
    {
      get
      {
        return _isSpecialRibbon;
      }
      set
      {
        __isset.isSpecialRibbon = true;
        this._isSpecialRibbon = value;
      }
    }


    /// <summary>
    /// One flag per field. Nothing in this class clears a flag. Because the field is public, a
    /// caller can reset a flag to keep an assigned value from being written. Isset is a struct, so
    /// copying it copies the flags.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool id;
      public bool playStoreID;
      public bool iconPath;
      public bool ribbonText;
      public bool includedHardCurrencyAmount;
      public bool isSpecialRibbon;
    }

    /// <summary>
    /// A fresh instance has every flag false, so Write emits an empty struct that holds only the
    /// stop marker.
    /// </summary>
    public InAppProduct() {
    }

    public void Read (TProtocol iprot)
    {
      // Raises the protocol's nesting counter. The finally block lowers it again even when reading
      // throws, so a failed read leaves the counter balanced for later calls.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          // Fields may arrive in any order until the Stop marker. If an ID repeats, it is read
          // again and the later value replaces the earlier one.
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          // A known ID with an unexpected wire type is skipped, not misread, and that property and
          // its flag keep their prior state. Read never clears anything, so reusing an instance
          // keeps old values for fields the input omits.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String) {
                Id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                PlayStoreID = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                IconPath = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.String) {
                RibbonText = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.I32) {
                IncludedHardCurrencyAmount = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Bool) {
                IsSpecialRibbon = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // IDs outside 1 to 6 are consumed and discarded. Extra fields from the peer therefore
            // do not break parsing, but they are lost on a later Write.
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
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Writes the set fields in ascending ID order, then a stop marker, all inside one struct
    /// begin/end pair.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("InAppProduct");
        oprot.WriteStructBegin(struc);
        // One TField is reused for every field. Each branch overwrites Name, Type and ID before
        // WriteFieldBegin, so any new branch must assign all three.
        TField field = new TField();
        // A string field needs both a non-null value and its flag. For example, after Id = null
        // the flag is set, yet nothing is written for field 1.
        if (Id != null && __isset.id) {
          field.Name = "id";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Id);
          oprot.WriteFieldEnd();
        }
        if (PlayStoreID != null && __isset.playStoreID) {
          field.Name = "playStoreID";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(PlayStoreID);
          oprot.WriteFieldEnd();
        }
        if (IconPath != null && __isset.iconPath) {
          field.Name = "iconPath";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(IconPath);
          oprot.WriteFieldEnd();
        }
        if (RibbonText != null && __isset.ribbonText) {
          field.Name = "ribbonText";
          field.Type = TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(RibbonText);
          oprot.WriteFieldEnd();
        }
        // Value-type fields depend on the flag alone, so an explicitly assigned 0 is still sent as
        // field 5.
        if (__isset.includedHardCurrencyAmount) {
          field.Name = "includedHardCurrencyAmount";
          field.Type = TType.I32;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(IncludedHardCurrencyAmount);
          oprot.WriteFieldEnd();
        }
        if (__isset.isSpecialRibbon) {
          field.Name = "isSpecialRibbon";
          field.Type = TType.Bool;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(IsSpecialRibbon);
          oprot.WriteFieldEnd();
        }
        // The stop marker is what ends the receiving Read loop. Without it, the reader would go on
        // into whatever bytes follow.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Prints the same fields Write would send, in the same order, as Name: value pairs. For
    /// example, with only Id = "x1" and IsSpecialRibbon = false assigned, the result is
    /// InAppProduct(Id: x1, IsSpecialRibbon: False).
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("InAppProduct(");
      bool __first = true;
      if (Id != null && __isset.id) {
        // __first suppresses the separator before the first printed field, so no leading comma
        // appears whichever fields are missing.
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Id: ");
        __sb.Append(Id);
      }
      if (PlayStoreID != null && __isset.playStoreID) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayStoreID: ");
        __sb.Append(PlayStoreID);
      }
      if (IconPath != null && __isset.iconPath) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IconPath: ");
        __sb.Append(IconPath);
      }
      if (RibbonText != null && __isset.ribbonText) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RibbonText: ");
        __sb.Append(RibbonText);
      }
      if (__isset.includedHardCurrencyAmount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IncludedHardCurrencyAmount: ");
        __sb.Append(IncludedHardCurrencyAmount);
      }
      if (__isset.isSpecialRibbon) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IsSpecialRibbon: ");
        __sb.Append(IsSpecialRibbon);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
