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
        public static class MPLUS1Code
        {
            internal static Lazy<Font> _100 = new Lazy<Font>(() => load("M PLUS 1 Code", "100", "http://fonts.gstatic.com/s/mplus1code/v7/ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7iN0XHpapwmdZhY.ttf", "ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7iN0XHpapwmdZhY.ttf"));
            internal static Lazy<Font> _200 = new Lazy<Font>(() => load("M PLUS 1 Code", "200", "http://fonts.gstatic.com/s/mplus1code/v7/ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7gN0HHpapwmdZhY.ttf", "ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7gN0HHpapwmdZhY.ttf"));
            internal static Lazy<Font> _300 = new Lazy<Font>(() => load("M PLUS 1 Code", "300", "http://fonts.gstatic.com/s/mplus1code/v7/ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7jT0HHpapwmdZhY.ttf", "ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7jT0HHpapwmdZhY.ttf"));
            internal static Lazy<Font> _regular = new Lazy<Font>(() => load("M PLUS 1 Code", "regular", "http://fonts.gstatic.com/s/mplus1code/v7/ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7iN0HHpapwmdZhY.ttf", "ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7iN0HHpapwmdZhY.ttf"));
            internal static Lazy<Font> _500 = new Lazy<Font>(() => load("M PLUS 1 Code", "500", "http://fonts.gstatic.com/s/mplus1code/v7/ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7i_0HHpapwmdZhY.ttf", "ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7i_0HHpapwmdZhY.ttf"));
            internal static Lazy<Font> _600 = new Lazy<Font>(() => load("M PLUS 1 Code", "600", "http://fonts.gstatic.com/s/mplus1code/v7/ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7hT13HpapwmdZhY.ttf", "ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7hT13HpapwmdZhY.ttf"));
            internal static Lazy<Font> _700 = new Lazy<Font>(() => load("M PLUS 1 Code", "700", "http://fonts.gstatic.com/s/mplus1code/v7/ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7hq13HpapwmdZhY.ttf", "ypvMbXOOx2xFpzmYJS3N2_J2hBN6RZ5oIp8m_7hq13HpapwmdZhY.ttf"));

            /// <summary>
            /// Downloads the M PLUS 1 Code, weight: 100
            /// </summary>
            public static Font Weight100 => _100.Value;

            /// <summary>
            /// Downloads the M PLUS 1 Code, weight: 200
            /// </summary>
            public static Font Weight200 => _200.Value;

            /// <summary>
            /// Downloads the M PLUS 1 Code, weight: 300
            /// </summary>
            public static Font Weight300 => _300.Value;

            /// <summary>
            /// Downloads the M PLUS 1 Code, weight: regular
            /// </summary>
            public static Font Regular => _regular.Value;

            /// <summary>
            /// Downloads the M PLUS 1 Code, weight: 500
            /// </summary>
            public static Font Weight500 => _500.Value;

            /// <summary>
            /// Downloads the M PLUS 1 Code, weight: 600
            /// </summary>
            public static Font Weight600 => _600.Value;

            /// <summary>
            /// Downloads the M PLUS 1 Code, weight: 700
            /// </summary>
            public static Font Weight700 => _700.Value;
        }
    }
}
