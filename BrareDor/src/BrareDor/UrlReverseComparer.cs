/*
 * Swaps the operands so SiteMapItem objects sort by descending Url; the IComparer call forwards to
 * overridable Compare.
 */
using System;
namespace BrareDor
{
	internal class UrlReverseComparer : System.Collections.IComparer
	{
		int System.Collections.IComparer.Compare(object x, object y)
		{
			return this.Compare(x, y);
		}
		protected virtual int Compare(object x, object y)
		{
			return ((SiteMapItem)y).Url.CompareTo(((SiteMapItem)x).Url);
		}
	}
}
