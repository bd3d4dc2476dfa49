/*
 * Runs GoogleFonts against LocalFontServer, a collection fixture: a single instance serves every
 * test in the "Text" collection, so request counts, failure counters and the cache folder are
 * shared, and each test reads its own font path. The tests check which bytes and cache file name a
 * family gives, that a second read reuses the font, that a cached file is used while the server is
 * stopped, and how many requests the retry setting leads to.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Jallador.Rendering.Text;
using Xunit;

namespace Tests
{
    // A font host on 127.0.0.1 that downloads are pointed at (DOWNLOADS_BASE_ADDRESS), with its own cache folder.
    // Serves "font <path>" for every path, answers 503 while a path has failures left, and counts requests.
    public sealed class LocalFontServer : IDisposable
    {
        /// <summary>
        /// Counts every request per URL path, failed ones included.
        /// </summary>
        public readonly ConcurrentDictionary<string, int> Requests = new ConcurrentDictionary<string, int>();
        /// <summary>
        /// Tests set a count before a read; each request for that path uses one up and gets a 503.
        /// </summary>
        public readonly ConcurrentDictionary<string, int> FailuresLeft = new ConcurrentDictionary<string, int>();
        readonly string prefix;
        HttpListener listener;

        public LocalFontServer()
        {
            // Port 0 picks a free port, which is freed again so HttpListener can take it under the
            // prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            prefix = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            Environment.SetEnvironmentVariable("DOWNLOADS_BASE_ADDRESS", prefix);
            // A fresh cache folder per fixture means no file from an earlier run can satisfy a
            // read.
            GoogleFonts.cacheFolder = Path.Combine(Path.GetTempPath(), "TextTests-" + Guid.NewGuid().ToString("N"));
            Start();
        }

        /// <summary>
        /// The body names the path, so a test can tell which URL a font came from.
        /// </summary>
        public static byte[] Served(string path) => Encoding.UTF8.GetBytes("font " + path);

        public void Start()
        {
            // Stop closes the listener, so each Start builds a new one on the same prefix.
            var l = listener = new HttpListener();
            l.Prefixes.Add(prefix);
            l.Start();
            // A background thread, answering one request at a time, that does not keep the test
            // process alive; closing the listener makes GetContext throw one of the caught
            // exceptions and the thread ends.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = l.GetContext();
                        var path = context.Request.Url.AbsolutePath;
                        Requests.AddOrUpdate(path, 1, (_, n) => n + 1);
                        if (FailuresLeft.TryGetValue(path, out var left) && left > 0)
                        {
                            FailuresLeft[path] = left - 1;
                            context.Response.StatusCode = 503;
                        }
                        else context.Response.OutputStream.Write(Served(path));
                        context.Response.Close();
                    }
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop() => listener.Close();

        public void Dispose()
        {
            listener.Close();
            // The cache folder goes away once the whole collection has finished.
            if (Directory.Exists(GoogleFonts.cacheFolder)) Directory.Delete(GoogleFonts.cacheFolder, true);
        }
    }

    [CollectionDefinition("Text")]
    public class TextCollection : ICollectionFixture<LocalFontServer> { }

    [Collection("Text")]
    public class TextTests
    {
        readonly LocalFontServer server;

        public TextTests(LocalFontServer server) { this.server = server; }

        [Fact]
        public void WorkingFamilyGivesTheServedFont()
        {
            var font = GoogleFonts.MPLUS2.Regular;
            Assert.Equal(LocalFontServer.Served("/s/mplus2/v6/7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwOa6VxlqHrzNgAw.ttf"), font.Bytes);
            Assert.Equal(Path.Combine(GoogleFonts.cacheFolder, "7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwOa6VxlqHrzNgAw.ttf"), font.FileName);
        }

        [Fact]
        public void FormerlyUninitialisedFamilyGivesTheServedFont()
        {
            Assert.Equal(LocalFontServer.Served("/s/kadwa/v10/rnCr-x5V0g7ipix7auM-mHnOSOuk.ttf"), GoogleFonts.Kadwa.Weight700.Bytes);
        }

        [Fact]
        public void FormerlyNullFamilyGivesTheServedFont()
        {
            Assert.Equal(LocalFontServer.Served("/s/varta/v17/Qw3AZQpJHj_6LzHUngWbrFkDH1x9tD4EirE-9PGLfQ.ttf"), GoogleFonts.Varta.Regular.Bytes);
        }

        [Fact]
        public void SecondReadDoesNotDownloadAgain()
        {
            // The same object twice and a single request show that the second read is served from
            // memory.
            Assert.Same(GoogleFonts.Kameron.Regular, GoogleFonts.Kameron.Regular);
            Assert.Equal(1, server.Requests["/s/kameron/v15/vm82dR7vXErQxuznsL4wL-XIYH8.ttf"]);
        }

        [Fact]
        public void CachedFileIsUsedWithTheServerDown()
        {
            // The file takes the name a download would be saved under, and with the server stopped
            // only that file can satisfy the read; finally restarts the server for the other
            // tests.
            Directory.CreateDirectory(GoogleFonts.cacheFolder);
            File.WriteAllText(Path.Combine(GoogleFonts.cacheFolder, "7r3GqXNgp8wxdOdOr4wi2aZg-ug.ttf"), "cached trirong");
            server.Stop();
            try
            {
                Assert.Equal("cached trirong", Encoding.UTF8.GetString(GoogleFonts.Trirong.Regular.Bytes));
            }
            finally
            {
                server.Start();
            }
        }

        [Fact]
        public void FailedDownloadIsRetriedRetryCountTimesThenFails()
        {
            const string path = "/s/montserrat/v25/JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCvC70w-Y3tcoqK5.ttf";
            // 100 failures outlast every attempt: RetryCount 2 means one try plus two retries, 3
            // requests, then the 503 surfaces and no cache file is written.
            server.FailuresLeft[path] = 100;
            Downloads.HttpSettings.RetryCount = 2;
            try
            {
                var error = Assert.Throws<HttpRequestException>(() => GoogleFonts.Montserrat.Weight900);
                Assert.Equal(HttpStatusCode.ServiceUnavailable, error.StatusCode);
                Assert.Equal(3, server.Requests[path]);
                Assert.False(File.Exists(Path.Combine(GoogleFonts.cacheFolder, "JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCvC70w-Y3tcoqK5.ttf")));
            }
            finally
            {
                // RetryCount is a static setting, so it is set back to 0 for the other tests.
                Downloads.HttpSettings.RetryCount = 0;
            }
        }

        [Fact]
        public void RetryAfterAFailedDownloadGivesTheFont()
        {
            const string path = "/s/montez/v18/845ZNMk5GoGIX8lm1LDeSd-R_g.ttf";
            // One failure and RetryCount 1 give a failed request, a retry that succeeds and 2
            // requests in all.
            server.FailuresLeft[path] = 1;
            Downloads.HttpSettings.RetryCount = 1;
            try
            {
                Assert.Equal(LocalFontServer.Served(path), GoogleFonts.Montez.Regular.Bytes);
                Assert.Equal(2, server.Requests[path]);
            }
            finally
            {
                Downloads.HttpSettings.RetryCount = 0;
            }
        }
    }
}
