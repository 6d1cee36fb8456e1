using System;
using System.Text.RegularExpressions;

namespace BELVOVEX.NET {
    /// <summary>
    /// W3C date-time formats and the GMT offset they carry (joined from the older SiteMapCore).
    /// </summary>
    public static class CustomDateTime {
        public static string strGMTvalue1;

        public static string GMTValue {
            set { strGMTvalue1 = value; }
        }

        /// <summary>
        /// Index 0 is date only, 1 adds hours and minutes, 2 adds seconds; with bForForm false the
        /// result is a .NET format string. Indexes 1 and 2 append strGMTvalue1 literally, so set
        /// GMTValue first or the output carries no offset.
        /// </summary>
        public static string GetDateTimeFormatString(int index, bool bForForm) {
            if (0 == index) {
                return (bForForm ? "YYYY-MM-DD" : "yyyy-MM-dd");
            } else if (1 == index) {
                return (bForForm ? "YYYY-MM-DDThh:mmTZD" : "yyyy-MM-dd'T'HH:mm" + strGMTvalue1);
            } else if (2 == index) {
                return (bForForm ? "YYYY-MM-DDThh:mm:ssTZD" : "yyyy-MM-dd'T'HH:mm:ss" + strGMTvalue1);
            } else {
                return "";
            }
        }

        /// <summary>
        /// Returns the offset only when exactly one "+hh:mm" or "-hh:mm" appears; none or several
        /// give "+00:00". For "UTC+05:30" the result is "+05:30".
        /// </summary>
        public static string GetGMTstringFromSrting(string str) {

            Regex r = new Regex("(\\+|\\-)[0-1][0-9]:[0-5][0-9]");
            MatchCollection mc = r.Matches(str);
            if (1 != mc.Count) {
                return "+00:00";
            } else {
                return mc[0].ToString();
            }
        }
    }
}
