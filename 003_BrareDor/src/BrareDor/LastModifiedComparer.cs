using System.Collections;
namespace BrareDor
{
	internal partial class LastModifiedComparer : System.Collections.IComparer
	{
	}
}
