/*
 * Pairs a nested Player record with a state value and a bool in a Thrift struct of three optional
 * fields. The nested Player is field 1, the state enum is carried as a 32-bit integer in field 2,
 * and the bool is field 3. Setters flag each field in __isset. Write sends flagged fields, and
 * sends the Player only when it is also non-null. Read restores the fields by ID.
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
  public partial class PlayerConnection : TBase
  {
    /// <summary>
    /// Holds a full Player, so reading or writing this struct recurses through every nested struct
    /// that player carries, and each adds a depth level.
    /// </summary>
    private global::Jalrivik.Belberen.Player.Player _friend;
    /// <summary>
    /// Stored as its enum type but serialised as I32, with a cast in each direction.
    /// </summary>
    private global::Jalrivik.Belberen.Player.PlayerConnectionState _state;
    private bool _isOutgoingRequest;

    public global::Jalrivik.Belberen.Player.Player Friend
    {
      get
      {
        return _friend;
      }
      set
      {
        __isset.friend = true;
        this._friend = value;
      }
    }

    public global::Jalrivik.Belberen.Player.PlayerConnectionState State
    {
      get
      {
        return _state;
      }
      set
      {
        __isset.state = true;
        this._state = value;
      }
    }

    public bool IsOutgoingRequest
    {
      get
      {
        return _isOutgoingRequest;
      }
      set
      {
        __isset.isOutgoingRequest = true;
        this._isOutgoingRequest = value;
      }
    }


    /// <summary>
    /// For State and IsOutgoingRequest the flag is the only presence test. False and the enum's
    /// zero value are written once assigned, and omitted if never assigned.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool friend;
      public bool state;
      public bool isOutgoingRequest;
    }

    public PlayerConnection() {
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
              if (field.Type == TType.Struct) {
                Friend = new global::Jalrivik.Belberen.Player.Player();
                Friend.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                // The cast accepts any int. A value with no named member is stored as it is,
                // printed as its number by ToString, and written back unchanged by Write.
                State = (global::Jalrivik.Belberen.Player.PlayerConnectionState)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              // Only a Bool wire type is accepted. A value sent as I32 is skipped, and
              // IsOutgoingRequest keeps its prior value.
              if (field.Type == TType.Bool) {
                IsOutgoingRequest = iprot.ReadBool();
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
        // Restores the depth count even when the nested Player read throws.
        iprot.DecrementRecursionDepth();
      }
    }

    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("PlayerConnection");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Friend != null && __isset.friend) {
          field.Name = "friend";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Friend.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.state) {
          field.Name = "state";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)State);
          oprot.WriteFieldEnd();
        }
        if (__isset.isOutgoingRequest) {
          field.Name = "isOutgoingRequest";
          field.Type = TType.Bool;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(IsOutgoingRequest);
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
      // Example: with Friend unset, State set and IsOutgoingRequest = true, the result is
      // "PlayerConnection(State: <enum name>, IsOutgoingRequest: True)". StringBuilder prints an
      // enum by its name and a bool as True or False.
      StringBuilder __sb = new StringBuilder("PlayerConnection(");
      bool __first = true;
      if (Friend != null && __isset.friend) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Friend: ");
        __sb.Append(Friend== null ? "<null>" : Friend.ToString());
      }
      if (__isset.state) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("State: ");
        __sb.Append(State);
      }
      if (__isset.isOutgoingRequest) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IsOutgoingRequest: ");
        __sb.Append(IsOutgoingRequest);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
