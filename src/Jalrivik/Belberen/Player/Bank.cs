/*
 * Holds two 32-bit amounts as optional Thrift fields: SoftCurrency as ID 1 and HardCurrency as ID
 * 2. Setting either property marks it in __isset, and only marked amounts are written or printed.
 * A field holding its default zero is therefore sent only if it was assigned.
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
  public partial class Bank : TBase
  {
    private int _softCurrency;
    private int _hardCurrency;

    public int SoftCurrency
    {
      get
      {
        return _softCurrency;
      }
      set
      {
        __isset.softCurrency = true;
        this._softCurrency = value;
      }
    }

    public int HardCurrency
    {
      get
      {
        return _hardCurrency;
      }
      set
      {
        __isset.hardCurrency = true;
        this._hardCurrency = value;
      }
    }


    /// <summary>
    /// Ints cannot be null, so these flags alone decide presence. new Bank { SoftCurrency = 0 }
    /// writes field 1 with value 0 and omits field 2. A fresh Bank writes neither field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool softCurrency;
      public bool hardCurrency;
    }

    public Bank() {
    }

    /// <summary>
    /// Each amount is read with ReadI32 only when its wire type is I32. Any other type or ID is
    /// skipped, and an amount missing from the input keeps its current value and flag.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
              if (field.Type == TType.I32) {
                SoftCurrency = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                HardCurrency = iprot.ReadI32();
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
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Any int value, negatives included, is written as it stands, softCurrency before
    /// hardCurrency.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("Bank");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.softCurrency) {
          field.Name = "softCurrency";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(SoftCurrency);
          oprot.WriteFieldEnd();
        }
        if (__isset.hardCurrency) {
          field.Name = "hardCurrency";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(HardCurrency);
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

    public override string ToString() {
      // Example: SoftCurrency = 250 with HardCurrency unset gives "Bank(SoftCurrency: 250)". With
      // both set, to 250 and 3, it gives "Bank(SoftCurrency: 250, HardCurrency: 3)".
      StringBuilder __sb = new StringBuilder("Bank(");
      bool __first = true;
      if (__isset.softCurrency) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SoftCurrency: ");
        __sb.Append(SoftCurrency);
      }
      if (__isset.hardCurrency) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HardCurrency: ");
        __sb.Append(HardCurrency);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
