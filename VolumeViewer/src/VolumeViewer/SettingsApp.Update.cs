/*
 * Builds the viewer model from a directory, computes each next model from a message, and provides
 * the UI pieces and F# function objects that the app and its view use. initial and ModelUpdater
 * build every model through the positional Model constructor, ModelUpdater going through the
 * Change copy, so the argument order must match it. Thresholds and transfer-function densities are
 * kept as fractions 0..1 of the data's value range. The scaler and mapper classes convert them to
 * data values for the editor and back into messages, reading the current range each time.
 */
namespace VolumeViewer;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jallador.Base;
using Jallador.UI;
using Jallador.UI.Primitives;
using Jallador.Volumes;
using Velvilio.Volumes.Api;
using VolumeBrowser;
using FSharp.Data.Adaptive;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Index = FSharp.Data.Adaptive.Index;

public static partial class SettingsApp
{
    /// <summary>CSS class of the transfer-function sidebar.</summary>
    internal const string tfId = "tfsidebar";

    /// <summary>
    /// Ranges used when the directory holds no dataset, so a threshold can still be computed at
    /// start-up.
    /// </summary>
    static readonly DataRanges noRanges = new DataRanges(null, 0.0, new Range1d(0, 1), new Range1i(0, 0), new Range1d(0, 1));

    /// <summary>
    /// The model at start: the datasets (*.raw) and transfer functions (*.tf, lists of Coord
    /// pickled as XML) found in dir, each in name order; the first of each is chosen.
    /// </summary>
    public static Model initial(string dir)
    {
        // Ordinal sorting keeps the order independent of culture; dataIndex values and the keys
        // from Names are positions in this array.
        var datasets = Directory.GetFiles(dir, "*.raw").OrderBy(f => f, StringComparer.Ordinal).Select(VolumeInfo.Load).ToArray();
        // File names are kept next to the loaded lists so that transfer names and transfers share
        // the same positions.
        var transferFiles = Directory.GetFiles(dir, "*.tf").OrderBy(f => f, StringComparer.Ordinal).ToArray();
        var transfers = transferFiles.Select(ReadTransfer).ToArray();
        // null is F#'s None: no dataset is loaded.
        var data = datasets.Length > 0 ? FSharpOption<VolumeInfo>.Some(datasets[0]) : null;
        var ranges = data == null ? noRanges : data.Value.description.Ranges;
        var transfer = transfers.Length > 0 ? transfers[0] : FSharpList<Coord>.Empty;
        // The first transfer fills both the editable transfer and currentTransfer; reset and the
        // colour lookup go back to currentTransfer.
        return new Model(OrbitController.initial, datasets, Names(datasets.Select(d => d.name)), 0, data,
            transfers, Names(transferFiles.Select(Path.GetFileNameWithoutExtension)), transfers.Length > 0 ? FSharpOption<int>.Some(0) : null,
            transfer, transfer, new RefEqual<DataRanges>(ranges), Normalized(ranges, ranges.defaultThreshold),
            VolumeRenderMode.Plain, null, 0.02, 1.0, 1.0, CameraMode.Mono, null, false, null, IndexList<Annotation>.Empty, null,
            Clipping.None, 1.0, Interaction.Orbit);
    }

    /// <summary>
    /// Maps each position to its name, for example the sequence ["head", "foot"] to {0 → "head", 1
    /// → "foot"}.
    /// </summary>
    static FSharpHashMap<int, string> Names(IEnumerable<string> names) => FSharpHashMap<int, string>.OfSeq(names.Select((n, i) => Tuple.Create(i, n)));

    /// <summary>
    /// Example: a value range with Min 100 and Size 200 turns the value 150 into 0.25; a Size of 0
    /// gives infinity or NaN in double arithmetic.
    /// </summary>
    static double Normalized(DataRanges r, double value) => (value - r.valueRange.Min) / r.valueRange.Size;

