/*
 * Holds four integer sides (top, right, bottom and left) and serializes them as Thrift fields 1 to
 * 4. The constructor starts every side at 0 with its presence flag already raised. A new instance
 * therefore writes all four fields unless a flag is cleared through __isset. Read overwrites only
 * the sides found on the wire and leaves the others at their current values and flags.
 */
namespace Jalrivik.Model.Layout {

  /// <summary>
  /// Client extesion to defina margins
  /// </summary>
  [global::System.Serializable]
  public class Margins : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    /// <summary>
    /// Plain ints with no range check, so negative or very large values pass through Read and Write
    /// unchanged.
    /// </summary>
    private int _top;
    private int _right;
    private int _bottom;
    private int _left;

    /// <summary>
    /// Optional field, default value is 0 px
    /// </summary>
    public int Top
    {
      get
      {
        return _top;
      }
      set
      {
        __isset.top = true;
        this._top = value;
      }
    }

    /// <summary>
    /// Optional field, default value is 0 px
    /// </summary>
    public int Right
    {
      get
      {
        return _right;
      }
      set
      {
        __isset.right = true;
        this._right = value;
      }
    }

    /// <summary>
    /// Optional field, default value is 0 px
    /// </summary>
    public int Bottom
    {
      get
      {
        return _bottom;
      }
      set
      {
        __isset.bottom = true;
        this._bottom = value;
      }
    }

    /// <summary>
    /// Optional field, default value is 0 px
    /// </summary>
    public int Left
    {
      get
      {
        return _left;
      }
      set
      {
        __isset.left = true;
        this._left = value;
      }
    }

    /// <summary>
    /// Because the flags are set here, an untouched Margins still sends top, right, bottom and left
    /// as 0. A reader of that output cannot tell these defaults from zeros that were chosen
    /// explicitly.
    /// </summary>
    public Margins() {
      this._top = 0;
      this.__isset.top = true;
      this._right = 0;
      this.__isset.right = true;
      this._bottom = 0;
      this.__isset.bottom = true;
      this._left = 0;
      this.__isset.left = true;
    }

    [global::System.Serializable]
    public struct Isset {
      public bool top;
      public bool right;
      public bool bottom;
      public bool left;
    }

    /// <summary>
    /// Clear a flag here to leave that side out of Write and ToString; the stored value remains.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Loops over fields until Stop. Each side is accepted only with the I32 wire type; anything
    /// else, or an unknown ID, is skipped. Because the constructor already set all sides, input
    /// containing only field 3 = 5 yields Top 0, Right 0, Bottom 5 and Left 0, all flagged.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      // Depth is raised before reading and restored in finally, so a failed read does not leave
      // the protocol's counter incremented.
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
                Top = iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                Right = iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                Bottom = iprot.ReadI32();
              } else { 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == global::Thrift.Protocol.TType.I32) {
                Left = iprot.ReadI32();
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
    /// Writes each flagged side in ID order, then the stop marker. With the constructor defaults
    /// this comes to four I32 fields.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("Margins");
        oprot.WriteStructBegin(struc);
        // The same TField object is reused for every side and overwritten before each
        // WriteFieldBegin.
        global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
        if (__isset.top) {
          field.Name = "top";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Top);
          oprot.WriteFieldEnd();
        }
        if (__isset.right) {
          field.Name = "right";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Right);
          oprot.WriteFieldEnd();
        }
        if (__isset.bottom) {
          field.Name = "bottom";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Bottom);
          oprot.WriteFieldEnd();
        }
        if (__isset.left) {
          field.Name = "left";
          field.Type = global::Thrift.Protocol.TType.I32;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Left);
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
    /// For a default instance with Right and Left set to 4, this produces "Margins(Top: 0, Right:
    /// 4, Bottom: 0, Left: 4)". A side whose flag was cleared is left out along with its separator.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Margins(");
      bool __first = true;
      if (__isset.top) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Top: ");
        __sb.Append(Top);
      }
      if (__isset.right) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Right: ");
        __sb.Append(Right);
      }
      if (__isset.bottom) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Bottom: ");
        __sb.Append(Bottom);
      }
      if (__isset.left) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Left: ");
        __sb.Append(Left);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
