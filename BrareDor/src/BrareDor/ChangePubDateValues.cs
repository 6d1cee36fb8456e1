/*
 * Sort orders for the news sitemap's item list. Each comparer casts both arguments to
 * SitemapItemNews and orders them by one field, and each field has an ascending class and a
 * reverse class. In every class the explicit IComparer.Compare forwards to a protected virtual
 * Compare that holds the logic. Most reverse classes repeat the field access with x and y
 * exchanged; only the publication-date pair shares code, by inheritance. SitemapNews registers the
 * classes in pairs, ascending then reverse, in its column order.
 */
using System;
using System.Collections;

namespace BrareDor
{
	#region PubDateComparer

	/// <summary>
	/// Ascending sort on the news publication date; an item with no date (null) sorts first.
	/// </summary>
	class PubDateComparer : IComparer
	{	
		/// <summary>
		/// The date is held boxed as a ValueType so that null can stand for no date, and it is
		/// unboxed to DateTime only after both null checks. For example, null against any date
		/// gives -1, two nulls give 0, and two dates give DateTime.CompareTo's sign.
		/// </summary>
		protected virtual int Compare(object x, object y)
		{
			ValueType first = ((SitemapItemNews)x).PublicationDate;
			ValueType second = ((SitemapItemNews)y).PublicationDate;

			if (first == null)
				return (second == null ? 0 : -1);
			if (second == null)
				return (1);
			return (((DateTime)first).CompareTo((DateTime)second));
		}

		#region IComparer Members

		/// <summary>
		/// This method is not virtual but calls the virtual Compare, so a subclass that overrides
		/// Compare, as PubDateReverseComparer does, changes the order without implementing
		/// IComparer again.
		/// </summary>
		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region PubDateReverseComparer

	class PubDateReverseComparer : PubDateComparer
	{
		/// <summary>
		/// Swapping the arguments reverses the whole order, nulls included. Compare(null, date)
		/// becomes base.Compare(date, null), which returns 1, so items without a date go last.
		/// </summary>
		protected override int Compare(object x, object y)
		{
			return (base.Compare(y, x));
		}
	}

	#endregion

	#region KeywordsComparer

	class KeywordsComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			// String.CompareTo compares with the current culture and is called on x's value, so
			// that value has to be non-null; a null on the right side counts as smaller.
			return (((SitemapItemNews)x).Keywords.CompareTo(((SitemapItemNews)y).Keywords));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region KeywordsReverseComparer

	class KeywordsReverseComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			// Here the method is called on y's value, so y's Keywords is the one that must be
			// non-null.
			return (((SitemapItemNews)y).Keywords.CompareTo(((SitemapItemNews)x).Keywords));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region PublicationLanguageComparer

	class PublicationLanguageComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			return (((SitemapItemNews)x).PublicationLanguage.CompareTo(((SitemapItemNews)y).PublicationLanguage));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region PublicationLanguageReverseComparer

	class PublicationLanguageReverseComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			return (((SitemapItemNews)y).PublicationLanguage.CompareTo(((SitemapItemNews)x).PublicationLanguage));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region PublicationNameComparer

	class PublicationNameComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			return (((SitemapItemNews)x).PublicationName.CompareTo(((SitemapItemNews)y).PublicationName));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region PublicationNameReverseComparer

	class PublicationNameReverseComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			return (((SitemapItemNews)y).PublicationName.CompareTo(((SitemapItemNews)x).PublicationName));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region NewsTitleComparer

	class NewsTitleComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			return (((SitemapItemNews)x).NewsTitle.CompareTo(((SitemapItemNews)y).NewsTitle));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region NewsTitleReverseComparer

	class NewsTitleReverseComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			return (((SitemapItemNews)y).NewsTitle.CompareTo(((SitemapItemNews)x).NewsTitle));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region GenresComparer

	class GenresComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			// Unlike the other string comparers, String.Compare accepts null on either side and
			// puts null before any string. Items whose Genres was copied as null from a null
			// project default therefore sort first instead of failing.
			return (String.Compare(((SitemapItemNews)x).Genres, ((SitemapItemNews)y).Genres));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region GenresReverseComparer

	class GenresReverseComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			// With the arguments swapped, null Genres values sort last.
			return (String.Compare(((SitemapItemNews)y).Genres, ((SitemapItemNews)x).Genres));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region StockTickersComparer

	class StockTickersComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			return (((SitemapItemNews)x).StockTickers.CompareTo(((SitemapItemNews)y).StockTickers));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region StockTickersReverseComparer

	class StockTickersReverseComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			return (((SitemapItemNews)y).StockTickers.CompareTo(((SitemapItemNews)x).StockTickers));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region AccessComparer

	class AccessComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			// Access is an int, and SitemapNews uses -1 (no access element on import), 0 and 1. An
			// ascending sort therefore puts the -1 items first.
			return (((SitemapItemNews)x).Access.CompareTo(((SitemapItemNews)y).Access));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion

	#region AccessReverseComparer

	class AccessReverseComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			// Swapped arguments put 1 first and -1 last.
			return (((SitemapItemNews)y).Access.CompareTo(((SitemapItemNews)x).Access));
		}

		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			return (Compare(x, y));
		}

		#endregion
	}

	#endregion
}
