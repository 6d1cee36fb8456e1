using System;
using System.Collections;

/// <summary>
/// Класс, инкапсулирующий в себе метод обратного сравнения объектов типа SitemapItemImage
/// по количеству их ImageLoc
/// </summary>

namespace BrareDor
{
	/// <summary>
	/// Класс, инкапсулирующий метод обратного сравнения объектов типа SitemapItemImage
	/// по количеству их ImageLoc
	/// </summary>
	internal class ImageQuantityReverseComparer : IComparer
	{
		#region Private Methodes

		/// <summary>
		/// Обратно сравнивает по количеству ImageLoc объекты типа SitemapItemImage
		/// </summary>
		/// <param name="x">Первый объект</param>
		/// <param name="y">Второй объект</param>
		/// <returns>Тип сравнения</returns>
		protected virtual int Compare(Object x, Object y)
		{
			// x and y are read in swapped order, so images with more ImageLoc entries come first.
			// For counts 3 and 1, the result places 3 before 1.
			int primaryQuantity = ((SitemapItemImage)y).ImageLoc.Count;

			int secondaryQuantity = ((SitemapItemImage)x).ImageLoc.Count;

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
