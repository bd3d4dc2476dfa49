// Stand-in for the Jallador.UI web UI framework (+ Jallador.UI.Primitives), which no registry
// serves. A DomNode tree is rendered to HTML; each
// event attribute becomes a call of the page's small script, which posts the event's arguments
// back; the app turns them into messages, runs its update and answers with the new page.
// No Semantic-UI files ship with it: the page is plain HTML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using Adaptify;
using FSharp.Data.Adaptive;
using Jallador.Base;
using Jallador.Rendering;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Suave.Http;

namespace Jallador.UI
{
    using Jallador.Application;

    /// <summary>JS argument expressions evaluated in the page, the handler that turns their values
    /// into messages, and JS run before they are sent.</summary>
    public sealed class Event<T>
    {
        internal readonly FSharpList<string> args;
        internal readonly FSharpFunc<FSharpList<string>, IEnumerable<T>> handler;
        internal readonly string clientSide;
        public Event(FSharpList<string> args, FSharpFunc<FSharpList<string>, IEnumerable<T>> handler, string clientSide)
        {
            this.args = args; this.handler = handler; this.clientSide = clientSide;
        }
        internal static Event<T> Of(string clientSide, Func<FSharpList<string>, T> handler, params string[] args) =>
            new Event<T>(ListModule.OfArray(args), FSharpFunc<FSharpList<string>, IEnumerable<T>>.FromConverter(a => new[] { handler(a) }), clientSide);
    }

    public static class EventModule
    {
        public static Event<T> ofDynamicArgs<T>(FSharpList<string> args, FSharpFunc<FSharpList<string>, IEnumerable<T>> handler) =>
            new Event<T>(args, handler, "");
    }

    /// <summary>An attribute's value: plain text or an event.</summary>
    public sealed class AttributeValue<T>
    {
        internal readonly string text;
        internal readonly Event<T> evt;
        AttributeValue(string text, Event<T> evt) { this.text = text; this.evt = evt; }
        public static AttributeValue<T> NewString(string text) => new AttributeValue<T>(text, null);
        public static AttributeValue<T> NewEvent(Event<T> evt) => new AttributeValue<T>(null, evt);
    }

    public sealed class AttributeMap<T>
    {
        internal readonly Func<IEnumerable<Tuple<string, AttributeValue<T>>>> entries;
        internal AttributeMap(Func<IEnumerable<Tuple<string, AttributeValue<T>>>> entries) { this.entries = entries; }
        public AttributeMap(IAdaptiveHashMap<string, AttributeValue<T>> map) : this(() => map.GetContent(AdaptiveToken.Top)) { }
        public static AttributeMap<T> Empty => new AttributeMap<T>(() => Enumerable.Empty<Tuple<string, AttributeValue<T>>>());
    }

    public static class AttributeMap
    {
        public static AttributeMap<T> ofSeq<T>(IEnumerable<Tuple<string, AttributeValue<T>>> values)
        {
            var list = values.ToList();
            return new AttributeMap<T>(() => list);
        }
        public static AttributeMap<T> union<T>(AttributeMap<T> a, AttributeMap<T> b) => new AttributeMap<T>(() => a.entries().Concat(b.entries()));
        public static AttributeMap<T> ofSeqCond<T>(FSharpList<Tuple<string, IAdaptiveValue<FSharpOption<AttributeValue<T>>>>> values) =>
            new AttributeMap<T>(() => values
                .Select(v => Tuple.Create(v.Item1, v.Item2.GetValue(AdaptiveToken.Top)))
                .Where(v => v.Item2 != null)
                .Select(v => Tuple.Create(v.Item1, v.Item2.Value)));
    }

    public static class Events
    {
        static Tuple<string, AttributeValue<T>> Attr<T>(string name, Event<T> e) => Tuple.Create(name, AttributeValue<T>.NewEvent(e));

