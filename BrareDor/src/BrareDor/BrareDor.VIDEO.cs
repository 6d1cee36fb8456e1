/*
 * Provides sort orders over SitemapItemVideo objects and the setters that write sitemap tag text
 * into a video entry. Each comparer casts both arguments to SitemapItemVideo and compares either
 * the size of VideoItemsList or one field of its first entry; each Reverse twin swaps the operands
 * to give descending order. Each setter passes its tag or attribute name to the TagValueSeter
 * base. SetValue finds the target entry through SitemapItemVideo.GetVideoItemFromList, then stores
 * the text, falls back to a default held by the current SitemapVideo, or returns false when the
 * text does not parse.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace BrareDor
{
    /// <summary>
    /// Sorts ascending by how many video entries an item holds, so an item with 2 entries comes
    /// before one with 5. Any argument that is not a SitemapItemVideo fails at the cast with
    /// InvalidCastException.
    /// </summary>
    internal class VideoQuantityComparer : System.Collections.IComparer
    {
        /// <summary>
        /// Protected and virtual so a subclass can change the key. Callers reach it only through
        /// the explicit IComparer method below.
        /// </summary>
        protected virtual int Compare(object x, object y)
        {
            return ((SitemapItemVideo) x).VideoItemsList.Count.CompareTo(((SitemapItemVideo) y).VideoItemsList.Count);
        }

        /// <summary>
        /// The explicit interface method is what Sort and similar callers invoke. Forwarding to the
        /// virtual Compare lets an override take effect.
        /// </summary>
        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// Descending count order. It passes y before x instead of negating the result, so an item with
    /// 5 entries precedes one with 2.
    /// </summary>
    internal class VideoQuantityReverseComparer : System.Collections.IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            return ((SitemapItemVideo) y).VideoItemsList.Count.CompareTo(((SitemapItemVideo) x).VideoItemsList.Count);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// Orders items by the VideoRestriction text of the first video entry only. Later entries never
    /// affect the order.
    /// </summary>
    internal class RestrictionComparer : System.Collections.IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            string xRestriction = null;
            string yRestriction = null;

            xRestriction = string.Empty;
            // An item with no entries keeps string.Empty as its key, so it sorts before every item
            // with a non-empty restriction.
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0)
                xRestriction = ((SitemapItemVideo)x).VideoItemsList[0].VideoRestriction;
            yRestriction = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0)
                yRestriction = ((SitemapItemVideo)y).VideoItemsList[0].VideoRestriction;
            // String.CompareTo is culture-sensitive, so the order can differ with the current
            // culture. Equal texts return 0.
            return xRestriction.CompareTo(yRestriction);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// Same key as RestrictionComparer with the operands swapped, so items with no entries, keyed
    /// as string.Empty, end up last.
    /// </summary>
    internal class RestrictionReverseComparer : System.Collections.IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            string xRestriction = null;
            string yRestriction = null;

            xRestriction = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0)
                xRestriction = ((SitemapItemVideo)x).VideoItemsList[0].VideoRestriction;
            yRestriction = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0)
                yRestriction = ((SitemapItemVideo)y).VideoItemsList[0].VideoRestriction;
            return yRestriction.CompareTo(xRestriction);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// Compares VideoPrice as text, not as a number. "10" sorts before "9" because '1' orders
    /// before '9'.
    /// </summary>
    internal class PriceComparer : System.Collections.IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            string xRestriction = null;
            string yRestriction = null;

            xRestriction = string.Empty;
            // An empty entry list yields string.Empty, which sorts ahead of any price text.
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0)
                xRestriction = ((SitemapItemVideo)x).VideoItemsList[0].VideoPrice;
            yRestriction = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0)
                yRestriction = ((SitemapItemVideo)y).VideoItemsList[0].VideoPrice;
            return xRestriction.CompareTo(yRestriction);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// Descending text order of the first entry's VideoPrice. With the same text comparison, "9"
    /// now precedes "10".
    /// </summary>
    internal class PriceReverseComparer : System.Collections.IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            string xRestriction = null;
            string yRestriction = null;

            xRestriction = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0)
                xRestriction = ((SitemapItemVideo)x).VideoItemsList[0].VideoPrice;
            yRestriction = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0)
                yRestriction = ((SitemapItemVideo)y).VideoItemsList[0].VideoPrice;
            return yRestriction.CompareTo(xRestriction);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// Ascending text order of the first entry's VideoGalleryLoc. Items with no entries use
    /// string.Empty and come first.
    /// </summary>
    internal class GalleryLocComparer : System.Collections.IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            string xRestriction = null;
            string yRestriction = null;

            xRestriction = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0)
                xRestriction = ((SitemapItemVideo)x).VideoItemsList[0].VideoGalleryLoc;
            yRestriction = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0)
                yRestriction = ((SitemapItemVideo)y).VideoItemsList[0].VideoGalleryLoc;
            return xRestriction.CompareTo(yRestriction);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// Descending VideoGalleryLoc order, made by swapping operands. Items with no entries come
    /// last.
    /// </summary>
    internal class GalleryLocReverseComparer : System.Collections.IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            string xRestriction = null;
            string yRestriction = null;

            xRestriction = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0)
                xRestriction = ((SitemapItemVideo)x).VideoItemsList[0].VideoGalleryLoc;
            yRestriction = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0)
                yRestriction = ((SitemapItemVideo)y).VideoItemsList[0].VideoGalleryLoc;
            return yRestriction.CompareTo(xRestriction);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// Ascending text order of the first entry's VideoUploader. An empty list counts as
    /// string.Empty.
    /// </summary>
    internal class UploaderComparer : System.Collections.IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            string xRestriction = null;
            string yRestriction = null;

            xRestriction = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0)
                xRestriction = ((SitemapItemVideo)x).VideoItemsList[0].VideoUploader;
            yRestriction = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0)
                yRestriction = ((SitemapItemVideo)y).VideoItemsList[0].VideoUploader;
            return xRestriction.CompareTo(yRestriction);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// Descending VideoUploader order. Items without entries fall to the end.
    /// </summary>
    internal class UploaderReverseComparer : System.Collections.IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            string xRestriction = null;
            string yRestriction = null;

            xRestriction = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0)
                xRestriction = ((SitemapItemVideo)x).VideoItemsList[0].VideoUploader;
            yRestriction = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0)
                yRestriction = ((SitemapItemVideo)y).VideoItemsList[0].VideoUploader;
            return yRestriction.CompareTo(xRestriction);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// Ascending text order of the first entry's VideoContentSegmentLoc. An item with no entries is
    /// keyed as string.Empty.
    /// </summary>
    internal class ContentSegmentLocComparer : System.Collections.IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            string xRestriction = null;
            string yRestriction = null;

            xRestriction = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0)
                xRestriction = ((SitemapItemVideo)x).VideoItemsList[0].VideoContentSegmentLoc;
            yRestriction = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0)
                yRestriction = ((SitemapItemVideo)y).VideoItemsList[0].VideoContentSegmentLoc;
            return xRestriction.CompareTo(yRestriction);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// Descending VideoContentSegmentLoc order. The operands are swapped relative to
    /// ContentSegmentLocComparer.
    /// </summary>
    internal class ContentSegmentLocReverseComparer : System.Collections.IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            string xRestriction = null;
            string yRestriction = null;

            xRestriction = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0)
                xRestriction = ((SitemapItemVideo)x).VideoItemsList[0].VideoContentSegmentLoc;
            yRestriction = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0)
                yRestriction = ((SitemapItemVideo)y).VideoItemsList[0].VideoContentSegmentLoc;
            return yRestriction.CompareTo(xRestriction);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// Integer comparison of the first entry's VideoRequiresSubscription.
    /// </summary>
    internal class RequiresSubscriptionComparer : System.Collections.IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // -1 stands in for an item with no entries, so such items sort before any item whose
            // value is 0 or more.
            int xRestriction = -1;
            int yRestriction = -1;

            if (((SitemapItemVideo)x).VideoItemsList.Count != 0)
                xRestriction = ((SitemapItemVideo)x).VideoItemsList[0].VideoRequiresSubscription;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0)
                yRestriction = ((SitemapItemVideo)y).VideoItemsList[0].VideoRequiresSubscription;
            return xRestriction.CompareTo(yRestriction);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// Reverse of RequiresSubscriptionComparer. The -1 default for empty lists now places those
    /// items last among non-negative values.
    /// </summary>
    internal class RequiresSubscriptionReverseComparer : System.Collections.IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            int xRestriction = -1;
            int yRestriction = -1;

            if (((SitemapItemVideo)x).VideoItemsList.Count != 0)
                xRestriction = ((SitemapItemVideo)x).VideoItemsList[0].VideoRequiresSubscription;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0)
                yRestriction = ((SitemapItemVideo)y).VideoItemsList[0].VideoRequiresSubscription;
            return yRestriction.CompareTo(xRestriction);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            return this.Compare(x, y);
        }
    }

    /// <summary>
    /// A MenuBuilder whose BuildMenu adds nothing, so the context menu strip and list view stay
    /// exactly as passed in.
    /// </summary>
    internal class EmptyVideoMenuBuilder : MenuBuilder
    {
        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
        }
    }

    /// <summary>
    /// Writes video:content_loc. There is no default to fall back on: a null or empty value leaves
    /// the existing VideoContentLoc unchanged, yet SetValue still reports success.
    /// </summary>
    internal class VideoContentLocValueSeter : TagValueSeter
    {
        public VideoContentLocValueSeter() : base("video:content_loc")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            // IsNullOrEmpty treats null and "" alike. Whitespace such as " " counts as a value and
            // is stored unchanged.
            if (!string.IsNullOrEmpty(value)) SitemapItemVideo.GetVideoItemFromList(item).VideoContentLoc = value;
            return true;
        }
    }

    /// <summary>
    /// Writes video:player_loc. When the text is null or empty, the entry takes the PlayerLoc held
    /// by the current sitemap.
    /// </summary>
    internal class VideoPlayerLocValueSeter : TagValueSeter
    {
        public VideoPlayerLocValueSeter() : base("video:player_loc")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                SitemapItemVideo.GetVideoItemFromList(item).VideoPlayerLoc = value;
            }
            else
            {
                // SiteMap.This must be a SitemapVideo here, otherwise the cast throws
                // InvalidCastException.
                SitemapItemVideo.GetVideoItemFromList(item).VideoPlayerLoc = ((SitemapVideo)SiteMap.This).PlayerLoc;
            }
            return true;
        }
    }

    /// <summary>
    /// Writes video:thumbnail_loc. Empty input falls back to the current SitemapVideo's
    /// ThumbnailLoc.
    /// </summary>
    internal class VideoThumbnailLocValueSeter : TagValueSeter
    {
        public VideoThumbnailLocValueSeter() : base("video:thumbnail_loc")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                SitemapItemVideo.GetVideoItemFromList(item).VideoThumbnailLoc = value;
            }
            else
            {
                SitemapItemVideo.GetVideoItemFromList(item).VideoThumbnailLoc =
                    ((SitemapVideo)SiteMap.This).ThumbnailLoc;
            }
            return true;
        }
    }

    /// <summary>
    /// Writes video:title. Null or empty text takes the sitemap-wide Title instead, and SetValue
    /// always returns true.
    /// </summary>
    internal class VideoTitleValueSeter : TagValueSeter
    {
        public VideoTitleValueSeter() : base("video:title")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                SitemapItemVideo.GetVideoItemFromList(item).VideoTitle = value;
            }
            else
            {
                SitemapItemVideo.GetVideoItemFromList(item).VideoTitle = ((SitemapVideo)SiteMap.This).Title;
            }
            return true;
        }
    }

    /// <summary>
    /// Writes video:description. Empty input falls back to the current SitemapVideo's Description.
    /// </summary>
    internal class VideoDescriptionValueSeter : TagValueSeter
    {
        public VideoDescriptionValueSeter() : base("video:description")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                SitemapItemVideo.GetVideoItemFromList(item).VideoDescription = value;
            }
            else
            {
                SitemapItemVideo.GetVideoItemFromList(item).VideoDescription =
                    ((SitemapVideo)SiteMap.This).Description;
            }
            return true;
        }
    }

    /// <summary>
    /// Only binds the tag name, and SetValue is inherited from TagValueSeter as is. The same holds
    /// for the view count and publication date setters below.
    /// </summary>
    internal class VideoRatingValueSeter : TagValueSeter
    {
        public VideoRatingValueSeter() : base("video:rating")
        {
        }
    }

    internal class VideoViewCountValueSeter : TagValueSeter
    {
        public VideoViewCountValueSeter() : base("video:view_count")
        {
        }
    }

    internal class VideoPublicationDateValueSeter : TagValueSeter
    {
        public VideoPublicationDateValueSeter() : base("video:publication_date")
        {
        }
    }

    /// <summary>
    /// Writes video:tag. Null or empty text is replaced by the current SitemapVideo's Tag.
    /// </summary>
    internal class VideoTagValueSeter : TagValueSeter
    {
        public VideoTagValueSeter() : base("video:tag")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                SitemapItemVideo.GetVideoItemFromList(item).VideoTag = value;
            }
            else
            {
                SitemapItemVideo.GetVideoItemFromList(item).VideoTag = ((SitemapVideo)SiteMap.This).Tag;
            }
            return true;
        }
    }

    /// <summary>
    /// Writes video:category. Empty input falls back to the sitemap-wide Category.
    /// </summary>
    internal class VideoCategoryValueSeter : TagValueSeter
    {
        public VideoCategoryValueSeter() : base("video:category")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                SitemapItemVideo.GetVideoItemFromList(item).VideoCategory = value;
            }
            else
            {
                SitemapItemVideo.GetVideoItemFromList(item).VideoCategory = ((SitemapVideo)SiteMap.This).Category;
            }
            return true;
        }
    }

    /// <summary>
    /// Handles allow_embed, the attribute of video:player_loc that SitemapVideo.PostBuildItem
    /// hands on: "yes" or "no"; anything else is refused and the value kept.
    /// </summary>
    internal class VideoAllowEmbedValueSeter : TagValueSeter
    {
        /// <summary>
        /// The name carries no "video:" prefix, matching a bare attribute name rather than a tag.
        /// </summary>
        public VideoAllowEmbedValueSeter() : base("allow_embed")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            // "yes" parses to 0 and "no" to 1. Any other text, such as "maybe", gives -1.
            int yesNo = ParseYesNo(value);
            if (yesNo == -1)
            {
                // Returning false leaves VideoAllowEmbed at whatever it held before.
                return false;
            }
            // Converts the 0/1 code to a bool: "yes" becomes true and "no" becomes false.
            SitemapItemVideo.GetVideoItemFromList(item).VideoAllowEmbed = yesNo == 0;
            return true;
        }

        /// <summary>
        /// 0 for "yes", 1 for "no" (the video flags' encoding), -1 for anything else.
        /// </summary>
        public static int ParseYesNo(string value)
        {
            // Trimming and lower-casing make " Yes " match "yes". ToLower follows the current
            // culture.
            switch (value.Trim().ToLower())
            {
                case "yes":
                    return 0;
                case "no":
                    return 1;
            }
            return -1;
        }
    }

    /// <summary>
    /// Handles the video:family_friendly tag: "yes" is stored as 0 and "no" as 1.
    /// </summary>
    internal class VideoFamilyFriendlyValueSeter : TagValueSeter
    {
        public VideoFamilyFriendlyValueSeter() : base("video:family_friendly")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            // Reuses the allow_embed parser, so both flags accept exactly the same spellings.
            int yesNo = VideoAllowEmbedValueSeter.ParseYesNo(value);
            if (yesNo == -1)
            {
                // On unknown text the previous VideoFamilyFriendly value is kept.
                return false;
            }
            // Unlike allow_embed, the raw code is stored, so "no" leaves 1 in VideoFamilyFriendly.
            SitemapItemVideo.GetVideoItemFromList(item).VideoFamilyFriendly = yesNo;
            return true;
        }
    }

    /// <summary>
    /// Handles the video:duration tag, whole seconds.
    /// </summary>
    internal class VideoDurationValueSeter : TagValueSeter
    {
        public VideoDurationValueSeter() : base("video:duration")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            int duration;
            // Invariant culture keeps parsing independent of the current culture.
            // NumberStyles.Integer still accepts a sign, so "-5" stores -5. "12.5" and
            // "99999999999", which is above Int32.MaxValue, fail and return false.
            if (!Int32.TryParse(value.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out duration))
            {
                // A rejected value leaves VideoDuration untouched.
                return false;
            }
            SitemapItemVideo.GetVideoItemFromList(item).VideoDuration = duration;
            return true;
        }
    }

    /// <summary>
    /// Handles the video:expiration_date tag, a W3C date.
    /// </summary>
    internal class VideoExpirationDateValueSeter : TagValueSeter
    {
        public VideoExpirationDateValueSeter() : base("video:expiration_date")
        {
        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            // ParseDate is inherited from TagValueSeter. A null result is the only signal of
            // rejection this method checks.
            ValueType date = ParseDate(value);
            if (date == null)
            {
                // Unparseable text keeps the previous VideoExpirationDate.
                return false;
            }
            // The date is stored as the boxed ValueType returned by ParseDate, without conversion.
            SitemapItemVideo.GetVideoItemFromList(item).VideoExpirationDate = date;
            return true;
        }
    }
}
