/*
 * Holds one optional user name and moves it to and from a Thrift protocol stream as field 1 of a
 * struct. The property setter raises an isset flag. Write sends the field only when that flag is
 * up and the value is non-null. Read fills the property through the same setter, so a value read
 * in stays flagged for the next Write, and ToString uses the same rule as Write for what it shows.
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
  public partial class Profile : TBase
  {
    private string _userName;

    public string UserName
    {
      get
      {
        return _userName;
      }
      set
      {
        // Assigning even null raises the flag; Write and ToString still leave a null value out
        // because they also check for null.
        __isset.userName = true;
        this._userName = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool userName;
    }

    public Profile() {
    }

    public void Read (TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      // The try/finally keeps the protocol's depth counter balanced even when a read throws
      // partway through.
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
              // A field 1 arriving with any other wire type is skipped rather than read, so the
              // stream stays aligned for the fields after it.
              if (field.Type == TType.String) {
                UserName = iprot.ReadString();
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
        TStruct struc = new TStruct("Profile");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (UserName != null && __isset.userName) {
          field.Name = "userName";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(UserName);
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
      StringBuilder __sb = new StringBuilder("Profile(");
      bool __first = true;
      if (UserName != null && __isset.userName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UserName: ");
        __sb.Append(UserName);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
