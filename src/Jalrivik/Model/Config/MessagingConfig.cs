/*
 * Serializes a struct whose one optional field, ID 1, is a list of Message structs. Read rebuilds
 * that list element by element. Write emits it only when it is non-null and flagged as set.
 * ToString follows the same rule. Setting Messages through the property is what marks the field as
 * set, and Read assigns through the property too, so a decoded list is written back out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Model.Config
{
  /// <summary>
  /// Messages the game shows the player at start.
  /// </summary>
  [Serializable]
  public class MessagingConfig : TBase
  {
    /// <summary>
    /// Backing store for Messages. Its "set" state is tracked separately in __isset.
    /// </summary>
    private List<global::Jalrivik.Model.Messages.Message> _messages;

    public List<global::Jalrivik.Model.Messages.Message> Messages
    {
      get
      {
        return _messages;
      }
      set
      {
        // Flags the field even when value is null. In that case Write still omits it, because it
        // also checks for null.
        __isset.messages = true;
        this._messages = value;
      }
    }


    /// <summary>
    /// Records which optional fields were assigned, so Write and ToString can leave out ones never
    /// set.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool messages;
    }

    public MessagingConfig() {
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
              // Only a list-typed field 1 is decoded. A field 1 of any other type is skipped
              // below, leaving Messages as it was.
              if (field.Type == TType.List) {
                {
                  // A new list replaces any earlier one, so if field 1 appears twice only the
                  // second list is kept.
                  Messages = new List<global::Jalrivik.Model.Messages.Message>();
                  TList _list0 = iprot.ReadListBegin();
                  for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                  {
                    global::Jalrivik.Model.Messages.Message _elem2;
                    _elem2 = new global::Jalrivik.Model.Messages.Message();
                    // Each element reads itself from the same protocol, which nests one recursion
                    // level deeper.
                    _elem2.Read(iprot);
                    Messages.Add(_elem2);
                  }
                  iprot.ReadListEnd();
                }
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
        TStruct struc = new TStruct("MessagingConfig");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Example: an empty but assigned list is still written, as a list header with count 0. A
        // list never assigned writes nothing for ID 1.
        if (Messages != null && __isset.messages) {
          field.Name = "messages";
          field.Type = TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The list header states element type Struct and the count up front. Then each element
            // writes its own struct.
            oprot.WriteListBegin(new TList(TType.Struct, Messages.Count));
            foreach (global::Jalrivik.Model.Messages.Message _iter3 in Messages)
            {
              _iter3.Write(oprot);
            }
            oprot.WriteListEnd();
          }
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
      StringBuilder __sb = new StringBuilder("MessagingConfig(");
      bool __first = true;
      // Prints the messages only under the same condition Write uses. Otherwise the result is
      // "MessagingConfig()".
      if (Messages != null && __isset.messages) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Messages: ");
        __sb.Append(Messages);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
