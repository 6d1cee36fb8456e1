/*
 * Keeps sitemap entries in a collection keyed by URL, converts change-frequency and priority codes
 * to and from sitemap text, checks W3C date-time strings, and saves or loads the entries in a
 * binary project file. The constructor creates an empty collection and stores the newest instance
 * in a static field. Saving writes an Int32 count followed by each item's four fields in a fixed
 * order. Loading reads the same layout and adds only URLs that are not already present, so it
 * merges into the current entries instead of replacing them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;

namespace ElvaVo {
    public class SiteMapCore {
        protected SiteMapItemCollection siteURLs;
        protected Regex regex;
        /// <summary>
        /// Set by the constructor, so it always refers to the most recently constructed instance.
        /// </summary>
        public static SiteMapCore siteMapCore = null;

        public void msgBox(string str) {
            MessageBox.Show(str);
        }

        public string GetTmpFileName() {
            return Path.GetTempFileName();
        }

        /// <summary>
        /// Indexes 1 to 7 map to the seven sitemap frequencies. With bForForm true the text comes
        /// from LangDic for display; otherwise the lowercase literal used in sitemap XML is
        /// returned. Index 0 or any out-of-range index gives an empty string.
        /// </summary>
        public static string GetChangeFrequencyString(int index, bool bForForm) {
            switch (index) {
                case 1:
                    return (bForForm ? LangDic.GetValue("str_always") : "always");
                case 2:
                    return (bForForm ? LangDic.GetValue("str_hourly") : "hourly");
                case 3:
                    return (bForForm ? LangDic.GetValue("str_daily") : "daily");
                case 4:
                    return (bForForm ? LangDic.GetValue("str_weekly") : "weekly");
                case 5:
                    return (bForForm ? LangDic.GetValue("str_monthly") : "monthly");
                case 6:
                    return (bForForm ? LangDic.GetValue("str_yearly") : "yearly");
                case 7:
                    return (bForForm ? LangDic.GetValue("str_never") : "never");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Each step up in index lowers the priority by 0.1, so priority = (11 - index) / 10. For
        /// example, 4 gives "0.7" and 11 gives "0.0". Index 0 and out-of-range values give an empty
        /// string, meaning no priority.
        /// </summary>
        public static string GetPriorityString(int index) {
            switch (index) {
                case 0://default
                    return "";
                case 1:
                    return "1.0";
                case 2:
                    return "0.9";
                case 3:
                    return "0.8";
                case 4:
                    return "0.7";
                case 5:
                    return "0.6";
                case 6:
                    return "0.5";
                case 7:
                    return "0.4";
                case 8:
                    return "0.3";
                case 9:
                    return "0.2";
                case 10:
                    return "0.1";
                case 11:
                    return "0.0";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Reverses the literal form of GetChangeFrequencyString and ignores case, so "Weekly"
        /// gives 4. Text that matches none of the seven words gives 0.
        /// </summary>
        public static int GetChangeFrequencyIndex(string str) {
            if (0 == String.Compare(str, "always", true)) {
                return 1;
            } else if (0 == String.Compare(str, "hourly", true)) {
                return 2;
            } else if (0 == String.Compare(str, "daily", true)) {
                return 3;
            } else if (0 == String.Compare(str, "weekly", true)) {
                return 4;
            } else if (0 == String.Compare(str, "monthly", true)) {
                return 5;
            } else if (0 == String.Compare(str, "yearly", true)) {
                return 6;
            } else if (0 == String.Compare(str, "never", true)) {
                return 7;
            } else {
                return 0;
            }
        }

        public static string strCodeSearchNamespaceURI = @"http://www.google.com/codesearch/schemas/sitemap/1.0";
        public static string strMobileNamespaceURI = @"http://www.google.com/schemas/sitemap-mobile/1.0";

        /// <summary>
        /// The length check is needed because the pattern is anchored only at the start. Years are
        /// limited to 1900–2099, and day 31 is accepted for any month.
        /// </summary>
        public bool IsMatchDate(string str) {
            if (10 != str.Length) return false;
            else {
                string ptnDateW3C = @"^(19|20)[0-9]{2}-(0[1-9]|1[0-2])-(0[1-9]|1[0-9]|2[0-9]|3[0-1])";
                return Regex.IsMatch(str, ptnDateW3C, RegexOptions.IgnoreCase);
            }
        }

        /// <summary>
        /// Only three lengths are accepted: 10 for a date alone, 22 for date + 'T' + hh:mm + ±hh:mm
        /// (10+1+5+6), and 25 when seconds are included (10+1+8+6). A 'Z' suffix or fractional
        /// seconds fail.
        /// </summary>
        public bool IsMatchString(string str) {
            int len = str.Length;
            if (10 == len) {
                return IsMatchDate(str);
            } else if (22 == len) {
                if ('T' != str[10]) {
                    return false;
                }
                if (!IsMatchDate(str.Substring(0, 10))) {
                    return false;
                }
                string ptnTimeW3C = @"^(0[0-9]|1[0-9]|2[0-3]):[0-5][0-9](\+|\-)(0[0-9]|1[0-9]|2[0-3]):[0-5][0-9]";
                // Takes the 11 characters after the 'T', which is the time plus its offset.
                return Regex.IsMatch(str.Substring(11, 11), ptnTimeW3C, RegexOptions.IgnoreCase);
            } else if (25 == len) {
                if ('T' != str[10]) {
                    return false;
                }
                if (!IsMatchDate(str.Substring(0, 10))) {
                    return false;
                }
                string ptnTimeW3C = @"^(0[0-9]|1[0-9]|2[0-3]):[0-5][0-9]:[0-5][0-9](\+|\-)(0[0-9]|1[0-9]|2[0-3]):[0-5][0-9]";
                return Regex.IsMatch(str.Substring(11, 14), ptnTimeW3C, RegexOptions.IgnoreCase);
            } else {
                return false;
            }
        }
        public SiteMapItemCollection SiteMap {
            get { return siteURLs; }
        }
        public SiteMapCore() {
            siteURLs = new SiteMapItemCollection();
            regex = new Regex("");
            siteMapCore = this;
        }
        public bool ContainsURL(string str) {
            return siteURLs.ContainsKey(str);
        }

        /// <summary>
        /// Returns null for a URL that already exists, so callers can tell a duplicate from a newly
        /// added item.
        /// </summary>
        public SiteMapItem AddItem(string str) {
            if (siteURLs.ContainsKey(str)) {
                return null;
            }
            SiteMapItem siteMapItem = new SiteMapItem(str);
            siteURLs.Add(str, siteMapItem);
            return siteMapItem;
        }
        public void RemoveItem(string str) {
            siteURLs.Remove(str);
        }
        /// <summary>
        /// Returns null for an unknown URL instead of throwing.
        /// </summary>
        public SiteMapItem GetByURL(string str) {
            if (!siteURLs.ContainsKey(str)) {
                return null;
            }
            return (SiteMapItem)siteURLs[str];
        }
        public void Reset() {
            siteURLs.Clear();
        }

        /// <summary>
        /// Closing the BinaryWriter also closes fs, so the caller cannot use the stream after this
        /// call.
        /// </summary>
        public bool SaveSiteMapProject(string strFile, FileStream fs) {
            BinaryWriter bw = new BinaryWriter(fs);
            int count = ((System.Collections.ICollection)SiteMap.AllKeys).Count;
            bw.Write(count);
            SaveSitemapItems(bw, count);
            bw.Close();
            return true;
        }

        public bool OpenSiteMapProject(string strFile, FileStream fs) {
            BinaryReader br = new BinaryReader(fs);
            int count = br.ReadInt32();
            OpenSitemapItems(br, count);
            br.Close();
            return true;
        }

        /// <summary>
        /// Reads items by position from 0 to countItems - 1, so countItems must not exceed the
        /// number of stored items. OpenSitemapItems reads back two strings and then two Int32s, so
        /// these properties must keep those types and this order.
        /// </summary>
        public bool SaveSitemapItems(BinaryWriter bw, int countItems) {
            int i;
            for (i = 0; i < countItems; ++i) {
                SiteMapItem smpItem = (siteURLs[i].Value) as SiteMapItem;
                bw.Write(smpItem.URL);
                bw.Write(smpItem.LastModifiedTime);
                bw.Write(smpItem.ChangeFrequency);
                bw.Write(smpItem.Priority);
            }
            return true;
        }

        /// <summary>
        /// A count of zero or less reads nothing. A duplicate URL is still read from the stream
        /// before it is skipped, which keeps later records aligned. Existing entries are kept, and
        /// an existing entry wins over a loaded one with the same URL.
        /// </summary>
        public bool OpenSitemapItems(BinaryReader bw, int countItems) {
            SiteMapItem smpItem = new SiteMapItem();
            if (countItems > 0) {
                for (uint i = (uint)countItems; i > 0; --i) {
                    smpItem = new SiteMapItem();
                    smpItem.URL = bw.ReadString();
                    smpItem.LastModifiedTime = bw.ReadString();
                    smpItem.ChangeFrequency = bw.ReadInt32();
                    smpItem.Priority = bw.ReadInt32();
                    if (!siteURLs.ContainsKey(smpItem.URL)) {
                        siteURLs.Add(smpItem.URL, smpItem);
                    }
                }
            }
            return true;
        }

        public void ShowMessage(string srt) {
            MessageBox.Show(srt);
        }

        public static NumberFormatInfo decmalFormatInfo = null;
    }
}