        public static Tuple<string, AttributeValue<T>> onKeyDown<T>(FSharpFunc<Keys, T> f) =>
            Attr("onkeydown", Event<T>.Of("", a => f.Invoke(Enum.TryParse<Keys>(a.Head, true, out var k) ? k : Keys.None), "event.key"));
        public static Tuple<string, AttributeValue<T>> onClick<T>(FSharpFunc<Unit, T> f) =>
            Attr("onclick", Event<T>.Of("", _ => f.Invoke(null)));
        public static Tuple<string, AttributeValue<T>> onContextMenu<T>(FSharpFunc<Unit, T> f) =>
            Attr("oncontextmenu", Event<T>.Of("event.preventDefault();", _ => f.Invoke(null)));
        /// <summary>Wheel deltas in notches (100 page pixels each); the page does not scroll.</summary>
        public static Tuple<string, AttributeValue<T>> onWheelPrevent<T>(bool passive, FSharpFunc<V2d, T> f) =>
            Attr("onwheel", Event<T>.Of("event.preventDefault();",
                a => f.Invoke(new V2d(Num(a.Head) / 100.0, Num(a.Tail.Head) / 100.0)), "event.deltaX", "event.deltaY"));
        public static Tuple<string, AttributeValue<T>> clientEvent<T>(string name, string js) => Tuple.Create(name, AttributeValue<T>.NewString(js));
        public static Tuple<string, IAdaptiveValue<FSharpOption<AttributeValue<T>>>> always<T>(string name, AttributeValue<T> value) =>
            Tuple.Create(name, AValModule.constant(FSharpOption<AttributeValue<T>>.Some(value)));
        public static Tuple<string, IAdaptiveValue<FSharpOption<AttributeValue<T>>>> onlyWhen<T>(IAdaptiveValue<bool> when, string name, AttributeValue<T> value) =>
            Tuple.Create(name, AValModule.map(FSharpFunc<bool, FSharpOption<AttributeValue<T>>>.FromConverter(b => b ? FSharpOption<AttributeValue<T>>.Some(value) : null), when));

        internal static double Num(string s) => double.Parse(s, CultureInfo.InvariantCulture);
    }

    public abstract class DomNode<T>
    {
        internal abstract void Render(StringBuilder html, Dictionary<string, Event<T>> handlers, string path);

        internal static void Open(StringBuilder html, Dictionary<string, Event<T>> handlers, string path, string tag, AttributeMap<T> attributes)
        {
            html.Append('<').Append(tag);
            var values = new Dictionary<string, AttributeValue<T>>();
            foreach (var (name, value) in attributes.entries()) values[name] = value;
            if (values.ContainsKey("onkeydown") && !values.ContainsKey("tabindex")) values["tabindex"] = AttributeValue<T>.NewString("0");
            foreach (var (name, value) in values)
            {
                string text = value.text;
                if (value.evt != null)
                {
                    var id = path + ":" + name;
                    handlers[id] = value.evt;
                    text = value.evt.clientSide + "vv.send('" + id + "',[" + string.Join(",", value.evt.args) + "])";
                }
                html.Append(' ').Append(name).Append("=\"").Append(WebUtility.HtmlEncode(text)).Append('"');
            }
            html.Append('>');
        }
    }

    public sealed class InnerNode<T> : DomNode<T>
    {
        readonly string tag; readonly AttributeMap<T> attributes; readonly IAdaptiveIndexList<DomNode<T>> children;
        public InnerNode(string tag, FSharpOption<string> ns, AttributeMap<T> attributes, IAdaptiveIndexList<DomNode<T>> children)
        {
            this.tag = tag; this.attributes = attributes; this.children = children;
        }
        internal override void Render(StringBuilder html, Dictionary<string, Event<T>> handlers, string path)
        {
            Open(html, handlers, path, tag, attributes);
            int i = 0;
            foreach (var child in children.GetContent(AdaptiveToken.Top)) child.Render(html, handlers, path + "." + i++);
            html.Append("</").Append(tag).Append('>');
        }
    }

    public sealed class TextNode<T> : DomNode<T>
    {
        readonly string tag; readonly AttributeMap<T> attributes; readonly IAdaptiveValue<string> text;
        public TextNode(string tag, FSharpOption<string> ns, AttributeMap<T> attributes, IAdaptiveValue<string> text)
        {
            this.tag = tag; this.attributes = attributes; this.text = text;
        }
        internal override void Render(StringBuilder html, Dictionary<string, Event<T>> handlers, string path)
        {
            Open(html, handlers, path, tag, attributes);
            html.Append(WebUtility.HtmlEncode(text.GetValue(AdaptiveToken.Top))).Append("</").Append(tag).Append('>');
        }
    }

