/*
 * Describes how a preview is rendered: a PreviewLayout value, a PreviewLayoutParams struct, a
 * decorator name and a string list of decorator parameters, carried as Thrift fields 1 to 4.
 * Setters raise __isset flags. Write sends the flagged fields in ID order, and for the reference
 * types only non-null ones. Read restores fields through the setters. PreviewLayoutParams declares
 * no fields, so field 2 carries only an empty nested struct, and its presence is its whole
 * content.
 */
using System.Collections.Generic;

namespace Jalrivik.Model.Layout {

  /// <summary>
  /// Defines a template for a preview.
  /// 
  /// A template is used by Jalrivik client to decide how to visually render an item.
  /// The template is divided into pluggable parts:
  /// - Layout: The layout define the frame of the item and/or itÂ´s main components.
  /// <see cref="Jalrivik.Model.Layout.PreviewLayout"/>.
  /// This will provide the layout params <see cref="Jalrivik.Model.Layout.PreviewLayoutParams"/>.
  /// - Decorator: A decorator allows to manipulate/decorate the views created by the layout manager,
  /// changing for example visibility, adding compound visualizatios, or overriding attributes.
  /// It may include some extraDecoratorParams that will be used by the decorator.
  /// <see cref="Jalrivik.Model.Layout.ExtraDecorationParam"/>.
  /// </summary>
  [global::System.Serializable]
  public class PreviewTemplate : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    private PreviewLayout _layout;
    private PreviewLayoutParams _params;
    private string _decorator;
    /// <summary>
    /// The list reference is stored and returned as given, so callers share it with this object.
    /// </summary>
    private List<string> _extraDecoratorParams;

    /// <summary>
    /// Optional field, use it only for layout architecture changes
    /// <see cref="Jalrivik.Model.Layout.PreviewLayout"/>
    /// </summary>
    public PreviewLayout Layout
    {
      get
      {
        return _layout;
      }
      set
      {
        __isset.layout = true;
        this._layout = value;
      }
    }

    /// <summary>
    /// Specific params for the layout <see cref="Jalrivik.Model.Layout.PreviewLayoutParams"/>.
    /// </summary>
    public PreviewLayoutParams Params
    {
      get
      {
        return _params;
      }
      set
      {
        // @params is the escaped C# keyword and refers to the same flag declared in Isset.
        __isset.@params = true;
        this._params = value;
      }
    }

    /// <summary>
    /// Optional field.
    /// Name of the decorator to be used for the item.
    /// </summary>
    public string Decorator
    {
      get
      {
        return _decorator;
      }
      set
      {
        __isset.decorator = true;
        this._decorator = value;
      }
    }

    /// <summary>
    /// Optional.
    /// Extra params for the specified decorator @see Jalrivik.Model.Layout.ExtraDecorationParam
    /// </summary>
    public List<string> ExtraDecoratorParams
    {
      get
      {
        return _extraDecoratorParams;
      }
      set
      {
        // An empty list still counts as set and is written with a zero-count header.
        __isset.extraDecoratorParams = true;
        this._extraDecoratorParams = value;
      }
    }

    [global::System.Serializable]
    public struct Isset {
      public bool layout;
      public bool @params;
      public bool decorator;
      public bool extraDecoratorParams;
    }

    /// <summary>
    /// No constructor raises any flag, so a new PreviewTemplate writes nothing but the struct
    /// header and the stop marker.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Reads fields until Stop. Each known ID is decoded only if its wire type matches and is
    /// skipped otherwise. Unknown IDs are skipped the same way, so the stream stays aligned.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == global::Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                // The integer is cast to PreviewLayout without checking that it matches a defined
                // member.
                Layout = (global::Jalrivik.Model.Layout.PreviewLayout)iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                Params = new global::Jalrivik.Model.Layout.PreviewLayoutParams();
                // PreviewLayoutParams.Read skips every field it meets, so any fields sent inside
                // this struct are discarded and only the object's presence remains.
                Params.Read (iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                Decorator = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == global::Thrift.Protocol.TType.List) {
                {
                  // A fresh list replaces the old one, and the loop reads exactly the header's
                  // Count strings. A count of 0 therefore gives an empty list that is still
                  // flagged as set.
                  ExtraDecoratorParams = new List<string>();
                  global::Thrift.Protocol.TList _list84 = iprot.ReadListBegin();
                  for(int _i85 = 0; _i85 < _list84.Count; ++_i85)
                  {
                    string _elem86;
                    _elem86 = iprot.ReadString();
                    ExtraDecoratorParams.Add(_elem86);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }
      finally
      {
        // Restored in finally, so an exception while decoding leaves the protocol's depth counter
        // as it was.
        iprot.DecrementRecursionDepth();
      }
    }

    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("PreviewTemplate");
        oprot.WriteStructBegin(struc);
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        if (__isset.layout) {
          field.Name = "layout";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Layout);
          oprot.WriteFieldEnd();
        }
        // A flagged but null Params is left out; a non-null one writes a nested struct holding
        // just a stop marker.
        if (Params != null && __isset.@params) {
          field.Name = "params";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Params.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Decorator != null && __isset.decorator) {
          field.Name = "decorator";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Decorator);
          oprot.WriteFieldEnd();
        }
        if (ExtraDecoratorParams != null && __isset.extraDecoratorParams) {
          field.Name = "extraDecoratorParams";
          field.Type = global::Thrift.Protocol.TType.List;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          {
            // Count is taken once for the header, and the foreach then writes that many strings.
            // Readers depend on the header count and the number of elements agreeing.
            oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.String, ExtraDecoratorParams.Count));
            foreach (string _iter87 in ExtraDecoratorParams)
            {
              oprot.WriteString(_iter87);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        // The stop marker ends the field list, and the reader's loop breaks on it.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Shows only the fields Write would send. Params prints as "PreviewLayoutParams()" because
    /// that type has no fields.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PreviewTemplate(");
      bool __first = true;
      if (__isset.layout) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Layout: ");
        __sb.Append(Layout);
      }
      if (Params != null && __isset.@params) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Params: ");
        __sb.Append(Params== null ? "<null>" : Params.ToString());
      }
      if (Decorator != null && __isset.decorator) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Decorator: ");
        __sb.Append(Decorator);
      }
      if (ExtraDecoratorParams != null && __isset.extraDecoratorParams) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ExtraDecoratorParams: ");
        // Appended as an object, so the text is the list's own ToString rather than its elements.
        __sb.Append(ExtraDecoratorParams);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
