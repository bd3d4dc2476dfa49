/*
 * Builds the volume viewer's page as an adaptive DOM from the adaptive model m. The page has a
 * viewport div that carries the camera and key-down attributes, a settings table pinned to the top
 * right, a sidebar and the annotations UI, all inside a body that requires Html.semui. Small
 * helpers wrap the UI library's constructors for attributes, child lists, elements and text. Each
 * table row is its own one-element adaptive list, and nested appends join the rows in a fixed
 * order. User input returns as Message values, made either by mapper instances or by converter
 * lambdas such as SetClipping, SetClipdistance and SetEyeSeparation.
 */
using System;
using Jallador.Application;
using Jallador.UI;
using Jallador.UI.Primitives;
using Jallador.Volumes;
using Velvilio.Volumes.Api;
using FSharp.Data.Adaptive;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using VolumeBrowser;

namespace VolumeViewer
{
    public static partial class SettingsApp
    {
        /// <summary>
        /// Handlers such as Events.onKeyDown and Events.onClick go into attributeMap in this same
        /// tuple form, so events and plain attributes mix in one call.
        /// </summary>
        private static Tuple<string, AttributeValue<Message>> attr(string name, string value) =>
            new Tuple<string, AttributeValue<Message>>(name, AttributeValue<Message>.NewString(value));

        /// <summary>
        /// With no arguments this gives an empty map, which is used for elements that need no
        /// attributes.
        /// </summary>
        private static AttributeMap<Message> attributeMap(params Tuple<string, AttributeValue<Message>>[] values) =>
            AttributeMap.ofSeq<Message>(values);

        /// <summary>
        /// The children are fixed at call time. With no arguments it gives an empty child list, as
        /// for the inner viewport div.
        /// </summary>
        private static IAdaptiveIndexList<DomNode<Message>> nodes(params DomNode<Message>[] content) =>
            AListModule.ofList<DomNode<Message>>(ListModule.OfArray(content));

        /// <summary>
        /// Children can be a fixed list from nodes or a list computed from the model with
        /// AListModule.bind, so the same helper builds both static and model-driven elements.
        /// </summary>
        private static DomNode<Message> node(string tag, AttributeMap<Message> attributes, IAdaptiveIndexList<DomNode<Message>> content) =>
            new InnerNode<Message>(tag, null, attributes, content);

        /// <summary>
        /// The text is wrapped in a constant adaptive value, so these nodes never change with the
        /// model.
        /// </summary>
        private static DomNode<Message> textNode(string tag, string value) =>
            new TextNode<Message>(tag, null, AttributeMap<Message>.Empty, AValModule.constant<string>(value));

