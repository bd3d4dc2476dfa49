// Stand-in for the two Suave helpers the volume viewer calls (Suave is not served by any
// registry): a localhost web server over System.Net.HttpListener that tries its web parts in
// order, and a web part that serves an assembly's embedded resources.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Suave.Http;

namespace Suave.Http
{
    public sealed class HttpRequest
    {
        /// <summary>
        /// Here the method is a plain string and the body is a byte array called body, while
        /// Suave's request carries an HttpMethod value and keeps its body as rawForm.
        /// </summary>
        public HttpRequest(string method, string path, byte[] body) { this.method = method; this.path = path; this.body = body; }
        public string method { get; }
        public string path { get; }
        public byte[] body { get; }
    }

    public sealed class HttpContext
    {
        /// <summary>
        /// Here the status, content type and content sit on the context itself, and Respond builds
        /// a new context from them, while Suave keeps them in the context's response.
        /// </summary>
        public HttpContext(HttpRequest request, int status, string contentType, byte[] content)
        {
            this.request = request; this.status = status; this.contentType = contentType; this.content = content;
        }
        public HttpRequest request { get; }
        public int status { get; }
        public string contentType { get; }
        public byte[] content { get; }
        public HttpContext Respond(int status, string contentType, byte[] content) => new HttpContext(request, status, contentType, content);
    }
}

namespace Suave
{
    public static class WebPart
    {
        /// <summary>Serves http://localhost:port/ until disposed; the first part that answers a request wins, else 404.</summary>
        public static IDisposable startServerLocalhost(int port, FSharpList<FSharpFunc<HttpContext, FSharpAsync<FSharpOption<HttpContext>>>> parts)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();
            var loop = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Answer(context, parts));
                }
            }) { IsBackground = true };
            loop.Start();
            return new Server(listener, loop);
        }

        static void Answer(HttpListenerContext context, FSharpList<FSharpFunc<HttpContext, FSharpAsync<FSharpOption<HttpContext>>>> parts)
        {
            try
            {
                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                var request = new HttpContext(new HttpRequest(context.Request.HttpMethod, context.Request.Url.AbsolutePath, body.ToArray()), 404, "text/plain", new byte[0]);
                var answer = parts.Select(p => FSharpAsync.RunSynchronously(p.Invoke(request), null, null)).FirstOrDefault(r => r != null);
                var result = answer == null ? request : answer.Value;
                context.Response.StatusCode = result.status;
                context.Response.ContentType = result.contentType;
                context.Response.OutputStream.Write(result.content);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                context.Response.StatusCode = 500;
            }
            finally { context.Response.Close(); }
        }

        sealed class Server : IDisposable
        {
            readonly HttpListener listener; readonly Thread loop;
            public Server(HttpListener listener, Thread loop) { this.listener = listener; this.loop = loop; }
            public void Dispose() { listener.Close(); loop.Join(); }
        }
    }

    public static class Reflection
    {
        /// <summary>Answers GET /name with the assembly's embedded resource whose name ends with that name.</summary>
        public static FSharpFunc<HttpContext, FSharpAsync<FSharpOption<HttpContext>>> assemblyWebPart(Assembly assembly) =>
            FSharpFunc<HttpContext, FSharpAsync<FSharpOption<HttpContext>>>.FromConverter(ctx =>
            {
                var file = ctx.request.path.TrimStart('/').Replace('/', '.');
                var name = ctx.request.method != "GET" || file.Length == 0 ? null
                    : assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(file, StringComparison.OrdinalIgnoreCase));
                FSharpOption<HttpContext> result = null;
                if (name != null)
                {
                    var content = new MemoryStream();
                    assembly.GetManifestResourceStream(name).CopyTo(content);
                    var type = Path.GetExtension(name) switch { ".js" => "text/javascript", ".css" => "text/css", ".html" => "text/html", _ => "application/octet-stream" };
                    result = FSharpOption<HttpContext>.Some(ctx.Respond(200, type, content.ToArray()));
                }
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Return(result);
            });
    }
}
