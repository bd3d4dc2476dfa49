// Stand-in for the outside text-rendering library's font types (Jallador.Rendering.Text).
// A Font is the font file it was made from; the renderer that reads its glyphs is not rebuilt.
namespace Jallador.Rendering.Text
{
    public enum FontStyle { Regular, BoldItalic }

    public class Font
    {
        public Font(string fileName)
        {
            FileName = fileName;
            Bytes = System.IO.File.ReadAllBytes(fileName);
        }

        public string FileName { get; }

        public byte[] Bytes { get; }
    }
}
