namespace Jalrivik.Model.Layout {

  /// <summary>
  /// Provides the params specific for PreviewLayout.Classic or derivatives.
  /// This parameters are interpreted by the layout engine of the apps used to render
  /// items such as wallpapers or ringtones. The property image attribute of the associated Item
  /// is expected to contain an image to be used for the preview.
  /// </summary>
  [global::System.Serializable]
  public class PreviewLayoutParams : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    /// <summary>
    /// Has no fields. An instance marks params as present but empty.
    /// </summary>
    public PreviewLayoutParams() {
    }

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
            // Every field is skipped, so input from a peer that defines fields here is still
            // consumed in full and the stream stays aligned.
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

    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("PreviewLayoutParams");
        oprot.WriteStructBegin(struc);
        // Writes only the Stop marker, which the reader needs to end its loop.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PreviewLayoutParams(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
