/*
 * Carries a message reply over Thrift: a state and response text that must be present, plus an
 * optional action string and external flag. Setting Action or External through its property marks
 * it in __isset. Write and ToString emit those two only when marked, so an optional field left
 * untouched is left out rather than sent as a default. Read fills the object field by field from
 * the protocol and throws if either required field was absent.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using Jalrivik.Model.Messages;

namespace Jalrivik.Model.Messages
{
  [Serializable]
  public class MessageResponse : TBase {
    private string _action;
    private bool _external;

    public string State { get; set; }

    public string ResponseText { get; set; }

    public string Action {
      get {
        return _action;
      }
      set {
        __isset.action = true;
        this._action = value;
      }
    }

    public bool External {
      get {
        return _external;
      }
      set {
        __isset.external = true;
        this._external = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool action;
      public bool external;
    }

    public MessageResponse() {
    }

    public MessageResponse(string state, string responseText) : this() {
      this.State = state;
      this.ResponseText = responseText;
    }

    public void Read (TProtocol iprot)
    {
      // Paired with the decrement in finally so the protocol's depth count stays balanced even
      // when reading throws, which lets the protocol bound how deeply structs nest.
      iprot.IncrementRecursionDepth();
      try
      {
        bool isset_state = false;
        bool isset_responseText = false;
        TField field;
        iprot.ReadStructBegin();
        // Fields may arrive in any order and are matched by ID. An unknown ID, or a known ID with
        // an unexpected wire type, is skipped rather than rejected, so field 4 sent as a string
        // leaves External unset.
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String) {
                State = iprot.ReadString();
                isset_state = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                ResponseText = iprot.ReadString();
                isset_responseText = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                Action = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Bool) {
                External = iprot.ReadBool();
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
        // Checked only after the stop field, so a stream lacking field 1 or 2 is read to its end
        // before INVALID_DATA is thrown; values already read stay on the object.
        if (!isset_state)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_responseText)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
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
        TStruct struc = new TStruct("MessageResponse");
        oprot.WriteStructBegin(struc);
        // One TField instance is reused for every field, with name, type and ID overwritten before
        // each WriteFieldBegin.
        TField field = new TField();
        field.Name = "state";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(State);
        oprot.WriteFieldEnd();
        field.Name = "responseText";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ResponseText);
        oprot.WriteFieldEnd();
        // Needs both the flag and a non-null value: setting Action to null marks it but still
        // leaves field 3 out.
        if (Action != null && __isset.action) {
          field.Name = "action";
          field.Type = TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Action);
          oprot.WriteFieldEnd();
        }
        // Only the flag counts here, so External set to false is written as field 4, while an
        // External that was never set is not written at all.
        if (__isset.external) {
          field.Name = "external";
          field.Type = TType.Bool;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(External);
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
      StringBuilder __sb = new StringBuilder("MessageResponse(");
      __sb.Append(", State: ");
      __sb.Append(State);
      __sb.Append(", ResponseText: ");
      __sb.Append(ResponseText);
      if (Action != null && __isset.action) {
        __sb.Append(", Action: ");
        __sb.Append(Action);
      }
      if (__isset.external) {
        __sb.Append(", External: ");
        __sb.Append(External);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
