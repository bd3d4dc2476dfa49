/*
 * Serves fonts through nested static classes, where each property returns a Font held in a
 * Lazy<Font> that calls a matching loader singleton the first time the property is read. Each
 * loader is a sealed FSharpFunc<Unit, Font>. Its Invoke ignores its argument and passes a fixed
 * family name, variant label, source URL and file name to GoogleFonts.load. Control runs from the
 * property getter to Lazy.Value, then to Loader.Instance.Invoke(null), then to load. The Lazy
 * keeps the resulting Font, so later reads of the same property return that object without calling
 * load again. Apart from the regular and numeric-weight loaders, the MuseoModerno loaders carry
 * italic labels: six are a weight followed by "italic", and one is the bare word "italic".
 */
using System;
using System.Diagnostics;
using Jallador.Base;
using Microsoft.FSharp.Core;

namespace Jallador.Rendering.Text
{
    public static partial class GoogleFonts
    {
        /// <summary>
        /// Holds a single regular face. Its Lazy field is set by a static field initializer, so the
        /// runtime may build the Lazy wrapper at any point before the field is first touched, but
        /// no font is loaded until Regular is read.
        /// </summary>
        public static class MySoul
        {
            /// <summary>
            /// A Lazy&lt;Font&gt; built from only a factory delegate uses execution-and-publication
            /// thread safety. Concurrent first reads run MySoulRegularLoader at most once, and
            /// every caller gets the same Font. If the loader throws, Lazy caches that exception
            /// and rethrows it on every later read of Regular.
            /// </summary>
            internal static readonly Lazy<Font> _regular = new Lazy<Font>(() => MySoulRegularLoader.Instance.Invoke(null));

            /// <summary>
            /// The first read pays the cost of load and later reads return the stored instance. The
            /// getter does no other work, so replacing the Lazy with a direct call would load the
            /// font on every access.
            /// </summary>
            public static Font Regular => _regular.Value;
        }
        
        /// <summary>
        /// Same single-face pattern as MySoul, backed by MysteryQuestRegularLoader, with its own
        /// independent Lazy, so loading one family never loads another.
        /// </summary>
        public static class MysteryQuest
        {
            /// <summary>
            /// Null is passed as the F# unit value; the loader's Invoke never reads its argument.
            /// </summary>
            internal static readonly Lazy<Font> _regular = new Lazy<Font>(() => MysteryQuestRegularLoader.Instance.Invoke(null));

            public static Font Regular => _regular.Value;
        }
        
        /// <summary>
        /// The property class is spelled NTR while its loader is NtrRegularLoader. The two names
        /// differ in casing, so a search or rename must cover both spellings.
        /// </summary>
        public static class NTR
        {
            /// <summary>
            /// The delegate reads NtrRegularLoader.Instance only when Value first runs.
            /// </summary>
            internal static readonly Lazy<Font> _regular = new Lazy<Font>(() => NtrRegularLoader.Instance.Invoke(null));

            public static Font Regular => _regular.Value;
        }
        
        /// <summary>
        /// One regular face, loaded on the first read of Regular through NablaRegularLoader.
        /// </summary>
        public static class Nabla
        {
            internal static readonly Lazy<Font> _regular = new Lazy<Font>(() => NablaRegularLoader.Instance.Invoke(null));

            public static Font Regular => _regular.Value;
        }
        
        /// <summary>
        /// One regular face, loaded on the first read of Regular through
        /// NanumBrushScriptRegularLoader.
        /// </summary>
        public static class NanumBrushScript
        {
            internal static readonly Lazy<Font> _regular = new Lazy<Font>(() => NanumBrushScriptRegularLoader.Instance.Invoke(null));

            public static Font Regular => _regular.Value;
        }
        
        /// <summary>
        /// Three faces, each with its own Lazy and loader. Reading Weight700 loads only the 700
        /// file and leaves Regular and Weight800 unloaded, and a failure in one face does not
        /// affect the others.
        /// </summary>
        public static class NanumGothic
        {
            internal static readonly Lazy<Font> _regular = new Lazy<Font>(() => NanumGothicRegularLoader.Instance.Invoke(null));