    internal static FSharpList<Coord> ReadTransfer(string file)
    {
        using var stream = File.OpenRead(file);
        // The stream is closed by the using declaration once deserialization returns or throws.
        return MBrace.FsPickler.FsPickler.CreateXmlSerializer().Deserialize<FSharpList<Coord>>(stream);
    }

    internal static void WriteTransfer(string file, FSharpList<Coord> transfer)
    {
        // File.Create overwrites any existing file of that name.
        using var stream = File.Create(file);
        MBrace.FsPickler.FsPickler.CreateXmlSerializer(indent: FSharpOption<bool>.Some(true)).Serialize(stream, transfer);
    }

    /// <summary>The colour of a transfer function at a density, interpolated between its points.</summary>
    internal static C3f colorAt(FSharpList<Coord> transfer, double density)
    {
        // Sorting lets FindIndex find the first point at or above the density.
        var points = transfer.OrderBy(c => c.density).ToArray();
        // A transfer with no points gives white.
        if (points.Length == 0) return new C3f(1, 1, 1);
        var b = Array.FindIndex(points, c => c.density >= density);
        // b < 0 means the density lies above every point, so the last colour is used; b == 0 means
        // it lies at or below the first point, so the first colour is used.
        if (b <= 0) return points[b < 0 ? points.Length - 1 : 0].color;
        var a = points[b - 1];
        // Since b is the first point at or above the density, point a lies strictly below it, so
        // the divisor is positive. Example: a at 0.2 red (1,0,0), b at 0.6 blue (0,0,1), density
        // 0.3 gives t = 0.25 and the colour (0.75, 0, 0.25).
        var t = (float)((density - a.density) / (points[b].density - a.density));
        return new C3f(a.color.R + t * (points[b].color.R - a.color.R), a.color.G + t * (points[b].color.G - a.color.G), a.color.B + t * (points[b].color.B - a.color.B));
    }

    /// <summary>A copy of a model whose fields can be changed before the new model is built.</summary>
    sealed class Change(Model m)
    {
        /// <summary>
        /// Fields start as the model's values; datasets, names, transfers and cameraMode have no
        /// field here and always carry over unchanged.
        /// </summary>
        public OrbitState camera = m.camera; public int dataIndex = m.dataIndex; public FSharpOption<VolumeInfo> data = m.data;
        public FSharpOption<int> transferIndex = m.transferIndex; public FSharpList<Coord> transfer = m.transfer, currentTransfer = m.currentTransfer;
        public RefEqual<DataRanges> dataRanges = m.dataRanges; public double threshold = m.threshold; public VolumeRenderMode mode = m.mode;
        public FSharpOption<VolumeRenderMode> lastRenderMode = m.lastRenderMode;
        public double eyeSeparation = m.eyeSeparation, cameraSpeed = m.cameraSpeed, subsampling = m.subsampling;
        public FSharpOption<Position> cursor = m.cursor; public bool secondHit = m.secondHit; public FSharpOption<Measurement> currentMeasurement = m.currentMeasurement;
        public IndexList<Annotation> annotations = m.annotations; public FSharpOption<Index> selectedAnnotation = m.selectedAnnotation;
        public Clipping clipping = m.clipping; public double clipDistance = m.clipDistance; public Interaction interaction = m.interaction;

        /// <summary>
        /// The argument order must match Model's constructor, the same one initial uses.
        /// </summary>
        public Model Build() => new Model(camera, m.datasets, m.datasetNames, dataIndex, data, m.transfers, m.transferNames, transferIndex,
            transfer, currentTransfer, dataRanges, threshold, mode, lastRenderMode, eyeSeparation, cameraSpeed, subsampling, m.cameraMode,
            cursor, secondHit, currentMeasurement, annotations, selectedAnnotation, clipping, clipDistance, interaction);
    }

