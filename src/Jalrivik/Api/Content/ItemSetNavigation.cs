/*
 * Describes a paged item set (a page size, a list of cursor strings and an item count) and
 * converts it to and from a Thrift protocol stream under field IDs 1 to 3. Each property setter
 * raises its __isset flag, which Read relies on by assigning through the properties. Write and
 * ToString consult those flags to decide which fields to emit. The two int fields are emitted
 * whenever their flag is set, even when their value is zero, while the cursor list also needs a
 * non-null reference.
 */
using System;
using System.Text;

namespace Jalrivik.Api.Content {
[global::System.Serializable]
public class ItemSetNavigation : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
    private int _pageSize;
    private global::System.Collections.Generic.List<string> _allCursors;
    private int _availableItems;

    /// <summary>
    /// Distinguishes an int that was never assigned from one assigned zero, since both read back as
    /// 0 through the getters.
    /// </summary>
    public Isset __isset;

    [global::System.Serializable]
    public struct Isset {
        public bool pageSize;
        public bool allCursors;
        public bool availableItems;
    }

    public ItemSetNavigation() {
    }

    public int PageSize {
        get {
            return _pageSize;
        }
        set {
            __isset.pageSize = true;
            this._pageSize = value;
        }
    }

    public global::System.Collections.Generic.List<string> AllCursors {
        get {
            return _allCursors;
        }
        set {
            __isset.allCursors = true;
            this._allCursors = value;
        }
    }

    public int AvailableItems {
        get {
            return _availableItems;
        }
        set {
            __isset.availableItems = true;
            this._availableItems = value;
        }
    }

    /// <summary>
    /// Loops over incoming fields until Stop. Each known ID is accepted only with its expected wire
    /// type; a mismatched type or an unknown ID is skipped so the stream stays aligned for the next
    /// field.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
        // Paired with the decrement in finally, so the depth count is restored both on normal
        // return and on an exception.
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
                            PageSize = iprot.ReadI32();
                        } else { 
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == global::Thrift.Protocol.TType.List) {
                            {
                                // Always starts a new list, so a second field 2 in the same stream
                                // discards the cursors read from the first.
                                AllCursors = new global::System.Collections.Generic.List<string>();
                                global::Thrift.Protocol.TList _list5 = iprot.ReadListBegin();
                                // Reads exactly the count given in the list header; a count of 0
                                // yields an empty, non-null list with the flag set.
                                for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
                                {
                                    string _elem7;
                                    _elem7 = iprot.ReadString();
                                    AllCursors.Add(_elem7);
                                }
                                iprot.ReadListEnd();
                            }
                        } else { 
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == global::Thrift.Protocol.TType.I32) {
                            AvailableItems = iprot.ReadI32();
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

    public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
            global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ItemSetNavigation");
            oprot.WriteStructBegin(struc);
            global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
            // Only the flag decides here: PageSize set to 0 is written as 0, while a PageSize
            // never set omits field 1.
            if (__isset.pageSize) {
                field.Name = "pageSize";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(PageSize);
                oprot.WriteFieldEnd();
            }
            // A set flag with a null list omits field 2; an empty list writes a header with count
            // 0 and no elements.
            if (AllCursors != null && __isset.allCursors) {
                field.Name = "allCursors";
                field.Type = global::Thrift.Protocol.TType.List;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                {
                    oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.String, AllCursors.Count));
                    // Element order in the stream matches list order, which Read preserves by
                    // appending.
                    foreach (string _iter8 in AllCursors)
                    {
                        oprot.WriteString(_iter8);
                    }
                    oprot.WriteListEnd();
                }
                oprot.WriteFieldEnd();
            }
            if (__isset.availableItems) {
                field.Name = "availableItems";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(AvailableItems);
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
        StringBuilder __sb = new StringBuilder("ItemSetNavigation(");
        bool __first = true;
        // Follows the same presence rules as Write. __first keeps a separator off the front,
        // giving for example ItemSetNavigation(PageSize: 10, AvailableItems: 42) when the list is
        // unset.
        if (__isset.pageSize) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("PageSize: ");
            __sb.Append(PageSize);
        }
        if (AllCursors != null && __isset.allCursors) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("AllCursors: ");
            // Appends the List's own ToString text, its type name, not the cursor strings.
            __sb.Append(AllCursors);
        }
        if (__isset.availableItems) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("AvailableItems: ");
            __sb.Append(AvailableItems);
        }
        __sb.Append(")");
        return __sb.ToString();
    }

}
}