            public static Font Regular => _regular.Value;

            /// <summary>
            /// The field uses the bare weight number while the property adds a Weight prefix,
            /// because a C# identifier cannot begin with a digit. The loader passes "700" as its
            /// variant label.
            /// </summary>
            internal static readonly Lazy<Font> _700 = new Lazy<Font>(() => NanumGothic700Loader.Instance.Invoke(null));

            public static Font Weight700 => _700.Value;

            /// <summary>
            /// Backs Weight800 through NanumGothic800Loader, which passes the label "800".
            /// </summary>
            internal static readonly Lazy<Font> _800 = new Lazy<Font>(() => NanumGothic800Loader.Instance.Invoke(null));

            public static Font Weight800 => _800.Value;
        }
        
        /// <summary>
        /// Two faces, regular and 700. Unlike NanumGothic there is no Weight800 here, so code that
        /// switches between these families cannot assume the same set of weights.
        /// </summary>
        public static class NanumGothicCoding
        {
            internal static readonly Lazy<Font> _regular = new Lazy<Font>(() => NanumGothicCodingRegularLoader.Instance.Invoke(null));

            public static Font Regular => _regular.Value;

            /// <summary>
            /// Backs Weight700 through NanumGothicCoding700Loader; the regular face stays unloaded
            /// until Regular is read.
            /// </summary>
            internal static readonly Lazy<Font> _700 = new Lazy<Font>(() => NanumGothicCoding700Loader.Instance.Invoke(null));

            public static Font Weight700 => _700.Value;
        }
        
        /// <summary>
        /// Same three-face layout as NanumGothic (Regular, Weight700, Weight800), each backed by
        /// its own NanumMyeongjo loader.
        /// </summary>
        public static class NanumMyeongjo
        {
            internal static readonly Lazy<Font> _regular = new Lazy<Font>(() => NanumMyeongjoRegularLoader.Instance.Invoke(null));

            public static Font Regular => _regular.Value;

            internal static readonly Lazy<Font> _700 = new Lazy<Font>(() => NanumMyeongjo700Loader.Instance.Invoke(null));

            public static Font Weight700 => _700.Value;

            /// <summary>
            /// Backs Weight800 through NanumMyeongjo800Loader.
            /// </summary>
            internal static readonly Lazy<Font> _800 = new Lazy<Font>(() => NanumMyeongjo800Loader.Instance.Invoke(null));

            public static Font Weight800 => _800.Value;
        }
        
        /// <summary>
        /// One regular face, loaded lazily through NanumPenScriptRegularLoader.
        /// </summary>
        public static class NanumPenScript
        {
            internal static readonly Lazy<Font> _regular = new Lazy<Font>(() => NanumPenScriptRegularLoader.Instance.Invoke(null));

            public static Font Regular => _regular.Value;
        }
        
        /// <summary>
        /// One regular face, loaded lazily through NeonderthawRegularLoader.
        /// </summary>
        public static class Neonderthaw
        {
            internal static readonly Lazy<Font> _regular = new Lazy<Font>(() => NeonderthawRegularLoader.Instance.Invoke(null));

            public static Font Regular => _regular.Value;
        }
        
        /// <summary>
        /// One regular face, loaded lazily through NerkoOneRegularLoader.
        /// </summary>
        public static class NerkoOne
        {
            internal static readonly Lazy<Font> _regular = new Lazy<Font>(() => NerkoOneRegularLoader.Instance.Invoke(null));

            public static Font Regular => _regular.Value;
        }
        
        /// <summary>
        /// One regular face, loaded lazily through NeuchaRegularLoader.
        /// </summary>
        public static class Neucha
        {
            internal static readonly Lazy<Font> _regular = new Lazy<Font>(() => NeuchaRegularLoader.Instance.Invoke(null));

