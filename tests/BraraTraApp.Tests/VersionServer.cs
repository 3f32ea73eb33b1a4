using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

// The app asks the API for a token and then for the app version check before anything else; this
// answers those two on 127.0.0.1 ("no updates"), and 404 to the rest.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BraraTraApp.Tests
{
    sealed class VersionServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        public string BaseUrl { get; }

        public VersionServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            BaseUrl = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                var context = await listener.GetContextAsync();
                var path = context.Request.Url.AbsolutePath;
                string body = path == "/token" ? "{\"Data\":\"t\",\"ExpDate\":\"2099-01-01T00:00:00\"}"
                    : path.StartsWith("/apis/v1/appVer/") ? "{\"Id\":1,\"Data\":0}"
                    : null;
                context.Response.StatusCode = body == null ? 404 : 200;
                var bytes = Encoding.UTF8.GetBytes(body ?? "");
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}
