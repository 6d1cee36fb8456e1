using System;
using System.Collections;

/// <summary>
/// Класс, инкапсулирующий в себе метод обратного сравнения объектов типа SitemapItemImage
/// по их первому ImageLicense
/// </summary>

namespace BrareDor
{
	/// <summary>
	/// Класс, инкапсулирующий метод обратного сравнения объектов типа SitemapItemImage
	/// по их первому ImageLicense
	/// </summary>
	internal class ImageLicenseReverseComparer : IComparer
	{
		#region Private Methodes

		/// <summary>
		/// Обратно сравнивает по ImageLicense объекты типа SitemapItemImage
		/// </summary>
		/// <param name="x">Первый объект</param>
		/// <param name="y">Второй объект</param>
		/// <returns>Тип сравнения</returns>
		protected virtual int Compare(Object x, Object y)
		{
            // An image with no licence entry compares as the empty string, so it sorts last in
            // this descending order.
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
            if (((SitemapItemImage) y).ImageLicense.Count != 0)
            {
                secondaryString = ((SitemapItemImage) y).ImageLicense[0];
            }
			// The operands are swapped relative to ImageLicenseComparer, which gives descending
			// order of the first licence.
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