            public static Font Regular => _regular.Value;
        }
        /// <summary>
        /// Loader for the "300italic" variant, whose label joins a weight and a style in one
        /// string. As in every loader here, the last argument equals the part of the URL after its
        /// final slash.
        /// </summary>
        [Serializable]
        internal sealed class MuseoModerno300ItalicLoader : FSharpFunc<Unit, Font>
        {
            /// <summary>
            /// The internal constructor keeps creation inside the assembly. DebuggerNonUserCode
            /// makes the debugger treat this empty constructor as non-user code and step over it.
            /// </summary>
            [DebuggerNonUserCode]
            internal MuseoModerno300ItalicLoader(){}
            /// <summary>
            /// Invoke discards unitVar and returns whatever GoogleFonts.load returns for its four
            /// fixed arguments. It caches nothing itself, so two direct calls mean two calls to
            /// load; only a Lazy wrapper prevents repeat loads.
            /// </summary>
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("MuseoModerno", "300italic", "http://fonts.gstatic.com/s/museomoderno/v22/zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54HD68QicCgGdrS3g.ttf", "zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54HD68QicCgGdrS3g.ttf");
            }

            /// <summary>
            /// One shared instance. The class holds no fields that Invoke reads, so this single
            /// object can serve every caller.
            /// </summary>
            internal static readonly MuseoModerno300ItalicLoader Instance = new MuseoModerno300ItalicLoader();
        }
        
