/*
 * Describes how an item is rendered: a layout choice, its ItemLayoutParams, a decorator name and a
 * list of string parameters for that decorator, serialized as a four-field Thrift struct. Setters
 * raise flags in __isset. Write emits only flagged fields, and for the params, decorator and list
 * only non-null ones. Read restores each field through the setters, so a round trip keeps the same
 * presence flags. The params field is handed to ItemLayoutParams.Read and Write, which nest that
 * struct inside field 2.
 */
using System.Collections.Generic;

namespace Jalrivik.Model.Layout {

  /// <summary>
  /// Defines a template for an item.
  /// 
  /// A template is used by Jalrivik client to decide how to visually render an item.
  /// The template is divided into pluggable parts:
  /// - Layout: The layout define the frame of the item and/or itÂ´s main components.
  /// <see cref="Jalrivik.Model.Layout.ItemLayout"/>.
  /// This will provide the layout params <see cref="Jalrivik.Model.Layout.ItemLayoutParams"/>.
  /// - Decorator: A decorator allows to manipulate/decorate the views created by the layout manager,
  /// changing for example visibility, adding compound visualizatios, or overriding attributes.
  /// It may include some extraDecoratorParams that will be used by the decorator.
  /// <see cref="Jalrivik.Model.Layout.ExtraDecorationParam"/>.
  /// </summary>
  [global::System.Serializable]
  public class ItemTemplate : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    private ItemLayout _layout;
    private ItemLayoutParams _params;
    private string _decorator;
    /// <summary>
    /// Holds whatever list reference is assigned. The property hands it out directly, so changes
    /// made through the getter show up in the next Write.
    /// </summary>
    private List<string> _extraDecoratorParams;

    /// <summary>
    /// Optional field, use it only for layout architecture changes
    /// <see cref="Jalrivik.Model.Layout.ItemLayout"/>
    /// </summary>
    public ItemLayout Layout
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
    /// Specific params for the layout <see cref="Jalrivik.Model.Layout.ItemLayoutParams"/>.
    /// </summary>
    public ItemLayoutParams Params
    {
      get
      {
        return _params;
      }
      set
      {
        // The @ prefix is needed because params is a C# keyword; it names the same flag declared
        // in the Isset struct.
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
        // Flagged even for an empty list, which Write then sends as a list header with count 0.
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
    /// All four flags start false because there is no constructor. A new template therefore writes
    /// as an empty struct until properties are assigned.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Decodes fields until Stop, checking each field's wire type against the expected one.
    /// Mismatches and unknown IDs are skipped, and absent fields keep their prior state.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      // Raised here and lowered in finally, so the nested ItemLayoutParams read counts toward the
      // recursion limit and the counter is restored on failure.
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
                // Any 32-bit integer is cast to ItemLayout as is, with no check that it names a
                // defined member.
                Layout = (global::Jalrivik.Model.Layout.ItemLayout)iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                // The nested params are read into a fresh object, so values from an earlier Params
                // instance are not merged in.
                Params = new global::Jalrivik.Model.Layout.ItemLayoutParams();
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
                  // A new list replaces any existing one, then exactly the header's Count strings
                  // are read. For example, a header count of 3 yields three Add calls and three
                  // elements. The element type in the header is not compared with string.
                  ExtraDecoratorParams = new List<string>();
                  global::Thrift.Protocol.TList _list72 = iprot.ReadListBegin();
                  for(int _i73 = 0; _i73 < _list72.Count; ++_i73)
                  {
                    string _elem74;
                    _elem74 = iprot.ReadString();
                    ExtraDecoratorParams.Add(_elem74);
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
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Emits the flagged fields in ID order inside a struct named ItemTemplate and ends with a stop
    /// marker.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ItemTemplate");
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
        // Params needs both a non-null reference and its flag; a flagged null is left out without
        // any error.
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
            // The header carries the String element type and the current Count, and exactly that
            // many strings follow. The list must not change size during the loop, since foreach
            // over a modified List throws.
            oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.String, ExtraDecoratorParams.Count));
            foreach (string _iter75 in ExtraDecoratorParams)
            {
              oprot.WriteString(_iter75);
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

    /// <summary>
    /// Lists only the fields Write would send, in ID order and separated by ", ".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ItemTemplate(");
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
        // The list goes through Append(object), so what appears is the list's own ToString text
        // rather than its elements.
        __sb.Append(ExtraDecoratorParams);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
