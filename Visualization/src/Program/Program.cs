/*
 * Builds an OpenGL window whose scene graph is rebuilt from reactive shader and draw settings,
 * renders the slice plane once into an offscreen texture to report its brightest value, and serves
 * a small HTTP page whose POST requests replace fields of UI.Model.state. The server task starts
 * before the window runs and shares OctViewer.HtmlAssets.CancelSource with main: cancelling it
 * after the window closes stops the listener, which ends the request loop so main can wait for it.
 * WithField never mutates a state; it builds a new one by reflection.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;
using Jallador.Base;
using Jallador.Base.Incremental;
using Jallador.SceneGraph;
using Jallador.Application.Slim;
using Visualization;
using static Visualization.OCTVolume;

namespace Program
{
    public static class Program
    {
        internal static void RenderSliceAndReportMaxPixel(OpenGlApplication app, IBackendTexture arbcolor, IFramebufferSignature arbsignature, IFramebuffer arbfbo, Unit unitVar0)
        {
            // The render task and clear are compiled on each call; the clear must run first so the
            // texture holds only this frame's slice.
            var task = app.Runtime.CompileRender(arbsignature, BackendConfigurationModule.Default, OCTSlicePlane.arbPlaneTexSg);
            var clear = app.Runtime.CompileClear(arbsignature, new ConstantMod<C4f>(new C4f(0.0, 0.0, 0.0, 0.0)), new ConstantMod<double>(0.0));

            // Render Stuff

            clear.Run(null, OutputDescriptionModule.ofFramebuffer(arbfbo));
            task.Run(null, OutputDescriptionModule.ofFramebuffer(arbfbo));

            // Print arbColor

            var pi = new PixImage<float>(Jallador.Base.Col.Format.RGBA, new V2i(512,512));
            // Downloads mip level 0, slice 0 into a buffer that must match the 512x512 texture
            // made in main.
            app.Runtime.Download(arbcolor, 0, 0, pi);
            pi.SaveAsImage("currentslice.jpg");

            // Max runs over every RGBA float, alpha included; if nothing is drawn the result is 0,
            // because the clear sets all four channels to 0.
            float maxval = pi.Volume.Data.Max();
            Console.WriteLine("max pixel " + maxval.ToString("F6", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Loads the data from the working directory, serves the page on localhost (port argv[0],
        /// else 4321), renders the slice plane once and runs the window until it closes.
        /// </summary>
        [EntryPoint]
        public static int main(string[] argv)
        {
            var app = new OpenGlApplication();
            var win = app.CreateSimpleRenderWindow();
            Console.WriteLine("{0} volumes loaded", OCTTexture.volumeTextures.Length);

            // Turns the plane's rotation transform into its forward matrix so it can be passed on
            // as an M44d.
            var sliceRotation = ModModule.map(FSharpFunc<Trafo3d, M44d>.FromConverter(t => t.Forward), OCTSlicePlane.PlaneRotationTrafo);
            var conf = new OCTVolumeConfig(win, app.Runtime, OCTSlicePlane.arbPlaneNormal, sliceRotation, OCTSlicePlane.arbPlaneTrans, OCTSlicePlane.arbPlaneSize, ModModule.constant(new V4d(V3d.III, 1.0)), OCTSlicePlane.arbPlaneOpacity, OCTSlicePlane.ScaledQuad);
            // The shader stages are chosen anew whenever the shader type or a draw flag changes.
            var mode = ModModule.map2(FSharpFunc<UI.Model.ShaderType, FSharpFunc<bool, Tuple<UI.Model.ShaderType, bool>>>.FromConverter(st => FSharpFunc<bool, Tuple<UI.Model.ShaderType, bool>>.FromConverter(df => Tuple.Create(st, df))), shaderType, drawFluid);
            var flags = ModModule.map2(FSharpFunc<bool, FSharpFunc<bool, Tuple<bool, bool>>>.FromConverter(ds => FSharpFunc<bool, Tuple<bool, bool>>.FromConverter(dp => Tuple.Create(ds, dp))), drawShadows, drawSlicePlane);
            // The four settings are paired two by two because map2 joins only two inputs;
            // DynamicNode swaps in a newly built volume scene graph whenever either pair changes.
            var sg = new Sg.DynamicNode(ModModule.map2(FSharpFunc<Tuple<UI.Model.ShaderType, bool>, FSharpFunc<Tuple<bool, bool>, ISg>>.FromConverter(m => FSharpFunc<Tuple<bool, bool>, ISg>.FromConverter(f =>
                octVolumeSg(conf, volShaders(m.Item1, m.Item2, f.Item1, f.Item2)))), mode, flags));
            win.RenderTask = app.Runtime.CompileRender(win.FramebufferSignature, BackendConfigurationModule.Default, sg);

            OCTTexture.keyCallbacks(win);
            OCTVolume.keyCallbacks(win);
            UI.View.keyCallBacks(win);

            // A first argument that is not an integer makes int.Parse throw here, before any
            // window work is done.
            int port = argv.Length > 0 ? int.Parse(argv[0]) : 4321;
            var server = Serve(port);

            var arbsignature = app.Runtime.CreateFramebufferSignature();
            var arbcolor = app.Runtime.CreateTexture(new V2i(512, 512));
            var arbfbo = app.Runtime.CreateFramebuffer(arbsignature, arbcolor);
            // Runs once before the window loop, so only the initial slice position is reported.
            RenderSliceAndReportMaxPixel(app, arbcolor, arbsignature, arbfbo, null);

            win.Run();
            // Cancelling fires the registered listener.Stop, so the blocked GetContext throws and
            // the loop returns; Wait then blocks until that has happened.
            OctViewer.HtmlAssets.CancelSource.Cancel();
            server.Wait();
            return 0;
        }

        public static int Main(string[] argv) => main(argv);

        /// <summary>
        /// GET gives the page; POST /set?name=FIELD&amp;value=V sets that field of UI.Model.state
        /// and passes the state on with View.update().
        /// </summary>
        internal static Task Serve(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            OctViewer.HtmlAssets.CancelSource.Token.Register(listener.Stop);
            Console.WriteLine("page on http://localhost:{0}/", port);
            return Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException) { return; }
                    // Catches a request that was accepted just as cancellation began, so no reply
                    // is written after shutdown.
                    if (OctViewer.HtmlAssets.CancelSource.IsCancellationRequested) return;
                    string body = "ok";
                    if (ctx.Request.HttpMethod == "POST")
                    {
                        // A number field left empty on the page sends no number: the state stays.
                        try { UI.Model.state = WithField(UI.Model.state, ctx.Request.QueryString["name"], ctx.Request.QueryString["value"]); }
                        catch (FormatException) { body = "not a value"; ctx.Response.StatusCode = 400; }
                        // Runs even after a 400, so the view is refreshed with the unchanged
                        // state.
                        UI.View.update();
                    }
                    else
                    {
                        body = UI.View.index;
                        ctx.Response.ContentType = "text/html; charset=utf-8";
                    }
                    // Disposing the writer closes the output stream, which ends the response;
                    // requests are handled one at a time on this single task.
                    using (var w = new StreamWriter(ctx.Response.OutputStream)) w.Write(body);
                }
            });
        }

        /// <summary>The state with the named field set from the page's text.</summary>
        internal static UI.Model.State WithField(UI.Model.State s, string name, string value)
        {
            // Assumes the first constructor's parameter names equal State's property names; an
            // unknown name copies every field unchanged.
            var ctor = typeof(UI.Model.State).GetConstructors()[0];
            // A ShaderType value is looked up as a static property of that name; other types use
            // an invariant-culture conversion, so value=0.5 sets a double field to 0.5, while
            // value=abc throws the FormatException that Serve turns into a 400.
            var args = ctor.GetParameters().Select(p => p.Name != name ? typeof(UI.Model.State).GetProperty(p.Name).GetValue(s)
                : p.ParameterType == typeof(UI.Model.ShaderType) ? typeof(UI.Model.ShaderType).GetProperty(value).GetValue(null)
                : Convert.ChangeType(value, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            return (UI.Model.State)ctor.Invoke(args);
        }
    }
}
