/*
 * Holds a player message with a title, a body and a list of responses, and moves it over a Thrift
 * protocol. Each property setter also sets that field's flag in __isset. Write and ToString
 * include a field only when its flag is set and its value is non-null, so a field never assigned,
 * or assigned null, is left out. Read fills field IDs 1 to 3 through the setters, so everything it
 * reads is marked set. It skips unknown IDs and known IDs with an unexpected wire type. Each
 * response reads and writes itself, nested within this struct's recursion depth.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Model.Messages
{
  /// <summary>
  /// A message for the player, with the responses offered to dismiss it.
  /// </summary>
  [Serializable]
  public class Message : TBase
  {
    private string _titleText;
    private string _bodyText;
    private List<MessageResponse> _responses;

    public string TitleText
    {
      get
      {
        return _titleText;
      }
      set
      {
        __isset.titleText = true;
        this._titleText = value;
      }
    }

    public string BodyText
    {
      get
      {
        return _bodyText;
      }
      set
      {
        __isset.bodyText = true;
        this._bodyText = value;
      }
    }

    public List<MessageResponse> Responses
    {
      get
      {
        return _responses;
      }
      set
      {
        __isset.responses = true;
        this._responses = value;
      }
    }


    /// <summary>
    /// Records which fields were assigned. Only the property setters raise these flags, so writing
    /// a backing field directly keeps its value out of Write and ToString.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool titleText;
      public bool bodyText;
      public bool responses;
    }

    public Message() {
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
              if (field.Type == TType.String) {
                TitleText = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                BodyText = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.List) {
                {
                  // A fresh list replaces any earlier one, so if field 3 appears twice on the
                  // wire, only the last list's elements are kept.
                  Responses = new List<MessageResponse>();
                  TList _list0 = iprot.ReadListBegin();
                  // The loop runs for the count in the list header. A count of zero leaves
                  // Responses as an empty list that is still marked set, and Write then emits it
                  // as an empty list.
                  for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                  {
                    MessageResponse _elem2;
                    _elem2 = new MessageResponse();
                    _elem2.Read(iprot);
                    Responses.Add(_elem2);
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
        TStruct struc = new TStruct("Message");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // A field is written only when it is both set and non-null. For example, TitleText = null
        // raises the flag but emits nothing for field 1.
        if (TitleText != null && __isset.titleText) {
          field.Name = "titleText";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(TitleText);
          oprot.WriteFieldEnd();
        }
        if (BodyText != null && __isset.bodyText) {
          field.Name = "bodyText";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(BodyText);
          oprot.WriteFieldEnd();
        }
        if (Responses != null && __isset.responses) {
          field.Name = "responses";
          field.Type = TType.List;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          {
            // The list header records struct elements and the count taken before the loop; each
            // MessageResponse then writes its own nested struct.
            oprot.WriteListBegin(new TList(TType.Struct, Responses.Count));
            foreach (MessageResponse _iter3 in Responses)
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
      StringBuilder __sb = new StringBuilder("Message(");
      bool __first = true;
      if (TitleText != null && __isset.titleText) {
        // __first keeps the separator off the first printed field, giving for example
        // Message(TitleText: Hi, BodyText: Yo).
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TitleText: ");
        __sb.Append(TitleText);
      }
      if (BodyText != null && __isset.bodyText) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BodyText: ");
        __sb.Append(BodyText);
      }
      if (Responses != null && __isset.responses) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Responses: ");
        // Appending the list prints the result of List's own ToString, which is the type name
        // rather than the elements.
        __sb.Append(Responses);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
