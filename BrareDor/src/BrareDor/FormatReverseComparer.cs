/*
 * Sorts geo sitemap items by Format in descending order by swapping the operands; the interface
 * method forwards to Compare.
 */
using System;
using System.Collections;

namespace BrareDor
{
	internal class FormatReverseComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			return ((SitemapItemGeo)y).Format.CompareTo(((SitemapItemGeo)x).Format);
		}

		#region Члены IComparer

		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}

		#endregion
	}
}
