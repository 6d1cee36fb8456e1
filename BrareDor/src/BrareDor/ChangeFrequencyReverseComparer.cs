/*
 * Orders SiteMapItem objects by descending ChangeFrequency by swapping the operands; the IComparer
 * call forwards to the overridable Compare.
 */
using System;
namespace BrareDor
{
	internal class ChangeFrequencyReverseComparer : System.Collections.IComparer
	{
		int System.Collections.IComparer.Compare(object x, object y)
		{
			return this.Compare(x, y);
		}
		protected virtual int Compare(object x, object y)
		{
			return ((SiteMapItem)y).ChangeFrequency.CompareTo(((SiteMapItem)x).ChangeFrequency);
		}
	}
}
