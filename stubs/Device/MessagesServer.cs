// Stand-in for the announcements server: serves, on 127.0.0.1, the messages file that the
// REACTION_MESSAGES setting names (nothing without it); the device's network sends the code's
// fixed announcements URL there.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace StandIn
{
    public static class MessagesServer
    {
        public const string Address = "https://messages.example/";
        static HttpListener listener;

        public static void Start()
        {
            if (listener != null)
                return;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Requests for the announcements address go to this local listener, with path and
            // query kept, in place of the remote host.
            WebRequest.RegisterPrefix(Address, new Redirect("http://127.0.0.1:" + port + "/"));
            Task.Run(Serve);
        }

        static async Task Serve()
        {
            while (true)
            {
                var context = await listener.GetContextAsync();
                string file = Environment.GetEnvironmentVariable("REACTION_MESSAGES");
                using (var response = context.Response)
                {
                    if (string.IsNullOrEmpty(file) || !File.Exists(file))
                    {
                        response.StatusCode = 404;
                        continue;
                    }
                    byte[] body = Encoding.UTF8.GetBytes(File.ReadAllText(file));
                    response.ContentType = "text/plain; charset=utf-8";
                    await response.OutputStream.WriteAsync(body, 0, body.Length);
                }
            }
        }

        class Redirect : IWebRequestCreate
        {
            readonly string local;

            public Redirect(string local) { this.local = local; }

            public WebRequest Create(Uri uri) { return WebRequest.CreateHttp(local + uri.PathAndQuery.TrimStart('/')); }
        }
    }
}
