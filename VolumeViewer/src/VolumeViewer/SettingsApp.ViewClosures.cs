/*
 * Holds the closure objects and sequence classes that the settings view passes into the Jallador
 * UI and Velvilio volume APIs. Most classes are stateless FSharpFunc subclasses with one shared
 * static instance, and each maps a UI event or value into a Message or a DOM fragment. The two
 * sequence classes derive from GeneratedSequenceBase and hold an integer State that GenerateNext
 * advances once per yielded node. SidebarSequence emits a close icon, a reset icon and an item
 * div, and builds that div's children by fully enumerating a fresh TransferPanelSequence over the
 * same AdaptiveModel.
 */
namespace VolumeViewer;

using System;
using System.Collections.Generic;
using Jallador.Application;
using Jallador.Base;
using Jallador.UI;
using Jallador.Volumes;
using Velvilio.Volumes.Api;
using FSharp.Data.Adaptive;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

public static partial class SettingsApp
{
    /// <summary>
    /// Gives Message.Nop for any unit input, and goes to transferUi as the handler right after the
    /// threshold callback.
    /// </summary>
    internal sealed class NopProvider : FSharpFunc<Unit, Message>
    {
        public override Message Invoke(Unit unit)
        {
            return Message.Nop;
        }

        /// <summary>
        /// One shared instance is enough because the closure holds no state.
        /// </summary>
        internal static readonly NopProvider NopInstance = new NopProvider();
    }

    /// <summary>
    /// An F# sequence that yields exactly one node, the transfer-function editor, and
    /// then ends. State 0 means not started, 1 means the node has been yielded, and 2 means
    /// finished.
    /// </summary>
    internal sealed class TransferPanelSequence : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<DomNode<Message>>
    {
        /// <summary>
        /// The fields are public and mutable, and GenerateNext reads and rewrites State and current
        /// on every step.
        /// </summary>
        public AdaptiveModel Model;
        public int State;
        public DomNode<Message> current;

        public TransferPanelSequence(AdaptiveModel model, int state, DomNode<Message> current)
        {
            Model = model;
            State = state;
            this.current = current;
        }

        /// <summary>
        /// Gives 1 when current holds a freshly yielded node and 0 when the sequence is done; the
        /// next parameter is never assigned here.
        /// </summary>
        public override int GenerateNext(ref IEnumerable<DomNode<Message>> next)
        {
            if (State == 0)
            {
                // Each map derives a view of Model._dataRanges_, so histogram, threshold default,
                // value range, bins and data range all recompute when the data ranges change.
                IAdaptiveValue<FSharpOption<double[]>> histogram =
                    AValModule.map<RefEqual<DataRanges>, FSharpOption<double[]>>(HistogramSelector.Instance, Model._dataRanges_);
                IAdaptiveValue<double> defaultThreshold =
                    AValModule.map<RefEqual<DataRanges>, double>(DefaultThresholdSelector.Instance, Model._dataRanges_);
                IAdaptiveValue<Range1d> range =
                    AValModule.map<RefEqual<DataRanges>, Range1d>(ValueRangeSelector.Instance, Model._dataRanges_);
                IAdaptiveValue<Range1i> bins =
                    AValModule.map<RefEqual<DataRanges>, Range1i>(BinsSelector.Instance, Model._dataRanges_);
                IAdaptiveValue<Range1d> dataRange =
                    AValModule.map<RefEqual<DataRanges>, Range1d>(DataRangeSelector.Instance, Model._dataRanges_);
                // map2 depends on both the stored transfer points and the derived range, so the
                // editor input updates when either one changes.
                IAdaptiveValue<FSharpOption<FSharpList<Coord>>> transfer =
                    AValModule.map2<FSharpList<Coord>, Range1d, FSharpOption<FSharpList<Coord>>>(TransferScaler.Instance, Model._transfer_, range);

                // Both callbacks capture the same adaptive range, so messages sent back from the
                // editor are built against the range current at event time.
                FSharpFunc<FSharpList<Coord>, Message> onTransferChanged = new TransferChangedMapper(range);
                FSharpFunc<double, Message> onThresholdChanged = new ThresholdChangedMapper(range);

                // Unlike the singleton selectors, these closures get range through their
                // constructors, so each enumeration makes new instances.
                IAdaptiveValue<double> threshold =
                    AValModule.map<double, double>(new ThresholdScaler(range), Model._threshold_);
                IAdaptiveValue<double> scaledRange =
                    AValModule.map<RefEqual<DataRanges>, double>(new RangeScaler(range), Model._dataRanges_);

                // Positions the editor absolutely inside its parent and leaves 25pt of width and
                // 10px of height free.
                var attributes = ListModule.OfArray(new[]
                {
                    Tuple.Create("style", AttributeValue<Message>.NewString("position: absolute; width: calc(100% - 25pt); height: calc(100% - 10px)"))
                });

                // State moves to 1 before the node is built, so the next call drops to the ending
                // branch.
                State = 1;
                current = Velvilio.Volumes.Api.UI.transferUi<Message>(
                    attributes,
                    onTransferChanged,
                    onThresholdChanged,
                    NopProvider.NopInstance,
                    transfer,
                    histogram,
                    bins,
                    scaledRange,
                    threshold,
                    defaultThreshold,
                    dataRange);
                return 1;
            }

            // Any state other than 0 finishes, so after the single node the second call clears
            // current and gives 0.
            State = 2;
            current = null;
            return 0;
        }

