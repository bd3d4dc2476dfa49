namespace Jallador.Rendering.Text {
    using System;
    using System.Diagnostics;
    using System.Threading;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Core.CompilerServices;
    using IntrinsicFunctions = Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions;
    public static partial class GoogleFonts{
    internal sealed partial class TourneyWeight100Italic : FSharpFunc<Unit, Font>
    {
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Tourney", "100italic", "http://fonts.gstatic.com/s/tourney/v8/AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UKaJzBxAVfMGOPb.ttf", "AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UKaJzBxAVfMGOPb.ttf");
        }
        internal static readonly GoogleFonts.TourneyWeight100Italic Instance = new GoogleFonts.TourneyWeight100Italic();
    }

    [Serializable]
    internal sealed class TourneyWeight200Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TourneyWeight200Italic()
        {
        }

        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Tourney", "200italic", "http://fonts.gstatic.com/s/tourney/v8/AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UIaJjBxAVfMGOPb.ttf", "AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UIaJjBxAVfMGOPb.ttf");
        }
        internal static readonly GoogleFonts.TourneyWeight200Italic Instance = new GoogleFonts.TourneyWeight200Italic();
    }

    [Serializable]
    internal sealed class TourneyWeight300Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TourneyWeight300Italic()
        {
        }

        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Tourney", "300italic", "http://fonts.gstatic.com/s/tourney/v8/AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8ULEJjBxAVfMGOPb.ttf", "AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8ULEJjBxAVfMGOPb.ttf");
        }
        internal static readonly GoogleFonts.TourneyWeight300Italic Instance = new GoogleFonts.TourneyWeight300Italic();
    }
    
    [Serializable]
    internal sealed class TourneyItalic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TourneyItalic()
        {
        }

        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Tourney", "italic", "http://fonts.gstatic.com/s/tourney/v8/AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UKaJjBxAVfMGOPb.ttf", "AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UKaJjBxAVfMGOPb.ttf");
        }
        internal static readonly GoogleFonts.TourneyItalic Instance = new GoogleFonts.TourneyItalic();
    }

    [Serializable]
    internal sealed class TourneyWeight500Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TourneyWeight500Italic()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Tourney", "500italic", "http://fonts.gstatic.com/s/tourney/v8/AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UKoJjBxAVfMGOPb.ttf", "AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UKoJjBxAVfMGOPb.ttf");
        }
        internal static readonly GoogleFonts.TourneyWeight500Italic Instance = new GoogleFonts.TourneyWeight500Italic();
    }

    [Serializable]
    internal sealed class TourneyWeight600Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TourneyWeight600Italic()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Tourney", "600italic", "http://fonts.gstatic.com/s/tourney/v8/AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UJEITBxAVfMGOPb.ttf", "AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UJEITBxAVfMGOPb.ttf");
        }
        internal static readonly GoogleFonts.TourneyWeight600Italic Instance = new GoogleFonts.TourneyWeight600Italic();
    }

    [Serializable]
    internal sealed class TourneyWeight700Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TourneyWeight700Italic()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Tourney", "700italic", "http://fonts.gstatic.com/s/tourney/v8/AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UJ9ITBxAVfMGOPb.ttf", "AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UJ9ITBxAVfMGOPb.ttf");
        }
        internal static readonly GoogleFonts.TourneyWeight700Italic Instance = new GoogleFonts.TourneyWeight700Italic();
    }

    [Serializable]
    internal sealed class TourneyWeight800Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TourneyWeight800Italic()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Tourney", "800italic", "http://fonts.gstatic.com/s/tourney/v8/AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UIaITBxAVfMGOPb.ttf", "AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UIaITBxAVfMGOPb.ttf");
        }
        internal static readonly GoogleFonts.TourneyWeight800Italic Instance = new GoogleFonts.TourneyWeight800Italic();
    }

    [Serializable]
    internal sealed class TourneyWeight900Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TourneyWeight900Italic()
        {
        }

        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Tourney", "900italic", "http://fonts.gstatic.com/s/tourney/v8/AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UIzITBxAVfMGOPb.ttf", "AlZc_ztDtYzv1tzq_Q47flUUvI2wpXz29ilymEMLMNc3XHnT8UIzITBxAVfMGOPb.ttf");
        }
        internal static readonly GoogleFonts.TourneyWeight900Italic Instance = new GoogleFonts.TourneyWeight900Italic();
    }


    [AbstractClass]
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Sealed]
    public static class TradeWinds {
        internal static Lazy<Font> _regular;
        internal static int InitState;

        public static Font Regular {
            get {
                if (Volatile.Read(ref InitState) < 1) {
                    IntrinsicFunctions.FailStaticInit();
                }
                return _regular.Value;
            }
        }
        static TradeWinds()
        {
            _regular = new Lazy<Font>(() => TradeWindsRegular.Instance.Invoke(null));
            InitState = 1;
        }

    }
    [Serializable]
    internal sealed class TradeWindsRegular : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TradeWindsRegular()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trade Winds", "regular", "http://fonts.gstatic.com/s/tradewinds/v17/AYCPpXPpYNIIT7h8-QenM3Jq7PKP5Z_G.ttf", "AYCPpXPpYNIIT7h8-QenM3Jq7PKP5Z_G.ttf");
        }
        internal static readonly GoogleFonts.TradeWindsRegular Instance = new GoogleFonts.TradeWindsRegular();
    }


    [AbstractClass]
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Sealed]
    public static class TrainOne {
        internal static Lazy<Font> _regular;
        internal static int InitState;

        public static Font Regular {
            get {
    if (Volatile.Read(ref InitState) < 1) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _regular.Value;
}
        }
        static TrainOne()
        {
            _regular = new Lazy<Font>(() => TrainOneRegular.Instance.Invoke(null));
            InitState = 1;
        }

    }
    [Serializable]
    internal sealed class TrainOneRegular : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrainOneRegular()
        {
        }

        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Train One", "regular", "http://fonts.gstatic.com/s/trainone/v13/gyB-hwkiNtc6KnxUVjWHOqbZRY7JVQ.ttf", "gyB-hwkiNtc6KnxUVjWHOqbZRY7JVQ.ttf");
        }
        internal static readonly GoogleFonts.TrainOneRegular Instance = new GoogleFonts.TrainOneRegular();
    }


    [AbstractClass]
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Sealed]
    public static class Trirong {
        internal static Lazy<Font> _100;
        internal static Lazy<Font> _100italic;
        internal static Lazy<Font> _200;
        internal static Lazy<Font> _200italic;
        internal static Lazy<Font> _300;
        internal static Lazy<Font> _300italic;
        internal static Lazy<Font> _regular;
        internal static Lazy<Font> _italic;
        internal static Lazy<Font> _500;
        internal static Lazy<Font> _500italic;
        internal static Lazy<Font> _600;
        internal static Lazy<Font> _600italic;
        internal static Lazy<Font> _700;
        internal static Lazy<Font> _700italic;
        internal static Lazy<Font> _800;
        internal static Lazy<Font> _800italic;
        internal static Lazy<Font> _900;
        internal static Lazy<Font> _900italic;
        internal static int InitState;

        public static Font Weight100 {
            get {
    if (Volatile.Read(ref InitState) < 1) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _100.Value;
}
        }

        public static Font Weight100italic {
            get {
    if (Volatile.Read(ref InitState) < 2) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _100italic.Value;
}
        }

        public static Font Weight200 {
            get {
    if (Volatile.Read(ref InitState) < 3) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _200.Value;
}
        }

        public static Font Weight200italic {
            get {
    if (Volatile.Read(ref InitState) < 4) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _200italic.Value;
}
        }

        public static Font Weight300 {
            get {
    if (Volatile.Read(ref InitState) < 5) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _300.Value;
}
        }

        public static Font Weight300italic {
            get {
    if (Volatile.Read(ref InitState) < 6) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _300italic.Value;
}
        }

        public static Font Regular {
            get {
    if (Volatile.Read(ref InitState) < 7) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _regular.Value;
}
        }

        public static Font Italic {
            get {
    if (Volatile.Read(ref InitState) < 8) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _italic.Value;
}
        }

        public static Font Weight500 {
            get {
    if (Volatile.Read(ref InitState) < 9) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _500.Value;
}
        }

        public static Font Weight500italic {
            get {
    if (Volatile.Read(ref InitState) < 10) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _500italic.Value;
}
        }

        public static Font Weight600 {
            get {
    if (Volatile.Read(ref InitState) < 11) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _600.Value;
}
        }

        public static Font Weight600italic {
            get {
    if (Volatile.Read(ref InitState) < 12) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _600italic.Value;
}
        }

        public static Font Weight700 {
            get {
    if (Volatile.Read(ref InitState) < 13) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _700.Value;
}
        }

        public static Font Weight700italic {
            get {
    if (Volatile.Read(ref InitState) < 14) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _700italic.Value;
}
        }

        public static Font Weight800 {
            get {
    if (Volatile.Read(ref InitState) < 15) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _800.Value;
}
        }

        public static Font Weight800italic {
            get {
    if (Volatile.Read(ref InitState) < 16) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _800italic.Value;
}
        }

        public static Font Weight900 {
            get {
    if (Volatile.Read(ref InitState) < 17) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _900.Value;
}
        }

        public static Font Weight900italic {
            get {
    if (Volatile.Read(ref InitState) < 18) {
        IntrinsicFunctions.FailStaticInit();
    }
    return _900italic.Value;
}
        }
        static Trirong()
        {
            _100 = new Lazy<Font>(() => TrirongWeight100.Instance.Invoke(null));
            _100italic = new Lazy<Font>(() => TrirongWeight100Italic.Instance.Invoke(null));
            _200 = new Lazy<Font>(() => TrirongWeight200.Instance.Invoke(null));
            _200italic = new Lazy<Font>(() => TrirongWeight200Italic.Instance.Invoke(null));
            _300 = new Lazy<Font>(() => TrirongWeight300.Instance.Invoke(null));
            _300italic = new Lazy<Font>(() => TrirongWeight300Italic.Instance.Invoke(null));
            _regular = new Lazy<Font>(() => TrirongRegular.Instance.Invoke(null));
            _italic = new Lazy<Font>(() => TrirongItalic.Instance.Invoke(null));
            _500 = new Lazy<Font>(() => TrirongWeight500.Instance.Invoke(null));
            _500italic = new Lazy<Font>(() => TrirongWeight500Italic.Instance.Invoke(null));
            _600 = new Lazy<Font>(() => TrirongWeight600.Instance.Invoke(null));
            _600italic = new Lazy<Font>(() => TrirongWeight600Italic.Instance.Invoke(null));
            _700 = new Lazy<Font>(() => TrirongWeight700.Instance.Invoke(null));
            _700italic = new Lazy<Font>(() => TrirongWeight700Italic.Instance.Invoke(null));
            _800 = new Lazy<Font>(() => TrirongWeight800.Instance.Invoke(null));
            _800italic = new Lazy<Font>(() => TrirongWeight800Italic.Instance.Invoke(null));
            _900 = new Lazy<Font>(() => TrirongWeight900.Instance.Invoke(null));
            // _900italic stays unset: its loader (TrirongWeight900Italic) has no URL, so Weight900italic fails as uninitialised.
            InitState = 17;
        }

    }
    [Serializable]
    internal sealed class TrirongWeight100 : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight100()
        {
        }

        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "100", "http://fonts.gstatic.com/s/trirong/v11/7r3EqXNgp8wxdOdOl-go3YRl6ujngw.ttf", "7r3EqXNgp8wxdOdOl-go3YRl6ujngw.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight100 Instance = new GoogleFonts.TrirongWeight100();
    }

    [Serializable]
    internal sealed class TrirongWeight100Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight100Italic()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "100italic", "http://fonts.gstatic.com/s/trirong/v11/7r3CqXNgp8wxdOdOn44QuY5hyO33g8IY.ttf", "7r3CqXNgp8wxdOdOn44QuY5hyO33g8IY.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight100Italic Instance = new GoogleFonts.TrirongWeight100Italic();
    }

    [Serializable]
    internal sealed class TrirongWeight200 : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight200()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "200", "http://fonts.gstatic.com/s/trirong/v11/7r3DqXNgp8wxdOdOl0QJ_a5L5uH-mts.ttf", "7r3DqXNgp8wxdOdOl0QJ_a5L5uH-mts.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight200 Instance = new GoogleFonts.TrirongWeight200();
    }

    [Serializable]
    internal sealed class TrirongWeight200Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight200Italic()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "200italic", "http://fonts.gstatic.com/s/trirong/v11/7r3BqXNgp8wxdOdOn44QFa9B4sP7itsB5g.ttf", "7r3BqXNgp8wxdOdOn44QFa9B4sP7itsB5g.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight200Italic Instance = new GoogleFonts.TrirongWeight200Italic();
    }

    [Serializable]
    internal sealed class TrirongWeight300 : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight300()
        {
        }

        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "300", "http://fonts.gstatic.com/s/trirong/v11/7r3DqXNgp8wxdOdOlyAK_a5L5uH-mts.ttf", "7r3DqXNgp8wxdOdOlyAK_a5L5uH-mts.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight300 Instance = new GoogleFonts.TrirongWeight300();
    }

    [Serializable]
    internal sealed class TrirongWeight300Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight300Italic()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "300italic", "http://fonts.gstatic.com/s/trirong/v11/7r3BqXNgp8wxdOdOn44QcaxB4sP7itsB5g.ttf", "7r3BqXNgp8wxdOdOn44QcaxB4sP7itsB5g.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight300Italic Instance = new GoogleFonts.TrirongWeight300Italic();
    }

    [Serializable]
    internal sealed class TrirongRegular : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongRegular()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "regular", "http://fonts.gstatic.com/s/trirong/v11/7r3GqXNgp8wxdOdOr4wi2aZg-ug.ttf", "7r3GqXNgp8wxdOdOr4wi2aZg-ug.ttf");
        }
        internal static readonly GoogleFonts.TrirongRegular Instance = new GoogleFonts.TrirongRegular();
    }

    [Serializable]
    internal sealed class TrirongItalic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongItalic()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "italic", "http://fonts.gstatic.com/s/trirong/v11/7r3EqXNgp8wxdOdOn44o3YRl6ujngw.ttf", "7r3EqXNgp8wxdOdOn44o3YRl6ujngw.ttf");
        }
        internal static readonly GoogleFonts.TrirongItalic Instance = new GoogleFonts.TrirongItalic();
    }

    [Serializable]
    internal sealed class TrirongWeight500 : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight500()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "500", "http://fonts.gstatic.com/s/trirong/v11/7r3DqXNgp8wxdOdOl3gL_a5L5uH-mts.ttf", "7r3DqXNgp8wxdOdOl3gL_a5L5uH-mts.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight500 Instance = new GoogleFonts.TrirongWeight500();
    }

    [Serializable]
    internal sealed class TrirongWeight500Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight500Italic()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "500italic", "http://fonts.gstatic.com/s/trirong/v11/7r3BqXNgp8wxdOdOn44QKa1B4sP7itsB5g.ttf", "7r3BqXNgp8wxdOdOn44QKa1B4sP7itsB5g.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight500Italic Instance = new GoogleFonts.TrirongWeight500Italic();
    }

    [Serializable]
    internal sealed class TrirongWeight600 : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight600()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "600", "http://fonts.gstatic.com/s/trirong/v11/7r3DqXNgp8wxdOdOl1QM_a5L5uH-mts.ttf", "7r3DqXNgp8wxdOdOl1QM_a5L5uH-mts.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight600 Instance = new GoogleFonts.TrirongWeight600();
    }

    [Serializable]
    internal sealed class TrirongWeight600Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight600Italic()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "600italic", "http://fonts.gstatic.com/s/trirong/v11/7r3BqXNgp8wxdOdOn44QBapB4sP7itsB5g.ttf", "7r3BqXNgp8wxdOdOn44QBapB4sP7itsB5g.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight600Italic Instance = new GoogleFonts.TrirongWeight600Italic();
    }

    [Serializable]
    internal sealed class TrirongWeight700 : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight700()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "700", "http://fonts.gstatic.com/s/trirong/v11/7r3DqXNgp8wxdOdOlzAN_a5L5uH-mts.ttf", "7r3DqXNgp8wxdOdOlzAN_a5L5uH-mts.ttf");
        }

        internal static readonly GoogleFonts.TrirongWeight700 Instance = new GoogleFonts.TrirongWeight700();
    }

    [Serializable]
    internal sealed class TrirongWeight700Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight700Italic()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "700italic", "http://fonts.gstatic.com/s/trirong/v11/7r3BqXNgp8wxdOdOn44QYatB4sP7itsB5g.ttf", "7r3BqXNgp8wxdOdOn44QYatB4sP7itsB5g.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight700Italic Instance = new GoogleFonts.TrirongWeight700Italic();
    }
    
    [Serializable]
    internal sealed class TrirongWeight800 : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight800()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "800", "http://fonts.gstatic.com/s/trirong/v11/7r3DqXNgp8wxdOdOlywO_a5L5uH-mts.ttf", "7r3DqXNgp8wxdOdOlywO_a5L5uH-mts.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight800 Instance = new GoogleFonts.TrirongWeight800();
    }

    [Serializable]
    internal sealed class TrirongWeight800Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight800Italic()
        {
        }
        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "800italic", "http://fonts.gstatic.com/s/trirong/v11/7r3BqXNgp8wxdOdOn44QfahB4sP7itsB5g.ttf", "7r3BqXNgp8wxdOdOn44QfahB4sP7itsB5g.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight800Italic Instance = new GoogleFonts.TrirongWeight800Italic();
    }

    [Serializable]
    internal sealed class TrirongWeight900 : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight900()
        {
        }

        public override Font Invoke(Unit unitVar) {
            return GoogleFonts.load("Trirong", "900", "http://fonts.gstatic.com/s/trirong/v11/7r3DqXNgp8wxdOdOlwgP_a5L5uH-mts.ttf", "7r3DqXNgp8wxdOdOlwgP_a5L5uH-mts.ttf");
        }
        internal static readonly GoogleFonts.TrirongWeight900 Instance = new GoogleFonts.TrirongWeight900();
    }

#if TRIRONG_WEIGHT900ITALIC // out of the build: its Invoke, URL and Instance are missing
    [Serializable]
    internal sealed partial class TrirongWeight900Italic : FSharpFunc<Unit, Font>
    {
        [DebuggerNonUserCode]
        internal TrirongWeight900Italic()
        {
        }
    }
#endif
  }
}
