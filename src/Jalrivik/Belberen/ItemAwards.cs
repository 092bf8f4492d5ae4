/*
 * Bundles a list of Item records with two 32-bit currency amounts and converts them to and from a
 * Thrift protocol as fields 1, 2 and 3. Each setter raises a flag in __isset, and Write and
 * ToString use those flags to decide which fields appear. The two integers have no null state,
 * unlike the list, so their flag alone decides whether they are written.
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
  public partial class ItemAwards : TBase
  {
    private List<global::Jalrivik.Belberen.Item.Item> _items;
    /// <summary>
    /// Value-type fields default to 0. A 0 that was never assigned is unset and omitted, while an
    /// assigned 0 is written.
    /// </summary>
    private int _softCurrency;
    private int _hardCurrency;

    public List<global::Jalrivik.Belberen.Item.Item> Items
    {
      get
      {
        return _items;
      }
      set
      {
        __isset.items = true;
        this._items = value;
      }
    }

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


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool items;
      public bool softCurrency;
      public bool hardCurrency;
    }

    public ItemAwards() {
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
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.List) {
                {
                  // Each received list replaces any earlier list rather than appending to it. The
                  // element count comes from the list header, and each element is read as a full
                  // Item struct, so a count of 0 yields an empty, flagged list.
                  Items = new List<global::Jalrivik.Belberen.Item.Item>();
                  TList _list0 = iprot.ReadListBegin();
                  for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                  {
                    global::Jalrivik.Belberen.Item.Item _elem2;
                    _elem2 = new global::Jalrivik.Belberen.Item.Item();
                    _elem2.Read(iprot);
                    // Add goes through the Items getter, so it targets the list assigned just
                    // above.
                    Items.Add(_elem2);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                // ReadI32 returns a signed value, so negative amounts are accepted as sent, with
                // no range check.
                SoftCurrency = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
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

    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("ItemAwards");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // The list header records the element type as Struct and the count as Items.Count before
        // any element is written. The elements then follow one Write each, in list order.
        if (Items != null && __isset.items) {
          field.Name = "items";
          field.Type = TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
            foreach (global::Jalrivik.Belberen.Item.Item _iter3 in Items)
            {
              _iter3.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        // Only the flag is checked here. With SoftCurrency = 0 assigned, field 2 is written with
        // value 0; if it was never assigned, the field is left out.
        if (__isset.softCurrency) {
          field.Name = "softCurrency";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(SoftCurrency);
          oprot.WriteFieldEnd();
        }
        if (__isset.hardCurrency) {
          field.Name = "hardCurrency";
          field.Type = TType.I32;
          field.ID = 3;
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
      StringBuilder __sb = new StringBuilder("ItemAwards(");
      bool __first = true;
      if (Items != null && __isset.items) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Items: ");
        // Append receives the List itself, and List<T> does not override ToString, so this prints
        // the list's type name rather than its elements.
        __sb.Append(Items);
      }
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
