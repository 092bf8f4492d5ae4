/*
 * Holds a price as a currency kind plus a numeric amount, and converts it to and from a Thrift
 * protocol stream. Each property setter records in __isset that its value was given. Write and
 * ToString emit only the fields so marked, so an amount that was never set is left out rather than
 * sent as zero.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Model.Currency
{
  /// <summary>
  /// Object containing the purchase price info such as currency and amount
  /// </summary>
  [Serializable]
  public class PurchaseInfo : TBase
  {

    /// <summary>
    /// Object containing the currency the object is priced in.
    /// </summary>
    private CurrencyType _currencyType;

    /// <summary>
    /// Object containing the amount the object is priced in.
    /// </summary>
    private double _amount;

    /// <summary>
    /// One flag per field, set by the property setters and by Read through those setters; nothing
    /// in the class clears them, so once a field is marked it stays marked.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool currencyType;
      public bool amount;
    }

    public Isset __isset;

    public PurchaseInfo() {
    }

    public CurrencyType CurrencyType
    {
      get
      {
        return _currencyType;
      }
      set
      {
        __isset.currencyType = true;
        this._currencyType = value;
      }
    }

    public double Amount
    {
      get
      {
        return _amount;
      }
      set
      {
        __isset.amount = true;
        this._amount = value;
      }
    }

    /// <summary>
    /// Reads fields in any order until the Stop marker, assigning through the properties so that
    /// the matching flags are set. The flags of fields absent from the stream are left as they
    /// were, so reading into a reused instance keeps its earlier values for those fields.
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
                // The integer is cast to CurrencyType without checking that it names a defined
                // member, so an unknown code is kept as a plain number.
                CurrencyType = (CurrencyType)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Double) {
                Amount = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown field IDs, and known IDs arriving with the wrong wire type, are skipped
            // rather than rejected, so extra fields in the stream do not stop the read.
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
        TStruct struc = new TStruct("PurchaseInfo");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.currencyType) {
          field.Name = "currencyType";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)CurrencyType);
          oprot.WriteFieldEnd();
        }
        if (__isset.amount) {
          field.Name = "amount";
          field.Type = TType.Double;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Amount);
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
      StringBuilder __sb = new StringBuilder("PurchaseInfo(");
      bool __first = true;
      if (__isset.currencyType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CurrencyType: ");
        __sb.Append(CurrencyType);
      }
      if (__isset.amount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Amount: ");
        __sb.Append(Amount);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
