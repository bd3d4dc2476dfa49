/*
 * Tests the OCT viewer: its program served over HTTP and driven by keys on stdin, loading a volume
 * from image slices, the transfer function texture, key handlers that change shared render values
 * and Model.state together, presets, the shader stage lists and the equality of its config type.
 * The constructor runs before each test and makes the temporary copy of the sample data the
 * working directory. Window wires all key callbacks to a small render window and presses 6, which
 * restores the initial state, so each key test starts from the same values whatever ran before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Jallador.Application;
using Jallador.Base;
using Jallador.SceneGraph;
using Microsoft.FSharp.Quotations;
using UI;
using Visualization;
using Xunit;

// The OCT viewer keeps its data, cells and state in statics loaded from the working directory,
// so its tests share one class (run one after another) and a copy of the sample data.
public class OctViewerTests
{
    /// <summary>
    /// Static, so the copy is made once for all tests of the class.
    /// </summary>
    static readonly string workDir = CopySampleData();

    public OctViewerTests() => Directory.SetCurrentDirectory(workDir);

    static string CopySampleData()
    {
        // Walks up from the test output folder until a parent holds a Visualization folder.
        var dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "Visualization"))) dir = Path.GetDirectoryName(dir);
        var src = Path.Combine(dir, "Visualization");
        var work = Directory.CreateTempSubdirectory("oct").FullName;
        foreach (var sub in new[] { "data", "transferfunction", "html" })
            foreach (var f in Directory.GetFiles(Path.Combine(src, sub), "*", SearchOption.AllDirectories))
            {
                // Paths stay relative to Visualization, so the copy keeps data, transferfunction
                // and html as subfolders of the work directory.
                var to = Path.Combine(work, Path.GetRelativePath(src, f));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
        return work;
    }

    static SimpleRenderWindow Window()
    {
        var w = new SimpleRenderWindow(new Runtime(), new V2i(8, 8));
        OCTTexture.keyCallbacks(w);
        OCTVolume.keyCallbacks(w);
        View.keyCallBacks(w);
        // 6 is the reset preset, as the last step of the presets test shows.
        w.Keyboard.Press(Keys.D6);
        return w;
    }

    static void AssertV3d(double x, double y, double z, V3d v)
    {
        // Each component must match to 9 decimal places.
        Assert.Equal(x, v.X, 9); Assert.Equal(y, v.Y, 9); Assert.Equal(z, v.Z, 9);
    }

    [Fact]
    public async Task Start_LoadsServesPageRendersSliceAndTakesPageChangesAndKeys()
    {
        // Binding port 0 lets the system pick a free port, which is freed again for the program to
        // use.
        int port;
        { var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop(); }
        // An anonymous pipe becomes Console input, so the test can type keys after the program has
        // started.
        var keys = new AnonymousPipeServerStream(PipeDirection.Out);
        Console.SetIn(new StreamReader(new AnonymousPipeClientStream(PipeDirection.In, keys.ClientSafePipeHandle)));
        var output = new StringWriter();
        var stdout = Console.Out;
        // The writer is synchronized because the program's threads write while the test runs; the
        // text is checked after main returns.
        Console.SetOut(TextWriter.Synchronized(output));
        try
        {
            var run = Task.Run(() => global::Program.Program.main(new[] { port.ToString() }));
            using var http = new HttpClient();
            string page = null;
            // Up to 200 tries 100 ms apart give the server about 20 seconds to come up.
            for (int i = 0; page == null && i < 200; i++)
                try { page = await http.GetStringAsync($"http://localhost:{port}/"); }
                catch (HttpRequestException) { await Task.Delay(100); }
            Assert.Contains("set('thresholdValue'", page);

            // An empty value is rejected with 400; the good value 0.42 below reaches both the
            // render value and Model.state.
            Assert.Equal(HttpStatusCode.BadRequest, (await http.PostAsync($"http://localhost:{port}/set?name=thresholdValue&value=", new StringContent(""))).StatusCode);
            await http.PostAsync($"http://localhost:{port}/set?name=thresholdValue&value=0.42", new StringContent(""));
            await http.PostAsync($"http://localhost:{port}/set?name=shaderType&value=MIP", new StringContent(""));
            Assert.Equal(0.42, OCTVolume.thresholdValue.Value);
            Assert.Equal(0.42, Model.state.thresholdValue);
            Assert.Same(Model.ShaderType.MIP, OCTVolume.shaderType.Value);

            using (var w = new StreamWriter(keys)) w.WriteLine("I");
            Assert.Equal(0, await run);
        }
        finally { Console.SetOut(stdout); }
        // Five volumes match the five textures the F key cycles through below.
        Assert.Contains("5 volumes loaded", output.ToString());
        Assert.Contains("max pixel ", output.ToString());
        Assert.Contains("Threshold: 0.421", output.ToString());
        // The relative path resolves in the work directory set by the constructor.
        Assert.True(File.Exists("currentslice.jpg"));
    }

    [Fact]
    public void LoadVolume_StacksChannelZeroOfSlicesInNameOrder()
    {
        var dir = Directory.CreateTempSubdirectory("octvol").FullName;
        // b.png is RGB with channel zero 10 to 60 and 9 in the other channels, which must not
        // reach the volume.
        new PixImage<byte>(Col.Format.RGB, new V2i(3, 2), new byte[] { 10, 9, 9, 20, 9, 9, 30, 9, 9, 40, 9, 9, 50, 9, 9, 60, 9, 9 }).SaveAsImage(Path.Combine(dir, "b.png"));
        new PixImage<byte>(Col.Format.Gray, new V2i(3, 2), new byte[] { 1, 2, 3, 4, 5, 6 }).SaveAsImage(Path.Combine(dir, "a.png"));

        // The slices are stacked by file name, so a.png comes first although it is written second,
        // and only channel zero of each is kept.
        var volume = ((PixTexture3d)OCTTexture.loadVolume(dir)).PixVolume;

        Assert.Equal(new V3i(3, 2, 2), volume.Info.Size);
        // Slice a's six values come first, row by row, then slice b's.
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 10, 20, 30, 40, 50, 60 }, volume.Tensor4.Data);
    }

    [Fact]
    public void TransferFunction_OneColumnPerRowParsedWithDecimalDots()
    {
        // Level 0 of the mip map is the full-size image.
        var image = (PixImage<byte>)((PixTexture2d)OCTTexture.tfTex.GetValue()).PixImageMipMap.ImageArray[0];

        // Eight rows of the file give 8 pixels of 4 bytes, so row 3 starts at byte 8; 0.5, 0.15,
        // 0.1 and 0.25 times 255 give 127.5, 38.25, 25.5 and 63.75, rounded to 128, 38, 26 and 64.
        Assert.Equal(new V2i(8, 1), image.Size);
        // Row 3 of the file, "0.5 0.15 0.1 0.25", on a 0 to 255 scale.
        Assert.Equal(new byte[] { 128, 38, 26, 64 }, image.Volume.Data.Skip(8).Take(4));
        // The last pixel, bytes 28 to 31, holds 255 in every channel.
        Assert.Equal(new byte[] { 255, 255, 255, 255 }, image.Volume.Data.Skip(28));
    }

    [Fact]
    public void Keys_ChangeRenderValuesAndState()
    {
        var w = Window();
        var output = new StringWriter();
        var stdout = Console.Out;
        Console.SetOut(output);
        // Four F presses move the texture index from 0 to 4; the fifth wraps it back to 0.
        try { for (int i = 0; i < 4; i++) w.Keyboard.Press(Keys.F); }
        finally { Console.SetOut(stdout); }
        Assert.Contains("Gauss 7", output.ToString());
        Assert.Equal(4, Model.state.currentTexIndex);
        Assert.Same(OCTTexture.volumeTextures[4].Item1, OCTTexture.currentVolumeTex.Value);
        w.Keyboard.Press(Keys.F);
        Assert.Equal(0, Model.state.currentTexIndex);

        w.Keyboard.Press(Keys.I);
        Assert.Equal(0.161, OCTVolume.thresholdValue.Value, 9);
        w.Keyboard.Press(Keys.U); w.Keyboard.Press(Keys.U);
        Assert.Equal(0.159, OCTVolume.thresholdValue.Value, 9);
        Assert.Equal(0.159, Model.state.thresholdValue, 9);

        w.Keyboard.Press(Keys.C);
        Assert.True(OCTVolume.cutVolume.Value);
        Assert.True(Model.state.cutVolume);

        // The cut plane point moves along x only; after two K presses and one L it sits at 0.01.
        w.Keyboard.Press(Keys.K); w.Keyboard.Press(Keys.K); w.Keyboard.Press(Keys.L);
        AssertV3d(0.01, 0, 0, OCTVolume.cutPlanePoint.Value);

        w.Keyboard.Press(Keys.T);
        Assert.True(OCTVolume.drawFluidTransparent.Value);
        Assert.True(Model.state.drawFluidTransparent);

        // Two D2 presses and one D1 leave enhTransparency one step above where it started.
        w.Keyboard.Press(Keys.D2); w.Keyboard.Press(Keys.D2); w.Keyboard.Press(Keys.D1);
        Assert.Equal(0.026, OCTVolume.enhTransparency.Value, 9);
        Assert.Equal(0.026, Model.state.enhTransparency, 9);

        w.Keyboard.Press(Keys.D3);
        Assert.False(OCTVolume.drawLayer.Value);
        Assert.False(Model.state.drawLayer);
    }

    [Fact]
    public void Keys_StepOnlyWhileTheSteppedValueStaysWithinZeroToOne()
    {
        var w = Window();
        OCTVolume.thresholdValue.Value = 0.9995;
        w.Keyboard.Press(Keys.I);
        Assert.Equal(0.9995, OCTVolume.thresholdValue.Value);

        // The same rule holds for D1 stepping below 0 and D2 stepping above 1.
        OCTVolume.enhTransparency.Value = 0.0005;
        w.Keyboard.Press(Keys.D1);
        Assert.Equal(0.0005, OCTVolume.enhTransparency.Value);
        OCTVolume.enhTransparency.Value = 0.9995;
        w.Keyboard.Press(Keys.D2);
        Assert.Equal(0.9995, OCTVolume.enhTransparency.Value);
    }

    [Fact]
    public void Presets_SetStateShaderTypeAndCutPoint_ResetRestoresInitial()
    {
        var w = Window();
        // Each preset sets the shader type, the volume texture, the cut state and the cut point
        // together.
        w.Keyboard.Press(Keys.D7);
        Assert.Same(Model.ShaderType.ENHANCED, OCTVolume.shaderType.Value);
        Assert.Same(OCTTexture.volumeTextures[2].Item1, OCTTexture.currentVolumeTex.Value);
        Assert.True(OCTVolume.cutVolume.Value);
        AssertV3d(0, -0.12, 0, OCTVolume.cutPlanePoint.Value);

        w.Keyboard.Press(Keys.D8);
        Assert.Same(Model.ShaderType.ENHANCED_FULL, Model.state.shaderType);
        Assert.Equal(0.6, OCTVolume.thresholdValue.Value);
        Assert.False(OCTVolume.cutVolume.Value);
        AssertV3d(0, 0, 0, OCTVolume.cutPlanePoint.Value);

        w.Keyboard.Press(Keys.D9);
        Assert.Same(Model.ShaderType.ENHANCED_FULL, OCTVolume.shaderType.Value);
        Assert.Same(OCTTexture.volumeTextures[0].Item1, OCTTexture.currentVolumeTex.Value);
        AssertV3d(0, -0.15, 0, OCTVolume.cutPlanePoint.Value);

        w.Keyboard.Press(Keys.D0);
        Assert.Same(Model.ShaderType.FIRST, OCTVolume.shaderType.Value);
        Assert.Equal(3, OCTTexture.currentTexIndex);
        Assert.True(OCTVolume.drawShadows.Value);

        // The reset gives BASIC, texture 0, threshold 0.16, cut point at the origin and plane
        // normal (0, 0, 1).
        w.Keyboard.Press(Keys.D6);
        Assert.Same(Model.ShaderType.BASIC, Model.state.shaderType);
        Assert.Equal(0, Model.state.currentTexIndex);
        Assert.Same(Model.ShaderType.BASIC, OCTVolume.shaderType.Value);
        Assert.Equal(0.16, OCTVolume.thresholdValue.Value);
        AssertV3d(0, 0, 0, OCTVolume.cutPlanePoint.Value);
        AssertV3d(0, 0, 1, OCTSlicePlane.arbPlaneNormal.Value);
    }

    /// <summary>
    /// The name is Item3 of what the pattern reads from each shader quotation.
    /// </summary>
    static string[] Stages(IEnumerable<FShade.Effect> effects)
        => effects.Select(e => PatternsModule.ValueWithNamePattern(e.Shader).Value.Item3).ToArray();

    [Fact]
    public void VolShaders_StagesPerShaderTypeAndFlags()
    {
        Assert.Equal(new[] { "trafo", "basic" }, Stages(OCTVolume.volShaders(Model.ShaderType.BASIC, false, false, false)));
        Assert.Equal(new[] { "trafo", "firstGrad" }, Stages(OCTVolume.volShaders(Model.ShaderType.FIRST, false, false, false)));
        Assert.Equal(new[] { "trafo", "mip" }, Stages(OCTVolume.volShaders(Model.ShaderType.MIP, false, false, false)));
        Assert.Equal(new[] { "trafo", "basic", "calcGradients", "enhanceEdges", "enhanceFeatures", "depthShading", "phongShading" },
            Stages(OCTVolume.volShaders(Model.ShaderType.ENHANCED, false, false, false)));
        Assert.Equal(new[] { "trafo", "enhancedPipelineFull", "fluid", "simple_shadow", "drawSlicePlane" },
            Stages(OCTVolume.volShaders(Model.ShaderType.ENHANCED_FULL, true, true, true)));
        // The second flag alone appends simple_shadow after the type's own stages; every list
        // starts with trafo.
        Assert.Equal(new[] { "trafo", "basic", "simple_shadow" }, Stages(OCTVolume.volShaders(Model.ShaderType.BASIC, false, true, false)));
    }

    [Fact]
    public void OCTVolumeConfig_EqualByFieldsWithEqualHash()
    {
        var runtime = new Runtime();
        var win = new SimpleRenderWindow(runtime, new V2i(8, 8));
        var rotation = Jallador.Base.Incremental.ModModule.constant(Trafo3d.Identity.Forward);
        var color = Jallador.Base.Incremental.ModModule.constant(new V4d(V3d.III, 1.0));
        // Every field but the window and the scene graph comes from the same shared values, so
        // each comparison below varies just one of them.
        OCTVolume.OCTVolumeConfig Config(Jallador.Application.IRenderWindow window, ISg add)
            => new OCTVolume.OCTVolumeConfig(window, runtime, OCTSlicePlane.arbPlaneNormal, rotation, OCTSlicePlane.arbPlaneTrans, OCTSlicePlane.arbPlaneSize, color, OCTSlicePlane.arbPlaneOpacity, add);
        var a = Config(win, OCTSlicePlane.arbPlaneTexSg);

        Assert.True(a.Equals(Config(win, OCTSlicePlane.arbPlaneTexSg)));
        Assert.True(a.Equals((object)Config(win, OCTSlicePlane.arbPlaneTexSg)));
        Assert.Equal(a.GetHashCode(), Config(win, OCTSlicePlane.arbPlaneTexSg).GetHashCode());
        // A different scene graph or a different window makes the configs unequal, and null
        // compares as unequal.
        Assert.False(a.Equals(Config(win, SgFSharp.Sg.empty)));
        Assert.False(a.Equals(Config(new SimpleRenderWindow(runtime, new V2i(8, 8)), OCTSlicePlane.arbPlaneTexSg)));
        Assert.False(a.Equals((OCTVolume.OCTVolumeConfig)null));
    }
}
