using System;
using System.Globalization;

namespace BrareDor
{
    /// <summary>
    /// Converts the text of one sitemap XML tag into an item value when a sitemap is read
    /// (SiteMap.LoadSitemapXml matches each element to the setter with its TagName). Setters
    /// that don't override SetValue are converted here, by tag name.
    /// </summary>
    public class TagValueSeter
    {
        protected string m_TagName;

        public TagValueSeter(string tagName)
        {
            m_TagName = tagName;
        }

        /// <summary>
        /// The element name as written in a sitemap, with its prefix: "lastmod", "image:loc".
        /// </summary>
        public string TagName
        {
            get { return m_TagName; }
        }

        /// <summary>
        /// Returns false when the text can't be converted; the item then keeps its value.
        /// </summary>
        public virtual bool SetValue(SiteMapItem item, string value)
        {
            switch (m_TagName)
            {
                case "lastmod":
                    ValueType date = ParseDate(value);
                    if (date == null)
                    {
                        return false;
                    }
                    item.LastModified = date;
                    return true;
                case "changefreq":
                    int frequency = SiteMap.This.GetFrequencyIndexByName(value.Trim().ToLower());
                    if (frequency == -1)
                    {
                        return false;
                    }
                    item.ChangeFrequency = frequency;
                    return true;
                case "priority":
                    float priority;
                    if (!Single.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out priority))
                    {
                        return false;
                    }
                    item.Priority = priority;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Reads a W3C date ("2009-05-01", "2009-05-01T10:30+02:00") as the clock time it shows,
        /// so writing it again in the same time zone gives the same text. Null when it isn't a
        /// date.
        /// </summary>
        public static ValueType ParseDate(string value)
        {
            DateTimeOffset date;
            if (!DateTimeOffset.TryParse(value.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out date))
            {
                return null;
            }
            return date.DateTime;
        }
    }
}
