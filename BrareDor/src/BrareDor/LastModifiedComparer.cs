using System.Collections;
namespace BrareDor
{
	/// <summary>
	/// Sorts SiteMapItem entries by LastModified, ascending; items with no date come first.
	/// </summary>
	internal partial class LastModifiedComparer : System.Collections.IComparer
	{
		int System.Collections.IComparer.Compare(object x, object y)
		{
			return this.Compare(x, y);
		}
		protected virtual int Compare(object x, object y)
		{
			return Comparer.Default.Compare(((SiteMapItem)x).LastModified, ((SiteMapItem)y).LastModified);
		}
	}
}
