// Stand-in for the Thrift runtime library: the protocol base, wire types and skipping.
using System;
using System.IO;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
    public interface TAbstractBase
    {
        void Write(TProtocol oprot);
    }

    public interface TBase : TAbstractBase
    {
        void Read(TProtocol iprot);
    }

    public enum TType : byte
    {
        Stop = 0, Void = 1, Bool = 2, Byte = 3, Double = 4, I16 = 6, I32 = 8, I64 = 10,
        String = 11, Struct = 12, Map = 13, Set = 14, List = 15
    }

    public enum TMessageType
    {
        Call = 1, Reply = 2, Exception = 3, Oneway = 4
    }

    public struct TField
    {
        public TField(string name, TType type, short id) { Name = name; Type = type; ID = id; }
        public string Name { get; set; }
        public TType Type { get; set; }
        public short ID { get; set; }
    }

    public struct TStruct
    {
        public TStruct(string name) { Name = name; }
        public string Name { get; set; }
    }

    public struct TList
    {
        public TList(TType elementType, int count) { ElementType = elementType; Count = count; }
        public TType ElementType { get; set; }
        public int Count { get; set; }
    }

    public struct TSet
    {
        public TSet(TType elementType, int count) { ElementType = elementType; Count = count; }
        public TType ElementType { get; set; }
        public int Count { get; set; }
    }

    public struct TMap
    {
        public TMap(TType keyType, TType valueType, int count) { KeyType = keyType; ValueType = valueType; Count = count; }
        public TType KeyType { get; set; }
        public TType ValueType { get; set; }
        public int Count { get; set; }
    }

    public struct TMessage
    {
        public TMessage(string name, TMessageType type, int seqid) { Name = name; Type = type; SeqID = seqid; }
        public string Name { get; set; }
        public TMessageType Type { get; set; }
        public int SeqID { get; set; }
    }

    public class TProtocolException : TException
    {
        public const int UNKNOWN = 0, INVALID_DATA = 1, NEGATIVE_SIZE = 2, SIZE_LIMIT = 3, BAD_VERSION = 4,
            NOT_IMPLEMENTED = 5, DEPTH_LIMIT = 6;

        public TProtocolException(int type) { Type = type; }
        public TProtocolException(int type, string message) : base(message) { Type = type; }

        public int Type { get; private set; }
    }

    public abstract class TProtocol
    {
        private const int RecursionLimit = 64;
        protected TTransport trans;
        private int recursionDepth;

        protected TProtocol(TTransport trans) { this.trans = trans; }

        public TTransport Transport { get { return trans; } }

        public void IncrementRecursionDepth()
        {
            if (recursionDepth >= RecursionLimit)
                throw new TProtocolException(TProtocolException.DEPTH_LIMIT, "Depth limit exceeded");
            recursionDepth++;
        }

        public void DecrementRecursionDepth() { recursionDepth--; }

        public abstract void WriteMessageBegin(TMessage message);
        public abstract void WriteMessageEnd();
        public abstract void WriteStructBegin(TStruct struc);
        public abstract void WriteStructEnd();
        public abstract void WriteFieldBegin(TField field);
        public abstract void WriteFieldEnd();
        public abstract void WriteFieldStop();
        public abstract void WriteListBegin(TList list);
        public abstract void WriteListEnd();
        public abstract void WriteMapBegin(TMap map);
        public abstract void WriteMapEnd();
        public abstract void WriteSetBegin(TSet set);
        public abstract void WriteSetEnd();
        public abstract void WriteBool(bool b);
        public abstract void WriteByte(sbyte b);
        public abstract void WriteI16(short i16);
        public abstract void WriteI32(int i32);
        public abstract void WriteI64(long i64);
        public abstract void WriteDouble(double d);
        public virtual void WriteString(string s) { WriteBinary(Encoding.UTF8.GetBytes(s)); }
        public abstract void WriteBinary(byte[] b);

        public abstract TMessage ReadMessageBegin();
        public abstract void ReadMessageEnd();
        public abstract TStruct ReadStructBegin();
        public abstract void ReadStructEnd();
        public abstract TField ReadFieldBegin();
        public abstract void ReadFieldEnd();
        public abstract TList ReadListBegin();
        public abstract void ReadListEnd();
        public abstract TMap ReadMapBegin();
        public abstract void ReadMapEnd();
        public abstract TSet ReadSetBegin();
        public abstract void ReadSetEnd();
        public abstract bool ReadBool();
        public abstract sbyte ReadByte();
        public abstract short ReadI16();
        public abstract int ReadI32();
        public abstract long ReadI64();
        public abstract double ReadDouble();
        public virtual string ReadString() { return Encoding.UTF8.GetString(ReadBinary()); }
        public abstract byte[] ReadBinary();

        // Reads len bytes; large lengths are read in chunks so corrupt data cannot force a huge allocation.
        protected byte[] ReadBytes(int len)
        {
            if (len < 0) throw new TProtocolException(TProtocolException.NEGATIVE_SIZE, "Negative length: " + len);
            const int chunk = 1 << 20;
            if (len <= chunk)
            {
                byte[] buf = new byte[len];
                if (len > 0) trans.ReadAll(buf, 0, len);
                return buf;
            }
            MemoryStream ms = new MemoryStream();
            byte[] part = new byte[chunk];
            for (int left = len; left > 0; )
            {
                int n = Math.Min(left, chunk);
                trans.ReadAll(part, 0, n);
                ms.Write(part, 0, n);
                left -= n;
            }
            return ms.ToArray();
        }

        protected static void CheckCount(int count)
        {
            if (count < 0) throw new TProtocolException(TProtocolException.NEGATIVE_SIZE, "Negative count: " + count);
        }
    }

    public static class TProtocolUtil
    {
        public static void Skip(TProtocol prot, TType type)
        {
            prot.IncrementRecursionDepth();
            try
            {
                switch (type)
                {
                    case TType.Bool: prot.ReadBool(); break;
                    case TType.Byte: prot.ReadByte(); break;
                    case TType.I16: prot.ReadI16(); break;
                    case TType.I32: prot.ReadI32(); break;
                    case TType.I64: prot.ReadI64(); break;
                    case TType.Double: prot.ReadDouble(); break;
                    case TType.String: prot.ReadBinary(); break;
                    case TType.Struct:
                        prot.ReadStructBegin();
                        while (true)
                        {
                            TField field = prot.ReadFieldBegin();
                            if (field.Type == TType.Stop) break;
                            Skip(prot, field.Type);
                            prot.ReadFieldEnd();
                        }
                        prot.ReadStructEnd();
                        break;
                    case TType.Map:
                        TMap map = prot.ReadMapBegin();
                        for (int i = 0; i < map.Count; i++) { Skip(prot, map.KeyType); Skip(prot, map.ValueType); }
                        prot.ReadMapEnd();
                        break;
                    case TType.Set:
                        TSet set = prot.ReadSetBegin();
                        for (int i = 0; i < set.Count; i++) Skip(prot, set.ElementType);
                        prot.ReadSetEnd();
                        break;
                    case TType.List:
                        TList list = prot.ReadListBegin();
                        for (int i = 0; i < list.Count; i++) Skip(prot, list.ElementType);
                        prot.ReadListEnd();
                        break;
                    default:
                        throw new TProtocolException(TProtocolException.INVALID_DATA, "Cannot skip type " + (int)type);
                }
            }
            finally
            {
                prot.DecrementRecursionDepth();
            }
        }
    }
}
