using System;
using System.Collections;

/// <summary>
/// Класс, инкапсулирующий в себе метод сравнения объектов типа SitemapItemImage
/// по их первому ImageTitle
/// </summary>

namespace BrareDor
{
	/// <summary>
	/// Класс, инкапсулирующий метод сравнения объектов типа SitemapItemImage
	/// по их первому ImageTitle
	/// </summary>
	internal class ImageTitleComparer : IComparer
	{
		#region Private Methodes

		/// <summary>
		/// Сравнивает по ImageTitle объекты типа SitemapItemImage
		/// </summary>
		/// <param name="x">Первый объект</param>
		/// <param name="y">Второй объект</param>
		/// <returns>Тип сравнения</returns>
		protected virtual int Compare(Object x, Object y)
		{
            // An image without titles compares as the empty string, so it sorts ahead of titled
            // images.
            string primaryString = null;
            primaryString = null;
            primaryString = string.Empty;
            if (((SitemapItemImage) x).ImageTitle.Count != 0)
            {
                primaryString = ((SitemapItemImage) x).ImageTitle[0];
            }

            string secondaryString = null;
            secondaryString = null;
            secondaryString = string.Empty;
            if (((SitemapItemImage) y).ImageTitle.Count != 0)
            {
                secondaryString = ((SitemapItemImage) y).ImageTitle[0];
            }
			// Culture-sensitive comparison of the first title only. Both arguments must be
			// SitemapItemImage.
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
