/*
 * Gives each font family a static class whose properties return one Font per weight or style, and
 * loads each Font only when it is first read. A family class holds one Lazy<Font> per variant.
 * Reading a property forces that Lazy, which calls Invoke on the shared Instance of a matching
 * loader class. The loader passes a name such as "Gluten", a variant string such as "700" or
 * "100italic", a font-file URL and that URL's last path segment to GoogleFonts.load. Variants are
 * independent: reading Regular loads nothing else, and later reads return the stored Font without
 * calling load again.
 */
namespace Jallador.Rendering.Text
{
  using ft=Jallador.Rendering.Text.Font;
  using System;
  using System.Runtime.CompilerServices;
  using System.Diagnostics;
  using Microsoft.FSharp.Core;
  using Operators=Microsoft.FSharp.Core.Operators;
  public static partial class GoogleFonts
  {
    internal sealed partial class Glory700Loader : FSharpFunc<Unit, ft> {
      /// <summary>
      /// Shared singleton with no other fields, so every Invoke on it does the same work; the
      /// family classes below reach their loaders through such Instance fields instead of
      /// constructing new ones.
      /// </summary>
      internal static readonly Glory700Loader Instance = new Glory700Loader();
      /// <summary>
      /// The Unit argument is not read; callers pass null, which is how F#'s unit value is
      /// represented at runtime. Every call runs load again, so loading once depends on the Lazy
      /// that wraps the call, not on this method.
      /// </summary>
      public override ft Invoke(Unit unitVar0) {
        // In every call in this file the fourth argument equals the last path segment of the URL
        // in the third, so changing one means changing the other. Any exception from load passes
        // straight out to the caller.
        return GoogleFonts.load("Glory", "700", "http://fonts.gstatic.com/s/glory/v9/q5uasoi9Lf1w5t3Est24nq9blIRQJ46Dpn-dDi9EOQ.ttf", "q5uasoi9Lf1w5t3Est24nq9blIRQJ46Dpn-dDi9EOQ.ttf");
      }
    }

    [Serializable]
    internal sealed class Glory800Loader : FSharpFunc<Unit, ft> {
      /// <summary>
      /// Built by the static field initializer when the class is first used, so it exists before
      /// Invoke can be reached through it.
      /// </summary>
      internal static readonly Glory800Loader Instance = new Glory800Loader();
      [DebuggerNonUserCode]
      internal Glory800Loader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Glory", "800", "http://fonts.gstatic.com/s/glory/v9/q5uasoi9Lf1w5t3Est24nq9blIRQQI6Dpn-dDi9EOQ.ttf", "q5uasoi9Lf1w5t3Est24nq9blIRQQI6Dpn-dDi9EOQ.ttf");
      }
    }

    [Serializable]
    internal sealed class Glory100ItalicLoader : FSharpFunc<Unit, ft> {
      internal static readonly Glory100ItalicLoader Instance = new Glory100ItalicLoader();
      [DebuggerNonUserCode]
      internal Glory100ItalicLoader() { }
      public override ft Invoke(Unit unitVar0) {
        // Italic variants are told apart only by the variant string, such as "100italic"; the name
        // argument stays "Glory" for upright and italic alike.
        return GoogleFonts.load("Glory", "100italic", "http://fonts.gstatic.com/s/glory/v9/q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMpr5HWZLCpUOaM6.ttf", "q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMpr5HWZLCpUOaM6.ttf");
      }
    }