    public sealed class VoidNode<T> : DomNode<T>
    {
        readonly string tag; readonly AttributeMap<T> attributes;
        public VoidNode(string tag, FSharpOption<string> ns, AttributeMap<T> attributes) { this.tag = tag; this.attributes = attributes; }
        /// <summary>Written self-closed, so that it also ends inside svg.</summary>
        internal override void Render(StringBuilder html, Dictionary<string, Event<T>> handlers, string path)
        {
            Open(html, handlers, path, tag, attributes);
            html.Insert(html.Length - 1, '/');
        }
    }

    /// <summary>Background producers of messages; the viewer has none.</summary>
    public sealed class ThreadPool<Msg>
    {
        public static ThreadPool<Msg> Empty => new ThreadPool<Msg>();
    }

    public sealed class App<M, AM, Msg>
    {
        internal readonly Unpersist<M, AM> unpersist;
        internal readonly M initial;
        internal readonly FSharpFunc<M, FSharpFunc<Msg, M>> update;
        internal readonly FSharpFunc<AM, DomNode<Msg>> view;
        /// <summary>
        /// The threads function is dropped, so no background messages ever reach this stub's app,
        /// unlike Jallador.UI, which runs the thread pool it returns for the current model.
        /// </summary>
        public App(Unpersist<M, AM> unpersist, M initial, FSharpFunc<M, ThreadPool<Msg>> threads, FSharpFunc<M, FSharpFunc<Msg, M>> update, FSharpFunc<AM, DomNode<Msg>> view)
        {
            this.unpersist = unpersist; this.initial = initial; this.update = update; this.view = view;
        }
    }

    public static class AppExtensions
    {
        /// <summary>Builds the adaptive model and the view, and returns the adaptive model with the running app.</summary>
        public static Tuple<AM, MutableApp<M, Msg>> startAndGetState<M, AM, Msg>(this App<M, AM, Msg> app)
        {
            var adaptive = app.unpersist.init.Invoke(app.initial);
            var pushModel = app.unpersist.update.Invoke(adaptive);
            return Tuple.Create(adaptive, new MutableApp<M, Msg>(app.initial, app.update, pushModel, app.view.Invoke(adaptive)));
        }
    }

    public sealed class MutableApp<M, Msg>
    {
        readonly object gate = new object();
        M model;
        readonly FSharpFunc<M, FSharpFunc<Msg, M>> step;
        readonly FSharpFunc<M, Unit> pushModel;
        readonly DomNode<Msg> ui;
        Dictionary<string, Event<Msg>> handlers = new Dictionary<string, Event<Msg>>();

        internal MutableApp(M model, FSharpFunc<M, FSharpFunc<Msg, M>> step, FSharpFunc<M, Unit> pushModel, DomNode<Msg> ui)
        {
            this.model = model; this.step = step; this.pushModel = pushModel; this.ui = ui;
            update = FSharpFunc<Guid, FSharpFunc<IEnumerable<Msg>, Unit>>.FromConverter(_ =>
                FSharpFunc<IEnumerable<Msg>, Unit>.FromConverter(messages => { Apply(messages); return null; }));
        }

        /// <summary>Runs the update on a batch of messages from a session (the Guid).</summary>
        public FSharpFunc<Guid, FSharpFunc<IEnumerable<Msg>, Unit>> update { get; }

        void Apply(IEnumerable<Msg> messages)
        {
            lock (gate)
            {
                foreach (var message in messages) model = FSharpFunc<M, Msg>.InvokeFast(step, model, message);
                pushModel.Invoke(model);
            }
        }

        internal string RenderPage()
        {
            lock (gate)
            {
                var html = new StringBuilder("<!DOCTYPE html><html style=\"height: 100%\"><head><meta charset=\"utf-8\"><style>.pusher { height: 100% } .sidebar { width: 260px } i.trash.icon::before { content: \"\u2715\"; color: white }</style><script>").Append(MutableApp.Script).Append("</script></head>");
                var next = new Dictionary<string, Event<Msg>>();
                ui.Render(html, next, "0");
                handlers = next;
                return html.Append("</html>").ToString();
            }
        }

