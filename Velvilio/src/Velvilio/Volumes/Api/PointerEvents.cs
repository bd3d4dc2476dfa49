using System.Collections.Generic;
using Jallador.Application;
using Jallador.Base;
using Jallador.UI;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Velvilio.Volumes.Api;

/// <summary>UI helpers the UI framework lacks: pointer events with the pixel position inside the element.</summary>
public static class MissingUIThings
{
    /// <summary>What happens to the pointer capture of the element when the event fires.</summary>
    public enum CaptureOperation { Set, Release, None }

    /// <summary>
    /// A pointer event whose MouseEvent holds the pixel position inside the element (absolute, not
    /// relative to its size), the element's size, the pressed buttons, the pointer id and the
    /// modifier keys.
    /// </summary>
    public static System.Tuple<string, AttributeValue<msg>> onPointerAbs<TRes, msg>(string domEvent, CaptureOperation capture, bool preventDefault, FSharpFunc<MouseEvent, TRes> f)
    {
        string clientSide =
            (preventDefault ? "event.preventDefault();" : "") +
            (capture == CaptureOperation.Set ? "this.setPointerCapture(event.pointerId);" :
             capture == CaptureOperation.Release ? "this.releasePointerCapture(event.pointerId);" : "");
        var args = ListModule.OfArray(new[] { "event.offsetX", "event.offsetY", "this.clientWidth", "this.clientHeight",
            "event.buttons", "event.pointerId", "event.altKey", "event.ctrlKey", "event.shiftKey" });
        var handler = FSharpFunc<FSharpList<string>, IEnumerable<msg>>.FromConverter(a =>
        {
            var v = ListModule.ToArray(a);
            double Num(int i) => double.Parse(v[i], System.Globalization.CultureInfo.InvariantCulture);
            var e = new MouseEvent(new V2d(Num(0), Num(1)), new V2d(Num(2), Num(3)), (MouseButtons)(int)Num(4), (int)Num(5),
                v[6] == "true", v[7] == "true", v[8] == "true");
            return (IEnumerable<msg>)f.Invoke(e);
        });
        return System.Tuple.Create(domEvent, AttributeValue<msg>.NewEvent(new Event<msg>(args, handler, clientSide)));
    }
}
