/*
 * Holds the optional display settings for one item (alignments, colours, font size, padding, click
 * action and background image) and moves them to and from a Thrift protocol. Each property setter
 * records in __isset that a value was given. Write checks those flags, and for reference values
 * also a null check, to decide which of the eight numbered fields to emit. Read fills the object
 * back through the same setters, so the flags end up matching the fields it found. Nested Margins
 * and ActionDefinition values are read and written by their own Read and Write calls inside this
 * struct's fields.
 */
namespace Jalrivik.Model.Layout {

  /// <summary>
  /// Client extension for specifying The layout params for an item.Â 
  /// Currently this params are specific to ItemLayout.Classic
  /// </summary>
  [global::System.Serializable]
  public class ItemLayoutParams : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    /// <summary>
    /// No constructor sets these. A fresh instance therefore holds zero for the enum and int
    /// fields, null for the strings and references, and every __isset flag false, so Write emits
    /// only the struct header and the stop marker.
    /// </summary>
    private VerticalAlignment _vAlign;
    private HorizontalAlignment _hAlign;
    private string _backgroundColor;
    private string _color;
    private int _fontSize;

    /// <summary>
    /// Vertical alignement to be applied to the view
    /// Optional field, default value is VerticalAlignment.Center
    /// 
    /// <seealso cref="Jalrivik.Model.Layout.VerticalAlignment"/>
    /// </summary>
    public VerticalAlignment VAlign
    {
      get
      {
        return _vAlign;
      }
      set
      {
        // The flag is raised on any assignment, even of the zero value, so after it Write sends
        // field 1.
        __isset.vAlign = true;
        this._vAlign = value;
      }
    }

    /// <summary>
    /// Optional field, default value is HorizontalAlignment.Center
    /// 
    /// <seealso cref="Jalrivik.Model.Layout.HorizontalAlignment"/>
    /// </summary>
    public HorizontalAlignment HAlign
    {
      get
      {
        return _hAlign;
      }
      set
      {
        __isset.hAlign = true;
        this._hAlign = value;
      }
    }

    /// <summary>
    /// Optional field
    /// Background color of the item, expectedd format is "#AARRGGBB"
    /// </summary>
    public string BackgroundColor
    {
      get
      {
        return _backgroundColor;
      }
      set
      {
        // Assigning null still raises the flag, but Write and ToString also require a non-null
        // value, so the field is left out.
        __isset.backgroundColor = true;
        this._backgroundColor = value;
      }
    }

    /// <summary>
    /// Optional field
    /// Color of the text, expected format is "#AARRGGBB"
    /// </summary>
    public string Color
    {
      get
      {
        return _color;
      }
      set
      {
        __isset.color = true;
        this._color = value;
      }
    }

    /// <summary>
    /// Font size of the text in sp
    /// </summary>
    public int FontSize
    {
      get
      {
        return _fontSize;
      }
      set
      {
        // FontSize is a plain int, so once flagged it is written even when it is zero; clear
        // __isset.fontSize to omit it.
        __isset.fontSize = true;
        this._fontSize = value;
      }
    }

    /// <summary>
    /// Padding of the text <seealso cref="Margins"/>
    /// </summary>
    public Margins Padding
    {
      get
      {
        return _padding;
      }
      set
      {
        __isset.padding = true;
        this._padding = value;
      }
    }

    private Margins _padding;

    /// <summary>
    /// One flag per optional property, in field-ID order. Clearing a flag directly drops that field
    /// from Write and ToString without touching the stored value.
    /// </summary>
    [global::System.Serializable]
    public struct Isset {
      public bool vAlign;
      public bool hAlign;
      public bool backgroundColor;
      public bool color;
      public bool fontSize;
      public bool padding;
      public bool clickAction;
      public bool backgroundImage;
    }

    private ActionDefinition _clickAction;

    /// <summary>
    /// Action binded to a click on the item
    /// </summary>
    public ActionDefinition ClickAction
    {
      get
      {
        return _clickAction;
      }
      set
      {
        __isset.clickAction = true;
        this._clickAction = value;
      }
    }

    private string _backgroundImage;

    /// <summary>
    /// Optional field
    /// URI of the background image to be displayed for the item
    /// </summary>
    public string BackgroundImage
    {
      get
      {
        return _backgroundImage;
      }
      set
      {
        __isset.backgroundImage = true;
        this._backgroundImage = value;
      }
    }

