/*
 * Sorts geo sitemap items by their numeric Format code in ascending order; the explicit interface
 * method forwards to the overridable Compare.
 */
using System;
using System.Collections;

namespace BrareDor
{
	internal class FormatComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			return ((SitemapItemGeo)x).Format.CompareTo(((SitemapItemGeo)y).Format);
		}
		
		#region Члены IComparer

		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}

		#endregion
	}
}