    /// <summary>The viewer's update: the model after one message.</summary>
    internal sealed class ModelUpdater : OptimizedClosures.FSharpFunc<Model, Message, Model>
    {
        /// <summary>
        /// Shared instance handed to the app as its update function.
        /// </summary>
        internal static readonly ModelUpdater Instance = new ModelUpdater();

        public override Model Invoke(Model model, Message message)
        {
            // Each case writes its changes into the copy, and the new model is built once after
            // the switch; cases with nothing to change return the old model itself.
            var c = new Change(model);
            switch (message)
            {
                case { IsToggleMode: true }:
                    // Clearing lastRenderMode stops a later IsoDone from switching back to a mode
                    // the user has already toggled away from.
                    c.mode = model.mode == VolumeRenderMode.Plain ? VolumeRenderMode.Iso : VolumeRenderMode.Plain;
                    c.lastRenderMode = null;
                    break;
                case Message.SetThreshold m:
                    c.threshold = m.item1;
                    // While the threshold is dragged the iso surface is shown; IsoDone goes back.
                    if (m.temporarilySwitchMode && model.mode != VolumeRenderMode.Iso && model.lastRenderMode == null)
                    {
                        c.lastRenderMode = FSharpOption<VolumeRenderMode>.Some(model.mode);
                        c.mode = VolumeRenderMode.Iso;
                    }
                    break;
                case { IsIsoDone: true }:
                    // Without a saved mode, IsoDone changes nothing.
                    if (model.lastRenderMode != null) { c.mode = model.lastRenderMode.Value; c.lastRenderMode = null; }
                    break;
                case Message.SetDataset m:
                    // The index must be a valid position in datasets, or the array access throws.
                    var ranges = model.datasets[m.index].description.Ranges;
                    c.dataIndex = m.index;
                    c.data = FSharpOption<VolumeInfo>.Some(model.datasets[m.index]);
                    c.dataRanges = new RefEqual<DataRanges>(ranges);
                    // Choosing a dataset resets the threshold to that dataset's default,
                    // normalized to its own value range.
                    c.threshold = Normalized(ranges, ranges.defaultThreshold);
                    break;
                case Message.SetTransfer m:
                    c.transferIndex = m.index;
                    // Both the edited and the chosen transfer are replaced, so a later reset
                    // returns to the newly chosen function.
                    if (m.index != null)
                        c.transfer = c.currentTransfer = model.transfers[m.index.Value];
                    break;
                case Message.SetEyeSeparation m: c.eyeSeparation = m.item; break;
                case Message.SetCameraSpeed m: c.cameraSpeed = m.item; break;
                case Message.SetSubsampling m: c.subsampling = m.item; break;
                case Message.CameraMessage m: c.camera = OrbitController.update(model.camera, m.item); break;
                case Message.SetCursor m:
                    c.cursor = m.item == null ? null : FSharpOption<Position>.Some(new Position(m.item.Value));
                    break;
                case Message.SetSecondHit m: c.secondHit = m.item; break;
                case { IsSetCenter: true }:
                    // Without a cursor there is no centre to move to, and the model is returned
                    // unchanged.
                    if (model.cursor == null) return model;
                    // Moves the orbit target to the cursor with exponential animation.
                    c.camera = OrbitController.update(model.camera, OrbitMessage.NewSetTargetCenter(AnimationKind.Exp, model.cursor.Value.position));
                    break;
                case { IsAddAnnotation: true }:
                    // The first point at the cursor starts a measurement, the second one ends it as an annotation.
                    if (model.cursor == null) return model;
                    // Without a cursor nothing is recorded.
                    if (model.currentMeasurement == null)
                        c.currentMeasurement = FSharpOption<Measurement>.Some(new Measurement(model.cursor.Value));
                    else
                    {
                        // The annotation runs from the measurement's start to the current cursor.
                        c.annotations = model.annotations.Add(new Annotation(model.currentMeasurement.Value.start.position, model.cursor.Value.position));
                        c.currentMeasurement = null;
                    }
                    break;
                case Message.SelectAnnotation m: c.selectedAnnotation = m.item; break;
                case Message.DeleteAnnotation m:
                    c.annotations = model.annotations.Remove(m.item);
                    // Clears the selection only when the deleted annotation was the selected one.
                    if (model.selectedAnnotation != null && model.selectedAnnotation.Value.Equals(m.item)) c.selectedAnnotation = null;
                    break;
                case { IsCancelMeasurement: true }: c.currentMeasurement = null; break;
                case Message.SetInteraction m: c.interaction = m.item; break;
                // Throws away the edits by restoring the chosen transfer function.
                case { IsResetTransferFunction: true }: c.transfer = model.currentTransfer; break;
                case Message.SetTransferFunction m:
                    // The edited points give the opacity; the colours stay those of the chosen transfer function.
                    c.transfer = TransferUtil.resample(FSharpFunc<double, C3f>.FromConverter(d => colorAt(model.currentTransfer, d)),
                        ListModule.SortWith(FSharpFunc<Coord, FSharpFunc<Coord, int>>.FromConverter(a => FSharpFunc<Coord, int>.FromConverter(b => a.density.CompareTo(b.density))), m.item));
                    break;
                case Message.SetClipping m: c.clipping = m.item; break;
                case Message.SetClipdistance m: c.clipDistance = m.item; break;
                case { IsSave: true }:
                    // The edited transfer function is saved as DATASET.tf beside the dataset.
                    if (model.data != null)
                        WriteTransfer(Path.ChangeExtension(model.data.Value.path, ".tf"), model.transfer);
                    return model;
                // Messages without a case here, such as Nop, leave the model as it is.
                default: return model;
            }
            return c.Build();
        }
    }

