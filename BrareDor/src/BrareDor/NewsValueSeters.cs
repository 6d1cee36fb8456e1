/*
 * Fills the news fields of a sitemap item from tag text, with one small class per tag that passes
 * its tag name to the TagValueSeter base constructor. Most overrides copy a non-empty value into
 * the matching SitemapItemNews property. On a null or empty value they copy the same property from
 * SiteMap.This, which must then be a SitemapNews. The access tag is turned into a number instead,
 * and the publication date tag uses the inherited SetValue. Each override shown returns true. The
 * item must be a SitemapItemNews, or the as-cast yields null and the assignment throws.
 */
using System;
using System.Data.SqlClient;

namespace BrareDor
{
    internal class NewsNameValueSeter : TagValueSeter
    {
        public NewsNameValueSeter()
            : base("news:name")
        {            
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            // A null or empty value falls back to the publication name held on the SiteMap.This
            // instance, so every item carries a name.
            if (!string.IsNullOrEmpty(value))
            {
                (item as SitemapItemNews).PublicationName = value;
            }
            else
            {
                (item as SitemapItemNews).PublicationName = (SiteMap.This as SitemapNews).PublicationName;
            }
            // True is returned on both branches, whatever the input.
            return true;
        }
    }

    internal class LanguageValueSeter : TagValueSeter
    {
        public LanguageValueSeter()
            : base("news:language")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            // Same fallback rule as the name tag, applied to the language.
            if (!string.IsNullOrEmpty(value))
            {
                (item as SitemapItemNews).PublicationLanguage = value;
            }
            else
            {
                (item as SitemapItemNews).PublicationLanguage = (SiteMap.This as SitemapNews).PublicationLanguage;
            }
            return true;
        }
    }

    internal class GenresValueSeter : TagValueSeter
    {
        public GenresValueSeter()
            : base("news:genres")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            // Genres are stored as one string without splitting or checking.
            if (!string.IsNullOrEmpty(value))
            {
                (item as SitemapItemNews).Genres = value;
            }
            else
            {
                (item as SitemapItemNews).Genres = (SiteMap.This as SitemapNews).Genres;
            }
            return true;
        }
    }

    internal class AccessValueSeter : TagValueSeter
    {
        public AccessValueSeter()
            : base("news:access")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            SitemapItemNews tem = item as SitemapItemNews;
            if (!string.IsNullOrEmpty(value))
            {
                // The match ignores case, so "Subscription" and "SUBSCRIPTION" both give 0,
                // "Registration" gives 1, and any other text such as "free" gives -1.
                if (value.ToLower() == "subscription")
                {
                    tem.Access = 0;
                }
                else if (value.ToLower() == "registration")
                {
                    tem.Access = 1;
                }
                else
                {
                    tem.Access = -1;
                }
            }
            else
            {
                // Unlike the other tags, an empty value does not fall back to a SiteMap.This
                // default but gives -1, the same code as unrecognised text.
                tem.Access = -1;
            }
            return true;
        }
    }

    internal class NewsTitleValueSeter : TagValueSeter
    {
        public NewsTitleValueSeter()
            : base("news:title")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                (item as SitemapItemNews).NewsTitle = value;
            }
            else
            {
                (item as SitemapItemNews).NewsTitle = (SiteMap.This as SitemapNews).NewsTitle;
            }
            return true;
        }
    }

    /// <summary>
    /// With no override here, values for this tag go through the base class SetValue.
    /// </summary>
    internal class PubDateValueSeter : TagValueSeter
    {
        public PubDateValueSeter()
            : base("news:publication_date")
        { 
        
        }
    }

    internal class StockTickersValueSeter : TagValueSeter
    {
        public StockTickersValueSeter()
            : base("news:stock_tickers")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            // Tickers are stored as the raw string, with the SiteMap.This value used when empty.
            if (!string.IsNullOrEmpty(value))
            {
                (item as SitemapItemNews).StockTickers = value;
            }
            else
            {
                (item as SitemapItemNews).StockTickers = (SiteMap.This as SitemapNews).StockTickers;
            }
            return true;
        }
    }

    internal class KeywordsValueSeter : TagValueSeter
    {
        public KeywordsValueSeter()
            : base("news:keywords")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            // Keywords follow the same copy-or-default rule as the other text tags.
            if (!string.IsNullOrEmpty(value))
            {
                (item as SitemapItemNews).Keywords = value;
            }
            else
            {
                (item as SitemapItemNews).Keywords = (SiteMap.This as SitemapNews).Keywords;
            }
            return true;
        }
    }
}
