namespace BELVOVEX.Methods
{
    /// <summary>
    /// Value checks for the news sitemap fields. Non-generic, so "Func" here does not clash with
    /// System.Func&lt;T&gt;.
    /// </summary>
    public static class Func
    {
        /// <summary>
        /// Stock tickers: empty, or up to five comma-separated "EXCHANGE:SYMBOL" entries, for
        /// example "NASDAQ:AMAT, BOM:500325".
        /// </summary>
        public static bool ValidateForAcceptedValues(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
                return true;

            string[] tickers = text.Split(',');
            if (tickers.Length > 5)
                return false;

            foreach (string ticker in tickers)
            {
                string[] parts = ticker.Trim().Split(':');
                if (parts.Length != 2 || parts[0].Length == 0 || parts[1].Length == 0)
                    return false;
                foreach (char c in parts[0] + parts[1])
                    if (!char.IsLetterOrDigit(c) && c != '.' && c != '-')
                        return false;
            }
            return true;
        }
    }
}
