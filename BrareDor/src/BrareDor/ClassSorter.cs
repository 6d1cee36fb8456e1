/*
 * Provides pairs of non-generic IComparer classes that order SitemapItemVideo entries by one field
 * of the first element in each entry's VideoItemsList. In each pair, one class sorts ascending and
 * its Reverse twin sorts descending. Each class routes the explicit IComparer.Compare to a
 * protected virtual Compare, so a routine such as ArrayList.Sort or Array.Sort reaches an
 * overridable method that outside code cannot call directly. Every Compare casts both arguments to
 * SitemapItemVideo, so the sorted collection must hold only that type. An entry with an empty
 * VideoItemsList gets a default key: an empty string for text fields, -1 for numeric fields and
 * null for date fields. Reverse classes swap the operands rather than negating the result.
 */
using System;
using System.Collections;
using System.Collections.Generic; 
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;

using ES.Controls;

namespace BrareDor
{
    // uri stuff

    #region class PlayerLocComparer

    class PlayerLocComparer : IComparer
    {
        /// <summary>
        /// Sorts ascending by the VideoPlayerLoc of the first video item only, so later items in
        /// VideoItemsList never affect the order. For example, keys "b", "" and "a" come out as "",
        /// "a", "b". string.CompareTo uses the current culture, so the order of upper case, lower
        /// case and accented letters follows that culture's rules, not character codes.
        /// </summary>
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xLoc = null;
            string yLoc;

            xLoc = null;

            // An empty default gives an entry without video items a key that sorts before ordinary
            // non-empty text.
            xLoc = string.Empty;
            // The cast happens before the Count check, so a non-SitemapItemVideo argument throws
            // InvalidCastException and a null argument throws NullReferenceException instead of
            // being ordered.
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xLoc = ((SitemapItemVideo)x).VideoItemsList[0].VideoPlayerLoc;

            yLoc = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yLoc = ((SitemapItemVideo)y).VideoItemsList[0].VideoPlayerLoc;

            // A negative result puts x first; zero is a tie.
            return xLoc.CompareTo(yLoc);
        }

