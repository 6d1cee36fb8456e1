using System;
using System.Collections;

/// <summary>
/// Класс, инкапсулирующий в себе метод сравнения объектов типа SitemapItemImage
/// по их первому ImageLoc
/// </summary>

namespace BrareDor
{
	/// <summary>
	/// Класс, инкапсулирующий метод сравнения объектов типа SitemapItemImage
	/// по их первому ImageLoc
	/// </summary>
	internal class ImageLocComparer : IComparer
	{
		#region Private Methodes

		/// <summary>
		/// Сравнивает по ImageLoc объекты типа SitemapItemImage
		/// </summary>
		/// <param name="x">Первый объект</param>
		/// <param name="y">Второй объект</param>
		/// <returns>Тип сравнения</returns>
		protected virtual int Compare(Object x, Object y)
		{
			// An image with no ImageLoc entries sorts as the empty string, so it comes before any
			// image that has one.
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

			// This uses culture-sensitive string ordering. Both arguments must be
			// SitemapItemImage, or the cast throws InvalidCastException.
			return primaryString.CompareTo(secondaryString);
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
