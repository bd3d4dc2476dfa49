using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

using Jallador.Base;

namespace Jallador.Rendering.Text
{
    /// <summary>
    /// Collection of the most commonly used Google Fonts
    /// see: https://developers.google.com/fonts/
    /// </summary>
    public static partial class GoogleFonts
    {
        /// <summary>
        /// The AAA Letter-Performance Standards are a set of legibility-based functional standards developed for M+ version 2. These standards were then used to measure M+ version 3. AAA fonts meet high legibility standards, and are ideal choices where legibility is important, like on-screen running text or computer programming source code fonts.
        /// </summary>
        public static class MPLUS1p
        {
            internal static Lazy<Font> _100 = new Lazy<Font>(() => load("M PLUS 1p", "100", "http://fonts.gstatic.com/s/mplus1p/v27/e3tleuShHdiFyPFzBRrQnDQAUW3aq-5N.ttf", "e3tleuShHdiFyPFzBRrQnDQAUW3aq-5N.ttf"));
            internal static Lazy<Font> _300 = new Lazy<Font>(() => load("M PLUS 1p", "300", "http://fonts.gstatic.com/s/mplus1p/v27/e3tmeuShHdiFyPFzBRrQVBYge0PWovdU4w.ttf", "e3tmeuShHdiFyPFzBRrQVBYge0PWovdU4w.ttf"));
            internal static Lazy<Font> _regular = new Lazy<Font>(() => load("M PLUS 1p", "regular", "http://fonts.gstatic.com/s/mplus1p/v27/e3tjeuShHdiFyPFzBRro-D4Ec2jKqw.ttf", "e3tjeuShHdiFyPFzBRro-D4Ec2jKqw.ttf"));
            internal static Lazy<Font> _500 = new Lazy<Font>(() => load("M PLUS 1p", "500", "http://fonts.gstatic.com/s/mplus1p/v27/e3tmeuShHdiFyPFzBRrQDBcge0PWovdU4w.ttf", "e3tmeuShHdiFyPFzBRrQDBcge0PWovdU4w.ttf"));
            internal static Lazy<Font> _700 = new Lazy<Font>(() => load("M PLUS 1p", "700", "http://fonts.gstatic.com/s/mplus1p/v27/e3tmeuShHdiFyPFzBRrQRBEge0PWovdU4w.ttf", "e3tmeuShHdiFyPFzBRrQRBEge0PWovdU4w.ttf"));
            internal static Lazy<Font> _800 = new Lazy<Font>(() => load("M PLUS 1p", "800", "http://fonts.gstatic.com/s/mplus1p/v27/e3tmeuShHdiFyPFzBRrQWBIge0PWovdU4w.ttf", "e3tmeuShHdiFyPFzBRrQWBIge0PWovdU4w.ttf"));
            internal static Lazy<Font> _900 = new Lazy<Font>(() => load("M PLUS 1p", "900", "http://fonts.gstatic.com/s/mplus1p/v27/e3tmeuShHdiFyPFzBRrQfBMge0PWovdU4w.ttf", "e3tmeuShHdiFyPFzBRrQfBMge0PWovdU4w.ttf"));

            /// <summary>
            /// Downloads the M PLUS 1p, weight: 100
            /// </summary>
            public static Font Weight100 => _100.Value;

            /// <summary>
            /// Downloads the M PLUS 1p, weight: 300
            /// </summary>
            public static Font Weight300 => _300.Value;

            /// <summary>
            /// Downloads the M PLUS 1p, weight: regular
            /// </summary>
            public static Font Regular => _regular.Value;

            /// <summary>
            /// Downloads the M PLUS 1p, weight: 500
            /// </summary>
            public static Font Weight500 => _500.Value;

            /// <summary>
            /// Downloads the M PLUS 1p, weight: 700
            /// </summary>
            public static Font Weight700 => _700.Value;

            /// <summary>
            /// Downloads the M PLUS 1p, weight: 800
            /// </summary>
            public static Font Weight800 => _800.Value;

            /// <summary>
            /// Downloads the M PLUS 1p, weight: 900
            /// </summary>
            public static Font Weight900 => _900.Value;
        }
    }
}