        /// <summary>
        /// Sort routines call through IComparer and end up in the protected virtual method. A
        /// derived class can override that method to change the key without touching this
        /// forwarding.
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }
    
    }

    #endregion class PlayerLocComparer

    #region PlayerLocReverseComparer

    /// <summary>
    /// Descending counterpart of PlayerLocComparer, with the same key and the same empty-string
    /// default.
    /// </summary>
    class PlayerLocReverseComparer : IComparer
    {
        /// <summary>
        /// The empty default is the smallest key, so once the operands are swapped, entries without
        /// video items sort last. For example, keys "a", "" and "b" sort to "b", "a", "".
        /// </summary>
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xLoc = null;
            string yLoc;

            xLoc = null;

            xLoc = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xLoc = ((SitemapItemVideo)x).VideoItemsList[0].VideoPlayerLoc;

            yLoc = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yLoc = ((SitemapItemVideo)y).VideoItemsList[0].VideoPlayerLoc;

            // Swapping the operands mirrors the ascending result exactly and keeps the sign right
            // for any int the comparison returns, which negating the result would not do for
            // int.MinValue.
            return yLoc.CompareTo(xLoc);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion PlayerLocReverseComparer

    // media uri

    #region class ContentLocComparer

    class ContentLocComparer : IComparer
    {
        /// <summary>
        /// Uses the same scheme as PlayerLocComparer, keyed on the VideoContentLoc of the first
        /// video item.
        /// </summary>
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xLoc = null;
            string yLoc;

            xLoc = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xLoc = ((SitemapItemVideo)x).VideoItemsList[0].VideoContentLoc;

            yLoc = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yLoc = ((SitemapItemVideo)y).VideoItemsList[0].VideoContentLoc;

            // Equal locations return 0, and the relative order of tied entries then depends on the
            // sort routine; Array.Sort and ArrayList.Sort do not keep input order for ties.
            return xLoc.CompareTo(yLoc);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion class ContentLocComparer

    #region ContentLocReverseComparer

    /// <summary>
    /// Descending by the VideoContentLoc of the first video item.
    /// </summary>
    class ContentLocReverseComparer : IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xLoc = null;
            string yLoc;

            xLoc = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xLoc = ((SitemapItemVideo)x).VideoItemsList[0].VideoContentLoc;

            yLoc = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yLoc = ((SitemapItemVideo)y).VideoItemsList[0].VideoContentLoc;

            // With the operands swapped, the greatest location comes first and entries with no
            // video items, keyed as empty, come last.
            return yLoc.CompareTo(xLoc);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion ContentLocReverseComparer

    #region class ThumbnailLocComparer

    /// <summary>
    /// Ascending by the VideoThumbnailLoc of the first video item, with an empty string for an
    /// entry with no items.
    /// </summary>
    class ThumbnailLocComparer : IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xLoc = null;
            string yLoc;

            xLoc = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xLoc = ((SitemapItemVideo)x).VideoItemsList[0].VideoThumbnailLoc;

            yLoc = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yLoc = ((SitemapItemVideo)y).VideoItemsList[0].VideoThumbnailLoc;

            // Uses the same culture-sensitive string comparison as the other text keys.
            return xLoc.CompareTo(yLoc);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion class ThumbnailLocComparer

    #region ThumbnailLocReverseComparer

    /// <summary>
    /// Descending by VideoThumbnailLoc.
    /// </summary>
    class ThumbnailLocReverseComparer : IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xLoc = null;
            string yLoc;

            xLoc = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xLoc = ((SitemapItemVideo)x).VideoItemsList[0].VideoThumbnailLoc;

            yLoc = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yLoc = ((SitemapItemVideo)y).VideoItemsList[0].VideoThumbnailLoc;

            // Reversed operands put entries without video items after all thumbnail keys.
            return yLoc.CompareTo(xLoc);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion ThumbnailLocReverseComparer

    // strings

    #region class TitleComparer

    class TitleComparer : IComparer
    {
        /// <summary>
        /// Sorts ascending by VideoTitle. The titles go through the culture-sensitive
        /// string.CompareTo, so "apple" and "Apple" are ordered by culture rules rather than by raw
        /// character value.
        /// </summary>
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xTitle = null;
            string yTitle;

            xTitle = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xTitle = ((SitemapItemVideo)x).VideoItemsList[0].VideoTitle;

            yTitle = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yTitle = ((SitemapItemVideo)y).VideoItemsList[0].VideoTitle;

            // Identical titles return 0 and may end up in either order.
            return xTitle.CompareTo(yTitle);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion class TitleComparer

    #region TitleReverseComparer

    /// <summary>
    /// Descending by the VideoTitle of the first video item.
    /// </summary>
    class TitleReverseComparer : IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xTitle = null;
            string yTitle;

            xTitle = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xTitle = ((SitemapItemVideo)x).VideoItemsList[0].VideoTitle;

            yTitle = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yTitle = ((SitemapItemVideo)y).VideoItemsList[0].VideoTitle;

            // Swapped operands give a descending order, for example "b", "a", "" for titles "a",
            // "", "b".
            return yTitle.CompareTo(xTitle);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion TitleReverseComparer

    #region class DescriptionComparer

    /// <summary>
    /// Ascending by the VideoDescription of the first video item, with an empty default for entries
    /// with no items.
    /// </summary>
    class DescriptionComparer : IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xDescription = null;
            string yDescription;

            xDescription = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xDescription = ((SitemapItemVideo)x).VideoItemsList[0].VideoDescription;

            yDescription = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yDescription = ((SitemapItemVideo)y).VideoItemsList[0].VideoDescription;

            // Long descriptions are compared character by character under the current culture
            // until the first difference.
            return xDescription.CompareTo(yDescription);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }
    
    }

    #endregion class DescriptionComparer

    #region DescriptionReverseComparer

    /// <summary>
    /// Descending by VideoDescription.
    /// </summary>
    class DescriptionReverseComparer : IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xDescription = null;
            string yDescription;

            xDescription = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xDescription = ((SitemapItemVideo)x).VideoItemsList[0].VideoDescription;

            yDescription = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yDescription = ((SitemapItemVideo)y).VideoItemsList[0].VideoDescription;

            // Reversed operands put entries with no video items, keyed as empty, last.
            return yDescription.CompareTo(xDescription);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion DescriptionReverseComparer

    // float

    #region class RatingComparer

    class RatingComparer : IComparer
    {
        /// <summary>
        /// Sorts on the float VideoRating and uses -1 for an entry with no video items. For
        /// example, ratings 4.5, none and 0.0 sort ascending to none (-1), 0.0, 4.5.
        /// </summary>
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            float xRating = -1;
            float yRating;

            // The -1 set on the declaration survives only when the list is empty; any real rating,
            // even a negative one, overwrites it.
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xRating = ((SitemapItemVideo)x).VideoItemsList[0].VideoRating;

            yRating = -1;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yRating = ((SitemapItemVideo)y).VideoItemsList[0].VideoRating;

            // float.CompareTo gives a total order and places NaN below every number, including the
            // -1 default.
            return xRating.CompareTo(yRating);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }
    
    }

    #endregion class RatingComparer

    #region RatingReverseComparer

    /// <summary>
    /// Descending by VideoRating.
    /// </summary>
    class RatingReverseComparer : IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            float xRating = -1;
            float yRating;

            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xRating = ((SitemapItemVideo)x).VideoItemsList[0].VideoRating;

            yRating = -1;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yRating = ((SitemapItemVideo)y).VideoItemsList[0].VideoRating;

            // With the operands swapped, entries without video items (-1) follow every rating of
            // zero or more, and a NaN rating comes last of all.
            return yRating.CompareTo(xRating);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion RatingReverseComparer

    // int

    #region class ViewCountComparer
            
    class ViewCountComparer : IComparer
    {
        /// <summary>
        /// Sorts on the int VideoViewCount with -1 for an entry without items, so such an entry
        /// ranks below a video with zero views. For example, counts 10, none and 0 sort ascending
        /// to none, 0, 10.
        /// </summary>
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            int xViewCount = -1;
            int yViewCount;

            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xViewCount = ((SitemapItemVideo)x).VideoItemsList[0].VideoViewCount;

            yViewCount = -1;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yViewCount = ((SitemapItemVideo)y).VideoItemsList[0].VideoViewCount;

            // int.CompareTo returns only -1, 0 or 1 and cannot overflow, unlike subtracting one
            // count from the other.
            return xViewCount.CompareTo(yViewCount);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }
    
    }

    #endregion class ViewCountComparer

    #region ViewCountReverseComparer

    /// <summary>
    /// Descending by VideoViewCount.
    /// </summary>
    class ViewCountReverseComparer : IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            int xViewCount = -1;
            int yViewCount;

            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xViewCount = ((SitemapItemVideo)x).VideoItemsList[0].VideoViewCount;

            yViewCount = -1;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yViewCount = ((SitemapItemVideo)y).VideoItemsList[0].VideoViewCount;

            // Descending order puts an entry with no items (-1) after a video with zero views.
            return yViewCount.CompareTo(xViewCount);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion ViewCountReverseComparer

    // datetime

    #region class PublicationDateComparer
	
	partial class PublicationDateComparer : IComparer
	{
		/// <summary>
		/// Orders entries by the PublicationDate of their first video; an entry with no videos or no
		/// date counts as no date, which comes first when ascending.
		/// </summary>
		protected virtual int Compare(object x, object y)
		{
			// The locals are typed ValueType, so the date is boxed. null means the entry has no
			// video items, and a Nullable field without a value also boxes to null.
			ValueType xDate = null;
			ValueType yDate = null;

			if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xDate = ((SitemapItemVideo)x).VideoItemsList[0].VideoPublicationDate;
			if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yDate = ((SitemapItemVideo)y).VideoItemsList[0].VideoPublicationDate;

			// Comparer.Default puts null before any non-null object and returns 0 when both are
			// null. For two boxed values, it uses the first value's IComparable.CompareTo.
			return Comparer.Default.Compare(xDate, yDate);
		}

		/// <summary>
		/// Forwards to the overridable method so a sort sees any override.
		/// </summary>
		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}
    }

    #endregion PublicationDateComparer

    #region PublicationDateReverseComparer
	
	partial class PublicationDateReverseComparer : IComparer
	{
		public PublicationDateReverseComparer() {}

		/// <summary>
		/// Orders entries by the PublicationDate of their first video, latest first; an entry with no videos or no
		/// date counts as no date, which comes first when ascending.
		/// </summary>
		protected virtual int Compare(object x, object y)
		{
			ValueType xDate = null;
			ValueType yDate = null;

			if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xDate = ((SitemapItemVideo)x).VideoItemsList[0].VideoPublicationDate;
			if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yDate = ((SitemapItemVideo)y).VideoItemsList[0].VideoPublicationDate;

			// Swapping the arguments makes null compare greater, so entries with no items or no
			// date sort after every dated entry.
			return Comparer.Default.Compare(yDate, xDate);
		}

		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}
    }

    #endregion PublicationDateReverseComparer
	
	// string

    #region class TagComparer

    class TagComparer : IComparer
    {
        /// <summary>
        /// Ascending by the VideoTag of the first video item, with an empty string for an entry
        /// with no items.
        /// </summary>
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xTag = null;
            string yTag;

            xTag = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xTag = ((SitemapItemVideo)x).VideoItemsList[0].VideoTag;

        
            yTag = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yTag = ((SitemapItemVideo)y).VideoItemsList[0].VideoTag;

            // Uses a culture-sensitive comparison of tag text; equal tags return 0.
            return xTag.CompareTo(yTag);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }
    
    }

    #endregion class TagComparer

    #region TagReverseComparer

    /// <summary>
    /// Descending by VideoTag. The locals named xCategory and yCategory hold VideoTag values here.
    /// </summary>
    class TagReverseComparer : IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xCategory = null;
            string yCategory;

            xCategory = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xCategory = ((SitemapItemVideo)x).VideoItemsList[0].VideoTag;

            yCategory = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yCategory = ((SitemapItemVideo)y).VideoItemsList[0].VideoTag;

            // Reversed operands put entries without video items, keyed as empty, last.
            return yCategory.CompareTo(xCategory);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion TagReverseComparer

    #region class CategoryComparer

    /// <summary>
    /// Ascending by the VideoCategory of the first video item, with an empty default for an entry
    /// with no items.
    /// </summary>
    class CategoryComparer : IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xCategory = null;
            string yCategory;

            xCategory = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xCategory = ((SitemapItemVideo)x).VideoItemsList[0].VideoCategory;

            yCategory = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yCategory = ((SitemapItemVideo)y).VideoItemsList[0].VideoCategory;

            // Categories are ordered by current-culture string rules.
            return xCategory.CompareTo(yCategory);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion class CategoryComparer

    #region CategoryReverseComparer

    /// <summary>
    /// Descending by VideoCategory.
    /// </summary>
    class CategoryReverseComparer : IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            string xCategory = null;
            string yCategory;

            xCategory = string.Empty;
            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xCategory = ((SitemapItemVideo)x).VideoItemsList[0].VideoCategory;

            yCategory = string.Empty;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yCategory = ((SitemapItemVideo)y).VideoItemsList[0].VideoCategory;

            // Swapping the operands mirrors CategoryComparer exactly.
            return yCategory.CompareTo(xCategory);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion CategoryReverseComparer

    // int

    #region class FamilyFriendlyComparer
    
    class FamilyFriendlyComparer : IComparer
    {
        /// <summary>
        /// Sorts on the int VideoFamilyFriendly with -1 for an entry without items. For example,
        /// values 1, none and 0 sort ascending to none, 0, 1.
        /// </summary>
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            int xFamilyFriendly = -1;
            int yFamilyFriendly;

            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xFamilyFriendly = ((SitemapItemVideo)x).VideoItemsList[0].VideoFamilyFriendly;

            yFamilyFriendly = -1;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yFamilyFriendly = ((SitemapItemVideo)y).VideoItemsList[0].VideoFamilyFriendly;

            // int.CompareTo gives -1, 0 or 1 with no overflow.
            return xFamilyFriendly.CompareTo(yFamilyFriendly);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }
    
    }

    #endregion class FamilyFriendlyComparer

    #region FamilyFriendlyReverseComparer

    /// <summary>
    /// Descending by VideoFamilyFriendly.
    /// </summary>
    class FamilyFriendlyReverseComparer : IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            int xFamilyFriendly = -1;
            int yFamilyFriendly;

            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xFamilyFriendly = ((SitemapItemVideo)x).VideoItemsList[0].VideoFamilyFriendly;

            yFamilyFriendly = -1;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yFamilyFriendly = ((SitemapItemVideo)y).VideoItemsList[0].VideoFamilyFriendly;

            // With the operands swapped, an entry with no items (-1) sorts after any value of zero
            // or more.
            return yFamilyFriendly.CompareTo(xFamilyFriendly);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion FamilyFriendlyReverseComparer
	
    #region class DurationComparer
    
    /// <summary>
    /// Ascending by the int VideoDuration of the first video item.
    /// </summary>
    class DurationComparer : IComparer
    {
        /// <summary>
        /// With -1 as the key for an empty list, an entry without items comes before a video of
        /// duration 0.
        /// </summary>
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            int xVideoDuration = -1;
            int yVideoDuration;

            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xVideoDuration = ((SitemapItemVideo)x).VideoItemsList[0].VideoDuration;

            yVideoDuration = -1;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yVideoDuration = ((SitemapItemVideo)y).VideoItemsList[0].VideoDuration;

            // Compares with int.CompareTo rather than subtraction, so large durations cannot
            // overflow the result.
            return xVideoDuration.CompareTo(yVideoDuration);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }
    
    }

    #endregion class DurationComparer

    #region DurationReverseComparer

    /// <summary>
    /// Descending by VideoDuration.
    /// </summary>
    class DurationReverseComparer : IComparer
    {
        protected virtual int Compare(object x, object y)
        {
            // Make a raw comparison of two Objects.

            int xVideoDuration = -1;
            int yVideoDuration;

            if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xVideoDuration = ((SitemapItemVideo)x).VideoItemsList[0].VideoDuration;

            yVideoDuration = -1;
            if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yVideoDuration = ((SitemapItemVideo)y).VideoItemsList[0].VideoDuration;

            // Reversed operands put entries without video items after all durations of zero or
            // more.
            return yVideoDuration.CompareTo(xVideoDuration);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x, y);
        }

    }

    #endregion DurationReverseComparer

    // DateTime

    #region class ExpirationDateComparer
	
	partial class ExpirationDateComparer : IComparer
	{
		/// <summary>
		/// Orders entries by the ExpirationDate of their first video; an entry with no videos or no
		/// date counts as no date, which comes first when ascending.
		/// </summary>
		protected virtual int Compare(object x, object y)
		{
			// The field is boxed into ValueType, and null means the entry has no video items or no
			// expiration value.
			ValueType xDate = null;
			ValueType yDate = null;

			if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xDate = ((SitemapItemVideo)x).VideoItemsList[0].VideoExpirationDate;
			if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yDate = ((SitemapItemVideo)y).VideoItemsList[0].VideoExpirationDate;

			// Comparer.Default orders null before any boxed date and treats two nulls as equal.
			return Comparer.Default.Compare(xDate, yDate);
		}

		/// <summary>
		/// Forwards to the overridable method.
		/// </summary>
		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}
    }

    #endregion ExpirationDateComparer

    #region ExpirationDateReverseComparer
	
	partial class ExpirationDateReverseComparer : IComparer
	{
		/// <summary>
		/// Orders entries by the ExpirationDate of their first video, latest first; an entry with no videos or no
		/// date counts as no date, which comes first when ascending.
		/// </summary>
		protected virtual int Compare(object x, object y)
		{
			// Uses the same boxing as ExpirationDateComparer, where null means no items or no
			// date.
			ValueType xDate = null;
			ValueType yDate = null;

			if (((SitemapItemVideo)x).VideoItemsList.Count != 0) xDate = ((SitemapItemVideo)x).VideoItemsList[0].VideoExpirationDate;
			if (((SitemapItemVideo)y).VideoItemsList.Count != 0) yDate = ((SitemapItemVideo)y).VideoItemsList[0].VideoExpirationDate;

			// Swapping the arguments makes null entries sort after every dated entry.
			return Comparer.Default.Compare(yDate, xDate);
		}

		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}
    }

    #endregion ExpirationDateReverseComparer

}
