using System;
using System.Collections;

/// <summary>
/// Класс, инкапсулирующий в себе метод сравнения объектов типа SitemapItemImage
/// по их первому ImageGeoLocation
/// </summary>

namespace BrareDor
{
	/// <summary>
	/// Класс, инкапсулирующий метод сравнения объектов типа SitemapItemImage
	/// по их первому ImageGeoLocation
	/// </summary>
	internal class ImageGeoLocationComparer : IComparer
	{
		#region Private Methodes

		/// <summary>
		/// Сравнивает по ImageGeoLocation объекты типа SitemapItemImage
		/// </summary>
		/// <param name="x">Первый объект</param>
		/// <param name="y">Второй объект</param>
		/// <returns>Тип сравнения</returns>
		protected virtual int Compare(Object x, Object y)
		{
            // An image with no geo location compares as the empty string, so it sorts first.
            string primaryString = null;
            primaryString = null;
            primaryString = string.Empty;
            if (((SitemapItemImage) x).ImageGeoLocation.Count != 0)
            {
                primaryString = ((SitemapItemImage) x).ImageGeoLocation[0];
            }

            string secondaryString = null;
            secondaryString = null;
            secondaryString = string.Empty;
            if (((SitemapItemImage) y).ImageGeoLocation.Count != 0)
            {
                secondaryString = ((SitemapItemImage) y).ImageGeoLocation[0];
            }
			// Culture-sensitive comparison of the first ImageGeoLocation entry. Both arguments
			// must be SitemapItemImage, or the cast throws.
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
