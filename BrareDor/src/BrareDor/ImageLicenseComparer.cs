using System;
using System.Collections;

/// <summary>
/// Класс, инкапсулирующий в себе метод сравнения объектов типа SitemapItemImage
/// по их первому ImageLicense
/// </summary>

namespace BrareDor
{
	/// <summary>
	/// Класс, инкапсулирующий метод сравнения объектов типа SitemapItemImage
	/// по их первому ImageLicense
	/// </summary>
	internal class ImageLicenseComparer : IComparer
	{
		#region Private Methodes

		/// <summary>
		/// Сравнивает по ImageLicense объекты типа SitemapItemImage
		/// </summary>
		/// <param name="x">Первый объект</param>
		/// <param name="y">Второй объект</param>
		/// <returns>Тип сравнения</returns>
		protected virtual int Compare(Object x, Object y)
		{
            // An image with no licence entry compares as the empty string, so it sorts before
            // images that have one.
            string primaryString = null;
            primaryString = null;
            primaryString = string.Empty;
            if (((SitemapItemImage) x).ImageLicense.Count != 0)
            {
                primaryString = ((SitemapItemImage) x).ImageLicense[0];
            }

            string secondaryString = null;
            secondaryString = null;
            secondaryString = string.Empty;
            if (((SitemapItemImage)y).ImageLicense.Count != 0)
            {
                secondaryString = ((SitemapItemImage) y).ImageLicense[0];
            }
			// Culture-sensitive comparison of the first ImageLicense entry only. Both arguments
			// must be SitemapItemImage.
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
