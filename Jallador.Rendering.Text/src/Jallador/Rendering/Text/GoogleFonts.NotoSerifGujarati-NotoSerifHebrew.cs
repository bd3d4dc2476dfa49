/*
 * Declares three font family classes whose properties return lazily loaded Font objects, along
 * with the factory classes that perform each load. NotoSerifGurmukhi and NotoSerifHK assign their
 * Lazy<Font> fields in an explicit static constructor. The runtime runs that constructor once,
 * before the first access to any member of the class, and the constructor then sets InitState.
 * Reading a property calls Lazy.Value, which on first use calls a factory singleton's
 * Invoke(null). Invoke passes a fixed family name, weight label, URL and file name to
 * GoogleFonts.load, and the Lazy keeps the result. The Gujarati, Gurmukhi and HK factories each
 * cover one family, using "regular" for the normal face and bare numbers for the other weights.
 */
using System;
using Microsoft.FSharp.Core;

namespace Jallador.Rendering.Text
{
    public static partial class GoogleFonts
    {
        /// <summary>
        /// These FSharp.Core attributes describe the type to F# reflection as an abstract sealed
        /// object type. A C# static class already is abstract and sealed, so they change nothing
        /// about how C# callers use it.
        /// </summary>
        [Serializable]
        [AbstractClass]
        [Sealed]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public static class NotoSerifGurmukhi
        {
            /// <summary>
            /// _100 through _900 stay null until the static constructor assigns them. Because the
            /// explicit static constructor runs before any getter can execute, a getter never sees
            /// a null field.
            /// </summary>
            internal static Lazy<Font> _100;
            internal static Lazy<Font> _200;
            internal static Lazy<Font> _300;
            internal static Lazy<Font> _regular;
            internal static Lazy<Font> _500;
            internal static Lazy<Font> _600;
            internal static Lazy<Font> _700;
            internal static Lazy<Font> _800;
            internal static Lazy<Font> _900;
            /// <summary>
            /// Stays 0 until the static constructor has assigned all nine Lazy fields, then becomes
            /// 9.
            /// </summary>
            internal static int InitState;
            /// <summary>
            /// Reading Weight100 runs only the 100 factory; the other eight weights stay unloaded
            /// until their own properties are read.
            /// </summary>
            public static global::Jallador.Rendering.Text.Font Weight100
            {
                get => _100.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight200
            {
                get => _200.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight300
            {
                get => _300.Value;
            }

            /// <summary>
            /// Regular takes the slot between Weight300 and Weight500. It reads _regular, which
            /// wraps GurmukhiRegularFactory and its "regular" label; there is no numbered property
            /// for that slot.
            /// </summary>
            public static global::Jallador.Rendering.Text.Font Regular
            {
                get => _regular.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight500
            {
                get => _500.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight600
            {
                get => _600.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight700
            {
                get => _700.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight800
            {
                get => _800.Value;
            }

            /// <summary>
            /// Weight900 is the heaviest face; it reads _900, which wraps GurmukhiWeight900Factory.
            /// </summary>
            public static global::Jallador.Rendering.Text.Font Weight900
            {
                get => _900.Value;
            }

            /// <summary>
            /// Each statement only wraps a factory call in a Lazy, so no Invoke runs here. A
            /// failure inside a factory therefore surfaces later at a property read, not during
            /// type initialization.
            /// </summary>
            static NotoSerifGurmukhi()
            {
                // The lambda looks up GurmukhiWeight100Factory.Instance only when Value first
                // runs. A Lazy created this way runs its factory at most once across threads and
                // caches either the Font or the exception.
                _100 = new Lazy<Font>(() => GurmukhiWeight100Factory.Instance.Invoke(null));
                _200 = new Lazy<Font>(() => GurmukhiWeight200Factory.Instance.Invoke(null));
                _300 = new Lazy<Font>(() => GurmukhiWeight300Factory.Instance.Invoke(null));
                _regular = new Lazy<Font>(() => GurmukhiRegularFactory.Instance.Invoke(null));
                _500 = new Lazy<Font>(() => GurmukhiWeight500Factory.Instance.Invoke(null));
                _600 = new Lazy<Font>(() => GurmukhiWeight600Factory.Instance.Invoke(null));
                _700 = new Lazy<Font>(() => GurmukhiWeight700Factory.Instance.Invoke(null));
                _800 = new Lazy<Font>(() => GurmukhiWeight800Factory.Instance.Invoke(null));
                _900 = new Lazy<Font>(() => GurmukhiWeight900Factory.Instance.Invoke(null));
                // Assigned last, so a value of 9 means all nine fields above have been set.
                InitState = 9;
            }
        }

        /// <summary>
        /// Eight weights from 200 to 900. There is no _100 field or Weight100 property, so the set
        /// starts at Weight200.
        /// </summary>
        [Serializable]
        [AbstractClass]
        [Sealed]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public static class NotoSerifHK
        {
            /// <summary>
            /// Null until the static constructor below assigns it; the getters rely on that
            /// constructor having run first.
            /// </summary>
            internal static Lazy<Font> _200;
            internal static Lazy<Font> _300;
            internal static Lazy<Font> _regular;
            internal static Lazy<Font> _500;
            internal static Lazy<Font> _600;
            internal static Lazy<Font> _700;
            internal static Lazy<Font> _800;
            internal static Lazy<Font> _900;
            /// <summary>
            /// Becomes 8 once the static constructor has assigned the eight Lazy fields.
            /// </summary>
            internal static int InitState;
            public static global::Jallador.Rendering.Text.Font Weight200
            {
                get => _200.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight300
            {
                get => _300.Value;
            }

            /// <summary>
            /// Regular reads _regular, which wraps HKRegularFactory with the label "regular".
            /// </summary>
            public static global::Jallador.Rendering.Text.Font Regular
            {
                get => _regular.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight500
            {
                get => _500.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight600
            {
                get => _600.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight700
            {
                get => _700.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight800
            {
                get => _800.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight900
            {
                get => _900.Value;
            }

            /// <summary>
            /// Builds eight Lazy wrappers in the same order as the properties above; no HK factory
            /// is invoked until a property is read.
            /// </summary>
            static NotoSerifHK()
            {
                // HKWeight200Factory.Instance is looked up only on the first read of Weight200.
                _200 = new Lazy<Font>(() => HKWeight200Factory.Instance.Invoke(null));
                _300 = new Lazy<Font>(() => HKWeight300Factory.Instance.Invoke(null));
                _regular = new Lazy<Font>(() => HKRegularFactory.Instance.Invoke(null));
                _500 = new Lazy<Font>(() => HKWeight500Factory.Instance.Invoke(null));
                _600 = new Lazy<Font>(() => HKWeight600Factory.Instance.Invoke(null));
                _700 = new Lazy<Font>(() => HKWeight700Factory.Instance.Invoke(null));
                _800 = new Lazy<Font>(() => HKWeight800Factory.Instance.Invoke(null));
                _900 = new Lazy<Font>(() => HKWeight900Factory.Instance.Invoke(null));
                // Assigned after the last Lazy field, so a value of 8 means all eight are set.
                InitState = 8;
            }
        }

        [Serializable]
        [AbstractClass]
        [Sealed]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public static partial class NotoSerifHebrew
        {
            /// <summary>
            /// Nine Lazy fields from _100 to _900, laid out the same way as in NotoSerifGurmukhi.
            /// </summary>
            internal static Lazy<Font> _100;
            internal static Lazy<Font> _200;
            internal static Lazy<Font> _300;
            internal static Lazy<Font> _regular;
            internal static Lazy<Font> _500;
            internal static Lazy<Font> _600;
            internal static Lazy<Font> _700;
            internal static Lazy<Font> _800;
            internal static Lazy<Font> _900;
            internal static int InitState;
            /// <summary>
            /// Returns _100.Value. _100 must already hold a Lazy when this getter runs; reading
            /// Value on a null field throws NullReferenceException.
            /// </summary>
            public static global::Jallador.Rendering.Text.Font Weight100
            {
                get => _100.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight200
            {
                get => _200.Value;
            }

            public static global::Jallador.Rendering.Text.Font Weight300
            {
                get => _300.Value;
            }

            /// <summary>
            /// Regular reads _regular, under the same precondition that the field has been
            /// assigned.
            /// </summary>
            public static global::Jallador.Rendering.Text.Font Regular
            {
                get => _regular.Value;
            }
        }

        internal sealed partial class GujaratiWeight200Factory : FSharpFunc<Unit, Font>
        {
            /// <summary>
            /// Ignores unitVar and returns load's result for the 200 weight of the Gujarati family.
            /// The URL and the file name share the same final segment.
            /// </summary>
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gujarati", "200", "http://fonts.gstatic.com/s/notoserifgujarati/v21/hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2HuaycIzuM1Kf-OJu.ttf", "hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2HuaycIzuM1Kf-OJu.ttf");
            }

            /// <summary>
            /// Single shared instance, created by a static field initializer the first time the
            /// runtime initializes this class.
            /// </summary>
            internal static readonly GujaratiWeight200Factory Instance = new GujaratiWeight200Factory();
        }

        [Serializable]
        internal sealed class GujaratiWeight300Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gujarati", "300", "http://fonts.gstatic.com/s/notoserifgujarati/v21/hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2HuZscIzuM1Kf-OJu.ttf", "hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2HuZscIzuM1Kf-OJu.ttf");
            }

            internal static readonly GujaratiWeight300Factory Instance = new GujaratiWeight300Factory();
        }

        /// <summary>
        /// Gujarati factory for the "regular" label; the weight factories around it pass numbers
        /// such as "300" and "500" instead.
        /// </summary>
        [Serializable]
        internal sealed class GujaratiRegularFactory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                // Only a few characters differ between this URL and those of the neighbouring
                // Gujarati weights, so a wrong edit would load a different weight without any
                // error here.
                return GoogleFonts.load("Noto Serif Gujarati", "regular", "http://fonts.gstatic.com/s/notoserifgujarati/v21/hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2HuYycIzuM1Kf-OJu.ttf", "hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2HuYycIzuM1Kf-OJu.ttf");
            }

            internal static readonly GujaratiRegularFactory Instance = new GujaratiRegularFactory();
        }

        [Serializable]
        internal sealed class GujaratiWeight500Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gujarati", "500", "http://fonts.gstatic.com/s/notoserifgujarati/v21/hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2HuYAcIzuM1Kf-OJu.ttf", "hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2HuYAcIzuM1Kf-OJu.ttf");
            }

            internal static readonly GujaratiWeight500Factory Instance = new GujaratiWeight500Factory();
        }

        [Serializable]
        internal sealed class GujaratiWeight600Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gujarati", "600", "http://fonts.gstatic.com/s/notoserifgujarati/v21/hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2Hubsd4zuM1Kf-OJu.ttf", "hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2Hubsd4zuM1Kf-OJu.ttf");
            }

            internal static readonly GujaratiWeight600Factory Instance = new GujaratiWeight600Factory();
        }

        [Serializable]
        internal sealed class GujaratiWeight700Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gujarati", "700", "http://fonts.gstatic.com/s/notoserifgujarati/v21/hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2HubVd4zuM1Kf-OJu.ttf", "hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2HubVd4zuM1Kf-OJu.ttf");
            }

            internal static readonly GujaratiWeight700Factory Instance = new GujaratiWeight700Factory();
        }

        [Serializable]
        internal sealed class GujaratiWeight800Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gujarati", "800", "http://fonts.gstatic.com/s/notoserifgujarati/v21/hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2Huayd4zuM1Kf-OJu.ttf", "hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2Huayd4zuM1Kf-OJu.ttf");
            }

            internal static readonly GujaratiWeight800Factory Instance = new GujaratiWeight800Factory();
        }

