/*
 * Lazily loaded font variants for the Urbanist, VT323, Vampiro One, Varela, Varela Round and Varta
 * families. Each public static class holds one Lazy field per variant and one property that
 * returns that field's Value. Its static constructor wires each Lazy to the shared Instance of a
 * matching loader class. On the first read of a property, the loader calls GoogleFonts.load with
 * the family name, the variant string, a download URL and a file name. load returns a Font built
 * from the cached file, downloading the file first only if it is not already cached.
 */
namespace Jallador.Rendering.Text
{

  using System;
  using Microsoft.FSharp.Core;

  public static partial class GoogleFonts
  {
    /// <summary>
    /// The AbstractClass and Sealed attributes together mark this as an F# static class.
    /// CompilationMapping with ObjectType records it as an F# type, so F# callers see it the same
    /// way as the other families.
    /// </summary>
    [Serializable]
    [global::Microsoft.FSharp.Core.AbstractClass()]
    [global::Microsoft.FSharp.Core.Sealed()]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public static class Urbanist
    {
      /// <summary>
      /// There is one Lazy per variant, and the field's name carries the variant's weight and
      /// style. These fields are internal and not readonly, so any code in this assembly could
      /// replace one. The static constructor is what normally assigns them.
      /// </summary>
      internal static Lazy<Jallador.Rendering.Text.Font> _100;
      internal static Lazy<Jallador.Rendering.Text.Font> _200;
      internal static Lazy<Jallador.Rendering.Text.Font> _300;
      internal static Lazy<Jallador.Rendering.Text.Font> _regular;
      internal static Lazy<Jallador.Rendering.Text.Font> _500;
      internal static Lazy<Jallador.Rendering.Text.Font> _600;
      internal static Lazy<Jallador.Rendering.Text.Font> _700;
      internal static Lazy<Jallador.Rendering.Text.Font> _800;
      internal static Lazy<Jallador.Rendering.Text.Font> _900;
      internal static Lazy<Jallador.Rendering.Text.Font> _100italic;
      internal static Lazy<Jallador.Rendering.Text.Font> _200italic;
      internal static Lazy<Jallador.Rendering.Text.Font> _300italic;
      internal static Lazy<Jallador.Rendering.Text.Font> _italic;
      internal static Lazy<Jallador.Rendering.Text.Font> _500italic;
      internal static Lazy<Jallador.Rendering.Text.Font> _600italic;
      internal static Lazy<Jallador.Rendering.Text.Font> _700italic;
      internal static Lazy<Jallador.Rendering.Text.Font> _800italic;
      internal static Lazy<Jallador.Rendering.Text.Font> _900italic;
      
      /// <summary>
      /// Reading this property forces the Lazy. The first read may block while the font file is
      /// downloaded and written to the cache folder. Later reads return the same Font object
      /// without touching the disk.
      /// </summary>
      public static Jallador.Rendering.Text.Font Weight100
      { get => _100.Value; }
      
      public static Jallador.Rendering.Text.Font Weight200
      { get => _200.Value; }
      
      public static Jallador.Rendering.Text.Font Weight300
      { get => _300.Value; }
      
      /// <summary>
      /// Regular takes the place of a Weight400 property. It maps to the loader whose variant
      /// string is "regular".
      /// </summary>
      public static Jallador.Rendering.Text.Font Regular
      { get => _regular.Value; }
      
      public static Jallador.Rendering.Text.Font Weight500
      { get => _500.Value; }
      
      public static Jallador.Rendering.Text.Font Weight600
      { get => _600.Value; }
      
      public static Jallador.Rendering.Text.Font Weight700
      { get => _700.Value; }
      
      public static Jallador.Rendering.Text.Font Weight800
      { get => _800.Value; }
      
      public static Jallador.Rendering.Text.Font Weight900
      { get => _900.Value; }
      
      /// <summary>
      /// The italic properties mirror the upright ones, one per weight. For example,
      /// Weight100italic passes the variant string "100italic" to load.
      /// </summary>
      public static Jallador.Rendering.Text.Font Weight100italic
      { get => _100italic.Value; }
      
      public static Jallador.Rendering.Text.Font Weight200italic
      { get => _200italic.Value; }
      
      public static Jallador.Rendering.Text.Font Weight300italic
      { get => _300italic.Value; }
      
      /// <summary>
      /// Italic is the italic counterpart of Regular, so it has no weight number. Its loader passes
      /// the plain variant string "italic".
      /// </summary>
      public static Jallador.Rendering.Text.Font Italic
      { get => _italic.Value; }
      
      public static Jallador.Rendering.Text.Font Weight500italic
      { get => _500italic.Value; }
      
      public static Jallador.Rendering.Text.Font Weight600italic
      { get => _600italic.Value; }
      
      public static Jallador.Rendering.Text.Font Weight700italic
      { get => _700italic.Value; }
      
      public static Jallador.Rendering.Text.Font Weight800italic
      { get => _800italic.Value; }
      
      public static Jallador.Rendering.Text.Font Weight900italic
      { get => _900italic.Value; }

      /// <summary>
      /// The static constructor runs before the first access to any member of Urbanist. It only
      /// creates the eighteen Lazy wrappers, so no file is read or downloaded until a property is
      /// read.
      /// </summary>
      static Urbanist()
      {
        // Each lambda hands null to Invoke because F# represents the unit value as null. These
        // Lazy objects use the default thread-safe mode, so concurrent first reads run the factory
        // only once. If the factory throws, the same exception is rethrown on every later read.
        _100 = new Lazy<Font>(() => UrbanistWeight100Loader.Instance.Invoke(null));
        _200 = new Lazy<Font>(() => UrbanistWeight200Loader.Instance.Invoke(null));
        _300 = new Lazy<Font>(() => UrbanistWeight300Loader.Instance.Invoke(null));
        _regular = new Lazy<Font>(() => UrbanistRegularLoader.Instance.Invoke(null));
        _500 = new Lazy<Font>(() => UrbanistWeight500Loader.Instance.Invoke(null));
        _600 = new Lazy<Font>(() => UrbanistWeight600Loader.Instance.Invoke(null));
        _700 = new Lazy<Font>(() => UrbanistWeight700Loader.Instance.Invoke(null));
        _800 = new Lazy<Font>(() => UrbanistWeight800Loader.Instance.Invoke(null));
        _900 = new Lazy<Font>(() => UrbanistWeight900Loader.Instance.Invoke(null));
        // The italic Lazy fields are assigned in the same weight order as the upright ones above.
        // Each one points at its own italic loader.
        _100italic = new Lazy<Font>(() => UrbanistWeight100ItalicLoader.Instance.Invoke(null));
        _200italic = new Lazy<Font>(() => UrbanistWeight200ItalicLoader.Instance.Invoke(null));
        _300italic = new Lazy<Font>(() => UrbanistWeight300ItalicLoader.Instance.Invoke(null));
        _italic = new Lazy<Font>(() => UrbanistItalicLoader.Instance.Invoke(null));
        _500italic = new Lazy<Font>(() => UrbanistWeight500ItalicLoader.Instance.Invoke(null));
        _600italic = new Lazy<Font>(() => UrbanistWeight600ItalicLoader.Instance.Invoke(null));
        _700italic = new Lazy<Font>(() => UrbanistWeight700ItalicLoader.Instance.Invoke(null));
        _800italic = new Lazy<Font>(() => UrbanistWeight800ItalicLoader.Instance.Invoke(null));
        _900italic = new Lazy<Font>(() => UrbanistWeight900ItalicLoader.Instance.Invoke(null));
      }
    }
    