    internal sealed class ThreadPoolProvider : FSharpFunc<Model, ThreadPool<Message>>
    {
        internal static readonly ThreadPoolProvider Instance = new ThreadPoolProvider();
        /// <summary>
        /// The app runs no background work for any model.
        /// </summary>
        public override ThreadPool<Message> Invoke(Model model) => ThreadPool<Message>.Empty;
    }

    internal sealed class ViewBuilder : FSharpFunc<AdaptiveModel, DomNode<Message>>
    {
        internal static readonly ViewBuilder Instance = new ViewBuilder();
        /// <summary>
        /// Builds the DOM from the adaptive model through view.
        /// </summary>
        public override DomNode<Message> Invoke(AdaptiveModel model) => view(model);
    }

    /// <summary>
    /// Every click sends the same message value.
    /// </summary>
    static DomNode<Message> button(string text, Message message) =>
        node("button", attributeMap(attr("class", "ui tiny button"), Events.onClick<Message>(FSharpFunc<Unit, Message>.FromConverter(_ => message))), nodes(textNode("span", text)));

    /// <summary>
    /// Wraps the C# delegate as an F# function for the slider.
    /// </summary>
    static DomNode<Message> slider(double min, double max, double step, IAdaptiveValue<double> value, Func<double, Message> message) =>
        SimplePrimitives.Incremental.slider<double, Message>(new SimplePrimitives.SliderConfig<double>(min, max, step),
            attributeMap(attr("class", "ui red slider")), value, FSharpFunc<double, Message>.FromConverter(v => message(v)));

    /// <summary>The current rendering mode and the button that toggles it.</summary>
    static IEnumerable<DomNode<Message>> renderingModeUi(AdaptiveModel m) => new[]
    {
        new TextNode<Message>("span", null, attributeMap(attr("class", "mode")),
            AValModule.map(FSharpFunc<VolumeRenderMode, string>.FromConverter(mode => mode + " "), m.mode)),
        button("Toggle", Message.ToggleMode)
    };

