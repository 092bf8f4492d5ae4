// Stand-in for the Thrift runtime library: transports (base, memory buffer, stream) and their exception.
using System;
using System.IO;

namespace Thrift.Transport
{
    public class TTransportException : TException
    {
        public enum ExceptionType { Unknown, NotOpen, AlreadyOpen, TimedOut, EndOfFile, Interrupted }

        public TTransportException() { }
        public TTransportException(string message) : base(message) { }
        public TTransportException(ExceptionType type, string message) : base(message) { Type = type; }
        public TTransportException(ExceptionType type, string message, Exception inner) : base(message, inner) { Type = type; }

        public ExceptionType Type { get; private set; }
    }

    public abstract class TTransport : IDisposable
    {
        public abstract bool IsOpen { get; }
        public abstract void Open();
        public abstract void Close();
        public abstract int Read(byte[] buf, int off, int len);

        public int ReadAll(byte[] buf, int off, int len)
        {
            int got = 0;
            while (got < len)
            {
                int n = Read(buf, off + got, len - got);
                if (n <= 0)
                    throw new TTransportException(TTransportException.ExceptionType.EndOfFile,
                        "Cannot read " + len + " bytes: only " + got + " left");
                got += n;
            }
            return got;
        }

        public virtual void Write(byte[] buf) { Write(buf, 0, buf.Length); }
        public abstract void Write(byte[] buf, int off, int len);
        public virtual void Flush() { }
        public void Dispose() { Close(); }
    }

    public class TMemoryBuffer : TTransport
    {
        private readonly MemoryStream data;
        private long readPos;

        public TMemoryBuffer() { data = new MemoryStream(); }

        public TMemoryBuffer(byte[] buf)
        {
            data = new MemoryStream();
            data.Write(buf, 0, buf.Length);
        }

        public override bool IsOpen { get { return true; } }
        public override void Open() { }
        public override void Close() { }

        public override int Read(byte[] buf, int off, int len)
        {
            data.Position = readPos;
            int n = data.Read(buf, off, len);
            readPos += n;
            return n;
        }

        public override void Write(byte[] buf, int off, int len)
        {
            data.Position = data.Length;
            data.Write(buf, off, len);
        }

        // All bytes held: the initial ones and those written since.
        public byte[] GetBuffer() { return data.ToArray(); }
    }

    public class TStreamTransport : TTransport
    {
        public TStreamTransport(Stream inputStream, Stream outputStream)
        {
            InputStream = inputStream;
            OutputStream = outputStream;
        }

        public Stream InputStream { get; private set; }
        public Stream OutputStream { get; private set; }
        public override bool IsOpen { get { return InputStream != null || OutputStream != null; } }
        public override void Open() { }

        public override void Close()
        {
            if (InputStream != null) InputStream.Dispose();
            if (OutputStream != null && OutputStream != InputStream) OutputStream.Dispose();
            InputStream = null;
            OutputStream = null;
        }

        public override int Read(byte[] buf, int off, int len)
        {
            if (InputStream == null)
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, "No input stream");
            return InputStream.Read(buf, off, len);
        }

        public override void Write(byte[] buf, int off, int len)
        {
            if (OutputStream == null)
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, "No output stream");
            OutputStream.Write(buf, off, len);
        }

        public override void Flush()
        {
            if (OutputStream == null)
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, "No output stream");
            OutputStream.Flush();
        }
    }
}