        public override void Close()
        {
            // Close only marks the sequence finished, because it holds nothing to release.
            State = 2;
        }

        /// <summary>
        /// False tells the base class there is no cleanup to check on early disposal.
        /// </summary>
        public override bool CheckClose => false;

        public override DomNode<Message> LastGenerated => current;

        public override IEnumerator<DomNode<Message>> GetFreshEnumerator()
        {
            // A new enumerator restarts at state 0 over the same Model, so every enumeration
            // rebuilds the adaptive values and the editor node.
            return new TransferPanelSequence(Model, 0, null);
        }
    }

    /// <summary>
    /// Yields three nodes in order for states 0, 1 and 2, then ends in state 4.
    /// </summary>
    internal sealed class SidebarSequence : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<DomNode<Message>>
    {
        public AdaptiveModel Model;
        public int State;
        public DomNode<Message> current;

        public SidebarSequence(AdaptiveModel model, int state, DomNode<Message> current)
        {
            Model = model;
            State = state;
            this.current = current;
        }

        /// <summary>
        /// Wraps an unkeyed i element carrying iconAttributes inside an unkeyed div that carries
        /// only the given inline style.
        /// </summary>
        private static DomNode<Message> IconDiv(string style, Tuple<string, AttributeValue<Message>>[] iconAttributes)
        {
            var icon = new InnerNode<Message>(
                "i",
                FSharpOption<string>.None,
                AttributeMap.ofSeq<Message>(iconAttributes),
                AListModule.ofList(FSharpList<DomNode<Message>>.Empty));

            return new InnerNode<Message>(
                "div",
                FSharpOption<string>.None,
                AttributeMap.ofSeq<Message>(new[] { Tuple.Create("style", AttributeValue<Message>.NewString(style)) }),
                AListModule.ofList(FSharpList<DomNode<Message>>.Cons(icon, FSharpList<DomNode<Message>>.Empty)));
        }

