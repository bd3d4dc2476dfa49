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
        public static class MPLUS2
        {
            internal static Lazy<Font> _100 = new Lazy<Font>(() => load("M PLUS 2", "100", "http://fonts.gstatic.com/s/mplus2/v6/7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwOa-VxlqHrzNgAw.ttf", "7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwOa-VxlqHrzNgAw.ttf"));
            internal static Lazy<Font> _200 = new Lazy<Font>(() => load("M PLUS 2", "200", "http://fonts.gstatic.com/s/mplus2/v6/7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwua6VxlqHrzNgAw.ttf", "7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwua6VxlqHrzNgAw.ttf"));
            internal static Lazy<Font> _300 = new Lazy<Font>(() => load("M PLUS 2", "300", "http://fonts.gstatic.com/s/mplus2/v6/7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwZ66VxlqHrzNgAw.ttf", "7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwZ66VxlqHrzNgAw.ttf"));
            internal static Lazy<Font> _regular = new Lazy<Font>(() => load("M PLUS 2", "regular", "http://fonts.gstatic.com/s/mplus2/v6/7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwOa6VxlqHrzNgAw.ttf", "7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwOa6VxlqHrzNgAw.ttf"));
            internal static Lazy<Font> _500 = new Lazy<Font>(() => load("M PLUS 2", "500", "http://fonts.gstatic.com/s/mplus2/v6/7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwC66VxlqHrzNgAw.ttf", "7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwC66VxlqHrzNgAw.ttf"));
            internal static Lazy<Font> _600 = new Lazy<Font>(() => load("M PLUS 2", "600", "http://fonts.gstatic.com/s/mplus2/v6/7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkw56mVxlqHrzNgAw.ttf", "7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkw56mVxlqHrzNgAw.ttf"));
            internal static Lazy<Font> _700 = new Lazy<Font>(() => load("M PLUS 2", "700", "http://fonts.gstatic.com/s/mplus2/v6/7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkw3qmVxlqHrzNgAw.ttf", "7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkw3qmVxlqHrzNgAw.ttf"));
            internal static Lazy<Font> _800 = new Lazy<Font>(() => load("M PLUS 2", "800", "http://fonts.gstatic.com/s/mplus2/v6/7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwuamVxlqHrzNgAw.ttf", "7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwuamVxlqHrzNgAw.ttf"));
            internal static Lazy<Font> _900 = new Lazy<Font>(() => load("M PLUS 2", "900", "http://fonts.gstatic.com/s/mplus2/v6/7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwkKmVxlqHrzNgAw.ttf", "7Auhp_Eq3gO_OGbGGhjdwrDdpeIBxlkwkKmVxlqHrzNgAw.ttf"));

            /// <summary>
            /// Downloads the M PLUS 2, weight: 100
            /// </summary>
            public static Font Weight100 => _100.Value;

            /// <summary>
            /// Downloads the M PLUS 2, weight: 200
            /// </summary>
            public static Font Weight200 => _200.Value;

            /// <summary>
            /// Downloads the M PLUS 2, weight: 300
            /// </summary>
            public static Font Weight300 => _300.Value;

            /// <summary>
            /// Downloads the M PLUS 2, weight: regular
            /// </summary>
            public static Font Regular => _regular.Value;

            /// <summary>
            /// Downloads the M PLUS 2, weight: 500
            /// </summary>
            public static Font Weight500 => _500.Value;

            /// <summary>
            /// Downloads the M PLUS 2, weight: 600
            /// </summary>
            public static Font Weight600 => _600.Value;

            /// <summary>
            /// Downloads the M PLUS 2, weight: 700
            /// </summary>
            public static Font Weight700 => _700.Value;

            /// <summary>
            /// Downloads the M PLUS 2, weight: 800
            /// </summary>
            public static Font Weight800 => _800.Value;

            /// <summary>
            /// Downloads the M PLUS 2, weight: 900
            /// </summary>
            public static Font Weight900 => _900.Value;
        }
    }
}
