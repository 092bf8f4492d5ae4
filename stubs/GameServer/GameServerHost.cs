// Stands in for the game server's HTTP front: POST bodies run through BelberenService.Processor with TBinaryProtocol, on loopback.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Jalrivik.Belberen;
using Thrift.Protocol;
using Thrift.Transport;

namespace GameServer
{
    public sealed class GameServerHost : IDisposable
    {
        readonly HttpListener listener;

        public string Endpoint { get; private set; }
        public int Port { get; private set; }
        public BelberenHandler Handler { get; private set; }

        GameServerHost(HttpListener listener, int port, BelberenHandler handler)
        {
            this.listener = listener;
            Port = port;
            Endpoint = "http://127.0.0.1:" + port + "/";
            Handler = handler;
        }

        // port 0 picks a free loopback port.
        public static GameServerHost Start(int port = 0, BelberenHandler handler = null)
        {
            handler = handler ?? new BelberenHandler();
            for (int attempt = 0; ; attempt++)
            {
                int chosen = port != 0 ? port : FreePort();
                var listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + chosen + "/");
                try
                {
                    listener.Start();
                }
                catch (HttpListenerException)
                {
                    listener.Close();
                    if (port != 0 || attempt >= 5) throw;
                    continue;
                }
                var host = new GameServerHost(listener, chosen, handler);
                Task.Run(host.AcceptLoop);
                return host;
            }
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        async Task AcceptLoop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                _ = Task.Run(() => Serve(context));
            }
        }

        void Serve(HttpListenerContext context)
        {
            try
            {
                if (context.Request.HttpMethod != "POST")
                {
                    context.Response.StatusCode = 405;
                    return;
                }
                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                var input = new TMemoryBuffer(body.ToArray());
                var output = new TMemoryBuffer();
                lock (Handler.Sync)
                {
                    new BelberenService.Processor(Handler).Process(new TBinaryProtocol(input), new TBinaryProtocol(output));
                }
                byte[] reply = output.GetBuffer();
                context.Response.ContentType = "application/x-thrift";
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("GameServer: " + ex.Message);
                try { context.Response.StatusCode = 500; } catch (Exception) { }
            }
            finally
            {
                try { context.Response.Close(); } catch (Exception) { }
            }
        }

        public void Dispose()
        {
            try { listener.Stop(); } catch (Exception) { }
            listener.Close();
        }
    }
}