        public override int GenerateNext(ref IEnumerable<DomNode<Message>> next)
        {
            switch (State)
            {
                // First node is a red close icon whose click runs client-side script that toggles
                // the sidebar on elements with class tfId; this is a browser event and sends no
                // Message.
                case 0:
                    State = 1;
                    current = IconDiv(
                        "position: absolute; top: 10px; left: 10px; z-index: 100; cursor: pointer",
                        new[]
                        {
                            Tuple.Create("class", AttributeValue<Message>.NewString("ui inverted red small times circle icon")),
                            Jallador.UI.Events.clientEvent<Message>(
                                "onclick",
                                $"$('.{tfId}').sidebar({{ transition: 'overlay', dimPage: false, closable: true }}).sidebar('toggle');")
                        });
                    return 1;

                // Second node is a trash icon placed 20px below the close icon, and its click
                // sends the message built by ResetTransferFunctionMapper.
                case 1:
                    State = 2;
                    current = IconDiv(
                        "position: absolute; top: 30px; left: 10px; z-index: 100; cursor: pointer",
                        new[]
                        {
                            Tuple.Create("class", AttributeValue<Message>.NewString("ui inverted white small times trash icon")),
                            Jallador.UI.Events.onClick<Message>(ResetTransferFunctionMapper.Instance)
                        });
                    return 1;

                // Third node is an item div 180pt high that holds the transfer editor.
                case 2:
                    var attributes = new AttributeMap<Message>(
                        AMapModule.union(
                            AMapModule.single("class", AttributeValue<Message>.NewString("item")),
                            AMapModule.single("style", AttributeValue<Message>.NewString("position: relative; height: 180pt; width: 100%"))));
                    // ToList enumerates a fresh TransferPanelSequence to its end right away,
                    // giving a one-element list that holds the editor node.
                    var children = SeqModule.ToList<DomNode<Message>>(new TransferPanelSequence(Model, 0, null));

                    State = 3;
                    current = new InnerNode<Message>("div", FSharpOption<string>.None, attributes, AListModule.ofList(children));
                    return 1;

                // State 3, or any other value, ends the sequence; state 4 also marks it closed.
                default:
                    State = 4;
                    current = null;
                    return 0;
            }
        }

        public override void Close()
        {
            State = 4;
        }

        public override bool CheckClose => false;

        public override DomNode<Message> LastGenerated => current;

        public override IEnumerator<DomNode<Message>> GetFreshEnumerator()
        {
            return new SidebarSequence(Model, 0, null);
        }
    }

    /// <summary>
    /// Escape sends CancelMeasurement and every other key sends Nop.
    /// </summary>
    internal sealed class CancelKeyMapper : FSharpFunc<Keys, Message>
    {
        public override Message Invoke(Keys key)
        {
            if (key == Keys.Escape)
            {
                return Message.CancelMeasurement;
            }
            return Message.Nop;
        }

        internal static readonly CancelKeyMapper CancelKeyInstance = new CancelKeyMapper();
    }

    /// <summary>
    /// Wraps each orbit camera message unchanged in Message.NewCameraMessage.
    /// </summary>
    internal sealed class OrbitMessageMapper : FSharpFunc<OrbitMessage, Message>
    {
        public override Message Invoke(OrbitMessage message)
        {
            return Message.NewCameraMessage(message);
        }

        internal static readonly OrbitMessageMapper OrbitMessageInstance = new OrbitMessageMapper();
    }

    /// <summary>
    /// Passes the optional index straight through, so a None selection also becomes a
    /// SelectAnnotation message.
    /// </summary>
    internal sealed class SelectAnnotationMapper : FSharpFunc<FSharpOption<FSharp.Data.Adaptive.Index>, Message>
    {
        public override Message Invoke(FSharpOption<FSharp.Data.Adaptive.Index> index)
        {
            return Message.NewSelectAnnotation(index);
        }

        internal static readonly SelectAnnotationMapper SelectAnnotationInstance = new SelectAnnotationMapper();
    }

    /// <summary>
    /// Wraps the given annotation index in a DeleteAnnotation message.
    /// </summary>
    internal sealed class DeleteAnnotationMapper : FSharpFunc<FSharp.Data.Adaptive.Index, Message>
    {
        public override Message Invoke(FSharp.Data.Adaptive.Index index)
        {
            return Message.NewDeleteAnnotation(index);
        }

