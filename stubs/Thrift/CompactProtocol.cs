// Stand-in for the Thrift runtime library: the compact protocol (zigzag varints, field-id deltas).
using System;
using System.Collections.Generic;
using Thrift.Transport;

namespace Thrift.Protocol
{
    public class TCompactProtocol : TProtocol
    {
        private const byte PROTOCOL_ID = 0x82;
        private const byte VERSION = 1;
        private const byte VERSION_MASK = 0x1f;
        private const int TYPE_SHIFT = 5;

        // Compact type codes.
        private const byte C_STOP = 0, C_TRUE = 1, C_FALSE = 2, C_BYTE = 3, C_I16 = 4, C_I32 = 5, C_I64 = 6,
            C_DOUBLE = 7, C_BINARY = 8, C_LIST = 9, C_SET = 10, C_MAP = 11, C_STRUCT = 12;

        private readonly Stack<short> lastFieldIds = new Stack<short>();
        private short lastFieldId;
        private TField? pendingBoolField;   // bool field whose header waits for its value
        private bool? readBoolValue;         // bool value taken from the last field header
        private readonly byte[] buf = new byte[10];

        public TCompactProtocol(TTransport trans) : base(trans) { }

        private static byte ToCompact(TType t)
        {
            switch (t)
            {
                case TType.Stop: return C_STOP;
                case TType.Bool: return C_TRUE;
                case TType.Byte: return C_BYTE;
                case TType.I16: return C_I16;
                case TType.I32: return C_I32;
                case TType.I64: return C_I64;
                case TType.Double: return C_DOUBLE;
                case TType.String: return C_BINARY;
                case TType.List: return C_LIST;
                case TType.Set: return C_SET;
                case TType.Map: return C_MAP;
                case TType.Struct: return C_STRUCT;
            }
            throw new TProtocolException(TProtocolException.INVALID_DATA, "Type not supported by compact protocol: " + t);
        }

        private static TType FromCompact(byte c)
        {
            switch (c & 0x0f)
            {
                case C_STOP: return TType.Stop;
                case C_TRUE: case C_FALSE: return TType.Bool;
                case C_BYTE: return TType.Byte;
                case C_I16: return TType.I16;
                case C_I32: return TType.I32;
                case C_I64: return TType.I64;
                case C_DOUBLE: return TType.Double;
                case C_BINARY: return TType.String;
                case C_LIST: return TType.List;
                case C_SET: return TType.Set;
                case C_MAP: return TType.Map;
                case C_STRUCT: return TType.Struct;
            }
            throw new TProtocolException(TProtocolException.INVALID_DATA, "Unknown compact type: " + (c & 0x0f));
        }

        // --- writing ---

        private void WriteRawByte(byte b)
        {
            buf[0] = b;
            trans.Write(buf, 0, 1);
        }

        private void WriteVarint(ulong v)
        {
            int n = 0;
            while (v >= 0x80) { buf[n++] = (byte)(v | 0x80); v >>= 7; }
            buf[n++] = (byte)v;
            trans.Write(buf, 0, n);
        }

        private static ulong ZigZag32(int v) { return (uint)((v << 1) ^ (v >> 31)); }
        private static ulong ZigZag64(long v) { return (ulong)((v << 1) ^ (v >> 63)); }

        public override void WriteMessageBegin(TMessage message)
        {
            WriteRawByte(PROTOCOL_ID);
            WriteRawByte((byte)((VERSION & VERSION_MASK) | (((int)message.Type << TYPE_SHIFT) & 0xe0)));
            WriteVarint((uint)message.SeqID);
            WriteString(message.Name);
        }

        public override void WriteMessageEnd() { }

        public override void WriteStructBegin(TStruct struc)
        {
            lastFieldIds.Push(lastFieldId);
            lastFieldId = 0;
        }

        public override void WriteStructEnd() { lastFieldId = lastFieldIds.Pop(); }

        public override void WriteFieldBegin(TField field)
        {
            if (field.Type == TType.Bool) pendingBoolField = field;
            else WriteFieldHeader(field, ToCompact(field.Type));
        }

        private void WriteFieldHeader(TField field, byte ctype)
        {
            int delta = field.ID - lastFieldId;
            if (delta > 0 && delta <= 15)
            {
                WriteRawByte((byte)((delta << 4) | ctype));
            }
            else
            {
                WriteRawByte(ctype);
                WriteVarint(ZigZag32(field.ID));
            }
            lastFieldId = field.ID;
        }

        public override void WriteFieldEnd() { }
        public override void WriteFieldStop() { WriteRawByte(C_STOP); }

        private void WriteCollectionBegin(TType elem, int size)
        {
            if (size < 15) WriteRawByte((byte)((size << 4) | ToCompact(elem)));
            else
            {
                WriteRawByte((byte)(0xf0 | ToCompact(elem)));
                WriteVarint((uint)size);
            }
        }

        public override void WriteListBegin(TList list) { WriteCollectionBegin(list.ElementType, list.Count); }
        public override void WriteListEnd() { }
        public override void WriteSetBegin(TSet set) { WriteCollectionBegin(set.ElementType, set.Count); }
        public override void WriteSetEnd() { }

        public override void WriteMapBegin(TMap map)
        {
            if (map.Count == 0) { WriteRawByte(0); return; }
            WriteVarint((uint)map.Count);
            WriteRawByte((byte)((ToCompact(map.KeyType) << 4) | ToCompact(map.ValueType)));
        }

        public override void WriteMapEnd() { }

