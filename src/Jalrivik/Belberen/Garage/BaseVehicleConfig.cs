/*
 * Assembles a whole vehicle description from a body struct, front and rear wheel structs, a list
 * of drivetrain entries, a tilt value and a list of Transform entries. It moves these to and from
 * a Thrift protocol stream under field IDs 1 through 6. Read builds a fresh child object for each
 * nested field and lets that child read itself from the same protocol, and Write likewise
 * delegates to each child's Write, so one call serializes the full tree. Setters raise __isset
 * flags and only flagged fields are written, and reference fields must also be non-null.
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
  public partial class BaseVehicleConfig : TBase
  {
    private global::Jalrivik.Belberen.Garage.BaseVehicleBodyConfig _body;
    /// <summary>
    /// Both wheel fields share one type: FrontWheel is field 2 and RearWheel field 3, so swapping
    /// their IDs would swap the wheels on read.
    /// </summary>
    private global::Jalrivik.Belberen.Garage.BaseWheelConfig _frontWheel;
    private global::Jalrivik.Belberen.Garage.BaseWheelConfig _rearWheel;
    /// <summary>
    /// Field 4; element order is kept on the wire, so index positions survive a round trip.
    /// </summary>
    private List<global::Jalrivik.Belberen.Garage.BaseDrivetrainConfig> _gears;
    private double _tiltForce;
    /// <summary>
    /// Field 6, holding Transform elements from the Common namespace, each read and written by its
    /// own Read and Write.
    /// </summary>
    private List<global::Jalrivik.Belberen.Common.Transform> _bodyColliderPoints;

    public global::Jalrivik.Belberen.Garage.BaseVehicleBodyConfig Body
    {
      get
      {
        return _body;
      }
      set
      {
        __isset.body = true;
        this._body = value;
      }
    }

    public global::Jalrivik.Belberen.Garage.BaseWheelConfig FrontWheel
    {
      get
      {
        return _frontWheel;
      }
      set
      {
        __isset.frontWheel = true;
        this._frontWheel = value;
      }
    }

    public global::Jalrivik.Belberen.Garage.BaseWheelConfig RearWheel
    {
      get
      {
        return _rearWheel;
      }
      set
      {
        __isset.rearWheel = true;
        this._rearWheel = value;
      }
    }

    public List<global::Jalrivik.Belberen.Garage.BaseDrivetrainConfig> Gears
    {
      get
      {
        return _gears;
      }
      set
      {
        // The list reference is stored as given, not copied, so later changes to the caller's list
        // show up in what Write sends.
        __isset.gears = true;
        this._gears = value;
      }
    }

    public double TiltForce
    {
      get
      {
        return _tiltForce;
      }
      set
      {
        __isset.tiltForce = true;
        this._tiltForce = value;
      }
    }

    public List<global::Jalrivik.Belberen.Common.Transform> BodyColliderPoints
    {
      get
      {
        return _bodyColliderPoints;
      }
      set
      {
        __isset.bodyColliderPoints = true;
        this._bodyColliderPoints = value;
      }
    }


    /// <summary>
    /// Setting a property to null raises its flag, but Write and ToString still skip it because
    /// they test for null too.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool body;
      public bool frontWheel;
      public bool rearWheel;
      public bool gears;
      public bool tiltForce;
      public bool bodyColliderPoints;
    }

    /// <summary>
    /// Starts with every reference null and all flags false, so Write emits only the Stop marker
    /// until properties are set.
    /// </summary>
    public BaseVehicleConfig() {
    }

    /// <summary>
    /// Each nested Read raises the protocol's recursion depth again, which lets the protocol apply
    /// its depth limit across the whole tree.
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
              if (field.Type == TType.Struct) {
                // A new child is created on every occurrence, so a repeated field 1 replaces the
                // earlier body instead of merging into it.
                Body = new global::Jalrivik.Belberen.Garage.BaseVehicleBodyConfig();
                Body.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                FrontWheel = new global::Jalrivik.Belberen.Garage.BaseWheelConfig();
                FrontWheel.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                RearWheel = new global::Jalrivik.Belberen.Garage.BaseWheelConfig();
                RearWheel.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.List) {
                {
                  // A new list is created before the header is read, so a repeated field 4
                  // replaces rather than appends; a header count of 0 yields an empty but flagged
                  // list.
                  Gears = new List<global::Jalrivik.Belberen.Garage.BaseDrivetrainConfig>();
                  TList _list0 = iprot.ReadListBegin();
                  // Reads exactly as many elements as the header announced; for example, a count
                  // of 3 produces three BaseDrivetrainConfig objects added in wire order.
                  for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                  {
                    global::Jalrivik.Belberen.Garage.BaseDrivetrainConfig _elem2;
                    _elem2 = new global::Jalrivik.Belberen.Garage.BaseDrivetrainConfig();
                    _elem2.Read(iprot);
                    Gears.Add(_elem2);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                // A field 4 that is not a list on the wire is skipped, leaving Gears as it was.
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Double) {
                TiltForce = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.List) {
                {
                  BodyColliderPoints = new List<global::Jalrivik.Belberen.Common.Transform>();
                  TList _list3 = iprot.ReadListBegin();
                  for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                  {
                    global::Jalrivik.Belberen.Common.Transform _elem5;
                    _elem5 = new global::Jalrivik.Belberen.Common.Transform();
                    _elem5.Read(iprot);
                    BodyColliderPoints.Add(_elem5);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              // Unknown IDs are skipped so input with extra fields still loads.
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
        TStruct struc = new TStruct("BaseVehicleConfig");
        oprot.WriteStructBegin(struc);
        // One header object serves all six fields, with its Name, Type and ID reset in each block.
        TField field = new TField();
        if (Body != null && __isset.body) {
          field.Name = "body";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Body.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (FrontWheel != null && __isset.frontWheel) {
          field.Name = "frontWheel";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          FrontWheel.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (RearWheel != null && __isset.rearWheel) {
          field.Name = "rearWheel";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          RearWheel.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Gears != null && __isset.gears) {
          field.Name = "gears";
          field.Type = TType.List;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          {
            // The header carries the element count taken before the loop; elements are written
            // without a null check, so each must be a non-null instance.
            oprot.WriteListBegin(new TList(TType.Struct, Gears.Count));
            foreach (global::Jalrivik.Belberen.Garage.BaseDrivetrainConfig _iter6 in Gears)
            {
              _iter6.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (__isset.tiltForce) {
          field.Name = "tiltForce";
          field.Type = TType.Double;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(TiltForce);
          oprot.WriteFieldEnd();
        }
        if (BodyColliderPoints != null && __isset.bodyColliderPoints) {
          field.Name = "bodyColliderPoints";
          field.Type = TType.List;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.Struct, BodyColliderPoints.Count));
            foreach (global::Jalrivik.Belberen.Common.Transform _iter7 in BodyColliderPoints)
            {
              _iter7.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        // Ends the struct so the reader's loop, and any parent struct reading this one, know where
        // it stops.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("BaseVehicleConfig(");
      bool __first = true;
      if (Body != null && __isset.body) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Body: ");
        // Nested structs print through their own ToString, producing text like
        // "BaseVehicleConfig(Body: BaseVehicleBodyConfig(Mass: 2.5))".
        __sb.Append(Body== null ? "<null>" : Body.ToString());
      }
      if (FrontWheel != null && __isset.frontWheel) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FrontWheel: ");
        __sb.Append(FrontWheel== null ? "<null>" : FrontWheel.ToString());
      }
      if (RearWheel != null && __isset.rearWheel) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RearWheel: ");
        __sb.Append(RearWheel== null ? "<null>" : RearWheel.ToString());
      }
      if (Gears != null && __isset.gears) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Gears: ");
        // Append(object) uses List<T>.ToString, which yields the list's type name rather than its
        // elements; the same holds for BodyColliderPoints below.
        __sb.Append(Gears);
      }
      if (__isset.tiltForce) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TiltForce: ");
        __sb.Append(TiltForce);
      }
      if (BodyColliderPoints != null && __isset.bodyColliderPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BodyColliderPoints: ");
        __sb.Append(BodyColliderPoints);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