        internal static readonly DeleteAnnotationMapper DeleteAnnotationInstance = new DeleteAnnotationMapper();
    }

    /// <summary>
    /// Builds a div with class item around a span holding the constant name; the int index argument
    /// is ignored.
    /// </summary>
    internal sealed class ItemNodeFactory : OptimizedClosures.FSharpFunc<int, string, DomNode<Message>>
    {
        public override DomNode<Message> Invoke(int index, string name)
        {
            var label = new TextNode<Message>(
                "span",
                FSharpOption<string>.None,
                AttributeMap<Message>.Empty,
                AValModule.constant(name));

            return new InnerNode<Message>(
                "div",
                FSharpOption<string>.None,
                AttributeMap.ofSeq<Message>(new[] { Tuple.Create("class", AttributeValue<Message>.NewString("item")) }),
                AListModule.ofList(FSharpList<DomNode<Message>>.Cons(label, FSharpList<DomNode<Message>>.Empty)));
        }

        internal static readonly ItemNodeFactory ItemNodeFactoryInstance = new ItemNodeFactory();
    }

    /// <summary>
    /// Always wraps its input in Some and never gives None.
    /// </summary>
    internal sealed class IntToOptionMapper : FSharpFunc<int, FSharpOption<int>>
    {
        public override FSharpOption<int> Invoke(int value)
        {
            return FSharpOption<int>.Some(value);
        }

        internal static readonly IntToOptionMapper IntToOptionInstance = new IntToOptionMapper();
    }

    /// <summary>
    /// Expects Some, since OptionModule.GetValue throws on None; the value inside becomes the
    /// SetDataset payload.
    /// </summary>
    internal sealed class DatasetMessageMapper : FSharpFunc<FSharpOption<int>, Message>
    {
        public override Message Invoke(FSharpOption<int> dataset)
        {
            return Message.NewSetDataset(OptionModule.GetValue(dataset));
        }

        internal static readonly DatasetMessageMapper DatasetMessageInstance = new DatasetMessageMapper();
    }

    /// <summary>
    /// Gives Message.Save for any unit input.
    /// </summary>
    internal sealed class SaveMessageMapper : FSharpFunc<Unit, Message>
    {
        public override Message Invoke(Unit unit)
        {
            return Message.Save;
        }

        internal static readonly SaveMessageMapper SaveMessageInstance = new SaveMessageMapper();
    }

    /// <summary>
    /// Turns the optional volume into a list that holds at most one text node.
    /// </summary>
    internal sealed class DataInfoListBuilder : FSharpFunc<FSharpOption<VolumeInfo>, IAdaptiveIndexList<DomNode<Message>>>
    {
        public override IAdaptiveIndexList<DomNode<Message>> Invoke(FSharpOption<VolumeInfo> volume)
        {
            // F# represents None as null, so this check is the None case, and no volume yields an
            // empty list.
            if (volume is null)
            {
                return AListModule.empty<DomNode<Message>>();
            }

            FSharpOption<string> dataInfo = volume.Value.description.DataInfo;
            // A volume whose description has no DataInfo still shows a placeholder span instead of
            // an empty list.
            string text = dataInfo is null ? "No Info available." : dataInfo.Value;

            return AListModule.single<DomNode<Message>>(
                new TextNode<Message>("span", FSharpOption<string>.None, AttributeMap<Message>.Empty, AValModule.constant(text)));
        }

        internal static readonly DataInfoListBuilder DataInfoListInstance = new DataInfoListBuilder();
    }

    /// <summary>
    /// True only for VolumeRenderMode.Plain and false for every other mode.
    /// </summary>
    internal sealed class IsDefaultRenderModePredicate : FSharpFunc<VolumeRenderMode, bool>
    {
        public override bool Invoke(VolumeRenderMode mode)
        {
            return mode == VolumeRenderMode.Plain;
        }

        internal static readonly IsDefaultRenderModePredicate DefaultRenderModeInstance = new IsDefaultRenderModePredicate();
    }
}