        public static DomNode<Message> view(AdaptiveModel m)
        {
            // The style and cancel-key handler are merged by union with the attributes that
            // OrbitController derives from m.camera. The viewport div therefore reacts to both.
            var attrs = AttributeMap.union<Message>(
                attributeMap(
                    attr("style", "width: 100%; height: 100%"),
                    Events.onKeyDown<Message>(CancelKeyMapper.CancelKeyInstance)),
                OrbitController.getAttributes<Message>(m.camera, OrbitMessageMapper.OrbitMessageInstance));

            var annotationsUi = ViewUI.annotationsUi<Message>(
                m.annotations,
                SelectAnnotationMapper.SelectAnnotationInstance,
                DeleteAnnotationMapper.DeleteAnnotationInstance);

            // This child has no content and uses cursor: none, so the pointer is hidden over the
            // area it fills.
            var viewport = node("div", attrs, nodes(
                node("div", attributeMap(attr("style", "width: 100%; height: 100%; cursor: none")), nodes())));

            // A static row whose single cell spans both table columns through colspan 2.
            var helpRow = AListModule.single<DomNode<Message>>(node("tr", attributeMap(), nodes(
                node("td", attributeMap(attr("colspan", "2")), nodes(
                    textNode("h3", "Help"),
                    node("ul", attributeMap(), nodes(
                        textNode("li", "use mouse drag to rotate"),
                        textNode("li", "use mouse wheel to zoom"),
                        textNode("li", "use double click to set center"),
                        textNode("li", "right click to measure"),
                        textNode("li", "press CTRL to pick second surface"))))))));

            // The items come from mapping each int key of m.datasetNames to a node. The selection
            // is m.dataIndex wrapped as an option, and a chosen key is turned into a Message by
            // DatasetMessageMapper.
            var datasetDropdown = SimplePrimitives.Incremental.dropdown<Message, int>(
                new SimplePrimitives.DropdownConfig(false, "dataset"),
                attributeMap(attr("class", "ui inverted selection dropdown")),
                AMapModule.map<int, string, DomNode<Message>>(ItemNodeFactory.ItemNodeFactoryInstance, m.datasetNames),
                AValModule.map<int, FSharpOption<int>>(IntToOptionMapper.IntToOptionInstance, m.dataIndex),
                DatasetMessageMapper.DatasetMessageInstance);

            // The button sits in the same cell as the dropdown, after it.
            var saveButton = node("button",
                attributeMap(attr("class", "ui tiny button"), Events.onClick<Message>(SaveMessageMapper.SaveMessageInstance)),
                nodes(textNode("span", "Save")));

            var datasetRow = AListModule.single<DomNode<Message>>(node("tr", attributeMap(), nodes(
                node("td", attributeMap(attr("style", "width: 100px")), nodes(textNode("span", "Dataset"))),
                node("td", attributeMap(), nodes(datasetDropdown, saveButton)))));

            // The second cell is rebuilt from m.data by DataInfoListBuilder. Its content therefore
            // follows the optional VolumeInfo, including the case where no volume is present.
            var datasetInfoRow = AListModule.single<DomNode<Message>>(node("tr", attributeMap(), nodes(
                node("td", attributeMap(), nodes(textNode("span", "Dataset info"))),
                node("td", AttributeMap<Message>.Empty,
                    AListModule.bind<FSharpOption<VolumeInfo>, DomNode<Message>>(
                        DataInfoListBuilder.DataInfoListInstance,
                        m.data)))));

            // The sequence from renderingModeUi is turned into a fixed list once per call of view.
            // Any change inside it must come from its own adaptive entries.
            var renderingModeRow = AListModule.single<DomNode<Message>>(node("tr", attributeMap(), nodes(
                node("td", attributeMap(), nodes(textNode("span", "Rendering Mode"))),
                node("td", attributeMap(), AListModule.ofList<DomNode<Message>>(SeqModule.ToList(renderingModeUi(m)))))));

            // This row has no fixed cells. Its whole content comes from renderModeUi for the
            // current m.mode, so a change of mode replaces the row's cells while the style keeps
            // the row 60px high.
            var modeRow = AListModule.single<DomNode<Message>>(node("tr", attributeMap(attr("style", "height: 60px")),
                AListModule.bind<VolumeRenderMode, DomNode<Message>>(
                    FSharpFunc<VolumeRenderMode, IAdaptiveIndexList<DomNode<Message>>>.FromConverter(mode => renderModeUi(m, mode)),
                    m.mode)));

            var interactionModeRow = AListModule.single<DomNode<Message>>(node("tr", attributeMap(), nodes(
                node("td", attributeMap(), nodes(textNode("span", "Interaction Mode"))),
                node("td", attributeMap(), AListModule.ofList<DomNode<Message>>(SeqModule.ToList(interactionModeUi(m)))))));

            // The dropdown offers every Clipping case from Simple.allValues and sends SetClipping.
            // The slider under the line break sends SetClipdistance, with SliderConfig given
            // 0.001, 2.0 and 0.0001.
            var clippingRow = AListModule.single<DomNode<Message>>(node("tr", attributeMap(), nodes(
                node("td", attributeMap(), nodes(textNode("span", "Clipping"))),
                node("td", attributeMap(), nodes(
                    Simple.dropDown<Clipping, Message>(
                        ListModule.OfArray(new[] { attr("class", "inverted") }),
                        m.clipping,
                        FSharpFunc<Clipping, Message>.FromConverter(clipping => Message.NewSetClipping(clipping)),
                        Simple.allValues<Clipping>()),
                    new VoidNode<Message>("br", null, attributeMap()),
                    SimplePrimitives.Incremental.slider<double, Message>(
                        new SimplePrimitives.SliderConfig<double>(0.001, 2.0, 0.0001),
                        attributeMap(attr("class", "ui red slider")),
                        m.clipDistance,
                        FSharpFunc<double, Message>.FromConverter(distance => Message.NewSetClipdistance(distance))))))));

            // Built like the clip-distance slider, but SliderConfig gets 0.001, 0.05 and 0.0001,
            // and each move sends SetEyeSeparation.
            var eyeSeparationRow = AListModule.single<DomNode<Message>>(node("tr", attributeMap(), nodes(
                node("td", attributeMap(), nodes(textNode("span", "Eye Separation"))),
                node("td", attributeMap(), nodes(
                    SimplePrimitives.Incremental.slider<double, Message>(
                        new SimplePrimitives.SliderConfig<double>(0.001, 0.05, 0.0001),
                        attributeMap(attr("class", "ui red slider")),
                        m.eyeSeparation,
                        FSharpFunc<double, Message>.FromConverter(separation => Message.NewSetEyeSeparation(separation))))))));

            var resolutionRow = AListModule.single<DomNode<Message>>(node("tr", attributeMap(), nodes(
                node("td", attributeMap(), nodes(textNode("span", "Resolution"))),
                node("td", attributeMap(), AListModule.ofList<DomNode<Message>>(SeqModule.ToList(resolutionUi(m)))))));

            // The nesting fixes the table order from help first to resolution last. To add or move
            // a row, insert it at its place in this chain.
            var rows =
                AListModule.append<DomNode<Message>>(helpRow,
                AListModule.append<DomNode<Message>>(datasetRow,
                AListModule.append<DomNode<Message>>(datasetInfoRow,
                AListModule.append<DomNode<Message>>(renderingModeRow,
                AListModule.append<DomNode<Message>>(modeRow,
                AListModule.append<DomNode<Message>>(interactionModeRow,
                AListModule.append<DomNode<Message>>(clippingRow,
                AListModule.append<DomNode<Message>>(eyeSeparationRow, resolutionRow))))))));

            // The panel is absolutely positioned 350px wide at the top right, so it floats over
            // the full-size viewport instead of taking space from it.
            var settings = node("div",
                attributeMap(
                    attr("style", "position: absolute; right: 0px; top: 0px; width: 350px; margin: 0; border-top-right-radius: 0; border-top-left-radius: 0; border-bottom-right-radius: 0; user-select: none; font-size:medium"),
                    attr("class", "ui inverted segment")),
                nodes(
                    node("table", attributeMap(attr("class", "ui inverted striped table"), attr("style", "width: 100%; height: 100%")), rows)));

            // tfId is appended to the class list after a space. The children come from
            // SidebarSequence(m, 0, null), turned into a fixed list once per call of view.
            var sidebar = node("div",
                attributeMap(attr("class", "ui vertical inverted sidebar menu " + tfId)),
                AListModule.ofList<DomNode<Message>>(SeqModule.ToList(new SidebarSequence(m, 0, null))));

            // The pusher holds the viewport and the settings panel, and its background is forced
            // transparent.
            var pusher = node("div",
                attributeMap(attr("class", "pusher"), attr("style", "background: rgba(0,0,0,0) !important")),
                nodes(viewport, settings));

            // The body's children are ordered as annotations, sidebar, then pusher, and the whole
            // body is wrapped so that Html.semui is required.
            return HigherOrderTags.require<Message>(Html.semui,
                node("body",
                    attributeMap(attr("style", "width: 100%; height: 100%; padding: 0; margin: 0; border: none; background: rgba(0,0,0,0)!important")),
                    nodes(annotationsUi, sidebar, pusher)));
        }
    }
}
