/*
 * Defines an exception that can both be thrown and travel over a Thrift stream, carrying an
 * optional list of suggested names as field 1. The setter marks the list as set. Write emits it
 * only when it is set and non-null, as a string list header followed by each name. Read rebuilds
 * the list from the header's count. Because it derives from TException, the type can be caught
 * like any exception, while Read and Write give it the same wire form as a struct.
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
public class UserAlreadyExistsServiceException : TException, TBase
{
    private List<string> _suggestedNames;

    /// <summary>
    /// Records whether SuggestedNames was assigned; Write and ToString consult this flag together
    /// with a null check.
    /// </summary>
    public Isset __isset;

    public UserAlreadyExistsServiceException()
    {
    }

    public List<string> SuggestedNames
    {
        get
        {
            return _suggestedNames;
        }
        set
        {
            __isset.suggestedNames = true;
            this._suggestedNames = value;
        }
    }

    public void Read(TProtocol iprot)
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
                        if (field.Type == TType.List) {
                            {
                                // Each field 1 received replaces the previous list rather than
                                // extending it.
                                SuggestedNames = new List<string>();
                                TList _list51 = iprot.ReadListBegin();
                                // The header count drives the loop: a header announcing 2 reads
                                // two strings, added in stream order.
                                for( int _i52 = 0; _i52 < _list51.Count; ++_i52)
                                {
                                    string _elem53;
                                    _elem53 = iprot.ReadString();
                                    SuggestedNames.Add(_elem53);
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
            TStruct struc = new TStruct("UserAlreadyExistsServiceException");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            if (SuggestedNames != null && __isset.suggestedNames) {
              field.Name = "suggestedNames";
              field.Type = TType.List;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              {
                // The count in the header is taken from the list as it is now; changing the list
                // while it is being written makes the foreach throw.
                oprot.WriteListBegin(new TList(TType.String, SuggestedNames.Count));
                foreach (string _iter54 in SuggestedNames)
                {
                  oprot.WriteString(_iter54);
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

    public override string ToString()
    {
      StringBuilder __sb = new StringBuilder("UserAlreadyExistsServiceException(");
      bool __first = true;
      if (SuggestedNames != null && __isset.suggestedNames)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SuggestedNames: ");
        // This shows the list's type name, since List does not override ToString to list its
        // items.
        __sb.Append(SuggestedNames);
      }
      __sb.Append(")");
      return __sb.ToString();
    }


    [Serializable]
    public struct Isset {
        public bool suggestedNames;
    }
  }

}
