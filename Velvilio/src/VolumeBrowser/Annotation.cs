/*
 * Keeps measured distances between two points and shows them as a clickable list.
 * AdaptiveAnnotation stores one Annotation in a field and exposes it through a custom adaptive
 * value whose getter reads that field. annotationsUi rebuilds every row whenever the list's
 * content changes, reading each annotation's current value once per rebuild. It reports clicks
 * through the caller's select and delete functions.
 */
using System;
using System.Globalization;
using FSharp.Data.Adaptive;
using Importer.Comparison.Annotations;
using Jallador.Base;
using Jallador.UI;
using Microsoft.FSharp.Core;
using Index = FSharp.Data.Adaptive.Index;

namespace VolumeBrowser
{
    /// <summary>A measured distance between two picked points.</summary>
    [Serializable]
    public sealed record Annotation(V3d start, V3d end)
    {
        /// <summary>
        /// Euclidean distance; from (0,0,0) to (3,4,0) it is 5.
        /// </summary>
        public double length => (end - start).Length;
    }

    /// <summary>Adaptive mirror of an Annotation.</summary>
    public sealed class AdaptiveAnnotation
    {
        /// <summary>
        /// Internal so the adapter's getter can read it.
        /// </summary>
        internal Annotation __value;
        readonly IAdaptiveValue<Annotation> __adaptive;

        public AdaptiveAnnotation(Annotation value)
        {
            __value = value;
            // The getter holds this wrapper, so Current always returns this one adaptive value.
            __adaptive = AValModule.custom(new AdaptiveAnnotationAdapters.AdaptiveAnnotationValueGetter { @this = this });
        }

        public IAdaptiveValue<Annotation> Current => __adaptive;

        /// <summary>
        /// Replaces the stored annotation only.
        /// </summary>
        public void Update(Annotation value) => __value = value;
    }

    public static class ViewUI
    {
        /// <summary>
        /// The annotation list: clicking the title clears the selection, clicking an annotation
        /// selects it, its "delete" link deletes it.
        /// </summary>
        public static DomNode<Msg> annotationsUi<Msg>(IAdaptiveIndexList<AdaptiveAnnotation> annotations, FSharpFunc<FSharpOption<Index>, Msg> select, FSharpFunc<Index, Msg> delete)
        {
            Tuple<string, AttributeValue<Msg>> Attr(string name, string value) => Tuple.Create(name, AttributeValue<Msg>.NewString(value));
            DomNode<Msg> Text(string tag, Tuple<string, AttributeValue<Msg>>[] attributes, string text) =>
                new TextNode<Msg>(tag, null, AttributeMap.ofSeq(attributes), AValModule.constant(text));

            // Passing null selects F# None, which clears the selection.
            var title = Text("h4", new[] { Events.onClick(FSharpFunc<Unit, Msg>.FromConverter(_ => select.Invoke(null))) }, "Annotations");
            var rows = AListModule.bind(FSharpFunc<IndexList<AdaptiveAnnotation>, IAdaptiveIndexList<DomNode<Msg>>>.FromConverter(list =>
            {
                var nodes = Microsoft.FSharp.Collections.FSharpList<DomNode<Msg>>.Empty;
                // Walking the list backwards and consing restores the original order: a, b, c are
                // visited as c, b, a and end as a, b, c.
                foreach (var (index, annotation) in System.Linq.Enumerable.Reverse(list.Content))
                {
                    // The label text is fixed when the row is built.
                    var a = annotation.Current.GetValue(AdaptiveToken.Top);
                    var label = Text("span", new[] { Events.onClick(FSharpFunc<Unit, Msg>.FromConverter(_ => select.Invoke(FSharpOption<Index>.Some(index)))) },
                        "Distance " + a.length.ToString("0.###", CultureInfo.InvariantCulture) + " ");
                    var remove = Text("a", new[] { Attr("href", "#"), Events.onClick(FSharpFunc<Unit, Msg>.FromConverter(_ => delete.Invoke(index))) }, "delete");
                    nodes = Microsoft.FSharp.Collections.FSharpList<DomNode<Msg>>.Cons(new InnerNode<Msg>("div", null, AttributeMap.ofSeq(new[] { Attr("class", "annotation") }),
                        AListModule.ofList(Microsoft.FSharp.Collections.ListModule.OfArray(new[] { label, remove }))), nodes);
                }
                return AListModule.ofList(nodes);
            }), new ListContent<AdaptiveAnnotation>(annotations));
            // Anchored to the bottom-left corner, with z-index 50 so it stays above lower layers.
            return new InnerNode<Msg>("div", null,
                AttributeMap.ofSeq(new[] { Attr("class", "annotations"), Attr("style", "position: absolute; left: 10px; bottom: 10px; z-index: 50") }),
                AListModule.append(AListModule.single(title), rows));
        }

        /// <summary>The list's current content as one adaptive value.</summary>
        sealed class ListContent<T>(IAdaptiveIndexList<T> list) : IAdaptiveValue<IndexList<T>>
        {
            /// <summary>
            /// Feeds the list's whole content into the bind in annotationsUi.
            /// </summary>
            public IndexList<T> GetValue(AdaptiveToken token) => list.GetContent(token);
        }
    }
}
