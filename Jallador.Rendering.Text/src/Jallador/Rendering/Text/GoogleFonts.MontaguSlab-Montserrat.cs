/*
 * Supplies lazily loaded Font values for the Montagu Slab, MonteCarlo, Montez and Montserrat
 * families within the partial GoogleFonts class. Every variant has a sealed FSharpFunc<Unit, Font>
 * loader whose Invoke passes four strings to GoogleFonts.load: a family name, a variant string, a
 * .ttf URL, and the file name that ends that URL. Each loader's single Instance is built in its
 * own static constructor. The public static classes MonteCarlo, Montez and Montserrat wrap these
 * loaders in Lazy<Font> fields, so GoogleFonts.load runs only when a property is first read. Their
 * getters check initState, which the static constructor sets only after every Lazy field is
 * assigned, and call FailStaticInit if that check fails.
 */
namespace Jallador.Rendering.Text
{
    using System;

    public static partial class GoogleFonts
    {
        /// <summary>
        /// Loader for the Montagu Slab "200" variant. Deriving from FSharpFunc&lt;Unit, Font&gt;
        /// lets it go anywhere F# code expects a unit-to-Font function. It holds no instance state,
        /// so one shared copy serves every caller.
        /// </summary>
        [Serializable]
        internal sealed class MontaguSlab200Loader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            /// <summary>
            /// The constructor body is empty; DebuggerNonUserCode makes debuggers treat it as
            /// non-user code. The static constructor below creates the one copy that this file
            /// uses.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontaguSlab200Loader()
            {
            }

            /// <summary>
            /// unitVar carries no data and is ignored; the callers in this file pass null, which is
            /// how F# represents unit. Any exception thrown by GoogleFonts.load reaches the caller
            /// unchanged, since nothing here catches it.
            /// </summary>
            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // The fourth argument matches the last path segment of the URL in the third
                // argument, character for character. The same pairing holds in every loader in
                // this file, so if one string is edited, the other should be edited to match.
                return GoogleFonts.load("Montagu Slab", "200", "http://fonts.gstatic.com/s/montaguslab/v6/6qLhKZIQtB_zv0xUaXRDWkY_HXsphdLRZF40vm_jzR2jhk_n3T6ACkBbEnP9Fs7bOSO7.ttf", "6qLhKZIQtB_zv0xUaXRDWkY_HXsphdLRZF40vm_jzR2jhk_n3T6ACkBbEnP9Fs7bOSO7.ttf");
            }

            /// <summary>
            /// Readonly and static, so the static constructor assigns it once and it cannot be
            /// replaced later. Sharing it avoids allocating a new loader for each load.
            /// </summary>
            internal readonly static GoogleFonts.MontaguSlab200Loader Instance;

