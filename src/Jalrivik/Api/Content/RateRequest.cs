/*
 * Holds a rating request (an Item struct, a SimpleVote and two strings) and converts it to and
 * from a Thrift protocol stream under field IDs 1 to 4. Setters raise per-field __isset flags, and
 * Read assigns through those setters. Write and ToString emit a field only when its flag is set
 * and, for the reference-typed fields, its value is non-null. The nested Item reads and writes
 * itself inside the field framing written here.
 */
using System;
using System.Text;

namespace Jalrivik.Api.Content {
[global::System.Serializable]
public class RateRequest : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
    private global::Jalrivik.Model.Content.Item _item;
    private SimpleVote _vote;
    private string _zid;
    private string _comment;

    /// <summary>
    /// Vote is an enum value type, so its flag is the only way to tell an unset vote from one equal
    /// to the enum's zero value.
    /// </summary>
    public Isset __isset;

    [global::System.Serializable]
    public struct Isset {
        public bool item;
        public bool vote;
        public bool zid;
        public bool comment;
    }

    public RateRequest() {
    }

    public global::Jalrivik.Model.Content.Item Item {
        get {
            return _item;
        }
        set {
            __isset.item = true;
            this._item = value;
        }
    }

    public SimpleVote Vote {
        get {
            return _vote;
        }
        set {
            __isset.vote = true;
            this._vote = value;
        }
    }

    public string Zid {
        get {
            return _zid;
        }
        set {
            __isset.zid = true;
            this._zid = value;
        }
    }

    public string Comment {
        get {
            return _comment;
        }
        set {
            __isset.comment = true;
            this._comment = value;
        }
    }

    /// <summary>
    /// Reads until Stop. Fields may arrive in any order, and a known ID with the wrong wire type,
    /// or an unknown ID, is skipped without error.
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
                        if (field.Type == global::Thrift.Protocol.TType.Struct) {
                            // A new Item is created before delegating, so a repeated field 1
                            // replaces the earlier Item rather than merging into it.
                            Item = new global::Jalrivik.Model.Content.Item();
                            Item.Read(iprot);
                        } else { 
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == global::Thrift.Protocol.TType.I32) {
                            // The int is cast to SimpleVote without checking that it names a
                            // member, so an unknown vote code is kept as its numeric value.
                            Vote = (SimpleVote)iprot.ReadI32();
                        } else { 
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == global::Thrift.Protocol.TType.String) {
                            Zid = iprot.ReadString();
                        } else { 
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == global::Thrift.Protocol.TType.String) {
                            Comment = iprot.ReadString();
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
    /// Writes fields in ascending ID order, then a Stop marker. A field whose flag is clear is
    /// absent from the stream, and a Read of that stream leaves its flag clear.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
            global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("RateRequest");
            oprot.WriteStructBegin(struc);
            global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
            // Item is written by its own Write between WriteFieldBegin and WriteFieldEnd, which
            // supply the struct-typed field header around it.
            if (Item != null && __isset.item) {
                field.Name = "item";
                field.Type = global::Thrift.Protocol.TType.Struct;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                Item.Write(oprot);
                oprot.WriteFieldEnd();
            }
            // Only the flag is checked, because an enum cannot be null; the vote is written as its
            // underlying int.
            if (__isset.vote) {
                field.Name = "vote";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32((int)Vote);
                oprot.WriteFieldEnd();
            }
            // Setting Zid or Comment to null raises the flag but still omits the field, since both
            // checks must pass.
            if (Zid != null && __isset.zid) {
                field.Name = "zid";
                field.Type = global::Thrift.Protocol.TType.String;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Zid);
                oprot.WriteFieldEnd();
            }
            if (Comment != null && __isset.comment) {
                field.Name = "comment";
                field.Type = global::Thrift.Protocol.TType.String;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Comment);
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
        StringBuilder __sb = new StringBuilder("RateRequest(");
        bool __first = true;
        // Uses the same presence tests as Write, so ToString lists exactly the fields Write would
        // emit.
        if (Item != null && __isset.item) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("Item: ");
            __sb.Append(Item== null ? "<null>" : Item.ToString());
        }
        if (__isset.vote) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("Vote: ");
            // Appends the enum's member name when the value matches a member, otherwise its
            // number.
            __sb.Append(Vote);
        }
        if (Zid != null && __isset.zid) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("Zid: ");
            __sb.Append(Zid);
        }
        if (Comment != null && __isset.comment) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("Comment: ");
            __sb.Append(Comment);
        }
        __sb.Append(")");
        return __sb.ToString();
    }

}
}
