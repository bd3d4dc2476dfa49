/*
 * Holds the viewer API's value types and the transfer-function editor markup. Interaction and
 * RefEqual define their own equality: Interaction compares by tag, RefEqual by the identity of the
 * wrapped object. DataRanges bundles a dataset's value statistics. transferUi draws an SVG plot
 * whose polyline points are adaptive strings built by Dynamic, so they are rebuilt when the
 * histogram or transfer changes. It also adds a text field and a slider whose browser events are
 * parsed on the server side into the caller's messages: ParsePoints for the text, an invariant
 * double parse for the slider.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using FSharp.Data.Adaptive;
using Jallador.Base;
using Jallador.UI;
using Jallador.Volumes;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Velvilio.Volumes.Api;

/// <summary>Marks the assembly whose embedded resources the viewer's web server serves.</summary>
public sealed class EmbeddedResources { }

/// <summary>How the mouse moves the camera.</summary>
[Serializable]
public sealed class Interaction
{
    /// <summary>
    /// Tag 0 is Orbit and 1 is Fly; the constructor is private, so these two instances are the only
    /// ones, and ToString prints any non-zero tag as "Fly".
    /// </summary>
    public int Tag { get; }
    Interaction(int tag) { Tag = tag; }
    public static Interaction Orbit { get; } = new Interaction(0);
    public static Interaction Fly { get; } = new Interaction(1);
    public override string ToString() => Tag == 0 ? "Orbit" : "Fly";
    /// <summary>
    /// Both comparer overloads ignore the comparer and compare by tag, exactly like the plain
    /// overrides below.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) => obj is Interaction o && o.Tag == Tag;
    public int GetHashCode(IEqualityComparer comp) => Tag;
    public override bool Equals(object obj) => obj is Interaction o && o.Tag == Tag;
    public override int GetHashCode() => Tag;
}

/// <summary>Wraps a value that compares by reference, so big data is never compared element by element.</summary>
[Serializable]
public sealed class RefEqual<T>(T value) where T : class
{
    public T Value => value;
    /// <summary>
    /// Two wrappers are equal only when they hold the very same object; two arrays with equal
    /// contents are not equal.
    /// </summary>
    public override bool Equals(object obj) => obj is RefEqual<T> o && ReferenceEquals(o.Value, value);
    /// <summary>
    /// RuntimeHelpers.GetHashCode gives the identity hash and ignores any override on T, so the
    /// hash agrees with the ReferenceEquals test above.
    /// </summary>
    public override int GetHashCode() => RuntimeHelpers.GetHashCode(value);
}

/// <summary>
/// What the transfer-function editor needs to know of a dataset's values: the histogram, the
/// default iso threshold, the range of the voxel type (transfer densities 0..1 span it), the
/// histogram bins that hold values, and the range of values the data holds.
/// </summary>
[Serializable]
public sealed record DataRanges(FSharpOption<double[]> histogram, double defaultThreshold, Range1d valueRange, Range1i bins, Range1d dataRange);

public static class UI
{
    /// <summary>
    /// The attribute is always Some, so an empty text yields an empty attribute rather than
    /// removing it.
    /// </summary>
    static Tuple<string, IAdaptiveValue<FSharpOption<AttributeValue<Msg>>>> Dynamic<Msg, V>(string name, IAdaptiveValue<V> value, Func<V, string> text) =>
        Tuple.Create(name, AValModule.map(FSharpFunc<V, FSharpOption<AttributeValue<Msg>>>.FromConverter(v => FSharpOption<AttributeValue<Msg>>.Some(AttributeValue<Msg>.NewString(text(v)))), value));

    static Tuple<string, IAdaptiveValue<FSharpOption<AttributeValue<Msg>>>> Fixed<Msg>(string name, string text) =>
        Events.always(name, AttributeValue<Msg>.NewString(text));

    /// <summary>
    /// Four decimals at most, with invariant culture so SVG and input values always use '.':
    /// 0.123456 gives "0.1235" and 2.0 gives "2".
    /// </summary>
    static string N(double v) => v.ToString("0.####", CultureInfo.InvariantCulture);

    /// <summary>
    /// The transfer-function editor: a plot of the histogram (grey) and of the transfer's opacity
    /// (red) over the data's value range, a text field holding the transfer's points as
    /// "value:opacity" pairs (changing it sends the new points), and the threshold slider (moving
    /// it sends the new threshold).
    /// </summary>
    public static DomNode<Msg> transferUi<Msg>(FSharpList<Tuple<string, AttributeValue<Msg>>> attributes,
        FSharpFunc<FSharpList<Coord>, Msg> onTransferChanged, FSharpFunc<double, Msg> onThresholdChanged, FSharpFunc<Unit, Msg> nop,
        IAdaptiveValue<FSharpOption<FSharpList<Coord>>> transfer, IAdaptiveValue<FSharpOption<double[]>> histogram,
        IAdaptiveValue<Range1i> bins, IAdaptiveValue<double> scaledRange, IAdaptiveValue<double> threshold,
        IAdaptiveValue<double> defaultThreshold, IAdaptiveValue<Range1d> range)
    {
        string Plot(Func<Range1d, string> points) => points(range.GetValue(AdaptiveToken.Top));
        var histogramLine = new VoidNode<Msg>("polyline", null, AttributeMap.ofSeqCond(ListModule.OfArray(new[]
        {
            Fixed<Msg>("fill", "none"), Fixed<Msg>("stroke", "grey"),
            Dynamic<Msg, FSharpOption<double[]>>("points", histogram, h =>
            {
                // An F# None option arrives as null; an empty points string draws nothing.
                if (h == null) return "";
                var b = bins.GetValue(AdaptiveToken.Top);
                // The floor of 1e-12 keeps the division defined for an all-zero histogram, which
                // then lies flat at y = 50.
                var max = Math.Max(1e-12, h.Value.Max());
                // Bins b.Min..b.Max map to x 0..100, and counts map to y 50..0, because SVG y
                // grows downward. For bins 10..20, bin 15 gives x = 50, and the largest count
                // gives y = 0. Math.Max(1, …) puts a single-bin range at x = 0.
                return string.Join(" ", Enumerable.Range(b.Min, b.Max - b.Min + 1)
                    .Select(i => N(100.0 * (i - b.Min) / Math.Max(1, b.Max - b.Min)) + "," + N(50.0 - 50.0 * h.Value[i] / max)));
            })
        })));
        // Densities map from range.Min..range.Max to x 0..100, and opacity 0..1 maps to y 50..0.
        // With range 0..200, the point 50:0.5 becomes "25,25".
        var transferLine = new VoidNode<Msg>("polyline", null, AttributeMap.ofSeqCond(ListModule.OfArray(new[]
        {
            Fixed<Msg>("fill", "none"), Fixed<Msg>("stroke", "red"),
            Dynamic<Msg, FSharpOption<FSharpList<Coord>>>("points", transfer, t => t == null ? "" : Plot(r =>
                string.Join(" ", t.Value.Select(c => N(100.0 * (c.density - r.Min) / Math.Max(1e-12, r.Size)) + "," + N(50.0 - 50.0 * c.opacity)))))
        })));
        // The 100×50 viewBox with preserveAspectRatio none stretches both lines to fill the box,
        // whatever its pixel shape.
        var plot = new InnerNode<Msg>("svg", null,
            AttributeMap.ofSeq(new[] { Tuple.Create("viewBox", AttributeValue<Msg>.NewString("0 0 100 50")), Tuple.Create("preserveAspectRatio", AttributeValue<Msg>.NewString("none")),
                Tuple.Create("style", AttributeValue<Msg>.NewString("width: 100%; height: 60%; background: #222")) }),
            AListModule.ofList(ListModule.OfArray(new DomNode<Msg>[] { histogramLine, transferLine })));

        // The field shows the points as space-separated "density:opacity" pairs. On change, the
        // browser sends this.value, and ParsePoints turns it into the single message that is sent.
        var points = new VoidNode<Msg>("input", null, AttributeMap.ofSeqCond(ListModule.OfArray(new[]
        {
            Fixed<Msg>("type", "text"), Fixed<Msg>("class", "transfer"), Fixed<Msg>("style", "width: 100%"),
            Dynamic<Msg, FSharpOption<FSharpList<Coord>>>("value", transfer, t => t == null ? "" : string.Join(" ", t.Value.Select(c => N(c.density) + ":" + N(c.opacity)))),
            Events.always("onchange", AttributeValue<Msg>.NewEvent(EventModule.ofDynamicArgs(ListModule.OfArray(new[] { "this.value" }),
                FSharpFunc<FSharpList<string>, System.Collections.Generic.IEnumerable<Msg>>.FromConverter(a => new[] { onTransferChanged.Invoke(ParsePoints(a.Head)) }))))
        })));

        // The slider spans the data range with a step of one thousandth of scaledRange
        // (scaledRange 500 gives step 0.5). oninput fires while dragging, so each intermediate
        // value is sent.
        var slider = new VoidNode<Msg>("input", null, AttributeMap.ofSeqCond(ListModule.OfArray(new[]
        {
            Fixed<Msg>("type", "range"), Fixed<Msg>("class", "threshold"), Fixed<Msg>("style", "width: 100%"),
            Dynamic<Msg, Range1d>("min", range, r => N(r.Min)),
            Dynamic<Msg, Range1d>("max", range, r => N(r.Max)),
            Dynamic<Msg, double>("step", scaledRange, s => N(s / 1000.0)),
            Dynamic<Msg, double>("value", threshold, N),
            Dynamic<Msg, double>("title", defaultThreshold, d => "default " + N(d)),
            Events.always("oninput", AttributeValue<Msg>.NewEvent(EventModule.ofDynamicArgs(ListModule.OfArray(new[] { "this.value" }),
                FSharpFunc<FSharpList<string>, System.Collections.Generic.IEnumerable<Msg>>.FromConverter(a =>
                    new[] { onThresholdChanged.Invoke(double.Parse(a.Head, CultureInfo.InvariantCulture)) }))))
        })));

        // The caller's attributes go only on the outer div.
        return new InnerNode<Msg>("div", null, AttributeMap.ofSeq(attributes),
            AListModule.ofList(ListModule.OfArray(new DomNode<Msg>[] { plot, points, slider })));
    }

    /// <summary>Reads "value:opacity" pairs separated by blanks; the colour is left black.</summary>
    internal static FSharpList<Coord> ParsePoints(string text) =>
        ListModule.OfSeq(text.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p =>
        {
            // Pairs may be separated by blanks, commas or semicolons, and empty entries are
            // dropped, so "0:0, 1:1" gives two points. A pair without ':' throws
            // IndexOutOfRangeException, and a non-number throws FormatException.
            var v = p.Split(':');
            return new Coord(double.Parse(v[0], CultureInfo.InvariantCulture), new C3f(0, 0, 0), double.Parse(v[1], CultureInfo.InvariantCulture));
        }));
}
