/*
 * Coord is an immutable record that holds a density, a color and an opacity, with structural
 * equality, hashing and a custom FsPickler serializer. The constructor sets the three backing
 * fields once, and every getter only reads them. There are two equality paths. Equals(object) and
 * Equals(Coord) treat two NaN doubles as equal. Equals(object, comparer) compares doubles with ==,
 * so a NaN field makes a Coord unequal even to itself. Both hash overloads go through the same
 * comparer-based mixing of opacity, color and density. CreatePickler builds the serializer from
 * one double pickler shared by a writer and a reader closure.
 */
namespace Jallador.Volumes
{
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Control;
    
    /// <summary>
    /// The CustomPickler attribute makes FsPickler look for the static CreatePickler method below
    /// instead of building a pickler from the fields.
    /// </summary>
    [System.Serializable]
    [MBrace.FsPickler.CustomPickler()]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class Coord : System.IEquatable<Coord>, System.Collections.IStructuralEquatable
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal double densityValue;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Jallador.Base.C3f colorValue;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal double opacityValue;
        
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public double density
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.densityValue;
            }
        }
        
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
        public Jallador.Base.C3f color
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.colorValue;
            }
        }
        
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
        public double opacity
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.opacityValue;
            }
        }
        
        public Coord(double density, Jallador.Base.C3f color, double opacity)
        {
            densityValue = density;
            colorValue = color;
            opacityValue = opacity;
        }
        
        public override string ToString()
        {
            // The "%+A" format prints the record structurally, showing each field name with its
            // value.
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<Coord,string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Coord,string>, Microsoft.FSharp.Core.Unit, string, string, Coord>("%+A")).Invoke(this);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public  override int GetHashCode()
        {
            // This passes the F# generic equality comparer to the comparer overload, so the plain
            // hash and the comparer-based hash come from the same mixing code.
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public  bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if ((this != null))
            {
                Coord a = obj as Coord;
                if (a != null)
                {
                    // Doubles are compared with == here, so a NaN density or opacity makes this
                    // false even for the same instance; color equality is decided by the supplied
                    // comparer.
                    if (((((true && (this.densityValue == a.densityValue)) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Jallador.Base.C3f>(comp, this.colorValue, a.colorValue)) && (this.opacityValue == a.opacityValue))))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // This branch only matches a null receiver against a null argument.
                return (obj == null);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public  int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if ((this != null))
            {
                int num = 0;
                // Fields are mixed in the order opacity, color, density, and each step adds the
                // constant and the shifted previous value. The first step starts from zero, so it
                // gives the constant plus the opacity hash. Sums wrap on overflow in C#'s default
                // unchecked context.
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, this.opacityValue) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Jallador.Base.C3f>(comp, this.colorValue) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, this.densityValue) + ((num << 6) + (num >> 2)));
                return num;
            }
            else
            {
                return 0;
            }
        }
        
        public static MBrace.FsPickler.Pickler<Coord> CreatePickler(MBrace.FsPickler.IPicklerResolver r)
        {
            // One resolved double pickler serves both density and opacity in the writer and the
            // reader.
            MBrace.FsPickler.Pickler<double> p = r.Resolve<double>();
            Microsoft.FSharp.Core.FSharpFunc<MBrace.FsPickler.WriteState, Microsoft.FSharp.Core.FSharpFunc<Coord, Microsoft.FSharp.Core.Unit>> writer = new Closures.CoordWriter(p);
            Microsoft.FSharp.Core.FSharpFunc<MBrace.FsPickler.ReadState, Coord> reader = new Closures.CoordReader(p);
            // The trailing null arguments leave the other pickler options at their defaults. The F#
            // extension's compiled name, Pickler.FromPrimitives.Static, can't be written in C#.
            return (MBrace.FsPickler.Pickler<Coord>)typeof(MBrace.FsPickler.ExtensionMethods).GetMethod("Pickler.FromPrimitives.Static")
                .MakeGenericMethod(typeof(Coord)).Invoke(null, new object[] { reader, writer, null, null, null, null });
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public bool Equals(Coord obj)
        {
            if ((this != null))
            {
                if ((obj != null))
                {
                    // Unlike the comparer overload, NaN matches NaN here. Two Coords with density
                    // NaN and equal color and opacity are equal by this method but unequal by
                    // Equals(object, comparer).
                    if (((((true && (this.densityValue == obj.densityValue || (double.IsNaN(this.densityValue) && double.IsNaN(obj.densityValue)))) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Jallador.Base.C3f>(this.colorValue, obj.colorValue)) && (this.opacityValue == obj.opacityValue || (double.IsNaN(this.opacityValue) && double.IsNaN(obj.opacityValue))))))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return (obj == null);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public  override bool Equals(object obj)
        {
            Coord a;
            // Any argument that is not a Coord, including null, gives false; a Coord goes to the
            // NaN-tolerant typed Equals.
            if ((a = obj as Coord) != null)
            {
                return this.Equals(a);
            }
            else
            {
                return false;
            }
        }
    }
}
