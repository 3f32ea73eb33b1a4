/*
 * Tests CdRestUtils against an HttpListener server running in the same process on a free loopback
 * port. xUnit makes a new instance for each test, so every test gets its own server and request
 * list, closed by Dispose. Serve records each request path. It answers /token only when the body
 * names user me, echoes the Authorization header and body at /apis/v1/echo/, and returns an
 * unrelated JSON shape at /apis/v1/notjson/. Anything else gets 500 with an empty body.
 */
using Melnevan.NetStandard.Communications.Rest;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Melnevan.Tests
{
    public class CdRestUtilsTests : IDisposable
    {
        public class Answer { public string Auth { get; set; } public string Body { get; set; } }

        readonly HttpListener listener = new HttpListener();
        readonly string baseUrl;
        readonly List<string> requests = new List<string>();

        public CdRestUtilsTests()
        {
            // Binding to port 0 lets the system pick a free port; the probe is stopped so
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            baseUrl = $"http://127.0.0.1:{port}";
            // HttpListener prefixes must end with a slash.
            listener.Prefixes.Add(baseUrl + "/");
            listener.Start();
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // Once Dispose closes the listener, GetContextAsync throws and the loop ends.
                try { ctx = await listener.GetContextAsync(); } catch { return; }
                string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                string path = ctx.Request.Url.AbsolutePath;
                // Serve runs on a pool thread while the tests run elsewhere, so adds to the list
                // take its lock.
                lock (requests) requests.Add(path);
                string auth = ctx.Request.Headers["Authorization"];
                string answer;
                // The echo body has its double quotes turned into single quotes so it stays a
                // valid JSON string. For example, a posted [1,2] has no quotes and comes back
                // unchanged.
                if (path == "/token")
                    answer = body.Contains("\"Usr\":\"me\"") ? "{\"Data\":\"tok-1\",\"ExpDate\":\"2099-01-01T00:00:00\"}" : null;
                else if (path == "/apis/v1/echo/")
                    answer = "{\"Auth\":" + (auth == null ? "null" : "\"" + auth + "\"") + ",\"Body\":" + (body == "" ? "null" : "\"" + body.Replace("\"", "'") + "\"") + "}";
                else if (path == "/apis/v1/notjson/")
                    answer = "{\"Id\":7,\"SupportId\":42,\"Msg\":\"bad\", \"Auth\":[1]}";
                else answer = null;
                // A null answer means 500 with an empty body.
                ctx.Response.StatusCode = answer == null ? 500 : 200;
                var bytes = Encoding.UTF8.GetBytes(answer ?? "");
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose() => listener.Close();

        /// <summary>
        /// The server checks only Usr when it hands out a token.
        /// </summary>
        CdRestUtils Client() => new CdRestUtils(baseUrl, new CdToken { Usr = "me", Pwd = "pw" });

        [Fact]
        public async Task GetAndPostFetchTheTokenFirstAndSendItAsBearer()
        {
            var rest = Client();
            var got = await rest.HttpGet<Answer>("echo/");
            Assert.Equal("Bearer tok-1", got.Auth);
            var posted = await rest.HttpPost<int[], Answer>("echo/", new[] { 1, 2 });
            Assert.Equal("Bearer tok-1", posted.Auth);
            Assert.Equal("[1,2]", posted.Body);
            // One /token request ahead of two echo calls shows that the token is fetched once and
            // reused, and that "echo/" is sent under /apis/v1/.
            Assert.Equal(new[] { "/token", "/apis/v1/echo/", "/apis/v1/echo/" }, requests);
        }

        [Fact]
        public async Task NoTokenSendsNoHeaderAndAsksNoToken()
        {
            var got = await Client().HttpGet<Answer>("echo/", UseToken.None);
            Assert.Null(got.Auth);
            Assert.DoesNotContain("/token", requests);
        }

        [Fact]
        public async Task ErrorStatusAndForeignBodiesRaise()
        {
            // A 500 reply must surface as a plain Exception whose message names the status.
            var ex = await Assert.ThrowsAsync<Exception>(() => Client().HttpGet<Answer>("missing/"));
            Assert.Contains("InternalServerError", ex.Message);
            // The notjson body has an array where Answer expects a string, and the test expects a
            // CdRestResException carrying its Id and Msg.
            var res = await Assert.ThrowsAsync<CdRestResException>(() => Client().HttpGet<Answer>("notjson/"));
            Assert.Equal(7, res.Id);
            Assert.Equal("bad", res.Msg);
            // User other gets a 500 from /token, so the GET must throw before it reaches echo/.
            var badToken = new CdRestUtils(baseUrl, new CdToken { Usr = "other" });
            await Assert.ThrowsAsync<Exception>(() => badToken.HttpGet<Answer>("echo/"));
        }
    }
}