    /// <summary>
    /// Public, so callers can read or reset presence without going through the setters.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Reads a struct until the Stop marker, dispatching each field by its ID and checking its wire
    /// type before decoding. A field whose type differs from the expected one, or whose ID is
    /// unknown, is skipped rather than rejected. Fields absent from the input keep their current
    /// values and flags.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      // Depth is raised around the read and lowered in the finally block. Nested Margins and
      // ActionDefinition reads then count against the protocol's recursion limit, and the counter
      // is restored even when decoding throws.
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
                // The cast accepts any 32-bit value, including ones with no named
                // VerticalAlignment member; no range check is made here.
                VAlign = (global::Jalrivik.Model.Layout.VerticalAlignment)iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                HAlign = (global::Jalrivik.Model.Layout.HorizontalAlignment)iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                BackgroundColor = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                Color = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                FontSize = iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                // A new Margins starts with all four sides at 0 and flagged. A padding field
                // carrying only top = 8 therefore reads back as Top 8 with the other sides at 0,
                // and a later Write sends all four sides.
                Padding = new global::Jalrivik.Model.Layout.Margins();
                Padding.Read (iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == global::Thrift.Protocol.TType.Struct) {
                // Each occurrence of field 7 builds a fresh instance, so if the ID appears twice
                // the last one wins.
                ClickAction = new global::Jalrivik.Model.Layout.ActionDefinition();
                ClickAction.Read (iprot);
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == global::Thrift.Protocol.TType.String) {
                BackgroundImage = iprot.ReadString();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown field IDs are consumed according to their wire type, so the stream stays
            // aligned on the next field header.
            default: 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Called for every field, including skipped ones, to keep the protocol's field framing
          // balanced.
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
    /// Writes the set fields in ascending ID order between a struct header named ItemLayoutParams
    /// and a field-stop marker. The reading side's loop ends on that stop marker.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ItemLayoutParams");
        oprot.WriteStructBegin(struc);
        // One TField is reused and overwritten for each field; WriteFieldBegin is called only
        // after its name, type and ID are all set.
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        if (__isset.vAlign) {
          field.Name = "vAlign";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)VAlign);
          oprot.WriteFieldEnd();
        }
        if (__isset.hAlign) {
          field.Name = "hAlign";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)HAlign);
          oprot.WriteFieldEnd();
        }
        // String and struct fields need both a non-null value and a raised flag; the enum and int
        // fields need only the flag.
        if (BackgroundColor != null && __isset.backgroundColor) {
          field.Name = "backgroundColor";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(BackgroundColor);
          oprot.WriteFieldEnd();
        }
        if (Color != null && __isset.color) {
          field.Name = "color";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Color);
          oprot.WriteFieldEnd();
        }
        if (__isset.fontSize) {
          field.Name = "fontSize";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(FontSize);
          oprot.WriteFieldEnd();
        }
        if (Padding != null && __isset.padding) {
          field.Name = "padding";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          // The nested Margins writes its own header, fields and stop marker inside this field.
          Padding.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (ClickAction != null && __isset.clickAction) {
          field.Name = "clickAction";
          field.Type = global::Thrift.Protocol.TType.Struct;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          ClickAction.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (BackgroundImage != null && __isset.backgroundImage) {
          field.Name = "backgroundImage";
          field.Type = global::Thrift.Protocol.TType.String;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(BackgroundImage);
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
    /// Builds a one-line summary listing only the fields Write would send. For example, a value
    /// with only Color "#FF000000" and FontSize 14 set gives "ItemLayoutParams(Color: #FF000000,
    /// FontSize: 14)".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ItemLayoutParams(");
      // Tracks whether any field has been appended yet, so a ", " separator goes only between
      // entries and never before the first.
      bool __first = true;
      if (__isset.vAlign) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("VAlign: ");
        __sb.Append(VAlign);
      }
      if (__isset.hAlign) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HAlign: ");
        __sb.Append(HAlign);
      }
      if (BackgroundColor != null && __isset.backgroundColor) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BackgroundColor: ");
        __sb.Append(BackgroundColor);
      }
      if (Color != null && __isset.color) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Color: ");
        __sb.Append(Color);
      }
      if (__isset.fontSize) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FontSize: ");
        __sb.Append(FontSize);
      }
      if (Padding != null && __isset.padding) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Padding: ");
        __sb.Append(Padding== null ? "<null>" : Padding.ToString());
      }
      if (ClickAction != null && __isset.clickAction) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ClickAction: ");
        // ClickAction is appended as an object, so its text comes from its own ToString.
        __sb.Append(ClickAction);
      }
      if (BackgroundImage != null && __isset.backgroundImage) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BackgroundImage: ");
        __sb.Append(BackgroundImage);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
