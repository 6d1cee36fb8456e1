using System;
using System.Collections;

/// <summary>
/// Класс, инкапсулирующий в себе метод обратного сравнения объектов типа SitemapItemImage
/// по их первому ImageCaption
/// </summary>

namespace BrareDor
{
	/// <summary>
	/// Класс, инкапсулирующий метод обратного сравнения объектов типа SitemapItemImage
	/// по их первому ImageCaption
	/// </summary>
	internal class ImageCaptionReverseComparer : IComparer
	{
		#region Private Methodes

		/// <summary>
		/// Обратно сравнивает по ImageCaption объекты типа SitemapItemImage
		/// </summary>
		/// <param name="x">Первый объект</param>
		/// <param name="y">Второй объект</param>
		/// <returns>Тип сравнения</returns>
		protected virtual int Compare(Object x, Object y)
		{
            // An image without captions compares as the empty string, so it ends up after every
            // captioned image in this descending order.
            string primaryString = null;
            primaryString = null;
            primaryString = string.Empty;
            if (((SitemapItemImage)x).ImageCaption.Count != 0)
            {
                primaryString = ((SitemapItemImage) x).ImageCaption[0];
            }

            string secondaryString = null;
            secondaryString = null;
            secondaryString = string.Empty;
            if (((SitemapItemImage)y).ImageCaption.Count != 0)
            {
                secondaryString = ((SitemapItemImage) y).ImageCaption[0];
            }
			// The operands are swapped to reverse ImageCaptionComparer. Only the first caption is
			// compared.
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
