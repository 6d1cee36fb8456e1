using System;
using System.Collections;

/// <summary>
/// Класс, инкапсулирующий в себе метод сравнения объектов типа SitemapItemImage
/// по количеству их ImageLoc
/// </summary>

namespace BrareDor
{
	/// <summary>
	/// Класс, инкапсулирующий метод сравнения объектов типа SitemapItemImage
	/// по количеству их ImageLoc
	/// </summary>
	internal class ImageQuantityComparer : IComparer
	{
		#region Private Methodes

		/// <summary>
		/// Сравнивает по количеству ImageLoc объекты типа SitemapItemImage
		/// </summary>
		/// <param name="x">Первый объект</param>
		/// <param name="y">Второй объект</param>
		/// <returns>Тип сравнения</returns>
		protected virtual int Compare(Object x, Object y)
		{
			// Orders by number of ImageLoc entries, fewest first. Equal counts compare as 0, so
			// their relative order depends on the sort algorithm.
			int primaryQuantity = ((SitemapItemImage)x).ImageLoc.Count;

			int secondaryQuantity = ((SitemapItemImage)y).ImageLoc.Count;

			return primaryQuantity.CompareTo(secondaryQuantity);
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
