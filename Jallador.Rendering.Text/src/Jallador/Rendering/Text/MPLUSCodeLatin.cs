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
        public static partial class MPLUSCodeLatin
        {
            internal static Lazy<Font> _100;
            internal static Lazy<Font> _200;
            internal static Lazy<Font> _300;
            internal static Lazy<Font> _regular;
            internal static Lazy<Font> _500;
            internal static Lazy<Font> _600;
            internal static Lazy<Font> _700;

            /// <summary>
            /// Downloads the MPLUS Code Latin, weight: 100
            /// </summary>
            public static Font Weight100 => _100.Value;

            /// <summary>
            /// Downloads the MPLUS Code Latin, weight: 200
            /// </summary>
            public static Font Weight200 => _200.Value;

            /// <summary>
            /// Downloads the MPLUS Code Latin, weight: 300
            /// </summary>
            public static Font Weight300 => _300.Value;

            /// <summary>
            /// Downloads the MPLUS Code Latin, weight: regular
            /// </summary>
            public static Font Regular => _regular.Value;

            /// <summary>
            /// Downloads the MPLUS Code Latin, weight: 500
            /// </summary>
            public static Font Weight500 => _500.Value;
        }
    }
}