        /// <summary>Runs the event with the given id of the last rendered page on the page's argument values.</summary>
        internal void Dispatch(string id, FSharpList<string> args)
        {
            Event<Msg> e;
            lock (gate) handlers.TryGetValue(id, out e);
            if (e != null) Apply(e.handler.Invoke(args).ToList());
        }
    }

    public static class MutableApp
    {
        internal const string Script = @"
const vv = { queue: Promise.resolve(), last: null, frames: 0,
  send(id, args) {
    if (!id.endsWith(':onrendered')) vv.frames = 60;
    const body = JSON.stringify({ id: id, args: args.map(a => String(a)) });
    vv.queue = vv.queue.then(() => fetch('/event', { method: 'POST', body: body })).then(r => r.text()).then(vv.show, console.error);
  },
  show(html) {
    if (html === vv.last) return;
    vv.last = html;
    const focus = document.activeElement && document.activeElement.getAttribute('onkeydown');
    document.body.replaceWith(new DOMParser().parseFromString(html, 'text/html').body);
    if (focus) for (const e of document.querySelectorAll('[onkeydown]')) if (e.getAttribute('onkeydown') === focus) e.focus();
  } };
// The renderer stand-in reports a rendered frame every 50 ms for 3 s after each user event.
setInterval(() => {
  if (vv.frames <= 0) return;
  vv.frames--;
  for (const e of document.querySelectorAll('[onrendered]')) new Function('event', e.getAttribute('onrendered')).call(e, null);
}, 50);";

        /// <summary>Serves the page at / and takes its events at POST /event, answering with the new page.</summary>
        public static FSharpFunc<HttpContext, FSharpAsync<FSharpOption<HttpContext>>> toWebPart<M, Msg>(Jallador.Base.IRuntime runtime, bool useGpu, MutableApp<M, Msg> app) =>
            FSharpFunc<HttpContext, FSharpAsync<FSharpOption<HttpContext>>>.FromConverter(ctx =>
            {
                FSharpOption<HttpContext> result = null;
                if (ctx.request.method == "GET" && ctx.request.path == "/")
                    result = FSharpOption<HttpContext>.Some(ctx.Respond(200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(app.RenderPage())));
                else if (ctx.request.method == "POST" && ctx.request.path == "/event")
                {
                    using var json = JsonDocument.Parse(ctx.request.body);
                    var args = json.RootElement.GetProperty("args").EnumerateArray().Select(a => a.GetString()).ToArray();
                    app.Dispatch(json.RootElement.GetProperty("id").GetString(), ListModule.OfArray(args));
                    result = FSharpOption<HttpContext>.Some(ctx.Respond(200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(app.RenderPage())));
                }
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Return(result);
            });
    }
}

namespace Jallador.UI.Primitives
{
    /// <summary>Marks the assembly whose embedded resources the UI serves.</summary>
    public sealed class EmbeddedResources { }

    public static class Html
    {
        /// <summary>The Semantic-UI style sheets and scripts; the stand-in ships none (its page
        /// only gives the sidebar's pusher the full height, the sidebar its width and the trash
        /// icon a glyph, as their styles do).</summary>
        public static FSharpList<string> semui => FSharpList<string>.Empty;
    }

    public static class HigherOrderTags
    {
        /// <summary>
        /// Returns the node unchanged and drops the resource list, so the page loads no style
        /// sheets or scripts, unlike Jallador.UI's require, which makes the page load the listed
        /// resources.
        /// </summary>
        public static DomNode<T> require<T>(FSharpList<string> resources, DomNode<T> node) => node;
    }

    public static class SimplePrimitives
    {
        public sealed class DropdownConfig
        {
            public DropdownConfig(bool allowEmpty, string placeholder) { this.placeholder = placeholder; }
            public string placeholder { get; }
        }

        public sealed class SliderConfig<V>
        {
            public SliderConfig(V min, V max, V step) { this.min = min; this.max = max; this.step = step; }
            public V min { get; }
            public V max { get; }
            public V step { get; }
        }