            /// <summary>
            /// Runs once, before the type is first used, so an ordinary read of Instance gets the
            /// constructed loader rather than null.
            /// </summary>
            static MontaguSlab200Loader()
            {

                Instance = new GoogleFonts.MontaguSlab200Loader();
            }
        }

        /// <summary>
        /// Loader for the Montagu Slab "300" variant, with the same shape as the 200 loader above.
        /// Only the variant string and the file it names differ.
        /// </summary>
        [Serializable]
        internal sealed class MontaguSlab300Loader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontaguSlab300Loader()
            {
            }

            /// <summary>
            /// Returns GoogleFonts.load's result for family "Montagu Slab" and variant "300", and
            /// ignores the unit argument.
            /// </summary>
            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                return GoogleFonts.load("Montagu Slab", "300", "http://fonts.gstatic.com/s/montaguslab/v6/6qLhKZIQtB_zv0xUaXRDWkY_HXsphdLRZF40vm_jzR2jhk_n3T6ACkCFEnP9Fs7bOSO7.ttf", "6qLhKZIQtB_zv0xUaXRDWkY_HXsphdLRZF40vm_jzR2jhk_n3T6ACkCFEnP9Fs7bOSO7.ttf");
            }

            /// <summary>
            /// Single shared loader, assigned once in the static constructor below.
            /// </summary>
            internal readonly static GoogleFonts.MontaguSlab300Loader Instance;

            static MontaguSlab300Loader()
            {

                Instance = new GoogleFonts.MontaguSlab300Loader();
            }
        }

        /// <summary>
        /// Loader for the normal-weight Montagu Slab face. The variant is written as the word
        /// "regular" rather than the number "400", and the Montserrat loaders further down follow
        /// the same convention.
        /// </summary>
        [Serializable]
        internal sealed class MontaguSlabRegularLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontaguSlabRegularLoader()
            {
            }

            /// <summary>
            /// Passes "regular" as the variant string. Callers that want the normal weight must use
            /// this spelling, since no numeric "400" loader exists in this file.
            /// </summary>
            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                return GoogleFonts.load("Montagu Slab", "regular", "http://fonts.gstatic.com/s/montaguslab/v6/6qLhKZIQtB_zv0xUaXRDWkY_HXsphdLRZF40vm_jzR2jhk_n3T6ACkDbEnP9Fs7bOSO7.ttf", "6qLhKZIQtB_zv0xUaXRDWkY_HXsphdLRZF40vm_jzR2jhk_n3T6ACkDbEnP9Fs7bOSO7.ttf");
            }

            /// <summary>
            /// Shared instance, set once by the static constructor.
            /// </summary>
            internal readonly static GoogleFonts.MontaguSlabRegularLoader Instance;

            static MontaguSlabRegularLoader()
            {

                Instance = new GoogleFonts.MontaguSlabRegularLoader();
            }
        }

        /// <summary>
        /// Loader for the Montagu Slab "500" variant. It follows the same pattern as the other
        /// Montagu Slab loaders, and its family string "Montagu Slab" contains a space.
        /// </summary>
        [Serializable]
        internal sealed class MontaguSlab500Loader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontaguSlab500Loader()
            {
            }

            /// <summary>
            /// Returns the Font for weight "500" by delegating to GoogleFonts.load. Nothing here
            /// caches the result, so each call to Invoke calls load again.
            /// </summary>
            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                return GoogleFonts.load("Montagu Slab", "500", "http://fonts.gstatic.com/s/montaguslab/v6/6qLhKZIQtB_zv0xUaXRDWkY_HXsphdLRZF40vm_jzR2jhk_n3T6ACkDpEnP9Fs7bOSO7.ttf", "6qLhKZIQtB_zv0xUaXRDWkY_HXsphdLRZF40vm_jzR2jhk_n3T6ACkDpEnP9Fs7bOSO7.ttf");
            }

            internal readonly static GoogleFonts.MontaguSlab500Loader Instance;

            static MontaguSlab500Loader()
            {

                Instance = new GoogleFonts.MontaguSlab500Loader();
            }
        }

        /// <summary>
        /// Loader for the Montagu Slab "600" variant.
        /// </summary>
        [Serializable]
        internal sealed class MontaguSlab600Loader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontaguSlab600Loader()
            {
            }

            /// <summary>
            /// Delegates to GoogleFonts.load with weight "600"; the unit argument is not read.
            /// </summary>
            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                return GoogleFonts.load("Montagu Slab", "600", "http://fonts.gstatic.com/s/montaguslab/v6/6qLhKZIQtB_zv0xUaXRDWkY_HXsphdLRZF40vm_jzR2jhk_n3T6ACkAFFXP9Fs7bOSO7.ttf", "6qLhKZIQtB_zv0xUaXRDWkY_HXsphdLRZF40vm_jzR2jhk_n3T6ACkAFFXP9Fs7bOSO7.ttf");
            }

            internal readonly static GoogleFonts.MontaguSlab600Loader Instance;

            static MontaguSlab600Loader()
            {

                Instance = new GoogleFonts.MontaguSlab600Loader();
            }
        }

        /// <summary>
        /// Loader for the Montagu Slab "700" variant, the heaviest Montagu Slab weight in this
        /// file.
        /// </summary>
        [Serializable]
        internal sealed class MontaguSlab700Loader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontaguSlab700Loader()
            {
            }

            /// <summary>
            /// Returns the Font for weight "700". Failures from GoogleFonts.load propagate to the
            /// caller.
            /// </summary>
            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                return GoogleFonts.load("Montagu Slab", "700", "http://fonts.gstatic.com/s/montaguslab/v6/6qLhKZIQtB_zv0xUaXRDWkY_HXsphdLRZF40vm_jzR2jhk_n3T6ACkA8FXP9Fs7bOSO7.ttf", "6qLhKZIQtB_zv0xUaXRDWkY_HXsphdLRZF40vm_jzR2jhk_n3T6ACkA8FXP9Fs7bOSO7.ttf");
            }

            /// <summary>
            /// Shared instance, created in the static constructor below.
            /// </summary>
            internal readonly static GoogleFonts.MontaguSlab700Loader Instance;

            static MontaguSlab700Loader()
            {

                Instance = new GoogleFonts.MontaguSlab700Loader();
            }
        }

        /// <summary>
        /// Public entry point for the MonteCarlo family, which has a single regular face. The F#
        /// attributes mark it as an abstract sealed object type, so it holds only static members.
        /// Reading Regular is the only public way in.
        /// </summary>
        [Serializable]
        [global::Microsoft.FSharp.Core.AbstractClass]
        [global::Microsoft.FSharp.Core.Sealed]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public static class MonteCarlo
        {
            /// <summary>
            /// Thread-safe Lazy whose factory calls MonteCarloRegularLoader.Instance. A
            /// Lazy&lt;T&gt; built from a factory with the default mode runs that factory once even
            /// when several threads read it concurrently. If the factory throws, Lazy caches the
            /// exception and rethrows it on every later read.
            /// </summary>
            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _regular;

            /// <summary>
            /// Initialization marker: 0 until the static constructor finishes, then 1. The getter
            /// compares against it to detect a read made before _regular was assigned.
            /// </summary>
            internal static int initState;

            /// <summary>
            /// Returns the MonteCarlo regular Font. The first read triggers the load; later reads
            /// return the same cached Font.
            /// </summary>
            public static global::Jallador.Rendering.Text.Font Regular
            {
                get
                {
                    // Volatile.Read stops this read from being reordered or served from a stale
                    // value. The value can be below 1 only while the static constructor has not
                    // reached its last line, for example when a read comes from inside that
                    // constructor on the same thread. In that case FSharp.Core's FailStaticInit
                    // raises an error instead of letting the code dereference a null _regular.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.MonteCarlo.initState) < 1)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    // Value runs the loader on first access. It rethrows any cached failure on
                    // later accesses, so a failed load is not retried.
                    return GoogleFonts.MonteCarlo._regular.Value;
                }
            }

            static MonteCarlo()
            {

                // The lambda only captures the loader, so nothing is loaded here. Invoke(null)
                // supplies F#'s unit value when Value is first read.
                _regular = new Lazy<Font>(() => MonteCarloRegularLoader.Instance.Invoke(null));
                // Assigned after _regular so that the getter's check cannot pass while _regular is
                // still null.
                initState = 1;
            }
        }

        /// <summary>
        /// Loader for the only MonteCarlo variant. MonteCarlo._regular is the sole caller in this
        /// file.
        /// </summary>
        [Serializable]
        internal sealed class MonteCarloRegularLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MonteCarloRegularLoader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Family "MonteCarlo" is written as one word with no space, unlike "Montagu Slab".
                // GoogleFonts.load receives the family name exactly as written here.
                return GoogleFonts.load("MonteCarlo", "regular", "http://fonts.gstatic.com/s/montecarlo/v7/buEzpo6-f9X01GadLA0G0CoV_NxLeiw.ttf", "buEzpo6-f9X01GadLA0G0CoV_NxLeiw.ttf");
            }

            /// <summary>
            /// Shared instance; MonteCarlo's Lazy factory reads it when the Font is first
            /// requested.
            /// </summary>
            internal readonly static GoogleFonts.MonteCarloRegularLoader Instance;

            static MonteCarloRegularLoader()
            {

                Instance = new GoogleFonts.MonteCarloRegularLoader();
            }
        }

        /// <summary>
        /// Public entry point for the Montez family, which exposes just a Regular property. Its
        /// structure mirrors MonteCarlo: one Lazy field, one initState marker and a static
        /// constructor.
        /// </summary>
        [Serializable]
        [global::Microsoft.FSharp.Core.AbstractClass]
        [global::Microsoft.FSharp.Core.Sealed]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public static class Montez
        {
            /// <summary>
            /// The Lazy defers the call to MontezRegularLoader until Regular is read. A load
            /// failure is cached, so later reads rethrow it.
            /// </summary>
            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _regular;

            /// <summary>
            /// Set to 1 as the final step of the static constructor; 0 means initialization is
            /// still incomplete.
            /// </summary>
            internal static int initState;

            public static global::Jallador.Rendering.Text.Font Regular
            {
                get
                {
                    // Fails through FailStaticInit only if initState is still 0, which can happen
                    // only while the static constructor is unfinished.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montez.initState) < 1)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    // Returns the cached Font after the first successful load.
                    return GoogleFonts.Montez._regular.Value;
                }
            }

            static Montez()
            {

                // Creates the Lazy without invoking the loader, so the Montez type initializer
                // performs no font loading itself.
                _regular = new Lazy<Font>(() => MontezRegularLoader.Instance.Invoke(null));
                // Must stay after the _regular assignment; swapping the two lines would let a
                // re-entrant read pass the check and then find _regular null.
                initState = 1;
            }
        }

        /// <summary>
        /// Loader for the Montez regular face.
        /// </summary>
        [Serializable]
        internal sealed class MontezRegularLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontezRegularLoader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Calls GoogleFonts.load with family "Montez" and variant "regular". The file name
                // in the fourth argument repeats the URL's last path segment.
                return GoogleFonts.load("Montez", "regular", "http://fonts.gstatic.com/s/montez/v18/845ZNMk5GoGIX8lm1LDeSd-R_g.ttf", "845ZNMk5GoGIX8lm1LDeSd-R_g.ttf");
            }

            /// <summary>
            /// Shared loader, built once in the static constructor.
            /// </summary>
            internal readonly static GoogleFonts.MontezRegularLoader Instance;

            static MontezRegularLoader()
            {

                Instance = new GoogleFonts.MontezRegularLoader();
            }
        }

        /// <summary>
        /// Public entry point for Montserrat's eighteen variants: weights 100 to 900, each upright
        /// and italic. Every property pairs one Lazy field with an initState threshold equal to
        /// that field's position in declaration order.
        /// </summary>
        [Serializable]
        [global::Microsoft.FSharp.Core.AbstractClass]
        [global::Microsoft.FSharp.Core.Sealed]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public static class Montserrat
        {
            /// <summary>
            /// Upright fields come first in ascending weight order. Weight 400 is stored as
            /// _regular rather than _400, and the numbered properties read these fields.
            /// </summary>
            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _100;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _200;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _300;

            /// <summary>
            /// The normal weight, exposed through the Regular property. It is fourth in order, so
            /// its getter checks initState against 4.
            /// </summary>
            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _regular;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _500;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _600;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _700;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _800;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _900;

            /// <summary>
            /// The italic fields start here, in the same weight order. Weight 400 italic is stored
            /// as _italic and exposed through the Italic property.
            /// </summary>
            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _100italic;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _200italic;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _300italic;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _italic;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _500italic;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _600italic;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _700italic;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _800italic;

            internal static global::System.Lazy<global::Jallador.Rendering.Text.Font> _900italic;

            /// <summary>
            /// Jumps from 0 to 18 in one assignment at the end of the static constructor; it never
            /// takes the intermediate values. Because every threshold lies between 1 and 18, all
            /// getters fail before initialization and all pass after it. For example, Weight500
            /// needs at least 5 and can only see 0 or 18.
            /// </summary>
            internal static int initState;

            public static global::Jallador.Rendering.Text.Font Weight100
            {
                get
                {
                    // Threshold 1, the first field in order.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 1)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    // The first read of Weight100 runs MontserratWeight100Loader; later reads
                    // reuse the cached Font.
                    return GoogleFonts.Montserrat._100.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight200
            {
                get
                {
                    // Threshold 2. The thresholds rise by one per property in declaration order,
                    // so they stay aligned with the field list.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 2)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._200.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight300
            {
                get
                {
                    // Threshold 3, for the 300 weight.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 3)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._300.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Regular
            {
                get
                {
                    // Threshold 4: the normal weight sits between 300 and 500 in field order, even
                    // though its property is named Regular.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 4)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._regular.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight500
            {
                get
                {
                    // Threshold 5.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 5)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._500.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight600
            {
                get
                {
                    // Threshold 6.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 6)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._600.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight700
            {
                get
                {
                    // Threshold 7.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 7)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._700.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight800
            {
                get
                {
                    // Threshold 8.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 8)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._800.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight900
            {
                get
                {
                    // Threshold 9, the last upright weight.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 9)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._900.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight100italic
            {
                get
                {
                    // Threshold 10: the italic properties continue the count from 10 to 18 in the
                    // same weight order as the upright ones.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 10)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._100italic.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight200italic
            {
                get
                {
                    // Threshold 11.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 11)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._200italic.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight300italic
            {
                get
                {
                    // Threshold 12.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 12)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._300italic.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Italic
            {
                get
                {
                    // Threshold 13, for the normal-weight italic stored in _italic.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 13)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._italic.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight500italic
            {
                get
                {
                    // Threshold 14.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 14)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._500italic.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight600italic
            {
                get
                {
                    // Threshold 15.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 15)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._600italic.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight700italic
            {
                get
                {
                    // Threshold 16.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 16)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._700italic.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight800italic
            {
                get
                {
                    // Threshold 17.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 17)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._800italic.Value;
                }
            }

            public static global::Jallador.Rendering.Text.Font Weight900italic
            {
                get
                {
                    // Threshold 18, which equals the final value of initState. If a variant is
                    // added after this one without raising that value, the new getter would always
                    // fail.
                    if (global::System.Threading.Volatile.Read(ref GoogleFonts.Montserrat.initState) < 18)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return GoogleFonts.Montserrat._900italic.Value;
                }
            }

            /// <summary>
            /// Assigns all eighteen Lazy fields and then sets initState, and it invokes none of the
            /// loaders. Reading any one property therefore loads only that variant's font.
            /// </summary>
            static Montserrat()
            {

                // Each factory captures a different loader's Instance. A Lazy that is never read
                // never calls GoogleFonts.load.
                _100 = new Lazy<Font>(() => MontserratWeight100Loader.Instance.Invoke(null));
                _200 = new Lazy<Font>(() => MontserratWeight200Loader.Instance.Invoke(null));
                _300 = new Lazy<Font>(() => MontserratWeight300Loader.Instance.Invoke(null));
                // _regular pairs with MontserratRegularLoader, which passes the variant string
                // "regular".
                _regular = new Lazy<Font>(() => MontserratRegularLoader.Instance.Invoke(null));
                _500 = new Lazy<Font>(() => MontserratWeight500Loader.Instance.Invoke(null));
                _600 = new Lazy<Font>(() => MontserratWeight600Loader.Instance.Invoke(null));
                _700 = new Lazy<Font>(() => MontserratWeight700Loader.Instance.Invoke(null));
                _800 = new Lazy<Font>(() => MontserratWeight800Loader.Instance.Invoke(null));
                _900 = new Lazy<Font>(() => MontserratWeight900Loader.Instance.Invoke(null));
                _100italic = new Lazy<Font>(() => MontserratWeight100ItalicLoader.Instance.Invoke(null));
                _200italic = new Lazy<Font>(() => MontserratWeight200ItalicLoader.Instance.Invoke(null));
                _300italic = new Lazy<Font>(() => MontserratWeight300ItalicLoader.Instance.Invoke(null));
                // _italic pairs with MontserratItalicLoader, which passes the variant string
                // "italic" rather than "400italic".
                _italic = new Lazy<Font>(() => MontserratItalicLoader.Instance.Invoke(null));
                _500italic = new Lazy<Font>(() => MontserratWeight500ItalicLoader.Instance.Invoke(null));
                _600italic = new Lazy<Font>(() => MontserratWeight600ItalicLoader.Instance.Invoke(null));
                _700italic = new Lazy<Font>(() => MontserratWeight700ItalicLoader.Instance.Invoke(null));
                _800italic = new Lazy<Font>(() => MontserratWeight800ItalicLoader.Instance.Invoke(null));
                _900italic = new Lazy<Font>(() => MontserratWeight900ItalicLoader.Instance.Invoke(null));
                // Written last and equal to the highest getter threshold. A smaller value would
                // break the later getters: with 12, for example, Italic (threshold 13) through
                // Weight900italic would all reach FailStaticInit.
                initState = 18;
            }
        }

        /// <summary>
        /// Loader for the Montserrat weight-100 upright face. It is reached only through the _100
        /// Lazy.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight100Loader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight100Loader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Family "Montserrat", variant "100"; the fourth argument is the file name at the
                // end of the URL.
                return GoogleFonts.load("Montserrat", "100", "http://fonts.gstatic.com/s/montserrat/v25/JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCtr6Uw-Y3tcoqK5.ttf", "JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCtr6Uw-Y3tcoqK5.ttf");
            }

            /// <summary>
            /// Shared instance, read by Montserrat's _100 factory.
            /// </summary>
            internal readonly static GoogleFonts.MontserratWeight100Loader Instance;

            static MontserratWeight100Loader()
            {

                Instance = new GoogleFonts.MontserratWeight100Loader();
            }
        }

        /// <summary>
        /// Loader for the Montserrat weight-200 upright face.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight200Loader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight200Loader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Delegates to GoogleFonts.load with variant "200".
                return GoogleFonts.load("Montserrat", "200", "http://fonts.gstatic.com/s/montserrat/v25/JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCvr6Ew-Y3tcoqK5.ttf", "JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCvr6Ew-Y3tcoqK5.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight200Loader Instance;

            static MontserratWeight200Loader()
            {

                Instance = new GoogleFonts.MontserratWeight200Loader();
            }
        }

        /// <summary>
        /// Loader for the Montserrat weight-300 upright face.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight300Loader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight300Loader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Delegates to GoogleFonts.load with variant "300".
                return GoogleFonts.load("Montserrat", "300", "http://fonts.gstatic.com/s/montserrat/v25/JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCs16Ew-Y3tcoqK5.ttf", "JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCs16Ew-Y3tcoqK5.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight300Loader Instance;

            static MontserratWeight300Loader()
            {

                Instance = new GoogleFonts.MontserratWeight300Loader();
            }
        }

        /// <summary>
        /// Loader for the normal-weight upright face, backing _regular and the Regular property.
        /// </summary>
        [Serializable]
        internal sealed class MontserratRegularLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratRegularLoader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Variant string "regular" stands for weight 400, matching the convention of the
                // Montagu Slab loader.
                return GoogleFonts.load("Montserrat", "regular", "http://fonts.gstatic.com/s/montserrat/v25/JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCtr6Ew-Y3tcoqK5.ttf", "JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCtr6Ew-Y3tcoqK5.ttf");
            }

            internal readonly static GoogleFonts.MontserratRegularLoader Instance;

            static MontserratRegularLoader()
            {

                Instance = new GoogleFonts.MontserratRegularLoader();
            }
        }

        /// <summary>
        /// Loader for the Montserrat weight-500 upright face.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight500Loader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight500Loader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Delegates to GoogleFonts.load with variant "500".
                return GoogleFonts.load("Montserrat", "500", "http://fonts.gstatic.com/s/montserrat/v25/JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCtZ6Ew-Y3tcoqK5.ttf", "JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCtZ6Ew-Y3tcoqK5.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight500Loader Instance;

            static MontserratWeight500Loader()
            {

                Instance = new GoogleFonts.MontserratWeight500Loader();
            }
        }

        /// <summary>
        /// Loader for the Montserrat weight-600 upright face.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight600Loader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight600Loader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Delegates to GoogleFonts.load with variant "600".
                return GoogleFonts.load("Montserrat", "600", "http://fonts.gstatic.com/s/montserrat/v25/JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCu170w-Y3tcoqK5.ttf", "JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCu170w-Y3tcoqK5.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight600Loader Instance;

            static MontserratWeight600Loader()
            {

                Instance = new GoogleFonts.MontserratWeight600Loader();
            }
        }

        /// <summary>
        /// Loader for the Montserrat weight-700 upright face.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight700Loader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight700Loader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Delegates to GoogleFonts.load with variant "700".
                return GoogleFonts.load("Montserrat", "700", "http://fonts.gstatic.com/s/montserrat/v25/JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCuM70w-Y3tcoqK5.ttf", "JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCuM70w-Y3tcoqK5.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight700Loader Instance;

            static MontserratWeight700Loader()
            {

                Instance = new GoogleFonts.MontserratWeight700Loader();
            }
        }

        /// <summary>
        /// Loader for the Montserrat weight-800 upright face.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight800Loader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight800Loader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Delegates to GoogleFonts.load with variant "800".
                return GoogleFonts.load("Montserrat", "800", "http://fonts.gstatic.com/s/montserrat/v25/JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCvr70w-Y3tcoqK5.ttf", "JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCvr70w-Y3tcoqK5.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight800Loader Instance;

            static MontserratWeight800Loader()
            {

                Instance = new GoogleFonts.MontserratWeight800Loader();
            }
        }

        /// <summary>
        /// Loader for the Montserrat weight-900 upright face, the last upright variant.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight900Loader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight900Loader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Delegates to GoogleFonts.load with variant "900".
                return GoogleFonts.load("Montserrat", "900", "http://fonts.gstatic.com/s/montserrat/v25/JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCvC70w-Y3tcoqK5.ttf", "JTUHjIg1_i6t8kCHKm4532VJOt5-QNFgpCvC70w-Y3tcoqK5.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight900Loader Instance;

            static MontserratWeight900Loader()
            {

                Instance = new GoogleFonts.MontserratWeight900Loader();
            }
        }

        /// <summary>
        /// First of the italic loaders. Their variant strings append "italic" to the weight, such
        /// as "100italic".
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight100ItalicLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight100ItalicLoader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Variant "100italic"; the file name is again the URL's last segment.
                return GoogleFonts.load("Montserrat", "100italic", "http://fonts.gstatic.com/s/montserrat/v25/JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jq6R8aX9-p7K5ILg.ttf", "JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jq6R8aX9-p7K5ILg.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight100ItalicLoader Instance;

            static MontserratWeight100ItalicLoader()
            {

                Instance = new GoogleFonts.MontserratWeight100ItalicLoader();
            }
        }

        /// <summary>
        /// Loader for the weight-200 italic face.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight200ItalicLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight200ItalicLoader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Variant "200italic".
                return GoogleFonts.load("Montserrat", "200italic", "http://fonts.gstatic.com/s/montserrat/v25/JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jqyR9aX9-p7K5ILg.ttf", "JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jqyR9aX9-p7K5ILg.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight200ItalicLoader Instance;

            static MontserratWeight200ItalicLoader()
            {

                Instance = new GoogleFonts.MontserratWeight200ItalicLoader();
            }
        }

        /// <summary>
        /// Loader for the weight-300 italic face.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight300ItalicLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight300ItalicLoader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Variant "300italic".
                return GoogleFonts.load("Montserrat", "300italic", "http://fonts.gstatic.com/s/montserrat/v25/JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jq_p9aX9-p7K5ILg.ttf", "JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jq_p9aX9-p7K5ILg.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight300ItalicLoader Instance;

            static MontserratWeight300ItalicLoader()
            {

                Instance = new GoogleFonts.MontserratWeight300ItalicLoader();
            }
        }

        /// <summary>
        /// Loader for the normal-weight italic face, backing _italic and the Italic property.
        /// </summary>
        [Serializable]
        internal sealed class MontserratItalicLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratItalicLoader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Variant "italic" with no number, so it represents weight 400 italic, much as
                // "regular" does for the upright face.
                return GoogleFonts.load("Montserrat", "italic", "http://fonts.gstatic.com/s/montserrat/v25/JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jq6R9aX9-p7K5ILg.ttf", "JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jq6R9aX9-p7K5ILg.ttf");
            }

            internal readonly static GoogleFonts.MontserratItalicLoader Instance;

            static MontserratItalicLoader()
            {

                Instance = new GoogleFonts.MontserratItalicLoader();
            }
        }

        /// <summary>
        /// Loader for the weight-500 italic face.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight500ItalicLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight500ItalicLoader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Variant "500italic".
                return GoogleFonts.load("Montserrat", "500italic", "http://fonts.gstatic.com/s/montserrat/v25/JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jq5Z9aX9-p7K5ILg.ttf", "JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jq5Z9aX9-p7K5ILg.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight500ItalicLoader Instance;

            static MontserratWeight500ItalicLoader()
            {

                Instance = new GoogleFonts.MontserratWeight500ItalicLoader();
            }
        }

        /// <summary>
        /// Loader for the weight-600 italic face.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight600ItalicLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight600ItalicLoader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Variant "600italic".
                return GoogleFonts.load("Montserrat", "600italic", "http://fonts.gstatic.com/s/montserrat/v25/JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jq3p6aX9-p7K5ILg.ttf", "JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jq3p6aX9-p7K5ILg.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight600ItalicLoader Instance;

            static MontserratWeight600ItalicLoader()
            {

                Instance = new GoogleFonts.MontserratWeight600ItalicLoader();
            }
        }

        /// <summary>
        /// Loader for the weight-700 italic face.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight700ItalicLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight700ItalicLoader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Variant "700italic".
                return GoogleFonts.load("Montserrat", "700italic", "http://fonts.gstatic.com/s/montserrat/v25/JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jq0N6aX9-p7K5ILg.ttf", "JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jq0N6aX9-p7K5ILg.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight700ItalicLoader Instance;

            static MontserratWeight700ItalicLoader()
            {

                Instance = new GoogleFonts.MontserratWeight700ItalicLoader();
            }
        }

        /// <summary>
        /// Loader for the weight-800 italic face.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight800ItalicLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight800ItalicLoader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Variant "800italic".
                return GoogleFonts.load("Montserrat", "800italic", "http://fonts.gstatic.com/s/montserrat/v25/JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jqyR6aX9-p7K5ILg.ttf", "JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jqyR6aX9-p7K5ILg.ttf");
            }

            internal readonly static GoogleFonts.MontserratWeight800ItalicLoader Instance;

            static MontserratWeight800ItalicLoader()
            {

                Instance = new GoogleFonts.MontserratWeight800ItalicLoader();
            }
        }

        /// <summary>
        /// Loader for the weight-900 italic face, the last variant, backing Weight900italic.
        /// </summary>
        [Serializable]
        internal sealed class MontserratWeight900ItalicLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, Font>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MontserratWeight900ItalicLoader()
            {
            }

            public override global::Jallador.Rendering.Text.Font Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {

                // Variant "900italic"; as in every loader here, errors from GoogleFonts.load are
                // not caught.
                return GoogleFonts.load("Montserrat", "900italic", "http://fonts.gstatic.com/s/montserrat/v25/JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jqw16aX9-p7K5ILg.ttf", "JTUFjIg1_i6t8kCHKm459Wx7xQYXK0vOoz6jqw16aX9-p7K5ILg.ttf");
            }

            /// <summary>
            /// Shared instance, read by Montserrat's _900italic factory.
            /// </summary>
            internal readonly static GoogleFonts.MontserratWeight900ItalicLoader Instance;

            /// <summary>
            /// Runs once before first use and builds the loader that Instance holds.
            /// </summary>
            static MontserratWeight900ItalicLoader()
            {

                Instance = new GoogleFonts.MontserratWeight900ItalicLoader();
            }
        }
    }
}