    /// <summary>
    /// A loader is an F# function from unit to Font. All the loader classes below share this shape
    /// and differ only in the arguments they pass to load.
    /// </summary>
    [Serializable]
    internal sealed class UrbanistWeight100Loader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      /// <summary>
      /// The constructor is internal and does nothing. The static Instance field at the end of the
      /// class is the only place in this file that calls it.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight100Loader()
      {
      }
      
      /// <summary>
      /// load first looks for this file name in the cache folder. It downloads from the URL only
      /// when the file is missing, then returns a new Font built from the cached path.
      /// </summary>
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "100", "http://fonts.gstatic.com/s/urbanist/v10/L0xjDF02iFML4hGCyOCpRdycFsGxSrqDyx8fFpOrS8SlKw.ttf", "L0xjDF02iFML4hGCyOCpRdycFsGxSrqDyx8fFpOrS8SlKw.ttf");
      
      /// <summary>
      /// One shared instance per loader type is enough, because Invoke keeps no state. Every Lazy
      /// that wants this variant calls Invoke on this object.
      /// </summary>
      internal static readonly GoogleFonts.UrbanistWeight100Loader Instance = new GoogleFonts.UrbanistWeight100Loader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight200Loader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight200Loader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "200", "http://fonts.gstatic.com/s/urbanist/v10/L0xjDF02iFML4hGCyOCpRdycFsGxSrqDSx4fFpOrS8SlKw.ttf", "L0xjDF02iFML4hGCyOCpRdycFsGxSrqDSx4fFpOrS8SlKw.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight200Loader Instance = new GoogleFonts.UrbanistWeight200Loader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight300Loader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight300Loader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "300", "http://fonts.gstatic.com/s/urbanist/v10/L0xjDF02iFML4hGCyOCpRdycFsGxSrqDlR4fFpOrS8SlKw.ttf", "L0xjDF02iFML4hGCyOCpRdycFsGxSrqDlR4fFpOrS8SlKw.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight300Loader Instance = new GoogleFonts.UrbanistWeight300Loader();
    }
    
    [Serializable]
    internal sealed class UrbanistRegularLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistRegularLoader()
      {
      }
      
      /// <summary>
      /// The variant string here is "regular", not "400". load receives it as its variant argument.
      /// </summary>
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "regular", "http://fonts.gstatic.com/s/urbanist/v10/L0xjDF02iFML4hGCyOCpRdycFsGxSrqDyx4fFpOrS8SlKw.ttf", "L0xjDF02iFML4hGCyOCpRdycFsGxSrqDyx4fFpOrS8SlKw.ttf");
      
      internal static readonly GoogleFonts.UrbanistRegularLoader Instance = new GoogleFonts.UrbanistRegularLoader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight500Loader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight500Loader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "500", "http://fonts.gstatic.com/s/urbanist/v10/L0xjDF02iFML4hGCyOCpRdycFsGxSrqD-R4fFpOrS8SlKw.ttf", "L0xjDF02iFML4hGCyOCpRdycFsGxSrqD-R4fFpOrS8SlKw.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight500Loader Instance = new GoogleFonts.UrbanistWeight500Loader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight600Loader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight600Loader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "600", "http://fonts.gstatic.com/s/urbanist/v10/L0xjDF02iFML4hGCyOCpRdycFsGxSrqDFRkfFpOrS8SlKw.ttf", "L0xjDF02iFML4hGCyOCpRdycFsGxSrqDFRkfFpOrS8SlKw.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight600Loader Instance = new GoogleFonts.UrbanistWeight600Loader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight700Loader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight700Loader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "700", "http://fonts.gstatic.com/s/urbanist/v10/L0xjDF02iFML4hGCyOCpRdycFsGxSrqDLBkfFpOrS8SlKw.ttf", "L0xjDF02iFML4hGCyOCpRdycFsGxSrqDLBkfFpOrS8SlKw.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight700Loader Instance = new GoogleFonts.UrbanistWeight700Loader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight800Loader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight800Loader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "800", "http://fonts.gstatic.com/s/urbanist/v10/L0xjDF02iFML4hGCyOCpRdycFsGxSrqDSxkfFpOrS8SlKw.ttf", "L0xjDF02iFML4hGCyOCpRdycFsGxSrqDSxkfFpOrS8SlKw.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight800Loader Instance = new GoogleFonts.UrbanistWeight800Loader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight900Loader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight900Loader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "900", "http://fonts.gstatic.com/s/urbanist/v10/L0xjDF02iFML4hGCyOCpRdycFsGxSrqDYhkfFpOrS8SlKw.ttf", "L0xjDF02iFML4hGCyOCpRdycFsGxSrqDYhkfFpOrS8SlKw.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight900Loader Instance = new GoogleFonts.UrbanistWeight900Loader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight100ItalicLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight100ItalicLoader()
      {
      }
      
      /// <summary>
      /// The file name passed as the last argument equals the URL's final path segment. load uses
      /// only that name as the cache key under its folder, so changing the URL while keeping the
      /// name would still reuse the old cached file.
      /// </summary>
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "100italic", "http://fonts.gstatic.com/s/urbanist/v10/L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA133VJmvacG1K4S1.ttf", "L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA133VJmvacG1K4S1.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight100ItalicLoader Instance = new GoogleFonts.UrbanistWeight100ItalicLoader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight200ItalicLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight200ItalicLoader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "200italic", "http://fonts.gstatic.com/s/urbanist/v10/L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA113VZmvacG1K4S1.ttf", "L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA113VZmvacG1K4S1.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight200ItalicLoader Instance = new GoogleFonts.UrbanistWeight200ItalicLoader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight300ItalicLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight300ItalicLoader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "300italic", "http://fonts.gstatic.com/s/urbanist/v10/L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA12pVZmvacG1K4S1.ttf", "L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA12pVZmvacG1K4S1.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight300ItalicLoader Instance = new GoogleFonts.UrbanistWeight300ItalicLoader();
    }
    
    [Serializable]
    internal sealed class UrbanistItalicLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistItalicLoader()
      {
      }
      
      /// <summary>
      /// The variant string "italic" has no weight prefix and pairs with the Italic property. Its
      /// file name differs from the other italic files only in a few characters, so copying these
      /// argument lines needs care.
      /// </summary>
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "italic", "http://fonts.gstatic.com/s/urbanist/v10/L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA133VZmvacG1K4S1.ttf", "L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA133VZmvacG1K4S1.ttf");
      
      internal static readonly GoogleFonts.UrbanistItalicLoader Instance = new GoogleFonts.UrbanistItalicLoader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight500ItalicLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight500ItalicLoader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "500italic", "http://fonts.gstatic.com/s/urbanist/v10/L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA13FVZmvacG1K4S1.ttf", "L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA13FVZmvacG1K4S1.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight500ItalicLoader Instance = new GoogleFonts.UrbanistWeight500ItalicLoader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight600ItalicLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight600ItalicLoader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "600italic", "http://fonts.gstatic.com/s/urbanist/v10/L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA10pUpmvacG1K4S1.ttf", "L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA10pUpmvacG1K4S1.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight600ItalicLoader Instance = new GoogleFonts.UrbanistWeight600ItalicLoader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight700ItalicLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight700ItalicLoader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "700italic", "http://fonts.gstatic.com/s/urbanist/v10/L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA10QUpmvacG1K4S1.ttf", "L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA10QUpmvacG1K4S1.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight700ItalicLoader Instance = new GoogleFonts.UrbanistWeight700ItalicLoader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight800ItalicLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight800ItalicLoader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "800italic", "http://fonts.gstatic.com/s/urbanist/v10/L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA113UpmvacG1K4S1.ttf", "L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA113UpmvacG1K4S1.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight800ItalicLoader Instance = new GoogleFonts.UrbanistWeight800ItalicLoader();
    }
    
    [Serializable]
    internal sealed class UrbanistWeight900ItalicLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal UrbanistWeight900ItalicLoader()
      {
      }
      
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Urbanist", "900italic", "http://fonts.gstatic.com/s/urbanist/v10/L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA11eUpmvacG1K4S1.ttf", "L0xtDF02iFML4hGCyMqgdyNEf6or5L2WA11eUpmvacG1K4S1.ttf");
      
      internal static readonly GoogleFonts.UrbanistWeight900ItalicLoader Instance = new GoogleFonts.UrbanistWeight900ItalicLoader();
    }
    
    /// <summary>
    /// VT323 has a single variant, so it has one Lazy field and one property. The shape is
    /// otherwise the same as Urbanist.
    /// </summary>
    [Serializable]
    [global::Microsoft.FSharp.Core.AbstractClass()]
    [global::Microsoft.FSharp.Core.Sealed()]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public static class VT323
    {
      /// <summary>
      /// This single Lazy is assigned only in the static constructor below. Regular reads its
      /// Value.
      /// </summary>
      internal static Lazy<Jallador.Rendering.Text.Font> _regular;
      
      public static Jallador.Rendering.Text.Font Regular
      { get => _regular.Value; }

      /// <summary>
      /// This constructor runs on first access to Regular and only wraps the loader. Nothing is
      /// downloaded at this point.
      /// </summary>
      static VT323()
      {
        _regular = new Lazy<Font>(() => VT323RegularLoader.Instance.Invoke(null));
      }
    }
    
    /// <summary>
    /// This loader supplies the only VT323 variant. Its Invoke follows the same cache-then-download
    /// path as every other loader.
    /// </summary>
    [Serializable]
    internal sealed class VT323RegularLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal VT323RegularLoader()
      {
      }
      
      /// <summary>
      /// The family name is passed exactly as written. The cache lookup depends only on the file
      /// name.
      /// </summary>
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("VT323", "regular", "http://fonts.gstatic.com/s/vt323/v17/pxiKyp0ihIEF2hsYHpT2dkNE.ttf", "pxiKyp0ihIEF2hsYHpT2dkNE.ttf");
      
      internal static readonly GoogleFonts.VT323RegularLoader Instance = new GoogleFonts.VT323RegularLoader();
    }
    
    [Serializable]
    [global::Microsoft.FSharp.Core.AbstractClass()]
    [global::Microsoft.FSharp.Core.Sealed()]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public static class VampiroOne
    {
      internal static Lazy<Jallador.Rendering.Text.Font> _regular;
      
      public static Jallador.Rendering.Text.Font Regular
      { get => _regular.Value; }

      static VampiroOne()
      {
        _regular = new Lazy<Font>(() => VampiroOneRegularLoader.Instance.Invoke(null));
      }
    }
    
    [Serializable]
    internal sealed class VampiroOneRegularLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal VampiroOneRegularLoader()
      {
      }
      
      /// <summary>
      /// The family name contains a space, unlike the class name VampiroOne. The string passed to
      /// load keeps the space.
      /// </summary>
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Vampiro One", "regular", "http://fonts.gstatic.com/s/vampiroone/v18/gokqH6DoDl5yXvJytFsdLkqnsvhIor3K.ttf", "gokqH6DoDl5yXvJytFsdLkqnsvhIor3K.ttf");
      
      internal static readonly GoogleFonts.VampiroOneRegularLoader Instance = new GoogleFonts.VampiroOneRegularLoader();
    }
    
    [Serializable]
    [global::Microsoft.FSharp.Core.AbstractClass()]
    [global::Microsoft.FSharp.Core.Sealed()]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public static class Varela
    {
      /// <summary>
      /// This is Varela's only variant field. It follows the same one-variant pattern as VT323 and
      /// Vampiro One.
      /// </summary>
      internal static Lazy<Jallador.Rendering.Text.Font> _regular;
      
      public static Jallador.Rendering.Text.Font Regular
      { get => _regular.Value; }

      static Varela()
      {
        _regular = new Lazy<Font>(() => VarelaRegularLoader.Instance.Invoke(null));
      }
    }
    
    [Serializable]
    internal sealed class VarelaRegularLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal VarelaRegularLoader()
      {
      }
      
      /// <summary>
      /// The file name is again the final segment of the URL. That name becomes the path of the
      /// cached file under the cache folder.
      /// </summary>
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Varela", "regular", "http://fonts.gstatic.com/s/varela/v16/DPEtYwqExx0AWHXJBBQFfvzDsQ.ttf", "DPEtYwqExx0AWHXJBBQFfvzDsQ.ttf");
      
      internal static readonly GoogleFonts.VarelaRegularLoader Instance = new GoogleFonts.VarelaRegularLoader();
    }
    
    [Serializable]
    [global::Microsoft.FSharp.Core.AbstractClass()]
    [global::Microsoft.FSharp.Core.Sealed()]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public static class VarelaRound
    {
      internal static Lazy<Jallador.Rendering.Text.Font> _regular;
      
      public static Jallador.Rendering.Text.Font Regular
      { get => _regular.Value; }

      static VarelaRound()
      {
        _regular = new Lazy<Font>(() => VarelaRoundRegularLoader.Instance.Invoke(null));
      }
    }
    
    [Serializable]
    internal sealed class VarelaRoundRegularLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal VarelaRoundRegularLoader()
      {
      }
      
      /// <summary>
      /// The family name "Varela Round" contains a space and maps to the class VarelaRound. The
      /// cached file name repeats the URL's last segment.
      /// </summary>
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Varela Round", "regular", "http://fonts.gstatic.com/s/varelaround/v19/w8gdH283Tvk__Lua32TysjIvoMGOD9gxZw.ttf", "w8gdH283Tvk__Lua32TysjIvoMGOD9gxZw.ttf");
      
      internal static readonly GoogleFonts.VarelaRoundRegularLoader Instance = new GoogleFonts.VarelaRoundRegularLoader();
    }
    
    /// <summary>
    /// Varta offers weights 300 through 700, with Regular in the 400 position. It has no italic
    /// variants.
    /// </summary>
    [Serializable]
    [global::Microsoft.FSharp.Core.AbstractClass()]
    [global::Microsoft.FSharp.Core.Sealed()]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public static class Varta
    {
      /// <summary>
      /// There are five Lazy fields, listed in weight order. Each public property below reads the
      /// field that matches its weight.
      /// </summary>
      internal static Lazy<Jallador.Rendering.Text.Font> _300;
      internal static Lazy<Jallador.Rendering.Text.Font> _regular;
      internal static Lazy<Jallador.Rendering.Text.Font> _500;
      internal static Lazy<Jallador.Rendering.Text.Font> _600;
      internal static Lazy<Jallador.Rendering.Text.Font> _700;
      
      /// <summary>
      /// This property forces the Lazy assigned from Varta300Loader. That loader passes the variant
      /// string "300" to load.
      /// </summary>
      public static Jallador.Rendering.Text.Font Weight300
      { get => _300.Value; }
      
      public static Jallador.Rendering.Text.Font Regular
      { get => _regular.Value; }
      
      public static Jallador.Rendering.Text.Font Weight500
      { get => _500.Value; }
      
      public static Jallador.Rendering.Text.Font Weight600
      { get => _600.Value; }
      
      public static Jallador.Rendering.Text.Font Weight700
      { get => _700.Value; }

      /// <summary>
      /// This static constructor assigns Lazy fields from the Varta loader classes. The Varta
      /// loaders use the "Varta300Loader" naming pattern, without the word "Weight" used by
      /// Urbanist.
      /// </summary>
      static Varta()
      {
        // Each assignment sets its own field, so the order of these lines does not matter. No font
        // is loaded here.
        _300 = new Lazy<Font>(() => Varta300Loader.Instance.Invoke(null));
        _regular = new Lazy<Font>(() => VartaRegularLoader.Instance.Invoke(null));
      }
    }
    
    /// <summary>
    /// This loader is reached through the _300 field. Like the others, it keeps a single shared
    /// Instance.
    /// </summary>
    [Serializable]
    internal sealed class Varta300Loader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      [System.Diagnostics.DebuggerNonUserCode()]
      internal Varta300Loader()
      {
      }
      
      /// <summary>
      /// The 300 and regular Varta file names share a long prefix and suffix and differ only in a
      /// short middle part. Check them carefully when editing either one.
      /// </summary>
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Varta", "300", "http://fonts.gstatic.com/s/varta/v17/Qw3AZQpJHj_6LzHUngWbrFkDH1x96j4EirE-9PGLfQ.ttf", "Qw3AZQpJHj_6LzHUngWbrFkDH1x96j4EirE-9PGLfQ.ttf");
      
      internal static readonly GoogleFonts.Varta300Loader Instance = new GoogleFonts.Varta300Loader();
    }
    
    [Serializable]
    internal sealed partial class VartaRegularLoader : FSharpFunc<Unit, Jallador.Rendering.Text.Font>
    {
      /// <summary>
      /// The constructor is empty. The shared Instance below is the only object of this class
      /// created in this file.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCode()]
      internal VartaRegularLoader()
      {
      }
      
      /// <summary>
      /// The variant string "regular" feeds the Regular property through the _regular field.
      /// </summary>
      public override Jallador.Rendering.Text.Font Invoke(Unit unitVar) => 
        GoogleFonts.load("Varta", "regular", "http://fonts.gstatic.com/s/varta/v17/Qw3AZQpJHj_6LzHUngWbrFkDH1x9tD4EirE-9PGLfQ.ttf", "Qw3AZQpJHj_6LzHUngWbrFkDH1x9tD4EirE-9PGLfQ.ttf");
      
      /// <summary>
      /// Invoke has no side effects beyond what load does, so this single shared instance is used
      /// for every call.
      /// </summary>
      internal static readonly GoogleFonts.VartaRegularLoader Instance = new GoogleFonts.VartaRegularLoader();
    }
  }
}
