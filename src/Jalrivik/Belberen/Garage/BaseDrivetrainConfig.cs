/*
 * Carries two optional doubles, speed and torque, and converts them to and from a Thrift protocol
 * stream as a struct with field IDs 1 and 2. Every setter raises a matching flag in __isset, and
 * Read assigns through those setters. Write and ToString emit only flagged fields, so the flags,
 * not the values, decide what exists. BaseVehicleConfig reads and writes a list of these, and a
 * new instance writes a struct holding only the Stop marker.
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
  public partial class BaseDrivetrainConfig : TBase
  {
    private double _speed;
    private double _torque;

    public double Speed
    {
      get
      {
        return _speed;
      }
      set
      {
        __isset.speed = true;
        this._speed = value;
      }
    }

    public double Torque
    {
      get
      {
        return _torque;
      }
      set
      {
        __isset.torque = true;
        this._torque = value;
      }
    }


    /// <summary>
    /// A field left at its default 0.0 counts as absent, while an explicit assignment of 0.0 counts
    /// as present and gets written.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool speed;
      public bool torque;
    }

    public BaseDrivetrainConfig() {
    }

    /// <summary>
    /// Fields missing from the input keep their existing value and flag, so reading into a reused
    /// instance merges rather than replaces.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Paired with the decrement in finally, so a throw while reading still leaves the protocol's
      // nesting count balanced.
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
              if (field.Type == TType.Double) {
                Speed = iprot.ReadDouble();
              } else { 
                // A known ID with an unexpected wire type is skipped, leaving the current value
                // and flag unchanged; unknown IDs below are skipped the same way.
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Double) {
                Torque = iprot.ReadDouble();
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
        TStruct struc = new TStruct("BaseDrivetrainConfig");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.speed) {
          field.Name = "speed";
          field.Type = TType.Double;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Speed);
          oprot.WriteFieldEnd();
        }
        if (__isset.torque) {
          field.Name = "torque";
          field.Type = TType.Double;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Torque);
          oprot.WriteFieldEnd();
        }
        // Without the Stop marker the reader's loop would run on into whatever bytes follow.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("BaseDrivetrainConfig(");
      // Controls the comma separator; with only Torque set to 0 the result is
      // "BaseDrivetrainConfig(Torque: 0)".
      bool __first = true;
      if (__isset.speed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Speed: ");
        __sb.Append(Speed);
      }
      if (__isset.torque) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Torque: ");
        __sb.Append(Torque);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
