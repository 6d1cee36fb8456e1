/*
 * Orders SiteMapItem objects by ascending Url using its CompareTo; the IComparer call forwards to
 * overridable Compare.
 */
using System;
namespace BrareDor
{
	internal class UrlComparer : System.Collections.IComparer
	{
		int System.Collections.IComparer.Compare(object x, object y)
		{
			return this.Compare(x, y);
		}
		protected virtual int Compare(object x, object y)
		{
			return ((SiteMapItem)x).Url.CompareTo(((SiteMapItem)y).Url);
		}
	}
}
