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
                case "news:publication_date":
                    ValueType publicationDate = ParseDate(value);
                    if (publicationDate == null)
                    {
                        return false;
                    }
                    ((SitemapItemNews)item).PublicationDate = publicationDate;
                    return true;
                case "codesearch:filetype":
                    int fileType = FindXmlKey(SitemapItemCodeSearch.CodeFileTypeClass, value);
                    if (fileType == -1)
                    {
                        return false;
                    }
                    ((SitemapItemCodeSearch)item).FileType = fileType;
                    return true;
                case "codesearch:license":
                    int license = FindXmlKey(SitemapItemCodeSearch.CodeLicenseClass, value);
                    if (license == -1)
                    {
                        return false;
                    }
                    ((SitemapItemCodeSearch)item).License = license;
                    return true;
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
                case "video:rating":
                    float rating;
                    if (!Single.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out rating))
                    {
                        return false;
                    }
                    SitemapItemVideo.GetVideoItemFromList(item).VideoRating = rating;
                    return true;
                case "video:view_count":
                    int viewCount;
                    if (!Int32.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out viewCount))
                    {
                        return false;
                    }
                    SitemapItemVideo.GetVideoItemFromList(item).VideoViewCount = viewCount;
                    return true;
                case "video:publication_date":
                    ValueType videoDate = ParseDate(value);
                    if (videoDate == null)
                    {
                        return false;
                    }
                    SitemapItemVideo.GetVideoItemFromList(item).VideoPublicationDate = videoDate;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The key whose XML text is the given text (trimmed, any case); -1 when none is.
        /// </summary>
        static int FindXmlKey(StaticDictionary dictionary, string value)
        {
            string xmlText = value.Trim().ToLowerInvariant();
            foreach (System.Collections.Generic.KeyValuePair<int, string> pair in dictionary.XmlDic)
            {
                if (pair.Value == xmlText)
                {
                    return pair.Key;
                }
            }
            return -1;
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