        /// <summary>
        /// The variant label here is the bare word "italic", with no weight number in front of it.
        /// </summary>
        [Serializable]
        internal sealed class MuseoModernoItalicLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal MuseoModernoItalicLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                // The label "italic" stands on its own and is passed as is.
                return GoogleFonts.load("MuseoModerno", "italic", "http://fonts.gstatic.com/s/museomoderno/v22/zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54HUa8QicCgGdrS3g.ttf", "zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54HUa8QicCgGdrS3g.ttf");
            }

            internal static readonly MuseoModernoItalicLoader Instance = new MuseoModernoItalicLoader();
        }
        
        [Serializable]
        internal sealed class MuseoModerno500ItalicLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal MuseoModerno500ItalicLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                // Label "500italic"; the URL and file name differ from the 300 italic loader only
                // in a few characters, so check both arguments when editing.
                return GoogleFonts.load("MuseoModerno", "500italic", "http://fonts.gstatic.com/s/museomoderno/v22/zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54HY68QicCgGdrS3g.ttf", "zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54HY68QicCgGdrS3g.ttf");
            }

            internal static readonly MuseoModerno500ItalicLoader Instance = new MuseoModerno500ItalicLoader();
        }
        
        [Serializable]
        internal sealed class MuseoModerno600ItalicLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal MuseoModerno600ItalicLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                // Label "600italic".
                return GoogleFonts.load("MuseoModerno", "600italic", "http://fonts.gstatic.com/s/museomoderno/v22/zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54Hj6gQicCgGdrS3g.ttf", "zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54Hj6gQicCgGdrS3g.ttf");
            }

            internal static readonly MuseoModerno600ItalicLoader Instance = new MuseoModerno600ItalicLoader();
        }
        
        [Serializable]
        internal sealed class MuseoModerno700ItalicLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal MuseoModerno700ItalicLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                // Label "700italic".
                return GoogleFonts.load("MuseoModerno", "700italic", "http://fonts.gstatic.com/s/museomoderno/v22/zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54HtqgQicCgGdrS3g.ttf", "zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54HtqgQicCgGdrS3g.ttf");
            }

            internal static readonly MuseoModerno700ItalicLoader Instance = new MuseoModerno700ItalicLoader();
        }
        
        [Serializable]
        internal sealed class MuseoModerno800ItalicLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal MuseoModerno800ItalicLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                // Label "800italic".
                return GoogleFonts.load("MuseoModerno", "800italic", "http://fonts.gstatic.com/s/museomoderno/v22/zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54H0agQicCgGdrS3g.ttf", "zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54H0agQicCgGdrS3g.ttf");
            }

            internal static readonly MuseoModerno800ItalicLoader Instance = new MuseoModerno800ItalicLoader();
        }
        
        /// <summary>
        /// Last loader in the italic run. The labels here step by 100 from 300italic to 900italic,
        /// with the bare "italic" in the second position.
        /// </summary>
        [Serializable]
        internal sealed class MuseoModerno900ItalicLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal MuseoModerno900ItalicLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("MuseoModerno", "900italic", "http://fonts.gstatic.com/s/museomoderno/v22/zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54H-KgQicCgGdrS3g.ttf", "zrfx0HnU0_7wWdMrFcWqSEXlXhPlgPcSP5dZJ54H-KgQicCgGdrS3g.ttf");
            }

            internal static readonly MuseoModerno900ItalicLoader Instance = new MuseoModerno900ItalicLoader();
        }
        /// <summary>
        /// Loader behind MySoul.Regular. The label "regular" is the variant name this file uses for
        /// every normal face.
        /// </summary>
        [Serializable]
        internal sealed class MySoulRegularLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal MySoulRegularLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                // The family name passed here contains a space, unlike the MySoul class name, so
                // the class name cannot be used as the family argument.
                return GoogleFonts.load("My Soul", "regular", "http://fonts.gstatic.com/s/mysoul/v2/3XFqErcuy945_u6KF_Ulk2nnXf0.ttf", "3XFqErcuy945_u6KF_Ulk2nnXf0.ttf");
            }

            internal static readonly MySoulRegularLoader Instance = new MySoulRegularLoader();
        }
        
        [Serializable]
        internal sealed class MysteryQuestRegularLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal MysteryQuestRegularLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Mystery Quest", "regular", "http://fonts.gstatic.com/s/mysteryquest/v20/-nF6OG414u0E6k0wynSGlujRHwElD_9Qz9E.ttf", "-nF6OG414u0E6k0wynSGlujRHwElD_9Qz9E.ttf");
            }

            internal static readonly MysteryQuestRegularLoader Instance = new MysteryQuestRegularLoader();
        }
        
        /// <summary>
        /// Loader behind NTR.Regular.
        /// </summary>
        [Serializable]
        internal sealed class NtrRegularLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NtrRegularLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("NTR", "regular", "http://fonts.gstatic.com/s/ntr/v15/RLpzK5Xy0ZjiGGhs5TA4bg.ttf", "RLpzK5Xy0ZjiGGhs5TA4bg.ttf");
            }

            internal static readonly NtrRegularLoader Instance = new NtrRegularLoader();
        }
        
        /// <summary>
        /// Loader behind Nabla.Regular.
        /// </summary>
        [Serializable]
        internal sealed class NablaRegularLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NablaRegularLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Nabla", "regular", "http://fonts.gstatic.com/s/nabla/v6/j8_D6-LI0Lvpe7Makz5UhJt9C3uqg_X_75gyGS4jAxsNIjrRNRBUFFR_198.ttf", "j8_D6-LI0Lvpe7Makz5UhJt9C3uqg_X_75gyGS4jAxsNIjrRNRBUFFR_198.ttf");
            }

            internal static readonly NablaRegularLoader Instance = new NablaRegularLoader();
        }
        
        /// <summary>
        /// Loader behind NanumBrushScript.Regular.
        /// </summary>
        [Serializable]
        internal sealed class NanumBrushScriptRegularLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NanumBrushScriptRegularLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Nanum Brush Script", "regular", "http://fonts.gstatic.com/s/nanumbrushscript/v22/wXK2E2wfpokopxzthSqPbcR5_gVaxazyjqBr1lO97Q.ttf", "wXK2E2wfpokopxzthSqPbcR5_gVaxazyjqBr1lO97Q.ttf");
            }

            internal static readonly NanumBrushScriptRegularLoader Instance = new NanumBrushScriptRegularLoader();
        }
        
        /// <summary>
        /// Loader behind NanumGothic.Regular. Its family string is shared with the 700 and 800
        /// loaders that follow, which differ only in label, URL and file name.
        /// </summary>
        [Serializable]
        internal sealed class NanumGothicRegularLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NanumGothicRegularLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Nanum Gothic", "regular", "http://fonts.gstatic.com/s/nanumgothic/v21/PN_3Rfi-oW3hYwmKDpxS7F_z_tLfxno73g.ttf", "PN_3Rfi-oW3hYwmKDpxS7F_z_tLfxno73g.ttf");
            }

            internal static readonly NanumGothicRegularLoader Instance = new NanumGothicRegularLoader();
        }
        
        /// <summary>
        /// Loader behind NanumGothic.Weight700; it passes "700" rather than a word label.
        /// </summary>
        [Serializable]
        internal sealed class NanumGothic700Loader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NanumGothic700Loader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Nanum Gothic", "700", "http://fonts.gstatic.com/s/nanumgothic/v21/PN_oRfi-oW3hYwmKDpxS7F_LQv37zlEn14YEUQ.ttf", "PN_oRfi-oW3hYwmKDpxS7F_LQv37zlEn14YEUQ.ttf");
            }

            internal static readonly NanumGothic700Loader Instance = new NanumGothic700Loader();
        }
        
        /// <summary>
        /// Loader behind NanumGothic.Weight800.
        /// </summary>
        [Serializable]
        internal sealed class NanumGothic800Loader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NanumGothic800Loader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Nanum Gothic", "800", "http://fonts.gstatic.com/s/nanumgothic/v21/PN_oRfi-oW3hYwmKDpxS7F_LXv77zlEn14YEUQ.ttf", "PN_oRfi-oW3hYwmKDpxS7F_LXv77zlEn14YEUQ.ttf");
            }

            internal static readonly NanumGothic800Loader Instance = new NanumGothic800Loader();
        }
        
        /// <summary>
        /// Loader behind NanumGothicCoding.Regular.
        /// </summary>
        [Serializable]
        internal sealed class NanumGothicCodingRegularLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NanumGothicCodingRegularLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Nanum Gothic Coding", "regular", "http://fonts.gstatic.com/s/nanumgothiccoding/v19/8QIVdjzHisX_8vv59_xMxtPFW4IXROwsy6QxVs1X7tc.ttf", "8QIVdjzHisX_8vv59_xMxtPFW4IXROwsy6QxVs1X7tc.ttf");
            }

            internal static readonly NanumGothicCodingRegularLoader Instance = new NanumGothicCodingRegularLoader();
        }
        
        /// <summary>
        /// Loader behind NanumGothicCoding.Weight700.
        /// </summary>
        [Serializable]
        internal sealed class NanumGothicCoding700Loader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NanumGothicCoding700Loader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Nanum Gothic Coding", "700", "http://fonts.gstatic.com/s/nanumgothiccoding/v19/8QIYdjzHisX_8vv59_xMxtPFW4IXROws8xgecsV88t5V9r4.ttf", "8QIYdjzHisX_8vv59_xMxtPFW4IXROws8xgecsV88t5V9r4.ttf");
            }

            internal static readonly NanumGothicCoding700Loader Instance = new NanumGothicCoding700Loader();
        }
        
        /// <summary>
        /// Loader behind NanumMyeongjo.Regular.
        /// </summary>
        [Serializable]
        internal sealed class NanumMyeongjoRegularLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NanumMyeongjoRegularLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Nanum Myeongjo", "regular", "http://fonts.gstatic.com/s/nanummyeongjo/v20/9Btx3DZF0dXLMZlywRbVRNhxy1LreHQ8juyl.ttf", "9Btx3DZF0dXLMZlywRbVRNhxy1LreHQ8juyl.ttf");
            }

            internal static readonly NanumMyeongjoRegularLoader Instance = new NanumMyeongjoRegularLoader();
        }
        
        /// <summary>
        /// Loader behind NanumMyeongjo.Weight700.
        /// </summary>
        [Serializable]
        internal sealed class NanumMyeongjo700Loader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NanumMyeongjo700Loader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Nanum Myeongjo", "700", "http://fonts.gstatic.com/s/nanummyeongjo/v20/9Bty3DZF0dXLMZlywRbVRNhxy2pXV1A0pfCs5Kos.ttf", "9Bty3DZF0dXLMZlywRbVRNhxy2pXV1A0pfCs5Kos.ttf");
            }

            internal static readonly NanumMyeongjo700Loader Instance = new NanumMyeongjo700Loader();
        }
        
        /// <summary>
        /// Loader behind NanumMyeongjo.Weight800.
        /// </summary>
        [Serializable]
        internal sealed class NanumMyeongjo800Loader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NanumMyeongjo800Loader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Nanum Myeongjo", "800", "http://fonts.gstatic.com/s/nanummyeongjo/v20/9Bty3DZF0dXLMZlywRbVRNhxy2pLVFA0pfCs5Kos.ttf", "9Bty3DZF0dXLMZlywRbVRNhxy2pLVFA0pfCs5Kos.ttf");
            }

            internal static readonly NanumMyeongjo800Loader Instance = new NanumMyeongjo800Loader();
        }
        
        /// <summary>
        /// Loader behind NanumPenScript.Regular.
        /// </summary>
        [Serializable]
        internal sealed class NanumPenScriptRegularLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NanumPenScriptRegularLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Nanum Pen Script", "regular", "http://fonts.gstatic.com/s/nanumpenscript/v19/daaDSSYiLGqEal3MvdA_FOL_3FkN2z7-aMFCcTU.ttf", "daaDSSYiLGqEal3MvdA_FOL_3FkN2z7-aMFCcTU.ttf");
            }

            internal static readonly NanumPenScriptRegularLoader Instance = new NanumPenScriptRegularLoader();
        }
        
        /// <summary>
        /// Loader behind Neonderthaw.Regular.
        /// </summary>
        [Serializable]
        internal sealed class NeonderthawRegularLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NeonderthawRegularLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Neonderthaw", "regular", "http://fonts.gstatic.com/s/neonderthaw/v3/Iure6Yx5-oWVZI0r-17AeZZJprVA4XQ0.ttf", "Iure6Yx5-oWVZI0r-17AeZZJprVA4XQ0.ttf");
            }

            internal static readonly NeonderthawRegularLoader Instance = new NeonderthawRegularLoader();
        }
        
        /// <summary>
        /// Loader behind NerkoOne.Regular.
        /// </summary>
        [Serializable]
        internal sealed class NerkoOneRegularLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NerkoOneRegularLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                return GoogleFonts.load("Nerko One", "regular", "http://fonts.gstatic.com/s/nerkoone/v15/m8JQjfZSc7OXlB3ZMOjzcJ5BZmqa3A.ttf", "m8JQjfZSc7OXlB3ZMOjzcJ5BZmqa3A.ttf");
            }

            internal static readonly NerkoOneRegularLoader Instance = new NerkoOneRegularLoader();
        }
        
        /// <summary>
        /// Loader behind Neucha.Regular.
        /// </summary>
        [Serializable]
        internal sealed class NeuchaRegularLoader : FSharpFunc<Unit, Font>
        {
            [DebuggerNonUserCode]
            internal NeuchaRegularLoader(){}
            public override Font Invoke(Unit unitVar)
            {
                // The family string, the label "regular", the URL and a file name that repeats the
                // URL's last segment are the only inputs that GoogleFonts.load receives.
                return GoogleFonts.load("Neucha", "regular", "http://fonts.gstatic.com/s/neucha/v17/q5uGsou0JOdh94bvugNsCxVEgA.ttf", "q5uGsou0JOdh94bvugNsCxVEgA.ttf");
            }

            internal static readonly NeuchaRegularLoader Instance = new NeuchaRegularLoader();
        }
    }
}
