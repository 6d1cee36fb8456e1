/*
 * Orders SiteMapItem objects by ascending Priority; the explicit IComparer call forwards to the
 * overridable Compare.
 */
using System;
namespace BrareDor
{
	internal class PriorityComparer : System.Collections.IComparer
	{
		int System.Collections.IComparer.Compare(object x, object y)
		{
			return this.Compare(x, y);
		}
		protected virtual int Compare(object x, object y)
		{
			return ((SiteMapItem)x).Priority.CompareTo(((SiteMapItem)y).Priority);
		}
	}
}
