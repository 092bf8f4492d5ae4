/*
 * Holds two optional sprite resources, one under field 1 and one under field 2, and converts them
 * to and from a Thrift protocol. Both fields share the SpriteResource type, so only the field ID
 * tells them apart on the wire. Setters raise flags in __isset, which Write and ToString check
 * together with a null test, and Read assigns through the setters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen.Outfit
{
  [Serializable]
  public partial class HeadGear : TBase
  {
    private global::Jalrivik.Belberen.Common.SpriteResource _inGameSprite;
    private global::Jalrivik.Belberen.Common.SpriteResource _poseSprite;

    public global::Jalrivik.Belberen.Common.SpriteResource InGameSprite
    {
      get
      {
        return _inGameSprite;
      }
      set
      {
        __isset.inGameSprite = true;
        this._inGameSprite = value;
      }
    }

    public global::Jalrivik.Belberen.Common.SpriteResource PoseSprite
    {
      get
      {
        return _poseSprite;
      }
      set
      {
        __isset.poseSprite = true;
        this._poseSprite = value;
      }
    }


    /// <summary>
    /// Both flags start false and are turned on only by the setters. Setting a sprite to null
    /// leaves its flag on but keeps it out of the output.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool inGameSprite;
      public bool poseSprite;
    }

    public HeadGear() {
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
          // Both IDs carry the same struct type, so swapping 1 and 2 here or in Write would
          // exchange the two sprites without any error.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.Struct) {
                // Each case builds a fresh SpriteResource and assigns it before reading into it,
                // so an earlier object is replaced, not merged.
                InGameSprite = new global::Jalrivik.Belberen.Common.SpriteResource();
                InGameSprite.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                PoseSprite = new global::Jalrivik.Belberen.Common.SpriteResource();
                PoseSprite.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown IDs and mistyped fields are skipped, and the existing values are left
            // untouched.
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
        TStruct struc = new TStruct("HeadGear");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // For example, with only PoseSprite set, Write emits field 2 followed by Stop, and
        // ToString gives "HeadGear(PoseSprite: …)".
        if (InGameSprite != null && __isset.inGameSprite) {
          field.Name = "inGameSprite";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          InGameSprite.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (PoseSprite != null && __isset.poseSprite) {
          field.Name = "poseSprite";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          PoseSprite.Write(oprot);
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
      StringBuilder __sb = new StringBuilder("HeadGear(");
      bool __first = true;
      if (InGameSprite != null && __isset.inGameSprite) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("InGameSprite: ");
        __sb.Append(InGameSprite== null ? "<null>" : InGameSprite.ToString());
      }
      if (PoseSprite != null && __isset.poseSprite) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PoseSprite: ");
        __sb.Append(PoseSprite== null ? "<null>" : PoseSprite.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
