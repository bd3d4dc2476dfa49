using System;
using System.Globalization;
using System.Linq;
using Microsoft.FSharp.Core;
using Jallador.Base;
using Jallador.Base.Incremental;
using Jallador.SceneGraph;
using Jallador.Application.Slim;
using Visualization;

namespace Program
{
    public static class Program
    {
        internal static void RenderSliceAndReportMaxPixel(OpenGlApplication app, IBackendTexture arbcolor, IFramebufferSignature arbsignature, IFramebuffer arbfbo, Unit unitVar0)
        {
            var task = app.Runtime.CompileRender(arbsignature, BackendConfigurationModule.Default, OCTSlicePlane.arbPlaneTexSg);
            var clear = app.Runtime.CompileClear(arbsignature, new ConstantMod<C4f>(new C4f(0.0, 0.0, 0.0, 0.0)), new ConstantMod<double>(0.0));

            // Render Stuff

            clear.Run(null, OutputDescriptionModule.ofFramebuffer(arbfbo));
            // Clearing first makes pixels the plane doesn't cover read as zero rather than
            // leftover content.
            task.Run(null, OutputDescriptionModule.ofFramebuffer(arbfbo));

            // Print arbColor

            var pi = new PixImage<float>(Jallador.Base.Col.Format.RGBA, new V2i(512,512));
            // Reads mip level 0, slice 0 into a fixed 512x512 RGBA image.
            app.Runtime.Download(arbcolor, 0, 0, pi);
            pi.SaveAsImage("currentslice.jpg");

            // The maximum spans every channel of every pixel, alpha included, so opaque pixels can
            // dominate it.
            float maxval = pi.Volume.Data.Max();
            Console.WriteLine("max pixel " + maxval.ToString("F6", CultureInfo.InvariantCulture));
        }
    }
}