        [Serializable]
        internal sealed class GujaratiWeight900Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                // Highest Gujarati weight, labelled "900". The Gujarati set runs 200, 300,
                // regular, 500, 600, 700, 800 and 900, eight factories in all.
                return GoogleFonts.load("Noto Serif Gujarati", "900", "http://fonts.gstatic.com/s/notoserifgujarati/v21/hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2Huabd4zuM1Kf-OJu.ttf", "hESa6WBlOixO-3OJ1FTmTsmqlBRUJBVkcgNLpdsspzP2Huabd4zuM1Kf-OJu.ttf");
            }

            internal static readonly GujaratiWeight900Factory Instance = new GujaratiWeight900Factory();
        }

        /// <summary>
        /// Factory behind NotoSerifGurmukhi.Weight100, reached through the _100 Lazy in that
        /// class's static constructor.
        /// </summary>
        [Serializable]
        internal sealed class GurmukhiWeight100Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                // Returns load's result for label "100"; nothing is cached here, so each direct
                // call reaches load again.
                return GoogleFonts.load("Noto Serif Gurmukhi", "100", "http://fonts.gstatic.com/s/notoserifgurmukhi/v14/92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr6-eBTNmqVU7y6l.ttf", "92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr6-eBTNmqVU7y6l.ttf");
            }

            internal static readonly GurmukhiWeight100Factory Instance = new GurmukhiWeight100Factory();
        }

        [Serializable]
        internal sealed class GurmukhiWeight200Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gurmukhi", "200", "http://fonts.gstatic.com/s/notoserifgurmukhi/v14/92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr4-eRTNmqVU7y6l.ttf", "92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr4-eRTNmqVU7y6l.ttf");
            }

            internal static readonly GurmukhiWeight200Factory Instance = new GurmukhiWeight200Factory();
        }

        [Serializable]
        internal sealed class GurmukhiWeight300Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gurmukhi", "300", "http://fonts.gstatic.com/s/notoserifgurmukhi/v14/92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr7geRTNmqVU7y6l.ttf", "92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr7geRTNmqVU7y6l.ttf");
            }

            internal static readonly GurmukhiWeight300Factory Instance = new GurmukhiWeight300Factory();
        }

        /// <summary>
        /// Factory behind NotoSerifGurmukhi.Regular via _regular.
        /// </summary>
        [Serializable]
        internal sealed class GurmukhiRegularFactory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gurmukhi", "regular", "http://fonts.gstatic.com/s/notoserifgurmukhi/v14/92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr6-eRTNmqVU7y6l.ttf", "92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr6-eRTNmqVU7y6l.ttf");
            }

            internal static readonly GurmukhiRegularFactory Instance = new GurmukhiRegularFactory();
        }

        /// <summary>
        /// Factory behind NotoSerifGurmukhi.Weight500 via _500.
        /// </summary>
        [Serializable]
        internal sealed class GurmukhiWeight500Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gurmukhi", "500", "http://fonts.gstatic.com/s/notoserifgurmukhi/v14/92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr6MeRTNmqVU7y6l.ttf", "92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr6MeRTNmqVU7y6l.ttf");
            }

            internal static readonly GurmukhiWeight500Factory Instance = new GurmukhiWeight500Factory();
        }

        [Serializable]
        internal sealed class GurmukhiWeight600Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gurmukhi", "600", "http://fonts.gstatic.com/s/notoserifgurmukhi/v14/92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr5gfhTNmqVU7y6l.ttf", "92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr5gfhTNmqVU7y6l.ttf");
            }

            internal static readonly GurmukhiWeight600Factory Instance = new GurmukhiWeight600Factory();
        }

        [Serializable]
        internal sealed class GurmukhiWeight700Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gurmukhi", "700", "http://fonts.gstatic.com/s/notoserifgurmukhi/v14/92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr5ZfhTNmqVU7y6l.ttf", "92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr5ZfhTNmqVU7y6l.ttf");
            }

            internal static readonly GurmukhiWeight700Factory Instance = new GurmukhiWeight700Factory();
        }

        [Serializable]
        internal sealed class GurmukhiWeight800Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gurmukhi", "800", "http://fonts.gstatic.com/s/notoserifgurmukhi/v14/92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr4-fhTNmqVU7y6l.ttf", "92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr4-fhTNmqVU7y6l.ttf");
            }

            internal static readonly GurmukhiWeight800Factory Instance = new GurmukhiWeight800Factory();
        }

        /// <summary>
        /// Factory behind NotoSerifGurmukhi.Weight900 via _900, the last of the nine Gurmukhi
        /// factories.
        /// </summary>
        [Serializable]
        internal sealed class GurmukhiWeight900Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif Gurmukhi", "900", "http://fonts.gstatic.com/s/notoserifgurmukhi/v14/92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr4XfhTNmqVU7y6l.ttf", "92z-tA9LNqsg7tCYlXdCV1VPnAEeDU0vLoYMbylXk0xTCr4XfhTNmqVU7y6l.ttf");
            }

            internal static readonly GurmukhiWeight900Factory Instance = new GurmukhiWeight900Factory();
        }

        /// <summary>
        /// Factory behind NotoSerifHK.Weight200, the lightest HK weight.
        /// </summary>
        [Serializable]
        internal sealed class HKWeight200Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif HK", "200", "http://fonts.gstatic.com/s/notoserifhk/v2/BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMf-K2RmV9Su1M6i.ttf", "BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMf-K2RmV9Su1M6i.ttf");
            }

            internal static readonly HKWeight200Factory Instance = new HKWeight200Factory();
        }

        [Serializable]
        internal sealed class HKWeight300Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif HK", "300", "http://fonts.gstatic.com/s/notoserifhk/v2/BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMcgK2RmV9Su1M6i.ttf", "BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMcgK2RmV9Su1M6i.ttf");
            }

            internal static readonly HKWeight300Factory Instance = new HKWeight300Factory();
        }

        /// <summary>
        /// Factory behind NotoSerifHK.Regular via _regular.
        /// </summary>
        [Serializable]
        internal sealed class HKRegularFactory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif HK", "regular", "http://fonts.gstatic.com/s/notoserifhk/v2/BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMd-K2RmV9Su1M6i.ttf", "BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMd-K2RmV9Su1M6i.ttf");
            }

            internal static readonly HKRegularFactory Instance = new HKRegularFactory();
        }

        [Serializable]
        internal sealed class HKWeight500Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif HK", "500", "http://fonts.gstatic.com/s/notoserifhk/v2/BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMdMK2RmV9Su1M6i.ttf", "BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMdMK2RmV9Su1M6i.ttf");
            }

            internal static readonly HKWeight500Factory Instance = new HKWeight500Factory();
        }

        [Serializable]
        internal sealed class HKWeight600Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif HK", "600", "http://fonts.gstatic.com/s/notoserifhk/v2/BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMegLGRmV9Su1M6i.ttf", "BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMegLGRmV9Su1M6i.ttf");
            }

            internal static readonly HKWeight600Factory Instance = new HKWeight600Factory();
        }

        [Serializable]
        internal sealed class HKWeight700Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif HK", "700", "http://fonts.gstatic.com/s/notoserifhk/v2/BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMeZLGRmV9Su1M6i.ttf", "BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMeZLGRmV9Su1M6i.ttf");
            }

            internal static readonly HKWeight700Factory Instance = new HKWeight700Factory();
        }

        [Serializable]
        internal sealed class HKWeight800Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Noto Serif HK", "800", "http://fonts.gstatic.com/s/notoserifhk/v2/BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMf-LGRmV9Su1M6i.ttf", "BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMf-LGRmV9Su1M6i.ttf");
            }

            internal static readonly HKWeight800Factory Instance = new HKWeight800Factory();
        }

        /// <summary>
        /// Factory behind NotoSerifHK.Weight900 via _900, the last of the eight HK factories.
        /// </summary>
        [Serializable]
        internal sealed class HKWeight900Factory : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                // The fourth argument repeats the URL's final segment, as it does in every factory
                // in this file.
                return GoogleFonts.load("Noto Serif HK", "900", "http://fonts.gstatic.com/s/notoserifhk/v2/BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMfXLGRmV9Su1M6i.ttf", "BngdUXBETWXI6LwlBZGcqL-B_KuJFcgfwP_9RMfXLGRmV9Su1M6i.ttf");
            }

            internal static readonly HKWeight900Factory Instance = new HKWeight900Factory();
        }
    }
}
