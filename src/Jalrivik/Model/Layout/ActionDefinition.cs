/*
 * Describes an action as an action type plus an optional URL and optional browse or preview layout
 * choices with their parameter objects, and converts it to and from a Thrift protocol stream.
 * Setters mark the matching __isset flag. Read fills fields through those setters and hands nested
 * parameter structs to their own Read, while Write emits fields in ID order 1 to 6, each only if
 * flagged. Reference-typed fields must also be non-null to be written or printed.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Model.Layout
{
  [Serializable]
  public class ActionDefinition : TBase
  {

    private ActionType _action;
    private string _url;
    private BrowseLayout _browseLayout;
    private BrowseLayoutParams _browseLayoutParams;
    private PreviewLayout _previewLayout;
    private PreviewLayoutParams _previewLayoutParams;

    [Serializable]
    public struct Isset {
      public bool action;
      public bool url;
      public bool browseLayout;
      public bool browseLayoutParams;
      public bool previewLayout;
      public bool previewLayoutParams;
    }

    /// <summary>
    /// A flag stays true once its setter has run, even when the value was null. For Url and the two
    /// parameter objects, Write still leaves the field out in that case because of its null check.
    /// </summary>
    public Isset __isset;

    public ActionDefinition() {
    }

    /// <summary>
    /// When never set, an enum-typed property returns the enum's default value, which cannot be
    /// told apart from an explicit value without checking __isset.
    /// </summary>
    public ActionType Action
    {
      get
      {
        return _action;
      }
      set
      {
        __isset.action = true;
        this._action = value;
      }
    }

    public string Url
    {
      get
      {
        return _url;
      }
      set
      {
        __isset.url = true;
        this._url = value;
      }
    }

    public BrowseLayout BrowseLayout
    {
      get
      {
        return _browseLayout;
      }
      set
      {
        __isset.browseLayout = true;
        this._browseLayout = value;
      }
    }

    public BrowseLayoutParams BrowseLayoutParams
    {
      get
      {
        return _browseLayoutParams;
      }
      set
      {
        __isset.browseLayoutParams = true;
        this._browseLayoutParams = value;
      }
    }

    public PreviewLayout PreviewLayout
    {
      get
      {
        return _previewLayout;
      }
      set
      {
        __isset.previewLayout = true;
        this._previewLayout = value;
      }
    }

    public PreviewLayoutParams PreviewLayoutParams
    {
      get
      {
        return _previewLayoutParams;
      }
      set
      {
        __isset.previewLayoutParams = true;
        this._previewLayoutParams = value;
      }
    }

    /// <summary>
    /// Increments the protocol's recursion depth before reading and decrements it in finally.
    /// Nested Read calls on the parameter structs therefore count toward the protocol's depth
    /// limit, and the count stays balanced even when a read throws.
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
              if (field.Type == TType.I32) {
                Action = (ActionType)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Url = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I32) {
                BrowseLayout = (BrowseLayout)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                // A fresh object is created for each occurrence of this field, so a repeated field
                // ID in the stream replaces the earlier parameters rather than merging with them.
                BrowseLayoutParams = new BrowseLayoutParams();
                BrowseLayoutParams.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.I32) {
                PreviewLayout = (PreviewLayout)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Struct) {
                PreviewLayoutParams = new PreviewLayoutParams();
                PreviewLayoutParams.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown IDs, and known IDs arriving with an unexpected wire type, are consumed with
            // Skip so that the stream stays aligned for the next field.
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

    /// <summary>
    /// The same TField instance is reused for every field. Name, Type and ID are all overwritten
    /// before each WriteFieldBegin, so no value carries over from one field to the next.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("ActionDefinition");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.action) {
          field.Name = "action";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Action);
          oprot.WriteFieldEnd();
        }
        // For example, after Url = null the flag is true but the field is skipped, so a reader of
        // this output sees no Url and leaves its own flag false.
        if (Url != null && __isset.url) {
          field.Name = "url";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Url);
          oprot.WriteFieldEnd();
        }
        if (__isset.browseLayout) {
          field.Name = "browseLayout";
          field.Type = TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)BrowseLayout);
          oprot.WriteFieldEnd();
        }
        if (BrowseLayoutParams != null && __isset.browseLayoutParams) {
          field.Name = "browseLayoutParams";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          // The nested object writes its own struct begin, fields and stop marker, and shares this
          // call's recursion depth counter on the protocol.
          BrowseLayoutParams.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.previewLayout) {
          field.Name = "previewLayout";
          field.Type = TType.I32;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)PreviewLayout);
          oprot.WriteFieldEnd();
        }
        if (PreviewLayoutParams != null && __isset.previewLayoutParams) {
          field.Name = "previewLayoutParams";
          field.Type = TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          PreviewLayoutParams.Write(oprot);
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

    /// <summary>
    /// Fields are joined with ", " using __first, so only set fields appear. An instance with only
    /// Action set prints as ActionDefinition(Action: X), where X is the enum member's name, or its
    /// number if it is undefined; an instance with nothing set prints ActionDefinition().
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ActionDefinition(");
      bool __first = true;
      if (__isset.action) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Action: ");
        __sb.Append(Action);
      }
      if (Url != null && __isset.url) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Url: ");
        __sb.Append(Url);
      }
      if (__isset.browseLayout) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BrowseLayout: ");
        __sb.Append(BrowseLayout);
      }
      if (BrowseLayoutParams != null && __isset.browseLayoutParams) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BrowseLayoutParams: ");
        __sb.Append(BrowseLayoutParams== null ? "<null>" : BrowseLayoutParams.ToString());
      }
      if (__isset.previewLayout) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PreviewLayout: ");
        __sb.Append(PreviewLayout);
      }
      if (PreviewLayoutParams != null && __isset.previewLayoutParams) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PreviewLayoutParams: ");
        __sb.Append(PreviewLayoutParams== null ? "<null>" : PreviewLayoutParams.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