    /// <summary>The row of the mode: the transfer-function choice when plain, the threshold when iso
    /// (with Done while the iso surface is shown only for a threshold change).</summary>
    static IAdaptiveIndexList<DomNode<Message>> renderModeUi(AdaptiveModel m, VolumeRenderMode mode)
    {
        // Plain mode shows the transfer-function dropdown; every other mode shows the threshold
        // row.
        if (IsDefaultRenderModePredicate.DefaultRenderModeInstance.Invoke(mode))
            return nodes(
                node("td", attributeMap(), nodes(textNode("span", "Transfer function"))),
                node("td", attributeMap(), nodes(SimplePrimitives.Incremental.dropdown<Message, int>(
                    new SimplePrimitives.DropdownConfig(true, "transfer function"),
                    attributeMap(attr("class", "ui inverted selection dropdown")),
                    AMapModule.map<int, string, DomNode<Message>>(ItemNodeFactory.ItemNodeFactoryInstance, m.transferNames),
                    m.transferIndex,
                    FSharpFunc<FSharpOption<int>, Message>.FromConverter(Message.NewSetTransfer)))));
        // Done appears only while lastRenderMode holds a saved mode, that is, during a temporary
        // switch to iso.
        var done = AListModule.bind<FSharpOption<VolumeRenderMode>, DomNode<Message>>(
            FSharpFunc<FSharpOption<VolumeRenderMode>, IAdaptiveIndexList<DomNode<Message>>>.FromConverter(last =>
                last == null ? AListModule.empty<DomNode<Message>>() : nodes(button("Done", Message.IsoDone))),
            m.lastRenderMode);
        return nodes(
            node("td", attributeMap(), nodes(textNode("span", "Threshold"))),
            node("td", attributeMap(), AListModule.append(nodes(slider(0.0, 1.0, 0.001, m.threshold, v => Message.NewSetThreshold(v, false))), done)));
    }

    /// <summary>The interaction mode and the camera speed.</summary>
    static IEnumerable<DomNode<Message>> interactionModeUi(AdaptiveModel m) => new[]
    {
        Simple.dropDown<Interaction, Message>(ListModule.OfArray(new[] { attr("class", "inverted") }), m.interaction,
            FSharpFunc<Interaction, Message>.FromConverter(Message.NewSetInteraction), Simple.allValues<Interaction>()),
        textNode("span", "Camera speed"),
        slider(0.1, 10.0, 0.1, m.cameraSpeed, Message.NewSetCameraSpeed)
    };

    /// <summary>The subsampling of the rendering.</summary>
    static IEnumerable<DomNode<Message>> resolutionUi(AdaptiveModel m) => new[]
    {
        slider(0.1, 1.0, 0.05, m.subsampling, Message.NewSetSubsampling)
    };

    /// <summary>
    /// Each selector reads one field of the current DataRanges, for use with AVal.map.
    /// </summary>
    internal sealed class HistogramSelector : FSharpFunc<RefEqual<DataRanges>, FSharpOption<double[]>>
    {
        internal static readonly HistogramSelector Instance = new HistogramSelector();
        public override FSharpOption<double[]> Invoke(RefEqual<DataRanges> r) => r.Value.histogram;
    }

    internal sealed class DefaultThresholdSelector : FSharpFunc<RefEqual<DataRanges>, double>
    {
        internal static readonly DefaultThresholdSelector Instance = new DefaultThresholdSelector();
        public override double Invoke(RefEqual<DataRanges> r) => r.Value.defaultThreshold;
    }

    internal sealed class ValueRangeSelector : FSharpFunc<RefEqual<DataRanges>, Range1d>
    {
        internal static readonly ValueRangeSelector Instance = new ValueRangeSelector();
        public override Range1d Invoke(RefEqual<DataRanges> r) => r.Value.valueRange;
    }

    internal sealed class BinsSelector : FSharpFunc<RefEqual<DataRanges>, Range1i>
    {
        internal static readonly BinsSelector Instance = new BinsSelector();
        public override Range1i Invoke(RefEqual<DataRanges> r) => r.Value.bins;
    }

