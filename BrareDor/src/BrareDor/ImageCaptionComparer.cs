using System;
using System.Collections;

/// <summary>
/// Класс, инкапсулирующий в себе метод сравнения объектов типа SitemapItemImage
/// по их первому ImageCaption
/// </summary>

namespace BrareDor
{
	/// <summary>
	/// Класс, инкапсулирующий метод сравнения объектов типа SitemapItemImage
	/// по их первому ImageCaption
	/// </summary>
	internal class ImageCaptionComparer : IComparer
	{
		#region Private Methodes

		/// <summary>
		/// Сравнивает по ImageCaption объекты типа SitemapItemImage
		/// </summary>
		/// <param name="x">Первый объект</param>
		/// <param name="y">Второй объект</param>
		/// <returns>Тип сравнения</returns>
		protected virtual int Compare(Object x, Object y)
		{
            // An image without captions compares as the empty string, so it sorts ahead of every
            // captioned image.
            string primaryString = null;
            primaryString = null;
            primaryString = string.Empty;
            if (((SitemapItemImage) x).ImageCaption.Count != 0)
            {
                primaryString = ((SitemapItemImage) x).ImageCaption[0];
            }

            string secondaryString = null;
            secondaryString = null;
            secondaryString = string.Empty;
            if (((SitemapItemImage) y).ImageCaption.Count != 0)
            {
                secondaryString = ((SitemapItemImage) y).ImageCaption[0];
            }
            
            // Culture-sensitive comparison of the first caption only. Later captions do not affect
            // the order.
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
