/*
 * Holds two optional integer modifiers, one for gearing and one for suspension, and reads and
 * writes them as Thrift I32 fields 1 and 2. Each setter raises its __isset flag. Write and
 * ToString include a field only when its flag is raised, since an int has no null to test. Read
 * dispatches on field ID and assigns through the setters, so accepted fields become flagged; it
 * skips anything else until the stop marker.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen.Garage
{
  [Serializable]
  public partial class VehicleTuning : TBase
  {
    /// <summary>
    /// Zero is both the default and a valid assigned value; only the flag tells the two apart.
    /// </summary>
    private int _gearModifier;
    private int _suspensionModifier;

    public int GearModifier
    {
      get
      {
        return _gearModifier;
      }
      set
      {
        __isset.gearModifier = true;
        this._gearModifier = value;
      }
    }

    public int SuspensionModifier
    {
      get
      {
        return _suspensionModifier;
      }
      set
      {
        __isset.suspensionModifier = true;
        this._suspensionModifier = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool gearModifier;
      public bool suspensionModifier;
    }

    public VehicleTuning() {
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
              if (field.Type == TType.I32) {
                // Negative or zero values pass through unchanged; Read applies no range to the
                // modifier.
                GearModifier = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                SuspensionModifier = iprot.ReadI32();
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
        // Lowered in finally so a failing read does not leave the protocol's depth count raised.
        iprot.DecrementRecursionDepth();
      }
    }

    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VehicleTuning");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Example: after setting only GearModifier = 3, this block writes field 1 with 3 and the
        // next block is skipped, so the output holds just that field and the stop marker; ToString
        // gives "VehicleTuning(GearModifier: 3)".
        if (__isset.gearModifier) {
          field.Name = "gearModifier";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(GearModifier);
          oprot.WriteFieldEnd();
        }
        if (__isset.suspensionModifier) {
          field.Name = "suspensionModifier";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(SuspensionModifier);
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
      StringBuilder __sb = new StringBuilder("VehicleTuning(");
      bool __first = true;
      if (__isset.gearModifier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("GearModifier: ");
        __sb.Append(GearModifier);
      }
      if (__isset.suspensionModifier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SuspensionModifier: ");
        __sb.Append(SuspensionModifier);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