    [Serializable]
    internal sealed class Glory200ItalicLoader : FSharpFunc<Unit, ft> {
      internal static readonly Glory200ItalicLoader Instance = new Glory200ItalicLoader();
      [DebuggerNonUserCode]
      internal Glory200ItalicLoader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Glory", "200italic", "http://fonts.gstatic.com/s/glory/v9/q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMrr5XWZLCpUOaM6.ttf", "q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMrr5XWZLCpUOaM6.ttf");
      }
    }

    [Serializable]
    internal sealed class Glory300ItalicLoader : FSharpFunc<Unit, ft> {
      internal static readonly Glory300ItalicLoader Instance = new Glory300ItalicLoader();
      [DebuggerNonUserCode]
      internal Glory300ItalicLoader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Glory", "300italic", "http://fonts.gstatic.com/s/glory/v9/q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMo15XWZLCpUOaM6.ttf", "q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMo15XWZLCpUOaM6.ttf");
      }
    }

    [Serializable]
    internal sealed class GloryItalicLoader : FSharpFunc<Unit, ft> {
      internal static readonly GloryItalicLoader Instance = new GloryItalicLoader();
      [DebuggerNonUserCode]
      internal GloryItalicLoader() { }
      public override ft Invoke(Unit unitVar0) {
        // The default-weight italic passes the bare "italic", just as the default upright variant
        // passes "regular", instead of a numeric prefix.
        return GoogleFonts.load("Glory", "italic", "http://fonts.gstatic.com/s/glory/v9/q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMpr5XWZLCpUOaM6.ttf", "q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMpr5XWZLCpUOaM6.ttf");
      }
    }

    [Serializable]
    internal sealed class Glory500ItalicLoader : FSharpFunc<Unit, ft> {
      internal static readonly Glory500ItalicLoader Instance = new Glory500ItalicLoader();
      [DebuggerNonUserCode]
      internal Glory500ItalicLoader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Glory", "500italic", "http://fonts.gstatic.com/s/glory/v9/q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMpZ5XWZLCpUOaM6.ttf", "q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMpZ5XWZLCpUOaM6.ttf");
      }
    }

    [Serializable]
    internal sealed class Glory600ItalicLoader : FSharpFunc<Unit, ft> {
      internal static readonly Glory600ItalicLoader Instance = new Glory600ItalicLoader();
      [DebuggerNonUserCode]
      internal Glory600ItalicLoader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Glory", "600italic", "http://fonts.gstatic.com/s/glory/v9/q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMq14nWZLCpUOaM6.ttf", "q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMq14nWZLCpUOaM6.ttf");
      }
    }

    [Serializable]
    internal sealed class Glory700ItalicLoader : FSharpFunc<Unit, ft> {
      internal static readonly Glory700ItalicLoader Instance = new Glory700ItalicLoader();
      [DebuggerNonUserCode]
      internal Glory700ItalicLoader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Glory", "700italic", "http://fonts.gstatic.com/s/glory/v9/q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMqM4nWZLCpUOaM6.ttf", "q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMqM4nWZLCpUOaM6.ttf");
      }
    }

    [Serializable]
    internal sealed class Glory800ItalicLoader : FSharpFunc<Unit, ft> {
      internal static readonly Glory800ItalicLoader Instance = new Glory800ItalicLoader();
      [DebuggerNonUserCode]
      internal Glory800ItalicLoader() { }
      public override ft Invoke(Unit unitVar0) {
        // The Glory loaders share one name string and differ only in variant string, URL and file
        // name.
        return GoogleFonts.load("Glory", "800italic", "http://fonts.gstatic.com/s/glory/v9/q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMrr4nWZLCpUOaM6.ttf", "q5uYsoi9Lf1w5vfNgCJg98TBOoNFCMrr4nWZLCpUOaM6.ttf");
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [AbstractClass, Sealed]
    public static class Gluten
    {
      /// <summary>
      /// A Lazy&lt;T&gt; built from a factory alone runs that factory at most once, even when
      /// several threads read Value together; the others wait and get the same Font. If the factory
      /// throws, the exception is cached and rethrown on every later read, so a failed load is not
      /// retried.
      /// </summary>
      internal static Lazy<ft> _100 = new Lazy<ft>(() => Gluten100Loader.Instance.Invoke(null));
      internal static Lazy<ft> _200 = new Lazy<ft>(() => Gluten200Loader.Instance.Invoke(null));
      internal static Lazy<ft> _300 = new Lazy<ft>(() => Gluten300Loader.Instance.Invoke(null));
      /// <summary>
      /// Field names follow the variant strings: _regular feeds the Regular property, and each
      /// numbered field feeds the WeightNNN property with the same number.
      /// </summary>
      internal static Lazy<ft> _regular = new Lazy<ft>(() => GlutenRegularLoader.Instance.Invoke(null));
      internal static Lazy<ft> _500 = new Lazy<ft>(() => Gluten500Loader.Instance.Invoke(null));
      internal static Lazy<ft> _600 = new Lazy<ft>(() => Gluten600Loader.Instance.Invoke(null));
      internal static Lazy<ft> _700 = new Lazy<ft>(() => Gluten700Loader.Instance.Invoke(null));
      internal static Lazy<ft> _800 = new Lazy<ft>(() => Gluten800Loader.Instance.Invoke(null));
      /// <summary>
      /// These initializers only build Lazy wrappers, so first use of the class allocates nine of
      /// them and loads no font.
      /// </summary>
      internal static Lazy<ft> _900 = new Lazy<ft>(() => Gluten900Loader.Instance.Invoke(null));
    
      /// <summary>
      /// Each getter forces only its own Lazy. The first read of Weight100 runs Gluten100Loader's
      /// load call on the calling thread and returns when it finishes, while Weight200 and the rest
      /// stay unloaded.
      /// </summary>
      public static ft Weight100 { get { return _100.Value; } }
      public static ft Weight200 { get { return _200.Value; } }
      public static ft Weight300 { get { return _300.Value; } }
      public static ft Regular { get { return _regular.Value; } }
      public static ft Weight500 { get { return _500.Value; } }
      public static ft Weight600 { get { return _600.Value; } }
      public static ft Weight700 { get { return _700.Value; } }
      public static ft Weight800 { get { return _800.Value; } }
      public static ft Weight900 { get { return _900.Value; } }
    }

    [Serializable]
    internal sealed class Gluten100Loader : FSharpFunc<Unit, ft> {
      /// <summary>
      /// Gluten._100's factory calls Invoke on this field, which is the only link between the
      /// Gluten class and this loader.
      /// </summary>
      internal static readonly Gluten100Loader Instance = new Gluten100Loader();
      [DebuggerNonUserCode]
      internal Gluten100Loader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Gluten", "100", "http://fonts.gstatic.com/s/gluten/v9/Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8Vb7B1Luni7ciJh.ttf", "Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8Vb7B1Luni7ciJh.ttf");
      }
    }

    [Serializable]
    internal sealed class Gluten200Loader : FSharpFunc<Unit, ft> {
      internal static readonly Gluten200Loader Instance = new Gluten200Loader();
      [DebuggerNonUserCode]
      internal Gluten200Loader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Gluten", "200", "http://fonts.gstatic.com/s/gluten/v9/Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8Xb7R1Luni7ciJh.ttf", "Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8Xb7R1Luni7ciJh.ttf");
      }
    }

    [Serializable]
    internal sealed class Gluten300Loader : FSharpFunc<Unit, ft> {
      internal static readonly Gluten300Loader Instance = new Gluten300Loader();
      [DebuggerNonUserCode]
      internal Gluten300Loader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Gluten", "300", "http://fonts.gstatic.com/s/gluten/v9/Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8UF7R1Luni7ciJh.ttf", "Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8UF7R1Luni7ciJh.ttf");
      }
    }

    [Serializable]
    internal sealed class GlutenRegularLoader : FSharpFunc<Unit, ft> {
      internal static readonly GlutenRegularLoader Instance = new GlutenRegularLoader();
      [DebuggerNonUserCode]
      internal GlutenRegularLoader() { }
      public override ft Invoke(Unit unitVar0) {
        // The "regular" variant goes through the same call shape as the numbered weights; nothing
        // else in the code treats it differently.
        return GoogleFonts.load("Gluten", "regular", "http://fonts.gstatic.com/s/gluten/v9/Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8Vb7R1Luni7ciJh.ttf", "Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8Vb7R1Luni7ciJh.ttf");
      }
    }

    [Serializable]
    internal sealed class Gluten500Loader : FSharpFunc<Unit, ft> {
      internal static readonly Gluten500Loader Instance = new Gluten500Loader();
      [DebuggerNonUserCode]
      internal Gluten500Loader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Gluten", "500", "http://fonts.gstatic.com/s/gluten/v9/Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8Vp7R1Luni7ciJh.ttf", "Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8Vp7R1Luni7ciJh.ttf");
      }
    }

    [Serializable]
    internal sealed class Gluten600Loader : FSharpFunc<Unit, ft> {
      internal static readonly Gluten600Loader Instance = new Gluten600Loader();
      [DebuggerNonUserCode]
      internal Gluten600Loader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Gluten", "600", "http://fonts.gstatic.com/s/gluten/v9/Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8WF6h1Luni7ciJh.ttf", "Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8WF6h1Luni7ciJh.ttf");
      }
    }

    [Serializable]
    internal sealed class Gluten700Loader : FSharpFunc<Unit, ft> {
      internal static readonly Gluten700Loader Instance = new Gluten700Loader();
      [DebuggerNonUserCode]
      internal Gluten700Loader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Gluten", "700", "http://fonts.gstatic.com/s/gluten/v9/Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8W86h1Luni7ciJh.ttf", "Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8W86h1Luni7ciJh.ttf");
      }
    }

    [Serializable]
    internal sealed class Gluten800Loader : FSharpFunc<Unit, ft> {
      internal static readonly Gluten800Loader Instance = new Gluten800Loader();
      [DebuggerNonUserCode]
      internal Gluten800Loader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Gluten", "800", "http://fonts.gstatic.com/s/gluten/v9/Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8Xb6h1Luni7ciJh.ttf", "Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8Xb6h1Luni7ciJh.ttf");
      }
    }

    [Serializable]
    internal sealed class Gluten900Loader : FSharpFunc<Unit, ft> {
      internal static readonly Gluten900Loader Instance = new Gluten900Loader();
      [DebuggerNonUserCode]
      internal Gluten900Loader() { }
      public override ft Invoke(Unit unitVar0) {
        // Each Gluten loader differs from its neighbours only in the variant string and the URL
        // with its matching file name.
        return GoogleFonts.load("Gluten", "900", "http://fonts.gstatic.com/s/gluten/v9/Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8Xy6h1Luni7ciJh.ttf", "Hhy_U5gk9fW7OUdVIPh2zD_RSqQJ__A15jgJsn-Bhb_yI8Xy6h1Luni7ciJh.ttf");
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [AbstractClass, Sealed]
    public static class GoblinOne
    {
      /// <summary>
      /// A family with a single variant still wraps it in a Lazy, so first use of the class loads
      /// nothing; the load waits for the first read of Regular.
      /// </summary>
      internal static Lazy<ft> _regular = new Lazy<ft>(() => GoblinOneRegularLoader.Instance.Invoke(null));
    
      public static ft Regular { get { return _regular.Value; } }
    }

    [Serializable]
    internal sealed class GoblinOneRegularLoader : FSharpFunc<Unit, ft> {
      internal static readonly GoblinOneRegularLoader Instance = new GoblinOneRegularLoader();
      [DebuggerNonUserCode]
      internal GoblinOneRegularLoader() { }
      public override ft Invoke(Unit unitVar0) {
        // The name string keeps its space ("Goblin One") although the class names drop it; load
        // receives this string, not any class name.
        return GoogleFonts.load("Goblin One", "regular", "http://fonts.gstatic.com/s/goblinone/v22/CSR64z1ZnOqZRjRCBVY_TOcATNt_pOU.ttf", "CSR64z1ZnOqZRjRCBVY_TOcATNt_pOU.ttf");
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [AbstractClass, Sealed]
    public static class GochiHand
    {
      internal static Lazy<ft> _regular = new Lazy<ft>(() => GochiHandRegularLoader.Instance.Invoke(null));
    
      public static ft Regular { get { return _regular.Value; } }
    }

    [Serializable]
    internal sealed class GochiHandRegularLoader : FSharpFunc<Unit, ft> {
      internal static readonly GochiHandRegularLoader Instance = new GochiHandRegularLoader();
      [DebuggerNonUserCode]
      internal GochiHandRegularLoader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Gochi Hand", "regular", "http://fonts.gstatic.com/s/gochihand/v16/hES06XlsOjtJsgCkx1PkTo71-n0nXWA.ttf", "hES06XlsOjtJsgCkx1PkTo71-n0nXWA.ttf");
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [AbstractClass, Sealed]
    public static class Goldman
    {
      /// <summary>
      /// Two variants, two independent Lazy fields: reading Weight700 does not load Regular, and an
      /// exception cached in one does not affect the other.
      /// </summary>
      internal static Lazy<ft> _regular = new Lazy<ft>(() => GoldmanRegularLoader.Instance.Invoke(null));
      internal static Lazy<ft> _700 = new Lazy<ft>(() => Goldman700Loader.Instance.Invoke(null));
    
      public static ft Regular { get { return _regular.Value; } }
      public static ft Weight700 { get { return _700.Value; } }
    }

    [Serializable]
    internal sealed class GoldmanRegularLoader : FSharpFunc<Unit, ft> {
      internal static readonly GoldmanRegularLoader Instance = new GoldmanRegularLoader();
      [DebuggerNonUserCode]
      internal GoldmanRegularLoader() { }
      public override ft Invoke(Unit unitVar0) {
        // The Goldman regular and 700 loads use unrelated file names; no URL is derived from
        // another, so each must be edited on its own.
        return GoogleFonts.load("Goldman", "regular", "http://fonts.gstatic.com/s/goldman/v15/pe0uMIWbN4JFplR2LDJ4Bt-7G98.ttf", "pe0uMIWbN4JFplR2LDJ4Bt-7G98.ttf");
      }
    }

    [Serializable]
    internal sealed class Goldman700Loader : FSharpFunc<Unit, ft> {
      internal static readonly Goldman700Loader Instance = new Goldman700Loader();
      [DebuggerNonUserCode]
      internal Goldman700Loader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Goldman", "700", "http://fonts.gstatic.com/s/goldman/v15/pe0rMIWbN4JFplR2FI5XIteQB9Zra1U.ttf", "pe0rMIWbN4JFplR2FI5XIteQB9Zra1U.ttf");
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [AbstractClass, Sealed]
    public static class Gorditas
    {
      /// <summary>
      /// Gorditas has the same layout as Goldman: a Regular and a Weight700 Lazy, each forced only
      /// by its own getter.
      /// </summary>
      internal static Lazy<ft> _regular = new Lazy<ft>(() => GorditasRegularLoader.Instance.Invoke(null));
      internal static Lazy<ft> _700 = new Lazy<ft>(() => Gorditas700Loader.Instance.Invoke(null));
    
      public static ft Regular { get { return _regular.Value; } }
      public static ft Weight700 { get { return _700.Value; } }
    }

    [Serializable]
    internal sealed class GorditasRegularLoader : FSharpFunc<Unit, ft> {
      internal static readonly GorditasRegularLoader Instance = new GorditasRegularLoader();
      [DebuggerNonUserCode]
      internal GorditasRegularLoader() { }
      public override ft Invoke(Unit unitVar0) {
        // Like every loader here, this runs load each time it is invoked; only the Lazy in
        // Gorditas makes the call happen once.
        return GoogleFonts.load("Gorditas", "regular", "http://fonts.gstatic.com/s/gorditas/v20/ll8_K2aTVD26DsPEtQDoDa4AlxYb.ttf", "ll8_K2aTVD26DsPEtQDoDa4AlxYb.ttf");
      }
    }

    [Serializable]
    internal sealed class Gorditas700Loader : FSharpFunc<Unit, ft> {
      internal static readonly Gorditas700Loader Instance = new Gorditas700Loader();
      [DebuggerNonUserCode]
      internal Gorditas700Loader() { }
      public override ft Invoke(Unit unitVar0) {
        return GoogleFonts.load("Gorditas", "700", "http://fonts.gstatic.com/s/gorditas/v20/ll84K2aTVD26DsPEtThUIooIvAoShA1i.ttf", "ll84K2aTVD26DsPEtThUIooIvAoShA1i.ttf");
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [AbstractClass, Sealed]
    public static partial class GothicA1
    {
      /// <summary>
      /// These fields have no initializer in this class body, so each stays null until it is
      /// assigned; every getter below dereferences its field directly and would throw
      /// NullReferenceException if read before then.
      /// </summary>
      internal static Lazy<ft> _100;
      internal static Lazy<ft> _200;
      internal static Lazy<ft> _300;
      internal static Lazy<ft> _regular;
      internal static Lazy<ft> _500;
      internal static Lazy<ft> _600;
      internal static Lazy<ft> _700;
      internal static Lazy<ft> _800;
      internal static Lazy<ft> _900;
    
      /// <summary>
      /// Once a field is assigned it behaves like the Gluten ones: one load on the first read of
      /// Value, and the stored Font afterwards.
      /// </summary>
      public static ft Weight100 { get { return _100.Value; } }
      public static ft Weight200 { get { return _200.Value; } }
      public static ft Weight300 { get { return _300.Value; } }
      public static ft Regular { get { return _regular.Value; } }
      public static ft Weight500 { get { return _500.Value; } }
      public static ft Weight600 { get { return _600.Value; } }
      public static ft Weight700 { get { return _700.Value; } }
      /// <summary>
      /// Weight800 reads _800 and nothing else; each getter here depends on its own field alone.
      /// </summary>
      public static ft Weight800 { get { return _800.Value; } }
    }
  }
}
