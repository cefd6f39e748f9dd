/*
 * Tests MyHttpClient and ServerControl against a real HttpListener on a free loopback port, one
 * per test. The constructor starts a loop on a worker thread that hands each request to the reply
 * field, which the test sets, then closes the response; closing the listener in Dispose makes
 * GetContextAsync throw and ends the loop. Requests run on their own threads, so each test waits
 * with Wait, which runs frames until its condition holds, and the callbacks are expected on the
 * frame loop's thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CI.HttpClient;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>MyHttpClient and ServerControl against an HTTP server on 127.0.0.1 that each test starts.</summary>
    public class HttpTests : EngineTest
    {
        readonly HttpListener server = new HttpListener();
        readonly string url;
        /// <summary>
        /// Set by each test before its requests; volatile because the server loop reads it on
        /// another thread.
        /// </summary>
        volatile Action<HttpListenerContext> reply;

        public HttpTests()
        {
            url = "http://127.0.0.1:" + FreePort() + "/";
            server.Prefixes.Add(url);
            server.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    HttpListenerContext c;
                    try { c = await server.GetContextAsync(); } catch (Exception) { return; }
                    reply(c);
                    // Closing the response after the reply ends the body, so the client's request
                    // completes.
                    c.Response.Close();
                }
            });
        }

        public override void Dispose()
        {
            server.Close();
            AppConst.DevelopMode = false;
            base.Dispose();
        }

        /// <summary>
        /// Port 0 makes the system pick an unused port; it is read and released so the listener, or
        /// a test wanting a refused connection, can use it.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static void Send(HttpListenerContext c, int status, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            // The status is set before any body byte is written, since writing the body starts
            // sending the response.
            c.Response.StatusCode = status;
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        static string Body(HttpListenerContext c) { return new StreamReader(c.Request.InputStream).ReadToEnd(); }

        /// <summary>Runs frames while the real requests go on, until the condition holds.</summary>
        static bool Wait(Func<bool> condition) { return Engine.RunUntil(() => { Thread.Sleep(5); return condition(); }); }

        [Fact]
        public void GetAndPostGiveTheServersReplyOnTheFrameLoop()
        {
            reply = c => Send(c, 200, c.Request.HttpMethod + ":" + c.Request.ContentType + ":" + Body(c));
            var got = new List<string>();
            // The thread id is kept so each callback records whether it ran on the test's own
            // thread, the one that runs the frames.
            int thread = Thread.CurrentThread.ManagedThreadId;
            Action<string, string> hander = (err, text) => got.Add(err + "|" + text + "|" + (Thread.CurrentThread.ManagedThreadId == thread));
            MyHttpClient.Get(url + "a", hander);
            MyHttpClient.Post(url + "b", new StringContent("{\"n\":1}", "application/json"), hander);
            Assert.True(Wait(() => got.Count == 2));
            // A GET has no content type and no body, so the server echoes "GET::"; the POST's
            // StringContent adds charset=utf-8 to its media type. err is empty on success.
            Assert.Contains("|GET::|True", got);
            Assert.Contains("|POST:application/json; charset=utf-8:{\"n\":1}|True", got);
        }

        [Fact]
        public void AnErrorStatusGivesTheBodysErrorFieldElseTheReasonAndAFailedUploadIsReported()
        {
            // Every path answers 500. err is the body's error field when the JSON has one, else
            // the status reason; text is the body unchanged, and the failed upload is reported
            // with progress 0.
            var bodies = new Dictionary<string, string> { { "/field", "{\"error\":\"no such user\"}" }, { "/none", "{}" }, { "/page", "<html>oops</html>" }, { "/empty", "" }, { "/up", "" } };
            reply = c => Send(c, 500, bodies[c.Request.Url.AbsolutePath]);
            var got = new List<string>();
            MyHttpClient.Get(url + "field", (err, text) => got.Add(err + "|" + text));
            MyHttpClient.Post(url + "none", new StringContent("x"), 5000, (err, text) => got.Add(err + "|" + text));
            MyHttpClient.Get(url + "page", (err, text) => got.Add(err + "|" + text));
            MyHttpClient.Post(url + "empty", new StringContent("x"), (err, text) => got.Add(err + "|" + text));
            MyHttpClient.UploadFile(url + "up", new MultipartFormDataContent(), (err, p) => { if (err != "") got.Add(err + "|" + p); });
            Assert.True(Wait(() => got.Count == 5));
            Assert.Contains("no such user|{\"error\":\"no such user\"}", got);
            Assert.Contains("Internal Server Error|{}", got);
            Assert.Contains("Internal Server Error|<html>oops</html>", got);
            Assert.Contains("Internal Server Error|", got);
            Assert.Contains("Internal Server Error|0", got);
        }

        [Fact]
        public void ARefusedConnectionGivesTheExceptionsMessage()
        {
            string error = null, text = null;
            // FreePort's port has no listener, so the connection is refused; err is the
            // exception's message and text is "{}".
            MyHttpClient.Get("http://127.0.0.1:" + FreePort() + "/", (e, t) => { error = e; text = t; });
            Assert.True(Wait(() => error != null));
            Assert.Contains("refused", error);
            Assert.Equal("{}", text);
        }

        [Fact]
        public void ADownloadReportsProgressThenTheBytesAt100()
        {
            // 100,000 seeded random bytes sent with a Content-Length; progress comes more than
            // twice in rising order, with null data until the call at 100, which carries the whole
            // file.
            byte[] file = new byte[100000];
            new System.Random(1).NextBytes(file);
            reply = c => { c.Response.ContentLength64 = file.Length; c.Response.OutputStream.Write(file, 0, file.Length); };
            var progress = new List<int>();
            var bytes = new List<byte[]>();
            MyHttpClient.DownloadFile(url + "f.bin", (err, p, data) => { Assert.Equal("", err); progress.Add(p); bytes.Add(data); });
            Assert.True(Wait(() => progress.Contains(100)));
            Assert.True(progress.Count > 2);
            Assert.Equal(progress.OrderBy(p => p), progress);
            Assert.All(bytes.Take(bytes.Count - 1), Assert.Null);
            Assert.Equal(file, bytes.Last());
        }

        [Fact]
        public void AnUploadSendsTheFormAndReportsProgress()
        {
            string received = null;
            reply = c => { received = c.Request.ContentType + "\n" + Body(c); Send(c, 200, "{}"); };
            var form = new MultipartFormDataContent();
            // A 30,000-character field makes the upload long enough for several progress reports;
            // the server keeps the content type and raw body to check the boundary and the part's
            // headers.
            form.Add(new StringContent(new string('x', 30000)), "file", "a.txt");
            var progress = new List<int>();
            MyHttpClient.UploadFile(url + "up", form, (err, p) => { Assert.Equal("", err); progress.Add(p); });
            Assert.True(Wait(() => progress.Contains(100) && received != null));
            Assert.True(progress.Count > 2);
            Assert.Equal(progress.OrderBy(p => p), progress);
            Assert.StartsWith("multipart/form-data; boundary=", received);
            Assert.Contains("Content-Disposition: form-data; name=\"file\"; filename=\"a.txt\"\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n" + new string('x', 30000) + "\r\n", received);
        }

        [Fact]
        public void AnHttpsUrlWithARegisteredNameLoadsTheShippedCertificate()
        {
            AppConst.DevelopMode = true;
            MyHttpClient.AddHttpsName("127.0.0.1");
            string error = null;
            // The server speaks plain HTTP, so the TLS handshake fails after the certificate is loaded.
            MyHttpClient.Get(url.Replace("http:", "https:"), (e, t) => error = e);
            Assert.True(Wait(() => error != null));
            Assert.NotEqual("", error);
        }

        [Theory]
        [InlineData(200, "0", 30, 50, 70)]
        [InlineData(200, "1", 5, 5, 5)]
        [InlineData(500, "0", 5, 5, 5)]
        public void ServerInfoSetsTheAdRatesFromARepliedResult0(int status, string result, int video, int interstitial, int banner)
        {
            // All three rates start at 5. Only a 200 reply whose result is "0" applies the
            // SwitchControl values 30, 50 and 70; result "1" or a 500 leaves them at 5.
            // m_ServerInfo is set for any 200 reply, whatever its result.
            ADStrategy.videoProNum = ADStrategy.interstitialProNum = ADStrategy.BannerProNum = 5;
            string query = null;
            reply = c =>
            {
                query = c.Request.Url.Query;
                Send(c, status, "{\"result\":\"" + result + "\",\"SwitchControl\":{\"RewardVideo\":\"30\",\"Interstitial\":\"50\",\"Banner\":\"70\"}}");
            };
            var control = new GameObject("ServerControl").AddComponent<ServerControl>();
            control.enabled = false; // no Start: its request would go to the game's server
            bool done = false;
            // RequestServer runs inside Then, which sets done after it finishes; its query must
            // reach the server unchanged as ?env=PRD.
            control.StartCoroutine(Then(control.RequestServer(url + "getcontrol.php?env=PRD"), () => done = true));
            Assert.True(Wait(() => done));
            Assert.Equal("?env=PRD", query);
            Assert.Equal(status == 200, control.m_ServerInfo != null);
            Assert.Equal(new[] { video, interstitial, banner }, new[] { ADStrategy.videoProNum, ADStrategy.interstitialProNum, ADStrategy.BannerProNum });
        }

        /// <summary>
        /// Yielding an IEnumerator from a coroutine waits for that nested routine to finish before
        /// going on.
        /// </summary>
        static IEnumerator Then(IEnumerator routine, Action done)
        {
            yield return routine;
            done();
        }
    }
}
