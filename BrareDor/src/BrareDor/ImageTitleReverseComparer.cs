using System;
using System.Collections;

/// <summary>
/// Класс, инкапсулирующий в себе метод обратного сравнения объектов типа SitemapItemImage
/// по их первому ImageTitle
/// </summary>

namespace BrareDor
{
	/// <summary>
	/// Класс, инкапсулирующий метод обратного сравнения объектов типа SitemapItemImage
	/// по их первому ImageTitle
	/// </summary>
	internal class ImageTitleReverseComparer : IComparer
	{
		#region Private Methodes

		/// <summary>
		/// Обратно сравнивает по ImageTitle объекты типа SitemapItemImage
		/// </summary>
		/// <param name="x">Первый объект</param>
		/// <param name="y">Второй объект</param>
		/// <returns>Тип сравнения</returns>
		protected virtual int Compare(Object x, Object y)
		{
            // An image without titles compares as the empty string, so it sorts after titled
            // images in this descending order.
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
			// The operands are swapped relative to ImageTitleComparer, which gives descending
			// order of the first title.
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
