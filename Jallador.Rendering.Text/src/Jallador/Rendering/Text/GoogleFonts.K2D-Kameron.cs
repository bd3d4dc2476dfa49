/*
 * Declares lazily loaded Font variants for several families, plus the loader functions behind
 * them. Each family class's static constructor creates one Lazy<Font> per variant and then sets
 * InitState to the number of variants. Each getter checks InitState against its own position
 * before forcing its Lazy. A forced Lazy calls the shared Instance of a loader class, whose Invoke
 * hands a name, a variant string, a URL and that URL's final segment to GoogleFonts.load. Nothing
 * is loaded until a getter is read, and each variant loads at most once.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Microsoft.FSharp.Core;

namespace Jallador.Rendering.Text
{
    // Helper class for loading Google fonts.
    public static partial class GoogleFonts
    {
        internal sealed partial class K2D500Italic : FSharpFunc<Unit, Font>
        {
            /// <summary>
            /// Ignores its argument and calls load each time it runs; loading only once has to come
            /// from a Lazy around the call.
            /// </summary>
            public override Font Invoke(Unit unitVar)
            {
                // The fourth argument repeats the URL's last path segment, as in every load call
                // in this file, so change both together.
                return GoogleFonts.load("K2D", "500italic", "http://fonts.gstatic.com/s/k2d/v9/J7acnpF2V0EjdZ3dl5Y4xJ9CGyAa.ttf", "J7acnpF2V0EjdZ3dl5Y4xJ9CGyAa.ttf");
            }

            /// <summary>
            /// The one instance of this class created in this file, built by the static initializer
            /// when the class is first used.
            /// </summary>
            internal static readonly K2D500Italic Instance = new K2D500Italic();
        }

        [Serializable]
        internal sealed class K2D600 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                // The name string "K2D" is the same for upright and italic variants; only the
                // variant string, URL and file name vary.
                return GoogleFonts.load("K2D", "600", "http://fonts.gstatic.com/s/k2d/v9/J7aenpF2V0Err4EJlJw85ppSGw.ttf", "J7aenpF2V0Err4EJlJw85ppSGw.ttf");
            }

            /// <summary>
            /// Internal and empty, so code outside the assembly cannot create another loader; in
            /// this file only Instance is created.
            /// </summary>
            [DebuggerNonUserCode]
            internal K2D600()
            {
            }

            /// <summary>
            /// Initialized when K2D600 is first used, so Instance is set before any code can call
            /// Invoke through it.
            /// </summary>
            internal static readonly K2D600 Instance = new K2D600();
        }

        [Serializable]
        internal sealed class K2D600Italic : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("K2D", "600italic", "http://fonts.gstatic.com/s/k2d/v9/J7acnpF2V0EjdZ3xkJY4xJ9CGyAa.ttf", "J7acnpF2V0EjdZ3xkJY4xJ9CGyAa.ttf");
            }

            [DebuggerNonUserCode]
            internal K2D600Italic()
            {
            }

            internal static readonly K2D600Italic Instance = new K2D600Italic();
        }

        [Serializable]
        internal sealed class K2D700 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("K2D", "700", "http://fonts.gstatic.com/s/k2d/v9/J7aenpF2V0Ery4AJlJw85ppSGw.ttf", "J7aenpF2V0Ery4AJlJw85ppSGw.ttf");
            }

            [DebuggerNonUserCode]
            internal K2D700()
            {
            }

            internal static readonly K2D700 Instance = new K2D700();
        }

        [Serializable]
        internal sealed class K2D700Italic : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("K2D", "700italic", "http://fonts.gstatic.com/s/k2d/v9/J7acnpF2V0EjdZ2VkZY4xJ9CGyAa.ttf", "J7acnpF2V0EjdZ2VkZY4xJ9CGyAa.ttf");
            }

            [DebuggerNonUserCode]
            internal K2D700Italic()
            {
            }

            internal static readonly K2D700Italic Instance = new K2D700Italic();
        }

        [Serializable]
        internal sealed class K2D800 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                // Same shape as the other K2D loaders; only the variant, URL and file name change.
                return GoogleFonts.load("K2D", "800", "http://fonts.gstatic.com/s/k2d/v9/J7aenpF2V0Er14MJlJw85ppSGw.ttf", "J7aenpF2V0Er14MJlJw85ppSGw.ttf");
            }

            [DebuggerNonUserCode]
            internal K2D800()
            {
            }

            internal static readonly K2D800 Instance = new K2D800();
        }

        [Serializable]
        internal sealed class K2D800Italic : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("K2D", "800italic", "http://fonts.gstatic.com/s/k2d/v9/J7acnpF2V0EjdZ2JkpY4xJ9CGyAa.ttf", "J7acnpF2V0EjdZ2JkpY4xJ9CGyAa.ttf");
            }

            [DebuggerNonUserCode]
            internal K2D800Italic()
            {
            }

            /// <summary>
            /// As with the other loaders, Instance is the only object of this class created here.
            /// </summary>
            internal static readonly K2D800Italic Instance = new K2D800Italic();
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        [AbstractClass]
        [Sealed]
        public static class Kadwa
        {
            /// <summary>
            /// The getters' InitState checks keep these fields from being read before the static
            /// constructor assigns them.
            /// </summary>
            internal static Lazy<Font> _regular;
            internal static Lazy<Font> _700;
            /// <summary>
            /// Stays 0 until the static constructor's last step sets it to 2, the number of
            /// getters. Each getter needs at least its own position: 1 for Regular, 2 for
            /// Weight700.
            /// </summary>
            internal static int InitState;

            public static Font Regular
            {
                get
                {
                    // Volatile.Read fetches the current InitState and keeps the later read of
                    // _regular from moving ahead of it. Other threads wait for the static
                    // constructor to finish, so a low value can only be seen on the thread that is
                    // still running that constructor.
                    if (Volatile.Read(ref InitState) < 1)
                    {
                        // Throws a static-initialization error instead of going on to read
                        // _regular while it may still be null.
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    // Forces only this variant. The first read runs KadwaRegular's load on this
                    // thread, later reads get the stored Font, and if the load threw, that same
                    // exception is rethrown each time.
                    return _regular.Value;
                }
            }

            public static Font Weight700
            {
                get
                {
                    // 2 is this getter's position. After the constructor InitState is 2, so 2 < 2
                    // is false and the read goes on; on a reentrant read during the constructor it
                    // is 0, and 0 < 2 fails.
                    if (Volatile.Read(ref InitState) < 2)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _700.Value;
                }
            }

            /// <summary>
            /// Runs once, before the first use of any Kadwa static member. It only creates the Lazy
            /// wrappers, so no font is loaded here.
            /// </summary>
            static Kadwa()
            {
                // Lazy stores this lambda and calls it only on the first read of Value, so
                // KadwaRegular.Instance is not invoked here.
                _regular = new Lazy<Font>(() => KadwaRegular.Instance.Invoke(null));
                _700 = new Lazy<Font>(() => Kadwa700.Instance.Invoke(null));
                // Must stay after both assignments: setting it first would let a getter reached
                // during construction pass its check and read a null field. The value must be at
                // least the highest threshold, 2, or Weight700 would fail on every read.
                InitState = 2;
            }
        }

        [Serializable]
        internal sealed class KadwaRegular : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                // Passes "regular" as the variant; the only other Kadwa variant string is "700".
                return GoogleFonts.load("Kadwa", "regular", "http://fonts.gstatic.com/s/kadwa/v10/rnCm-x5V0g7iphTHRcc2s2XH.ttf", "rnCm-x5V0g7iphTHRcc2s2XH.ttf");
            }

            [DebuggerNonUserCode]
            internal KadwaRegular()
            {
            }

            /// <summary>
            /// Kadwa._regular reaches this loader through Instance. The loader runs load on every
            /// Invoke, so the Lazy is what limits Kadwa.Regular to a single load.
            /// </summary>
            internal static readonly KadwaRegular Instance = new KadwaRegular();
        }

        [Serializable]
        internal sealed class Kadwa700 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Kadwa", "700", "http://fonts.gstatic.com/s/kadwa/v10/rnCr-x5V0g7ipix7auM-mHnOSOuk.ttf", "rnCr-x5V0g7ipix7auM-mHnOSOuk.ttf");
            }

            [DebuggerNonUserCode]
            internal Kadwa700()
            {
            }

            internal static readonly Kadwa700 Instance = new Kadwa700();
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        [AbstractClass]
        [Sealed]
        public static class KaiseiDecol
        {
            /// <summary>
            /// Three Lazy fields, matched by getters with thresholds 1, 2 and 3 in declaration
            /// order.
            /// </summary>
            internal static Lazy<Font> _regular;
            internal static Lazy<Font> _500;
            internal static Lazy<Font> _700;
            internal static int InitState;

            public static Font Regular
            {
                get
                {
                    // Same guard as in Kadwa: a read that reaches this getter while KaiseiDecol's
                    // static constructor is still running sees 0 and fails.
                    if (Volatile.Read(ref InitState) < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _regular.Value;
                }
            }

            public static Font Weight500
            {
                get
                {
                    // Weight500 is the second getter, so it needs InitState of at least 2; the
                    // constructor's final value of 3 clears it.
                    if (Volatile.Read(ref InitState) < 2)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _500.Value;
                }
            }

            public static Font Weight700
            {
                get
                {
                    // Highest threshold in the class; it passes only because the constructor ends
                    // by setting InitState to 3, not 2.
                    if (Volatile.Read(ref InitState) < 3)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _700.Value;
                }
            }

            static KaiseiDecol()
            {
                // Each Lazy gets its own factory, so forcing one never forces another.
                _regular = new Lazy<Font>(() => KaiseiDecolRegular.Instance.Invoke(null));
                _500 = new Lazy<Font>(() => KaiseiDecol500.Instance.Invoke(null));
                _700 = new Lazy<Font>(() => KaiseiDecol700.Instance.Invoke(null));
                // 3 equals the getter count; if this were 2, Weight700's check 2 < 3 would fail on
                // every read even after construction.
                InitState = 3;
            }
        }

        [Serializable]
        internal sealed class KaiseiDecolRegular : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                // The name string contains a space ("Kaisei Decol") while the class name does not;
                // load receives the string as written.
                return GoogleFonts.load("Kaisei Decol", "regular", "http://fonts.gstatic.com/s/kaiseidecol/v8/bMrwmSqP45sidWf3QmfFW6iyW1EP22OjoA.ttf", "bMrwmSqP45sidWf3QmfFW6iyW1EP22OjoA.ttf");
            }

            [DebuggerNonUserCode]
            internal KaiseiDecolRegular()
            {
            }

            internal static readonly KaiseiDecolRegular Instance = new KaiseiDecolRegular();
        }

        [Serializable]
        internal sealed class KaiseiDecol500 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Kaisei Decol", "500", "http://fonts.gstatic.com/s/kaiseidecol/v8/bMrvmSqP45sidWf3QmfFW6iKr3gr00i_qb57kA.ttf", "bMrvmSqP45sidWf3QmfFW6iKr3gr00i_qb57kA.ttf");
            }

            [DebuggerNonUserCode]
            internal KaiseiDecol500()
            {
            }

            internal static readonly KaiseiDecol500 Instance = new KaiseiDecol500();
        }

        [Serializable]
        internal sealed class KaiseiDecol700 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Kaisei Decol", "700", "http://fonts.gstatic.com/s/kaiseidecol/v8/bMrvmSqP45sidWf3QmfFW6iK534r00i_qb57kA.ttf", "bMrvmSqP45sidWf3QmfFW6iK534r00i_qb57kA.ttf");
            }

            [DebuggerNonUserCode]
            internal KaiseiDecol700()
            {
            }

            internal static readonly KaiseiDecol700 Instance = new KaiseiDecol700();
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        [AbstractClass]
        [Sealed]
        public static class KaiseiHarunoUmi
        {
            internal static Lazy<Font> _regular;
            internal static Lazy<Font> _500;
            internal static Lazy<Font> _700;
            internal static int InitState;

            public static Font Regular
            {
                get
                {
                    // Threshold 1: Regular is the first getter, so any InitState of 1 or more lets
                    // it through.
                    if (Volatile.Read(ref InitState) < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _regular.Value;
                }
            }

            public static Font Weight500
            {
                get
                {
                    if (Volatile.Read(ref InitState) < 2)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _500.Value;
                }
            }

            public static Font Weight700
            {
                get
                {
                    if (Volatile.Read(ref InitState) < 3)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _700.Value;
                }
            }

            /// <summary>
            /// Same layout as KaiseiDecol: three Lazy wrappers, then InitState set to 3 as the last
            /// step.
            /// </summary>
            static KaiseiHarunoUmi()
            {
                _regular = new Lazy<Font>(() => KaiseiHarunoUmiRegular.Instance.Invoke(null));
                _500 = new Lazy<Font>(() => KaiseiHarunoUmi500.Instance.Invoke(null));
                _700 = new Lazy<Font>(() => KaiseiHarunoUmi700.Instance.Invoke(null));
                InitState = 3;
            }
        }

        [Serializable]
        internal sealed class KaiseiHarunoUmiRegular : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                // The name is passed exactly as "Kaisei HarunoUmi"; nothing here derives it from
                // the class name, so renaming the class changes nothing that load sees.
                return GoogleFonts.load("Kaisei HarunoUmi", "regular", "http://fonts.gstatic.com/s/kaiseiharunoumi/v8/HI_RiZQSLqBQoAHhK_C6N_nzy_jcGsv5sM8u3mk.ttf", "HI_RiZQSLqBQoAHhK_C6N_nzy_jcGsv5sM8u3mk.ttf");
            }

            [DebuggerNonUserCode]
            internal KaiseiHarunoUmiRegular()
            {
            }

            internal static readonly KaiseiHarunoUmiRegular Instance = new KaiseiHarunoUmiRegular();
        }

        [Serializable]
        internal sealed class KaiseiHarunoUmi500 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Kaisei HarunoUmi", "500", "http://fonts.gstatic.com/s/kaiseiharunoumi/v8/HI_WiZQSLqBQoAHhK_C6N_nzy_jcIj_QlMcFwmC9FAU.ttf", "HI_WiZQSLqBQoAHhK_C6N_nzy_jcIj_QlMcFwmC9FAU.ttf");
            }

            [DebuggerNonUserCode]
            internal KaiseiHarunoUmi500()
            {
            }

            internal static readonly KaiseiHarunoUmi500 Instance = new KaiseiHarunoUmi500();
        }

        [Serializable]
        internal sealed class KaiseiHarunoUmi700 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Kaisei HarunoUmi", "700", "http://fonts.gstatic.com/s/kaiseiharunoumi/v8/HI_WiZQSLqBQoAHhK_C6N_nzy_jcInfWlMcFwmC9FAU.ttf", "HI_WiZQSLqBQoAHhK_C6N_nzy_jcInfWlMcFwmC9FAU.ttf");
            }

            [DebuggerNonUserCode]
            internal KaiseiHarunoUmi700()
            {
            }

            internal static readonly KaiseiHarunoUmi700 Instance = new KaiseiHarunoUmi700();
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        [AbstractClass]
        [Sealed]
        public static class KaiseiOpti
        {
            internal static Lazy<Font> _regular;
            internal static Lazy<Font> _500;
            internal static Lazy<Font> _700;
            /// <summary>
            /// Like the other families, this starts at 0 and is set once, to the getter count, at
            /// the end of the static constructor.
            /// </summary>
            internal static int InitState;

            public static Font Regular
            {
                get
                {
                    if (Volatile.Read(ref InitState) < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _regular.Value;
                }
            }

            public static Font Weight500
            {
                get
                {
                    if (Volatile.Read(ref InitState) < 2)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _500.Value;
                }
            }

            public static Font Weight700
            {
                get
                {
                    if (Volatile.Read(ref InitState) < 3)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    // Forcing _700 makes any other thread reading Weight700 at the same time wait
                    // until the one load finishes; both get the same Font.
                    return _700.Value;
                }
            }

            static KaiseiOpti()
            {
                // Creating a Lazy does not call its factory, so KaiseiOptiRegular's Invoke, and
                // with it load, runs only when Regular is first read.
                _regular = new Lazy<Font>(() => KaiseiOptiRegular.Instance.Invoke(null));
                _500 = new Lazy<Font>(() => KaiseiOpti500.Instance.Invoke(null));
                _700 = new Lazy<Font>(() => KaiseiOpti700.Instance.Invoke(null));
                InitState = 3;
            }
        }

        [Serializable]
        internal sealed class KaiseiOptiRegular : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Kaisei Opti", "regular", "http://fonts.gstatic.com/s/kaiseiopti/v8/QldKNThJphYb8_g6c2nlIFle7KlmxuHx.ttf", "QldKNThJphYb8_g6c2nlIFle7KlmxuHx.ttf");
            }

            [DebuggerNonUserCode]
            internal KaiseiOptiRegular()
            {
            }

            internal static readonly KaiseiOptiRegular Instance = new KaiseiOptiRegular();
        }

        [Serializable]
        internal sealed class KaiseiOpti500 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Kaisei Opti", "500", "http://fonts.gstatic.com/s/kaiseiopti/v8/QldXNThJphYb8_g6c2nlIGGqxY1u7f34DYwn.ttf", "QldXNThJphYb8_g6c2nlIGGqxY1u7f34DYwn.ttf");
            }

            [DebuggerNonUserCode]
            internal KaiseiOpti500()
            {
            }

            internal static readonly KaiseiOpti500 Instance = new KaiseiOpti500();
        }

        [Serializable]
        internal sealed class KaiseiOpti700 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Kaisei Opti", "700", "http://fonts.gstatic.com/s/kaiseiopti/v8/QldXNThJphYb8_g6c2nlIGHiw41u7f34DYwn.ttf", "QldXNThJphYb8_g6c2nlIGHiw41u7f34DYwn.ttf");
            }

            [DebuggerNonUserCode]
            internal KaiseiOpti700()
            {
            }

            internal static readonly KaiseiOpti700 Instance = new KaiseiOpti700();
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        [AbstractClass]
        [Sealed]
        public static class KaiseiTokumin
        {
            internal static Lazy<Font> _regular;
            internal static Lazy<Font> _500;
            internal static Lazy<Font> _700;
            /// <summary>
            /// KaiseiTokumin has a fourth variant, so its thresholds run from 1 to 4 and InitState
            /// ends at 4.
            /// </summary>
            internal static Lazy<Font> _800;
            internal static int InitState;

            public static Font Regular
            {
                get
                {
                    if (Volatile.Read(ref InitState) < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    // Returns the Font stored by the first load; if that first attempt threw, the
                    // exception is stored instead and rethrown here.
                    return _regular.Value;
                }
            }

            public static Font Weight500
            {
                get
                {
                    if (Volatile.Read(ref InitState) < 2)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _500.Value;
                }
            }

            public static Font Weight700
            {
                get
                {
                    if (Volatile.Read(ref InitState) < 3)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _700.Value;
                }
            }

            public static Font Weight800
            {
                get
                {
                    // 4 < 4 is false once construction ends. If a getter with threshold 5 were
                    // added while InitState stayed 4, that getter would fail on every read.
                    if (Volatile.Read(ref InitState) < 4)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _800.Value;
                }
            }

            /// <summary>
            /// Runs once, on the first use of a KaiseiTokumin static member, and loads no fonts;
            /// all four loads wait for the getters.
            /// </summary>
            static KaiseiTokumin()
            {
                _regular = new Lazy<Font>(() => KaiseiTokuminRegular.Instance.Invoke(null));
                _500 = new Lazy<Font>(() => KaiseiTokumin500.Instance.Invoke(null));
                _700 = new Lazy<Font>(() => KaiseiTokumin700.Instance.Invoke(null));
                _800 = new Lazy<Font>(() => KaiseiTokumin800.Instance.Invoke(null));
                // Written after all four assignments and equal to the getter count; both
                // conditions must hold for every getter to pass.
                InitState = 4;
            }
        }

        [Serializable]
        internal sealed class KaiseiTokuminRegular : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Kaisei Tokumin", "regular", "http://fonts.gstatic.com/s/kaiseitokumin/v8/Gg8sN5wdZg7xCwuMsylww2ZiQkJf1l0pj946.ttf", "Gg8sN5wdZg7xCwuMsylww2ZiQkJf1l0pj946.ttf");
            }

            [DebuggerNonUserCode]
            internal KaiseiTokuminRegular()
            {
            }

            internal static readonly KaiseiTokuminRegular Instance = new KaiseiTokuminRegular();
        }

        [Serializable]
        internal sealed class KaiseiTokumin500 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Kaisei Tokumin", "500", "http://fonts.gstatic.com/s/kaiseitokumin/v8/Gg8vN5wdZg7xCwuMsylww2ZiQnqr_3khpMIzeI6v.ttf", "Gg8vN5wdZg7xCwuMsylww2ZiQnqr_3khpMIzeI6v.ttf");
            }

            [DebuggerNonUserCode]
            internal KaiseiTokumin500()
            {
            }

            internal static readonly KaiseiTokumin500 Instance = new KaiseiTokumin500();
        }

        [Serializable]
        internal sealed class KaiseiTokumin700 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Kaisei Tokumin", "700", "http://fonts.gstatic.com/s/kaiseitokumin/v8/Gg8vN5wdZg7xCwuMsylww2ZiQnrj-XkhpMIzeI6v.ttf", "Gg8vN5wdZg7xCwuMsylww2ZiQnrj-XkhpMIzeI6v.ttf");
            }

            [DebuggerNonUserCode]
            internal KaiseiTokumin700()
            {
            }

            internal static readonly KaiseiTokumin700 Instance = new KaiseiTokumin700();
        }

        [Serializable]
        internal sealed class KaiseiTokumin800 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                // The variant string "800" reaches load unchanged; KaiseiTokumin.Weight800 is the
                // getter that exposes it.
                return GoogleFonts.load("Kaisei Tokumin", "800", "http://fonts.gstatic.com/s/kaiseitokumin/v8/Gg8vN5wdZg7xCwuMsylww2ZiQnr_-nkhpMIzeI6v.ttf", "Gg8vN5wdZg7xCwuMsylww2ZiQnr_-nkhpMIzeI6v.ttf");
            }

            [DebuggerNonUserCode]
            internal KaiseiTokumin800()
            {
            }

            internal static readonly KaiseiTokumin800 Instance = new KaiseiTokumin800();
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        [AbstractClass]
        [Sealed]
        public static class Kalam
        {
            internal static Lazy<Font> _300;
            internal static Lazy<Font> _regular;
            internal static Lazy<Font> _700;
            internal static int InitState;

            /// <summary>
            /// Thresholds follow getter order, not weight: Weight300 is declared first, so it
            /// checks against 1, and Regular, second, checks against 2.
            /// </summary>
            public static Font Weight300
            {
                get
                {
                    if (Volatile.Read(ref InitState) < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    // The first read of Weight300 runs Kalam300's load; Regular and Weight700 stay
                    // unloaded until they are read.
                    return _300.Value;
                }
            }

            public static Font Regular
            {
                get
                {
                    if (Volatile.Read(ref InitState) < 2)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _regular.Value;
                }
            }

            public static Font Weight700
            {
                get
                {
                    if (Volatile.Read(ref InitState) < 3)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    // Third getter, threshold 3; the constructor's final InitState of 3 is exactly
                    // enough.
                    return _700.Value;
                }
            }

            static Kalam()
            {
                // The assignment order mirrors the getter order, but the checks depend only on
                // InitState's final value, which is written after all three.
                _300 = new Lazy<Font>(() => Kalam300.Instance.Invoke(null));
                _regular = new Lazy<Font>(() => KalamRegular.Instance.Invoke(null));
                _700 = new Lazy<Font>(() => Kalam700.Instance.Invoke(null));
                InitState = 3;
            }
        }

        [Serializable]
        internal sealed class Kalam300 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                // Each URL and file name is a fixed literal used as written; load receives no
                // other data about the variant.
                return GoogleFonts.load("Kalam", "300", "http://fonts.gstatic.com/s/kalam/v16/YA9Qr0Wd4kDdMtD6GgLLmCUItqGt.ttf", "YA9Qr0Wd4kDdMtD6GgLLmCUItqGt.ttf");
            }

            [DebuggerNonUserCode]
            internal Kalam300()
            {
            }

            internal static readonly Kalam300 Instance = new Kalam300();
        }

        [Serializable]
        internal sealed class KalamRegular : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Kalam", "regular", "http://fonts.gstatic.com/s/kalam/v16/YA9dr0Wd4kDdMuhWMibDszkB.ttf", "YA9dr0Wd4kDdMuhWMibDszkB.ttf");
            }

            [DebuggerNonUserCode]
            internal KalamRegular()
            {
            }

            internal static readonly KalamRegular Instance = new KalamRegular();
        }

        [Serializable]
        internal sealed class Kalam700 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Kalam", "700", "http://fonts.gstatic.com/s/kalam/v16/YA9Qr0Wd4kDdMtDqHQLLmCUItqGt.ttf", "YA9Qr0Wd4kDdMtDqHQLLmCUItqGt.ttf");
            }

            [DebuggerNonUserCode]
            internal Kalam700()
            {
            }

            internal static readonly Kalam700 Instance = new Kalam700();
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        [AbstractClass]
        [Sealed]
        public static class Kameron
        {
            internal static Lazy<Font> _regular;
            internal static Lazy<Font> _700;
            internal static int InitState;

            public static Font Regular
            {
                get
                {
                    if (Volatile.Read(ref InitState) < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _regular.Value;
                }
            }

            public static Font Weight700
            {
                get
                {
                    // Threshold 2 for Kameron's second getter. InitState is 2 once the static
                    // constructor ends, and 0 for any read made on that constructor's own thread
                    // before then.
                    if (Volatile.Read(ref InitState) < 2)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return _700.Value;
                }
            }

            /// <summary>
            /// Two variants, so InitState ends at 2, matching threshold 1 for Regular and 2 for
            /// Weight700.
            /// </summary>
            static Kameron()
            {
                _regular = new Lazy<Font>(() => KameronRegular.Instance.Invoke(null));
                _700 = new Lazy<Font>(() => Kameron700.Instance.Invoke(null));
                // Last step and equal to the getter count, as in every family class here; moving
                // it up would let getters read null fields, and lowering it would make getters
                // fail.
                InitState = 2;
            }
        }

        [Serializable]
        internal sealed class KameronRegular : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                // Same argument shape as the other loaders: name, variant, URL and the URL's last
                // segment.
                return GoogleFonts.load("Kameron", "regular", "http://fonts.gstatic.com/s/kameron/v15/vm82dR7vXErQxuznsL4wL-XIYH8.ttf", "vm82dR7vXErQxuznsL4wL-XIYH8.ttf");
            }

            [DebuggerNonUserCode]
            internal KameronRegular()
            {
            }

            internal static readonly KameronRegular Instance = new KameronRegular();
        }

        [Serializable]
        internal sealed class Kameron700 : FSharpFunc<Unit, Font>
        {
            public override Font Invoke(Unit unitVar)
            {
                // Runs load each time Invoke is called; Kameron.Weight700's Lazy limits that to
                // once.
                return GoogleFonts.load("Kameron", "700", "http://fonts.gstatic.com/s/kameron/v15/vm8zdR7vXErQxuzniAIfC-3jfHb--NY.ttf", "vm8zdR7vXErQxuzniAIfC-3jfHb--NY.ttf");
            }

            [DebuggerNonUserCode]
            internal Kameron700()
            {
            }

            /// <summary>
            /// Like every Instance field in this file, it is created once by the static initializer
            /// and holds no state.
            /// </summary>
            internal static readonly Kameron700 Instance = new Kameron700();
        }
    }
}
