/*
 * Fills a fixed-size dialog with the URLs of up to a given number of SiteMap.This items that pass
 * include and exclude filters. The constructor walks the items in index order and hands each URL
 * to CheckFilter. CheckFilter does one of two things. If the filter's checkbox flag is false, it
 * matches comma-separated substrings. If the flag is true, it matches the regex stored in a field,
 * so the regex fields must be set before the loop runs.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace BrareDor
{
    public partial class PreviewFiltredUrls : Form
    {
        #region  Constructors
        public PreviewFiltredUrls(int previewUrlsNum, Regex includeRegEx, Regex excludeRegEx,
                                    Boolean checkInclude, Boolean checkExclude, String strInclude, String strExclude)
        {
            SiteMapItem item = null;

            InitializeComponent();

            int numItems = 0;

            Boolean isExcludeEmpty = String.IsNullOrEmpty(strExclude);
            Boolean isIncludeEmpty = String.IsNullOrEmpty(strInclude);

            // These assignments must come before the loop, because CheckFilter reads
            // m_IncludeRegex and m_ExcludeRegex whenever a checked flag is true.
            this.m_PreviewUrlsNumber = previewUrlsNum;
            this.m_IncludeRegex = includeRegEx;
            this.m_ExcludeRegex = excludeRegEx;

            for (int index = 0; index < SiteMap.This.ItemCount; index++ )
            {
                // numItems counts only listed URLs, so rejected items do not use up the quota.
                // Once the count reaches previewUrlsNum the loop breaks, and a value of 0 or less
                // lists nothing.
                if (numItems < previewUrlsNum)
                {
                    item = SiteMap.This.GetItem(index);

                    // An address is listed if both filters are empty, or it passes every
                    // non-empty filter: it matches a non-empty include and does not match a
                    // non-empty exclude.
                    if (isIncludeEmpty && isExcludeEmpty)
                    {
                        this.listView.Items.Add(item.Url);
                        numItems++;
                    }
                    else if (!isIncludeEmpty && CheckFilter(item.Url, strInclude, checkInclude, true) &&
                             (isExcludeEmpty || !CheckFilter(item.Url, strExclude, checkExclude, false)))
                    {
                        this.listView.Items.Add(item.Url);
                        numItems++;
                    }
                    else if (isIncludeEmpty && !isExcludeEmpty && !CheckFilter(item.Url, strExclude, checkExclude, false))
                    {
                        this.listView.Items.Add(item.Url);
                        numItems++;
                    }
                }
                else
                {
                    break;
                }
            }
        }
        #endregion

        #region Utilities
        protected Boolean CheckFilter(String url, String filter, Boolean @checked, Boolean isInclude)
        {
            Boolean result;

            if (!@checked)
            {
                String[] vals = filter.Split(',');

                for (int i = 0; i < vals.Length; i++)
                {
                    String val = vals[i].Trim();
                    // Blank entries are skipped, because Contains with an empty string would match
                    // every URL.
                    if (val.Length != 0 && url.Contains(val))
                    {
                        result = true;
                        return result;
                    }
                }

                result = false;
            }
            else if (isInclude)
            {
                result = m_IncludeRegex.IsMatch(url);
            }
            else
            {
                result = m_ExcludeRegex.IsMatch(url);
            }

            return result;
        }
        #endregion

        #region  Cleanup routines
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    // The finally block ensures the base form is disposed even if disposing
                    // components throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

        #region  Locals
        protected int m_PreviewUrlsNumber;
        protected Regex m_ExcludeRegex;
        protected Regex m_IncludeRegex;
        #endregion
    }
}

#pragma warning restore 1591
