/*
 * Stores two integer ranges, one for drivetrain and one for suspension, each as an optional
 * minimum and maximum, and serializes them as Thrift I32 fields 1 to 4. Because int fields cannot
 * be null, presence is tracked only through the __isset flags that each setter raises, and Write
 * and ToString test those flags alone. Read sets values through the properties, so every field it
 * accepts becomes flagged. Fields it skips keep their prior value and flag.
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
  public partial class VehicleTrimTuningLimits : TBase
  {
    /// <summary>
    /// Backing values default to 0 until set; a 0 whose flag is false is left out of Write, while
    /// an assigned 0 is written.
    /// </summary>
    private int _drivetrainMinimumValue;
    private int _drivetrainMaximumValue;
    private int _suspensionMinimumValue;
    private int _suspensionMaximumValue;

    public int DrivetrainMinimumValue
    {
      get
      {
        return _drivetrainMinimumValue;
      }
      set
      {
        __isset.drivetrainMinimumValue = true;
        this._drivetrainMinimumValue = value;
      }
    }

    public int DrivetrainMaximumValue
    {
      get
      {
        return _drivetrainMaximumValue;
      }
      set
      {
        __isset.drivetrainMaximumValue = true;
        this._drivetrainMaximumValue = value;
      }
    }

    public int SuspensionMinimumValue
    {
      get
      {
        return _suspensionMinimumValue;
      }
      set
      {
        __isset.suspensionMinimumValue = true;
        this._suspensionMinimumValue = value;
      }
    }

    public int SuspensionMaximumValue
    {
      get
      {
        return _suspensionMaximumValue;
      }
      set
      {
        __isset.suspensionMaximumValue = true;
        this._suspensionMaximumValue = value;
      }
    }


    /// <summary>
    /// Public and mutable: clearing a flag by hand hides the matching value from Write and ToString
    /// without changing the value itself.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool drivetrainMinimumValue;
      public bool drivetrainMaximumValue;
      public bool suspensionMinimumValue;
      public bool suspensionMaximumValue;
    }

    public VehicleTrimTuningLimits() {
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
          // Fields may arrive in any order; each is matched by ID alone, and a repeated ID
          // overwrites the earlier value.
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              // A field 1 with any other wire type is skipped whole, so DrivetrainMinimumValue
              // keeps its prior value and flag.
              if (field.Type == TType.I32) {
                DrivetrainMinimumValue = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                DrivetrainMaximumValue = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I32) {
                SuspensionMinimumValue = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I32) {
                SuspensionMaximumValue = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Any ID outside 1 to 4 is skipped, so extra fields in the input do not stop the read.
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
    /// Fields are written in ascending ID order, whatever order the setters were called in.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("VehicleTrimTuningLimits");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Example: with only DrivetrainMinimumValue = 0 and SuspensionMaximumValue = 10 set, Write
        // emits field 1 with 0, then field 4 with 10, then the stop marker; fields 2 and 3 are
        // absent from the output.
        if (__isset.drivetrainMinimumValue) {
          field.Name = "drivetrainMinimumValue";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(DrivetrainMinimumValue);
          oprot.WriteFieldEnd();
        }
        if (__isset.drivetrainMaximumValue) {
          field.Name = "drivetrainMaximumValue";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(DrivetrainMaximumValue);
          oprot.WriteFieldEnd();
        }
        if (__isset.suspensionMinimumValue) {
          field.Name = "suspensionMinimumValue";
          field.Type = TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(SuspensionMinimumValue);
          oprot.WriteFieldEnd();
        }
        if (__isset.suspensionMaximumValue) {
          field.Name = "suspensionMaximumValue";
          field.Type = TType.I32;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(SuspensionMaximumValue);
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
      StringBuilder __sb = new StringBuilder("VehicleTrimTuningLimits(");
      bool __first = true;
      // ToString mirrors Write's flag tests, so for that same object it prints
      // "VehicleTrimTuningLimits(DrivetrainMinimumValue: 0, SuspensionMaximumValue: 10)".
      if (__isset.drivetrainMinimumValue) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DrivetrainMinimumValue: ");
        __sb.Append(DrivetrainMinimumValue);
      }
      if (__isset.drivetrainMaximumValue) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DrivetrainMaximumValue: ");
        __sb.Append(DrivetrainMaximumValue);
      }
      if (__isset.suspensionMinimumValue) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SuspensionMinimumValue: ");
        __sb.Append(SuspensionMinimumValue);
      }
      if (__isset.suspensionMaximumValue) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SuspensionMaximumValue: ");
        __sb.Append(SuspensionMaximumValue);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
