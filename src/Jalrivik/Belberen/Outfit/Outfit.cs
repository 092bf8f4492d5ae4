/*
 * Groups four optional sub-objects (head gear, eyes, mouth and tint) into one Thrift struct with
 * field IDs 1 to 4. Each property setter marks its __isset flag. Write emits, in ID order, only
 * the fields that are flagged and non-null, and hands each to that object's own Write. Read
 * dispatches on field ID, builds a new sub-object and lets it read its nested fields. ToString
 * lists the same fields Write would send.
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
  public partial class Outfit : TBase
  {
    private global::Jalrivik.Belberen.Outfit.HeadGear _activeHeadGear;
    private global::Jalrivik.Belberen.Outfit.HeroEye _activeEyes;
    private global::Jalrivik.Belberen.Outfit.HeroMouth _activeMouth;
    private global::Jalrivik.Belberen.Outfit.HeroTint _activeTint;

    public global::Jalrivik.Belberen.Outfit.HeadGear ActiveHeadGear
    {
      get
      {
        return _activeHeadGear;
      }
      set
      {
        __isset.activeHeadGear = true;
        this._activeHeadGear = value;
      }
    }

    public global::Jalrivik.Belberen.Outfit.HeroEye ActiveEyes
    {
      get
      {
        return _activeEyes;
      }
      set
      {
        __isset.activeEyes = true;
        this._activeEyes = value;
      }
    }

    public global::Jalrivik.Belberen.Outfit.HeroMouth ActiveMouth
    {
      get
      {
        return _activeMouth;
      }
      set
      {
        __isset.activeMouth = true;
        this._activeMouth = value;
      }
    }

    public global::Jalrivik.Belberen.Outfit.HeroTint ActiveTint
    {
      get
      {
        return _activeTint;
      }
      set
      {
        __isset.activeTint = true;
        this._activeTint = value;
      }
    }


    /// <summary>
    /// Four independent flags, and any subset may be set. Setting a property to null still raises
    /// its flag, yet that field is neither written nor printed.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool activeHeadGear;
      public bool activeEyes;
      public bool activeMouth;
      public bool activeTint;
    }

    public Outfit() {
    }

    /// <summary>
    /// Each recognised ID replaces its property with a brand-new object, so a field sent twice
    /// keeps only the later copy. A non-struct wire type, or any ID outside 1 to 4, is skipped with
    /// TProtocolUtil.Skip so reading continues. Fields absent from the input keep whatever this
    /// object already held.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Raises the nesting count before any nested Read runs; the protocol throws once the count
      // passes its limit.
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
                ActiveHeadGear = new global::Jalrivik.Belberen.Outfit.HeadGear();
                ActiveHeadGear.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                ActiveEyes = new global::Jalrivik.Belberen.Outfit.HeroEye();
                ActiveEyes.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                ActiveMouth = new global::Jalrivik.Belberen.Outfit.HeroMouth();
                ActiveMouth.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                ActiveTint = new global::Jalrivik.Belberen.Outfit.HeroTint();
                ActiveTint.Read(iprot);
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
        TStruct struc = new TStruct("Outfit");
        oprot.WriteStructBegin(struc);
        // One TField serves every member. Name, Type and ID are all reassigned before each
        // WriteFieldBegin, so none carries over from the previous field.
        TField field = new TField();
        if (ActiveHeadGear != null && __isset.activeHeadGear) {
          field.Name = "activeHeadGear";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          ActiveHeadGear.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (ActiveEyes != null && __isset.activeEyes) {
          field.Name = "activeEyes";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          ActiveEyes.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (ActiveMouth != null && __isset.activeMouth) {
          field.Name = "activeMouth";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          ActiveMouth.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (ActiveTint != null && __isset.activeTint) {
          field.Name = "activeTint";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          ActiveTint.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // The Stop marker ends the field list, and it is what ends the loop in Read on the
        // receiving side.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        // Runs even if a nested Write throws, keeping the depth count balanced.
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      // Example: with only ActiveMouth and ActiveTint set, nothing is appended for head gear or
      // eyes. __first is still true at the mouth, so no comma comes before it. The tint then gets
      // ", ", giving "Outfit(ActiveMouth: ..., ActiveTint: ...)".
      StringBuilder __sb = new StringBuilder("Outfit(");
      bool __first = true;
      if (ActiveHeadGear != null && __isset.activeHeadGear) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ActiveHeadGear: ");
        __sb.Append(ActiveHeadGear== null ? "<null>" : ActiveHeadGear.ToString());
      }
      if (ActiveEyes != null && __isset.activeEyes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ActiveEyes: ");
        __sb.Append(ActiveEyes== null ? "<null>" : ActiveEyes.ToString());
      }
      if (ActiveMouth != null && __isset.activeMouth) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ActiveMouth: ");
        __sb.Append(ActiveMouth== null ? "<null>" : ActiveMouth.ToString());
      }
      if (ActiveTint != null && __isset.activeTint) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ActiveTint: ");
        __sb.Append(ActiveTint== null ? "<null>" : ActiveTint.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
