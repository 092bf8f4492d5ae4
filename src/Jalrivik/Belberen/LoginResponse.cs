/*
 * Carries the OauthToken string (field 1) and an optional Player record (field 2) and converts
 * them to and from a Thrift protocol. Setters raise flags in __isset, and Read fills fields by
 * numeric ID through those setters. Write and ToString include a field only when it is flagged and
 * non-null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen
{
  [Serializable]
  public partial class LoginResponse : TBase
  {
    private string _oauthToken;
    private global::Jalrivik.Belberen.Player.Player _player;

    public string OauthToken
    {
      get
      {
        return _oauthToken;
      }
      set
      {
        __isset.oauthToken = true;
        this._oauthToken = value;
      }
    }

    public global::Jalrivik.Belberen.Player.Player Player
    {
      get
      {
        return _player;
      }
      set
      {
        __isset.player = true;
        this._player = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool oauthToken;
      public bool player;
    }

    public LoginResponse() {
    }

    /// <summary>
    /// Fields absent from the stream keep their earlier values, so reading into a reused instance
    /// can keep a token from a previous read.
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
              if (field.Type == TType.String) {
                // An empty string read here is still flagged, and because it is non-null it is
                // written back out.
                OauthToken = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                // Player is assigned and flagged before its own Read runs, so a failure inside
                // that read leaves a flagged, partly read Player.
                Player = new global::Jalrivik.Belberen.Player.Player();
                Player.Read(iprot);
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
        TStruct struc = new TStruct("LoginResponse");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // An empty string passes this check and is written as a zero-length String field. Only a
        // null or unflagged token is omitted.
        if (OauthToken != null && __isset.oauthToken) {
          field.Name = "oauthToken";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(OauthToken);
          oprot.WriteFieldEnd();
        }
        if (Player != null && __isset.player) {
          field.Name = "player";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Player.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Stop ends the field list, so the loop in Read on the receiving side terminates.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("LoginResponse(");
      bool __first = true;
      if (OauthToken != null && __isset.oauthToken) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OauthToken: ");
        // The token is appended as is, so the returned text contains the full token value.
        __sb.Append(OauthToken);
      }
      if (Player != null && __isset.player) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Player: ");
        __sb.Append(Player== null ? "<null>" : Player.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