    internal sealed class DataRangeSelector : FSharpFunc<RefEqual<DataRanges>, Range1d>
    {
        internal static readonly DataRangeSelector Instance = new DataRangeSelector();
        public override Range1d Invoke(RefEqual<DataRanges> r) => r.Value.dataRange;
    }

    /// <summary>The transfer function in data values (its densities 0..1 span the value range), none for an empty range.</summary>
    internal sealed class TransferScaler : OptimizedClosures.FSharpFunc<FSharpList<Coord>, Range1d, FSharpOption<FSharpList<Coord>>>
    {
        internal static readonly TransferScaler Instance = new TransferScaler();
        /// <summary>
        /// Example: a range with Min 100 and Size 200 maps density 0.25 to 150; an empty or
        /// negative range gives None.
        /// </summary>
        public override FSharpOption<FSharpList<Coord>> Invoke(FSharpList<Coord> transfer, Range1d range) =>
            range.Size <= 0 ? null : FSharpOption<FSharpList<Coord>>.Some(ListModule.Map(
                FSharpFunc<Coord, Coord>.FromConverter(c => new Coord(range.Min + c.density * range.Size, c.color, c.opacity)), transfer));
    }

    /// <summary>Points edited in data values, sent back as densities 0..1 of the value range.</summary>
    internal sealed class TransferChangedMapper(IAdaptiveValue<Range1d> range) : FSharpFunc<FSharpList<Coord>, Message>
    {
        public override Message Invoke(FSharpList<Coord> points)
        {
            // The range is read when the edit arrives, with AdaptiveToken.Top, outside any
            // dependency tracking.
            var r = range.GetValue(AdaptiveToken.Top);
            // Inverse of TransferScaler: with Min 100 and Size 200, the data value 150 becomes the
            // density 0.25.
            return Message.NewSetTransferFunction(ListModule.Map(
                FSharpFunc<Coord, Coord>.FromConverter(c => new Coord((c.density - r.Min) / r.Size, c.color, c.opacity)), points));
        }
    }

    /// <summary>A threshold moved in the editor, in data values: shown at once as iso surface.</summary>
    internal sealed class ThresholdChangedMapper(IAdaptiveValue<Range1d> range) : FSharpFunc<double, Message>
    {
        public override Message Invoke(double value)
        {
            var r = range.GetValue(AdaptiveToken.Top);
            // true asks the update to show the iso surface while the threshold changes.
            return Message.NewSetThreshold((value - r.Min) / r.Size, true);
        }
    }

    /// <summary>The model's threshold (0..1 of the value range) in data values.</summary>
    internal sealed class ThresholdScaler(IAdaptiveValue<Range1d> range) : FSharpFunc<double, double>
    {
        public override double Invoke(double threshold)
        {
            var r = range.GetValue(AdaptiveToken.Top);
            // Example: a threshold of 0.25 with Min 100 and Size 200 gives 150.
            return r.Min + threshold * r.Size;
        }
    }

    /// <summary>The width of the data's values, at most that of the value range.</summary>
    internal sealed class RangeScaler(IAdaptiveValue<Range1d> range) : FSharpFunc<RefEqual<DataRanges>, double>
    {
        /// <summary>
        /// Takes the smaller of the data range's width and the value range's width.
        /// </summary>
        public override double Invoke(RefEqual<DataRanges> ranges) => Math.Min(ranges.Value.dataRange.Size, range.GetValue(AdaptiveToken.Top).Size);
    }

    /// <summary>The sidebar's trash icon throws the edits away.</summary>
    internal sealed class ResetTransferFunctionMapper : FSharpFunc<Unit, Message>
    {
        internal static readonly ResetTransferFunctionMapper Instance = new ResetTransferFunctionMapper();
        /// <summary>
        /// Sends ResetTransferFunction, which restores the chosen transfer function.
        /// </summary>
        public override Message Invoke(Unit unit) => Message.ResetTransferFunction;
    }
}
