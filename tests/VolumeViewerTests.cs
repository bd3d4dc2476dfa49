/*
 * Tests the volume viewer's settings app. For each test the constructor copies the sample folder
 * to a new temporary folder, starts SettingsApp.serve, which returns the adaptive model, a
 * disposable server and a send function, and fetches the page. UI tests post events whose ids are
 * read from the page's markup, and each answer replaces page, so the next lookup sees the updated
 * markup; messages given to send bypass the page, which then has to be fetched again.
 * VolumeViewerRuleTests calls the update functions and the orbit controller directly, with no
 * server.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using FSharp.Data.Adaptive;
using Jallador.Application;
using Jallador.Base;
using Jallador.Rendering;
using Jallador.Volumes;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Velvilio.Volumes.Api;
using VolumeViewer;
using Xunit;
using Message = VolumeViewer.SettingsApp.Message;
using Index = FSharp.Data.Adaptive.Index;

/// <summary>The volume viewer started as its Program does, on a copy of the sample folder, driven through its page.</summary>
[Collection("VolumeViewerServer")]
public class VolumeViewerTests : IDisposable
{
    /// <summary>
    /// xUnit creates one instance per test, so each test gets its own folder, which Dispose
    /// deletes.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "vv-" + Guid.NewGuid());
    readonly AdaptiveModel model;
    readonly IDisposable server;
    readonly FSharpFunc<Message, Unit> send;
    readonly HttpClient http = new HttpClient { BaseAddress = new Uri("http://localhost:4322/") };
    string page;

    public VolumeViewerTests()
    {
        var sample = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(sample, "VolumeViewer", "sample"))) sample = Path.GetDirectoryName(sample);
        Directory.CreateDirectory(dir);
        foreach (var f in Directory.GetFiles(Path.Combine(sample, "VolumeViewer", "sample"))) File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
        (model, server, send) = SettingsApp.serve(new Runtime(), dir);
        page = http.GetStringAsync("").Result;
    }

    public void Dispose()
    {
        server.Dispose();
        Directory.Delete(dir, true);
    }

    Model Current => model.Current.GetValue(AdaptiveToken.Top);

    /// <summary>Sends the page's event whose attribute stands last before the text, as the page's script does.</summary>
    void Event(string before, params string[] args) =>
        Post(Regex.Matches(page[..page.IndexOf(before)], "vv.send\\(&#39;([^&]*)&#39;").Last().Groups[1].Value, args);

    /// <summary>Sends the event of the first attribute of that name.</summary>
    void On(string attribute, params string[] args) =>
        Post(Regex.Match(page, attribute + "=\"[^\"]*?vv.send\\(&#39;([^&]*)&#39;").Groups[1].Value, args);

    /// <summary>
    /// The body is JSON with id and args, and the reply is the new page's HTML.
    /// </summary>
    void Post(string id, string[] args) =>
        page = http.PostAsync("event", new StringContent(System.Text.Json.JsonSerializer.Serialize(new { id, args }))).Result.Content.ReadAsStringAsync().Result;

    [Fact]
    public void Start_finds_datasets_and_transfer_functions_and_serves_the_page()
    {
        Assert.Equal(new[] { "gradient", "sphere" }, Current.datasets.Select(d => d.name));
        Assert.Equal(2, Current.transfers.Length);
        Assert.Contains("<span>fire</span>", page);
    }

    [Fact]
    public void Settings_page_shows_every_row()
    {
        foreach (var text in new[] { "<h3>Help</h3>", "<span>gradient</span>", "<span>Save</span>", "No Info available.", "Rendering Mode",
            "<span>Transfer function</span>", "Interaction Mode", "<option value=\"1\">Plane</option>", "Eye Separation", "Resolution", "<h4" })
            Assert.Contains(text, page);
        Event("<div class=\"item\"><span>sphere");
        Assert.Contains("Synthetic sphere", page);
    }

    [Fact]
    public void Settings_change_the_model()
    {
        Event("<div class=\"item\"><span>grey");
        // 51 on the 0 to 255 slider gives threshold 51 / 255 = 0.2 and switches to Iso.
        Event("<div class=\"pusher\"", "51");                 // threshold slider of the transfer editor
        Assert.Equal((VolumeRenderMode.Iso, 0.2), (Current.mode, Current.threshold));
        Event("<span>Done");
        Assert.Equal(VolumeRenderMode.Plain, Current.mode);
        Event("<span>Toggle");
        Assert.Equal(VolumeRenderMode.Iso, Current.mode);
        // Each control's handler stands just before the next row's text, so every call names the
        // following label and its comment names the control it sets.
        Event("<span>Camera speed</span>", "1");                // interaction mode
        Event("<span>Clipping", "3");                           // camera speed
        Event("<br", "1");                                      // clipping kind
        Event("<span>Eye Separation", "0.42");                  // clipping distance
        Event("<span>Resolution", "0.03");                      // eye separation
        Event("</table>", "0.5");                               // subsampling
        var m = Current;
        // The transfer name is looked up by the current transferIndex.
        Assert.Equal(("grey", Interaction.Fly, 3.0, Clipping.Plane, 0.42, 0.03, 0.5),
            (m.transferNames.TryFind(m.transferIndex.Value).Value, m.interaction, m.cameraSpeed, m.clipping, m.clipDistance, m.eyeSeparation, m.subsampling));
    }

    [Fact]
    public void Orbit_camera_drags_wheels_sets_the_centre_and_animates_on_rendered()
    {
        var start = Current.camera;
        // The page carries onpointermove only while a drag is active, as the checks after down and
        // up show.
        On("onpointerdown", "100", "100", "800", "600", "1", "1", "false", "false", "false");
        Assert.Contains("onpointermove", page);
        On("onpointermove", "150", "100", "800", "600", "1", "1", "false", "false", "false");
        On("onpointerup", "150", "100", "800", "600", "0", "1", "false", "false", "false");
        Assert.DoesNotContain("onpointermove", page);
        // The camera moves on onrendered calls; 60 ms between two of them finish the drag's
        // motion, and 50 pixels of drag lower phi by 0.5.
        On("onrendered");
        Thread.Sleep(60);
        On("onrendered");
        Assert.Equal(start.phi - 0.5, Current.camera.phi, 6);
        send.Invoke(Message.NewSetCursor(FSharpOption<V3d>.Some(new V3d(1, 0, 0))));
        // SetCenter uses the cursor (1, 0, 0) as target centre; 100 ms in the centre is part way
        // there, and a second later it has arrived.
        send.Invoke(Message.SetCenter);
        On("onrendered");
        Thread.Sleep(100);
        On("onrendered");
        Assert.InRange(Current.camera.center.X, 0.01, 1.0);
        Thread.Sleep(1000);
        On("onrendered");
        Assert.Equal(1.0, Current.camera.center.X);
        On("onwheel", "0", "100");                              // after a new centre the wheel zooms
        // One wheel event scales the target radius by 1.1.
        Assert.Equal(start.radius * 1.1, Current.camera.targetRadius, 9);
    }

    [Fact]
    public void Transfer_function_is_edited_resampled_and_reset()
    {
        // The points give opacity over 0 to 255; the result is resampled to 100 entries, entry 50
        // lies near 127.5 and so near 0.5, and colors come from the current transfer.
        Event("class=\"threshold\"", "0:0 127.5:0.5 255:1");
        var edited = Current.transfer.ToArray();
        Assert.Equal(100, edited.Length);
        Assert.InRange(edited[50].opacity, 0.5, 0.51);
        Assert.Equal(Current.currentTransfer.First().color, edited[0].color);
        // This item resets the edited transfer to the current one.
        Event("<div class=\"item\" style=\"position: relative");
        Assert.Equal(Current.currentTransfer, Current.transfer);
    }

    [Fact]
    public void Measurements_annotations_and_save()
    {
        // With a cursor set, AddAnnotation starts a measurement; the page is fetched again so the
        // Escape handler can be found.
        send.Invoke(Message.NewSetCursor(FSharpOption<V3d>.Some(new V3d(0, 0, 0))));
        send.Invoke(Message.AddAnnotation);
        Assert.NotNull(Current.currentMeasurement);
        page = http.GetStringAsync("").Result;
        On("onkeydown", "Escape");
        Assert.Null(Current.currentMeasurement);
        // In second-hit mode the measurement runs from (0, 0, 0) to (0, 3, 4), a distance of √(9 +
        // 16) = 5.
        send.Invoke(Message.AddAnnotation);
        send.Invoke(Message.NewSetSecondHit(true));
        send.Invoke(Message.NewSetCursor(FSharpOption<V3d>.Some(new V3d(0, 3, 4))));
        send.Invoke(Message.AddAnnotation);
        page = http.GetStringAsync("").Result;
        Assert.Contains("Distance 5", page);
        Event("Distance 5");
        Assert.NotNull(Current.selectedAnnotation);
        Event(">delete</a>");
        // Deleting leaves no annotations and no selection, while second-hit mode stays on.
        Assert.Equal((0, (FSharpOption<Index>)null, true), (Current.annotations.Count, Current.selectedAnnotation, Current.secondHit));
        Event("<span>Save");
        // Save writes gradient.tf into the test folder, and reading it back gives the current
        // transfer.
        Assert.Equal(Current.transfer, SettingsApp.ReadTransfer(Path.Combine(dir, "gradient.tf")));
    }
}

public class VolumeViewerRuleTests
{
    static Model Update(Model m, Message msg) => SettingsApp.ModelUpdater.Instance.Invoke(m, msg);

    [Fact]
    public void Messages_compare_and_hash_by_case_and_data()
    {
        Assert.True(Message.NewSetThreshold(0.5, true).Equals(Message.NewSetThreshold(0.5, true)));
        Assert.Equal(Message.NewSetThreshold(0.5, true).GetHashCode(), Message.NewSetThreshold(0.5, true).GetHashCode());
        Assert.False(Message.NewSetThreshold(0.5, true).Equals(Message.NewSetThreshold(0.5, false)));
        Assert.False(Message.NewSetEyeSeparation(0.5).Equals(Message.NewSetCameraSpeed(0.5)));
    }

    [Fact]
    public void Update_ignores_what_it_cannot_apply()
    {
        var m = SettingsApp.initial(Directory.CreateTempSubdirectory().FullName);
        // Same means the update returned the very instance it got; IsoDone gives a new model equal
        // in value.
        Assert.Same(m, Update(m, Message.SetCenter));          // no cursor
        Assert.Same(m, Update(m, Message.AddAnnotation));
        Assert.Equal(m, Update(m, Message.IsoDone));
        Assert.Same(m, Update(m, Message.Nop));
    }

    [Fact]
    public void Orbit_camera_keeps_theta_and_radius_in_their_limits()
    {
        var s = OrbitController.initial;
        s = OrbitController.update(s, OrbitMessage.NewPointerDown(1, MouseButtons.Left, false, new V2i(0, 0)));
        // A 10000-pixel drag would tilt far past the limit, so theta stops at 1.5; a large wheel
        // step stops the radius at 50.
        s = OrbitController.update(s, OrbitMessage.NewPointerMove(1, MouseButtons.Left, false, new V2i(0, 10000)));
        Assert.Equal(1.5, s.targetTheta);
        s = OrbitController.update(s, OrbitMessage.NewWheel(true, new V2d(0, 1000)));
        Assert.Equal(50.0, s.targetRadius);
    }

    [Fact]
    public void Orbit_camera_eases_the_centre_to_its_target_after_a_pan()
    {
        var s = OrbitController.initial;
        s = OrbitController.update(s, OrbitMessage.NewPointerDown(1, MouseButtons.Middle, false, new V2i(0, 0)));
        s = OrbitController.update(s, OrbitMessage.NewPointerMove(1, MouseButtons.Middle, false, new V2i(50, 20)));
        s = OrbitController.update(s, OrbitMessage.NewPointerUp(1, false, new V2i(50, 20)));
        var start = s.center;
        // After a middle-button pan, the Exp animation moves the centre part way in 300 ms:
        // neither still at the start nor already at the target.
        s = OrbitController.update(s, OrbitMessage.NewSetTargetCenter(AnimationKind.Exp, start + new V3d(1, 0, 0)));
        s = OrbitController.update(s, OrbitMessage.Rendered);
        Thread.Sleep(300);
        s = OrbitController.update(s, OrbitMessage.Rendered);
        Assert.InRange(s.center.X - start.X, 0.01, 0.99);
    }

    [Fact]
    public void Transfer_resample_of_a_step_takes_the_steps_own_opacities()
    {
        var c = new C3f();
        // Two points at 0 carry opacities 0 and 1; every resampled entry, including the one at 0,
        // comes out 1.0.
        var step = ListModule.OfArray(new[] { new Coord(0, c, 0), new Coord(0, c, 1), new Coord(100 / 255.0, c, 1), new Coord(200 / 255.0, c, 1), new Coord(1, c, 1) });
        var r = TransferUtil.resample(FSharpFunc<double, C3f>.FromConverter(v => c), step);
        Assert.All(r, p => Assert.Equal(1.0, p.opacity));
    }
}
