using System.Collections;
namespace BrareDor
{
	internal partial class LastModifiedReverseComparer : System.Collections.IComparer
	{
	}
}
