/*
 * Provides static helpers that check whether a string contains a well-formed http or https URL and
 * that turn named HTML entities back into characters. The conversion uses two parallel arrays:
 * each entry of code is replaced throughout the text by the entry at the same index in symbols,
 * one entry after another in array order. Regex objects for finding a charset directive and a
 * title element are also held as static fields, each assigned once at type initialization. No
 * member keeps per-call state, so the helpers can be called in any order.
 */
using System;
using System.Text.RegularExpressions;

namespace BELVOVEX.Network {

    public class HtmlUtilities {
        
        /// <summary>
        /// Index-aligned with code: entry i here replaces entry i there, so both arrays must keep
        /// the same length and order. A shorter array here would make ChangeAccentsLettersToSymbols
        /// throw IndexOutOfRangeException.
        /// </summary>
        private static readonly string[] symbols = new string[] {
                                                                "?",
                                                                "«",
                                                                "»",
                                                                "‹",
                                                                "›",
                                                                "‚",
                                                                "„",
                                                                "“",
                                                                "”",
                                                                "‘",
                                                                "’",
                                                                "?",
                                                                "?",
                                                                "?",
                                                                "€",
                                                                "¤",
                                                                "?",
                                                                ">",
                                                                "<",
                                                                "?",
                                                                "°",
                                                                "¬",
                                                                "±",
                                                                "µ",
                                                                "&",
                                                                "®",
                                                                "©",
                                                                "™",
                                                                "•",
                                                                "·",
                                                                "§",
                                                                "–",
                                                                "—",
                                                                "†",
                                                                "‡",
                                                                "?",
                                                                "?",
                                                                "?",
                                                                "?",
                                                                "?",
                                                                "?",
                                                                "?",
                                                                " "
                                                            };

        /// <summary>
        /// Only named forms with their trailing semicolon are listed, so numeric character
        /// references pass through unchanged. Matching is case-sensitive, which is why the
        /// lowercase and capitalized dagger entities need separate entries.
        /// </summary>
        private static readonly string[] code = new string[] {
                                                            "&iexcl;",
                                                            "&laquo;",
                                                            "&raquo;",
                                                            "&lsaquo;",
                                                            "&rsaquo;",
                                                            "&sbquo;",
                                                            "&bdquo;",
                                                            "&ldquo;",
                                                            "&rdquo;",
                                                            "&lsquo;",
                                                            "&rsquo;",
                                                            "&cent;",
                                                            "&pound;",
                                                            "&yen;",
                                                            "&euro;",
                                                            "&curren;",
                                                            "&fnof;",
                                                            "&gt;",
                                                            "&lt;",
                                                            "&divide;",
                                                            "&deg;",
                                                            "&not;",
                                                            "&plusmn;",
                                                            "&micro;",
                                                            "&amp;",
                                                            "&reg;",
                                                            "&copy;",
                                                            "&trade;",
                                                            "&bull;",
                                                            "&middot;",
                                                            "&sect;",
                                                            "&ndash;",
                                                            "&mdash;",
                                                            "&dagger;",
                                                            "&Dagger;",
                                                            "&loz;",
                                                            "&uarr;",
                                                            "&darr;",
                                                            "&larr;",
                                                            "&rarr;",
                                                            "&harr;",
                                                            "&iquest;",
                                                            "&nbsp;"
                                                          };
        /// <summary>
        /// Regular expression, which is used to check URL for correctness.
        /// </summary>
        private static readonly Regex urlRegex = new Regex(@"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?",
            RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>
        /// Regular expression, which is used to find <charset> directive in HTML page.
        /// </summary>
        private static readonly Regex charsetRegex = new Regex(@"charset=((\w+)-?([0-9]+)?(-[0-9])?)(.*?)",
            RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>
        /// Regular expression, which is used to search <title></title> tags in HTML page.
        /// </summary>
        private static readonly Regex titleRegex =
            new Regex(@"<title>((.*?)((\r\n)?(.*?))+)</title>",
            RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>
        /// Check if the given URL correct (by format).
        /// </summary>
        /// <param name="url">URL to check.</param>
        /// <returns>True, if the URL is corret, otherwise false.</returns>
        public static bool CheckIfUrlCorrect(string url) {
            return urlRegex.IsMatch(url);
        }

        /// <summary>
        /// Decodes only the entities listed in code and leaves any other ampersand sequence as it
        /// is. A null text throws NullReferenceException on the first Replace call, and an empty
        /// text comes back empty.
        /// </summary>
        public static string ChangeAccentsLettersToSymbols(string text)
        {
            // Makes one full Replace pass over the text for every entry, even when the text has no
            // ampersand, so the cost grows with the array length times the text length.
            for (int i = 0; i < code.Length; ++i)
            {
                // Each pass works on the output of the previous one, so order matters. "&amp;lt;"
                // contains no "&lt;", so the earlier &lt; pass skips it, and the later &amp; pass
                // turns it into "&lt;", which then stays; doubly encoded text is decoded one level
                // only.
                text = text.Replace(code[i], symbols[i]);
            }
            return text;
        }
    }
}