        /// <summary>
        /// A bool written outside a field header, such as a list element, is 1 for true and 0 for
        /// false in this stub, while the Thrift runtime's compact protocol writes 2 for false
        /// there; readers in both take only 1 as true.
        /// </summary>
        public override void WriteBool(bool b)
        {
            if (pendingBoolField.HasValue)
            {
                TField f = pendingBoolField.Value;
                pendingBoolField = null;
                WriteFieldHeader(f, b ? C_TRUE : C_FALSE);
            }
            else WriteRawByte(b ? (byte)1 : (byte)0); // element value: true 1, false 0
        }

        public override void WriteByte(sbyte b) { WriteRawByte((byte)b); }
        public override void WriteI16(short i16) { WriteVarint(ZigZag32(i16)); }
        public override void WriteI32(int i32) { WriteVarint(ZigZag32(i32)); }
        public override void WriteI64(long i64) { WriteVarint(ZigZag64(i64)); }

        public override void WriteDouble(double d)
        {
            long bits = BitConverter.DoubleToInt64Bits(d);
            for (int i = 0; i < 8; i++, bits >>= 8) buf[i] = (byte)bits;
            trans.Write(buf, 0, 8);
        }

        public override void WriteBinary(byte[] b)
        {
            WriteVarint((uint)b.Length);
            trans.Write(b, 0, b.Length);
        }

        // --- reading ---

        private byte ReadRawByte()
        {
            trans.ReadAll(buf, 0, 1);
            return buf[0];
        }

        private ulong ReadVarint(int maxBytes)
        {
            ulong v = 0;
            for (int shift = 0, i = 0; ; shift += 7, i++)
            {
                if (i >= maxBytes) throw new TProtocolException(TProtocolException.INVALID_DATA, "Varint too long");
                byte b = ReadRawByte();
                v |= (ulong)(b & 0x7f) << shift;
                if ((b & 0x80) == 0) return v;
            }
        }

        private int ReadVarint32() { return (int)(uint)ReadVarint(5); }
        private static int UnZigZag32(int n) { return (int)((uint)n >> 1) ^ -(n & 1); }
        private static long UnZigZag64(ulong n) { return (long)(n >> 1) ^ -(long)(n & 1); }

        public override TMessage ReadMessageBegin()
        {
            byte id = ReadRawByte();
            if (id != PROTOCOL_ID)
                throw new TProtocolException(TProtocolException.BAD_VERSION, "Expected protocol id 0x82 but got 0x" + id.ToString("x2"));
            byte vt = ReadRawByte();
            if ((vt & VERSION_MASK) != VERSION)
                throw new TProtocolException(TProtocolException.BAD_VERSION, "Expected version 1 but got " + (vt & VERSION_MASK));
            TMessageType type = (TMessageType)((vt >> TYPE_SHIFT) & 0x07);
            int seqid = ReadVarint32();
            return new TMessage(ReadString(), type, seqid);
        }

        public override void ReadMessageEnd() { }

        public override TStruct ReadStructBegin()
        {
            lastFieldIds.Push(lastFieldId);
            lastFieldId = 0;
            return new TStruct("");
        }

        public override void ReadStructEnd() { lastFieldId = lastFieldIds.Pop(); }

        public override TField ReadFieldBegin()
        {
            byte header = ReadRawByte();
            TField field = new TField();
            if ((header & 0x0f) == C_STOP) { field.Type = TType.Stop; return field; }
            int delta = header >> 4;
            field.ID = delta != 0 ? (short)(lastFieldId + delta) : (short)UnZigZag32(ReadVarint32());
            field.Type = FromCompact(header);
            if (field.Type == TType.Bool) readBoolValue = (header & 0x0f) == C_TRUE;
            lastFieldId = field.ID;
            return field;
        }

        public override void ReadFieldEnd() { }

        private void ReadCollectionHeader(out TType elem, out int count)
        {
            byte h = ReadRawByte();
            count = (h >> 4) & 0x0f;
            if (count == 15) count = ReadVarint32();
            CheckCount(count);
            elem = FromCompact(h);
        }

        public override TList ReadListBegin()
        {
            TType elem; int count;
            ReadCollectionHeader(out elem, out count);
            return new TList(elem, count);
        }

        public override void ReadListEnd() { }

        public override TSet ReadSetBegin()
        {
            TType elem; int count;
            ReadCollectionHeader(out elem, out count);
            return new TSet(elem, count);
        }

        public override void ReadSetEnd() { }

        public override TMap ReadMapBegin()
        {
            int count = ReadVarint32();
            CheckCount(count);
            if (count == 0) return new TMap(TType.Stop, TType.Stop, 0);
            byte kv = ReadRawByte();
            return new TMap(FromCompact((byte)(kv >> 4)), FromCompact(kv), count);
        }

        public override void ReadMapEnd() { }

        public override bool ReadBool()
        {
            if (readBoolValue.HasValue)
            {
                bool b = readBoolValue.Value;
                readBoolValue = null;
                return b;
            }
            return ReadRawByte() == C_TRUE;
        }

        public override sbyte ReadByte() { return (sbyte)ReadRawByte(); }
        public override short ReadI16() { return (short)UnZigZag32(ReadVarint32()); }
        public override int ReadI32() { return UnZigZag32(ReadVarint32()); }
        public override long ReadI64() { return UnZigZag64(ReadVarint(10)); }

        public override double ReadDouble()
        {
            trans.ReadAll(buf, 0, 8);
            long bits = 0;
            for (int i = 7; i >= 0; i--) bits = (bits << 8) | buf[i];
            return BitConverter.Int64BitsToDouble(bits);
        }

        public override byte[] ReadBinary() { return ReadBytes(ReadVarint32()); }
    }
}
