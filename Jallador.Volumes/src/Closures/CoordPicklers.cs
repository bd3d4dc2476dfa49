/*
 * Converts a Coord to five named doubles and back, wrapped as F# function objects over FsPickler's
 * write and read states. The field names and their order are the whole contract between the two
 * classes.
 */
namespace Closures
{
    using Jallador.Base;
    using Jallador.Volumes;
    using MBrace.FsPickler;
    using Microsoft.FSharp.Core;

    /// <summary>
    /// Writes a Coord field by field with the double pickler: density, the colour's three
    /// channels, opacity. CoordReader reads them back in the same order.
    /// </summary>
    [System.Serializable]
    internal sealed class CoordWriter : FSharpFunc<WriteState, FSharpFunc<Coord, Unit>>
    {
        public Pickler<double> p;

        internal CoordWriter(Pickler<double> p)
        {
            this.p = p;
        }

        public override FSharpFunc<Coord, Unit> Invoke(WriteState w)
        {
            // A new inner function is built for each WriteState. Returning null is how compiled F#
            // code yields unit.
            return FSharpFunc<Coord, Unit>.FromConverter(c =>
            {
                p.Write(w, "density", c.density);
                p.Write(w, "r", c.color.R);
                p.Write(w, "g", c.color.G);
                p.Write(w, "b", c.color.B);
                p.Write(w, "opacity", c.opacity);
                return null;
            });
        }
    }

    /// <summary>
    /// Needs a double pickler that matches the one CoordWriter used, so the values come back with
    /// the same encoding.
    /// </summary>
    [System.Serializable]
    internal sealed class CoordReader : FSharpFunc<ReadState, Coord>
    {
        public Pickler<double> p;

        internal CoordReader(Pickler<double> p)
        {
            this.p = p;
        }

        public override Coord Invoke(ReadState r)
        {
            double density = p.Read(r, "density");
            // C# evaluates arguments left to right, so r, g and b are read in written order. The
            // float casts undo the widening of the colour channels to double on write.
            var color = new C3f((float)p.Read(r, "r"), (float)p.Read(r, "g"), (float)p.Read(r, "b"));
            return new Coord(density, color, p.Read(r, "opacity"));
        }
    }
}