        public static class Incremental
        {
            /// <summary>A list of the items; clicking one chooses it, the chosen one has class "active".</summary>
            public static DomNode<T> dropdown<T, K>(DropdownConfig config, AttributeMap<T> attributes, IAdaptiveHashMap<K, DomNode<T>> items, IAdaptiveValue<FSharpOption<K>> selected, FSharpFunc<FSharpOption<K>, T> update)
            {
                IndexList<DomNode<T>> Items()
                {
                    var current = selected.GetValue(AdaptiveToken.Top);
                    var list = IndexList<DomNode<T>>.Empty;
                    if (current == null && !string.IsNullOrEmpty(config.placeholder))
                        list = list.Add(new TextNode<T>("div", null, AttributeMap.ofSeq(new[] { Tuple.Create("class", AttributeValue<T>.NewString("default text")) }), AValModule.constant(config.placeholder)));
                    foreach (var (key, node) in items.GetContent(AdaptiveToken.Top))
                    {
                        var active = current != null && Equals(current.Value, key);
                        var choose = Events.onClick(FSharpFunc<Unit, T>.FromConverter(_ => update.Invoke(FSharpOption<K>.Some(key))));
                        list = list.Add(new InnerNode<T>("div",
                            null, AttributeMap.ofSeq(new[] { Tuple.Create("class", AttributeValue<T>.NewString(active ? "active" : "")), choose }),
                            AListModule.single(node)));
                    }
                    return list;
                }
                return new InnerNode<T>("div", null, attributes, new ComputedList<DomNode<T>>(Items));
            }

            /// <summary>A range input; releasing it sends the new value.</summary>
            public static DomNode<T> slider<V, T>(SliderConfig<V> config, AttributeMap<T> attributes, IAdaptiveValue<V> value, FSharpFunc<V, T> update)
            {
                string Text(V v) => Convert.ToString(v, CultureInfo.InvariantCulture);
                var input = new VoidNode<T>("input", null, new AttributeMap<T>(() => new[]
                {
                    Tuple.Create("type", AttributeValue<T>.NewString("range")),
                    Tuple.Create("min", AttributeValue<T>.NewString(Text(config.min))),
                    Tuple.Create("max", AttributeValue<T>.NewString(Text(config.max))),
                    Tuple.Create("step", AttributeValue<T>.NewString(Text(config.step))),
                    Tuple.Create("value", AttributeValue<T>.NewString(Text(value.GetValue(AdaptiveToken.Top)))),
                    Tuple.Create("onchange", AttributeValue<T>.NewEvent(Event<T>.Of("",
                        a => update.Invoke((V)Convert.ChangeType(a.Head, typeof(V), CultureInfo.InvariantCulture)), "this.value")))
                }));
                return new InnerNode<T>("div", null, attributes, AListModule.single<DomNode<T>>(input));
            }
        }

    }

    public static class Simple
    {
        /// <summary>The values of an enum, or the cases of a union without fields (its static
        /// properties of its own type, in declaration order).</summary>
        public static V[] allValues<V>() =>
            typeof(V).IsEnum ? (V[])Enum.GetValues(typeof(V))
            : typeof(V).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(V)).Select(p => (V)p.GetValue(null)).ToArray();

        /// <summary>A select element over the given values, showing each by its ToString.</summary>
        public static DomNode<T> dropDown<V, T>(FSharpList<Tuple<string, AttributeValue<T>>> attributes, IAdaptiveValue<V> selected, FSharpFunc<V, T> update, V[] values)
        {
            var change = Tuple.Create("onchange", AttributeValue<T>.NewEvent(Event<T>.Of("", a => update.Invoke(values[int.Parse(a.Head)]), "this.selectedIndex")));
            IndexList<DomNode<T>> Options()
            {
                var current = selected.GetValue(AdaptiveToken.Top);
                var list = IndexList<DomNode<T>>.Empty;
                for (int i = 0; i < values.Length; i++)
                {
                    var attrs = Equals(values[i], current)
                        ? new[] { Tuple.Create("value", AttributeValue<T>.NewString(i.ToString())), Tuple.Create("selected", AttributeValue<T>.NewString("selected")) }
                        : new[] { Tuple.Create("value", AttributeValue<T>.NewString(i.ToString())) };
                    list = list.Add(new TextNode<T>("option", null, AttributeMap.ofSeq(attrs), AValModule.constant(values[i].ToString())));
                }
                return list;
            }
            return new InnerNode<T>("select", null, AttributeMap.ofSeq(attributes.Append(change)), new ComputedList<DomNode<T>>(Options));
        }

    }
}
