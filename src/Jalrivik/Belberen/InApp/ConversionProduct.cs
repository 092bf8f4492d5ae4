/*
 * Describes a purchasable product by four strings, two integer amounts and a ribbon flag, and
 * converts it to and from Thrift fields 1 to 7. Every setter raises its own __isset flag. Write
 * emits string fields only when flagged and non-null, and the int and bool fields whenever
 * flagged, always in ID order and ending with the stop marker. Read accepts fields in any order,
 * checks each one's wire type against the expected String, I32 or Bool, and skips mismatches and
 * unknown IDs. ToString applies the same tests as Write, so its text lists exactly the fields that
 * would be sent.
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
  public partial class ConversionProduct : TBase
  {
    /// <summary>
    /// String backing fields start null, so an unset string and one set to null are both left out
    /// of Write.
    /// </summary>
    private string _id;
    private string _name;
    private string _iconPath;
    private string _ribbonText;
    private int _hardCurrencyPrice;
    private int _includedSoftCurrencyAmount;
    /// <summary>
    /// Defaults to false; a false that was explicitly assigned is still flagged and therefore
    /// written.
    /// </summary>
    private bool _isSpecialRibbon;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        // The flag is raised even for a null or empty value; null is filtered out later by Write,
        // while an empty string is written as an empty field 1.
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

    public int HardCurrencyPrice
    {
      get
      {
        return _hardCurrencyPrice;
      }
      set
      {
        __isset.hardCurrencyPrice = true;
        this._hardCurrencyPrice = value;
      }
    }

    public int IncludedSoftCurrencyAmount
    {
      get
      {
        return _includedSoftCurrencyAmount;
      }
      set
      {
        __isset.includedSoftCurrencyAmount = true;
        this._includedSoftCurrencyAmount = value;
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
    /// Seven flags, one per property, all false on construction; nothing in this type clears them
    /// after a setter or Read raises them.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool id;
      public bool name;
      public bool iconPath;
      public bool ribbonText;
      public bool hardCurrencyPrice;
      public bool includedSoftCurrencyAmount;
      public bool isSpecialRibbon;
    }

    public ConversionProduct() {
    }

    public void Read (TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          // Field order on the wire is not relied on; each field is matched by ID, and a repeated
          // ID overwrites the value read earlier.
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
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
                Name = iprot.ReadString();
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
                HardCurrencyPrice = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.I32) {
                IncludedSoftCurrencyAmount = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              // A field 7 sent with a non-Bool type is skipped, leaving IsSpecialRibbon and its
              // flag as they were.
              if (field.Type == TType.Bool) {
                IsSpecialRibbon = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // IDs other than 1 to 7 are skipped whole, so the loop keeps reading until the stop
            // marker.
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

    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("ConversionProduct");
        oprot.WriteStructBegin(struc);
        // The single TField is refilled by each block before WriteFieldBegin, so every block must
        // set all three of Name, Type and ID.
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
        // There is no null test here because an int is always present, so the flag alone decides;
        // a price of 0 set explicitly is written as 0.
        if (__isset.hardCurrencyPrice) {
          field.Name = "hardCurrencyPrice";
          field.Type = TType.I32;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(HardCurrencyPrice);
          oprot.WriteFieldEnd();
        }
        if (__isset.includedSoftCurrencyAmount) {
          field.Name = "includedSoftCurrencyAmount";
          field.Type = TType.I32;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(IncludedSoftCurrencyAmount);
          oprot.WriteFieldEnd();
        }
        if (__isset.isSpecialRibbon) {
          field.Name = "isSpecialRibbon";
          field.Type = TType.Bool;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(IsSpecialRibbon);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        // Restores the depth count even when a write throws.
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ConversionProduct(");
      bool __first = true;
      // __first starts true, so the first included field gets no leading separator and each later
      // one is preceded by ", ".
      if (Id != null && __isset.id) {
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
      if (__isset.hardCurrencyPrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HardCurrencyPrice: ");
        __sb.Append(HardCurrencyPrice);
      }
      if (__isset.includedSoftCurrencyAmount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IncludedSoftCurrencyAmount: ");
        __sb.Append(IncludedSoftCurrencyAmount);
      }
      // Example: with only HardCurrencyPrice = 50 and IsSpecialRibbon = true set, the result is
      // "ConversionProduct(HardCurrencyPrice: 50, IsSpecialRibbon: True)", since StringBuilder
      // appends a bool as True or False.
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
