using System.Runtime.InteropServices;

namespace BrareDor
{
	/// <summary>
	/// ImageTitleValueSeter
	/// </summary>
	internal class ImageTitleValueSeter : TagValueSeter
	{
		/// <summary>
		/// Устанавливает значение тега ImageTitle
		/// </summary>
		/// <param name="item">SitemapItem</param>
		/// <param name="value">Значение для уст-ия</param>
		/// <returns>Успешно ли произведено уст-е</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool SetValue(SiteMapItem item, string value)
		{
			// A missing title is replaced by the site-wide ImageTitle, so each call adds one
			// entry. The item must be a SitemapItemImage.
			if (!string.IsNullOrEmpty(value))
			{
				(item as SitemapItemImage).ImageTitle.Add(value);
			}
			else
			{
				(item as SitemapItemImage).ImageTitle.Add(((SitemapImage)SiteMap.This).ImageTitle);
			}

            // Returns true on every path.
            return true;

		}

        public ImageTitleValueSeter()
            : base("image:title")
		{}
	}
}
