using System;
using System.Collections;

/// <summary>
/// Класс, инкапсулирующий в себе метод обратного сравнения объектов типа SitemapItemImage
/// по их первому ImageLoc
/// </summary>

namespace BrareDor
{
	/// <summary>
	/// Класс, инкапсулирующий метод обратного сравнения объектов типа SitemapItemImage
	/// по их первому ImageLoc
	/// </summary>
	internal class ImageLocReverseComparer : IComparer
	{
		#region Private Methodes

		/// <summary>
		/// Обратно сравнивает по ImageLoc объекты типа SitemapItemImage
		/// </summary>
		/// <param name="x">Первый объект</param>
		/// <param name="y">Второй объект</param>
		/// <returns>Тип сравнения</returns>
		protected virtual int Compare(Object x, Object y)
		{
			// An image with no ImageLoc entries counts as the empty string, so in this descending
			// order it comes last.
			string primaryString = null;
			primaryString = null;
            primaryString = string.Empty;
            if (((SitemapItemImage)x).ImageLoc.Count != 0)
            {
                primaryString = ((SitemapItemImage) x).ImageLoc[0];
            }


		    string secondaryString = null;
			secondaryString = null;
            secondaryString = string.Empty;
            if (((SitemapItemImage)y).ImageLoc.Count != 0)
            {
                secondaryString = ((SitemapItemImage) y).ImageLoc[0];
            }

			// The operands are swapped relative to ImageLocComparer, which gives descending order.
			// Both arguments must be SitemapItemImage.
			return secondaryString.CompareTo(primaryString);
		}

		#endregion Private Methodes

		#region IComparer Members

		int IComparer.Compare(Object x, Object y)
		{
			return Compare(x, y);
		}

		#endregion IComparer Members
	}
}
