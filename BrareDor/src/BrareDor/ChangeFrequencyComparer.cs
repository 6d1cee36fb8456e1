/*
 * Orders SiteMapItem objects by ascending ChangeFrequency; the explicit IComparer call forwards to
 * the overridable Compare.
 */
using System;
namespace BrareDor
{
	internal class ChangeFrequencyComparer : System.Collections.IComparer
	{
		int System.Collections.IComparer.Compare(object x, object y)
		{
			return this.Compare(x, y);
		}
		protected virtual int Compare(object x, object y)
		{
			return ((SiteMapItem)x).ChangeFrequency.CompareTo(((SiteMapItem)y).ChangeFrequency);
		}
	}
}
