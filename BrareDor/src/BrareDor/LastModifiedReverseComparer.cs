using System.Collections;
namespace BrareDor
{
	/// <summary>
	/// Operands are swapped, so entries sort by LastModified in descending order, undated last.
	/// </summary>
	internal partial class LastModifiedReverseComparer : System.Collections.IComparer
	{
		int System.Collections.IComparer.Compare(object x, object y)
		{
			return this.Compare(x, y);
		}
		protected virtual int Compare(object x, object y)
		{
			return Comparer.Default.Compare(((SiteMapItem)y).LastModified, ((SiteMapItem)x).LastModified);
		}
	}
}
