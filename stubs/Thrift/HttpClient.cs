// Stand-in for the Thrift runtime library: the HTTP client transport (POST on Flush, reply read back).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Thrift.Transport
{
    public class THttpClient : TTransport
    {
        private readonly Uri uri;
        private MemoryStream outputStream = new MemoryStream();
        private MemoryStream inputStream;

        public THttpClient(Uri uri)
        {
            this.uri = uri;
            CustomHeaders = new Dictionary<string, string>();
        }

        // Milliseconds; 0 keeps the HttpClient defaults.
        public int ConnectTimeout { get; set; }
        public int ReadTimeout { get; set; }
        public IDictionary<string, string> CustomHeaders { get; set; }

        public override bool IsOpen { get { return true; } }
        public override void Open() { }

        public override void Close()
        {
            inputStream = null;
            outputStream = new MemoryStream();
        }

        public override int Read(byte[] buf, int off, int len)
        {
            if (inputStream == null)
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, "No reply to read: nothing was sent");
            return inputStream.Read(buf, off, len);
        }

        public override void Write(byte[] buf, int off, int len) { outputStream.Write(buf, off, len); }

        public override void Flush()
        {
            byte[] body = outputStream.ToArray();
            outputStream = new MemoryStream();
            if (body.Length == 0) return;
            try
            {
                inputStream = new MemoryStream(Send(body));
            }
            catch (TTransportException) { throw; }
            catch (OperationCanceledException e)
            {
                throw new TTransportException(TTransportException.ExceptionType.TimedOut, "HTTP request to " + uri + " timed out", e);
            }
            catch (HttpRequestException e)
            {
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, "Could not connect to " + uri + ": " + e.Message, e);
            }
            catch (IOException e)
            {
                throw new TTransportException(TTransportException.ExceptionType.Unknown, "HTTP request to " + uri + " failed: " + e.Message, e);
            }
        }

        private byte[] Send(byte[] body)
        {
            SocketsHttpHandler handler = new SocketsHttpHandler();
            if (ConnectTimeout > 0) handler.ConnectTimeout = TimeSpan.FromMilliseconds(ConnectTimeout);
            using (HttpClient client = new HttpClient(handler, true))
            {
                if (ReadTimeout > 0) client.Timeout = TimeSpan.FromMilliseconds(ReadTimeout);
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, uri);
                request.Content = new ByteArrayContent(body);
                request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-thrift");
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/x-thrift"));
                if (CustomHeaders != null)
                    foreach (KeyValuePair<string, string> h in CustomHeaders)
                        request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                using (HttpResponseMessage response = client.Send(request))
                {
                    if (!response.IsSuccessStatusCode)
                        throw new TTransportException(TTransportException.ExceptionType.Unknown,
                            "HTTP " + (int)response.StatusCode + " " + response.ReasonPhrase + " from " + uri);
                    MemoryStream ms = new MemoryStream();
                    using (Stream s = response.Content.ReadAsStream()) s.CopyTo(ms);
                    return ms.ToArray();
                }
            }
        }
    }
}
