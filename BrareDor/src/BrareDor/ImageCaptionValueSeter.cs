using System.Runtime.InteropServices;

namespace BrareDor
{
	/// <summary>
	/// ImageCaptionValueSeter
	/// </summary>
	internal class ImageCaptionValueSeter : TagValueSeter
	{
		/// <summary>
		/// Устанавливает значение тега ImageCaption
		/// </summary>
		/// <param name="item">SitemapItem</param>
		/// <param name="value">Значение для уст-ия</param>
		/// <returns>Успешно ли произведено уст-е</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool SetValue(SiteMapItem item, string value)
		{
			// A missing caption is replaced by the site-wide ImageCaption, so every call adds
			// exactly one entry. SiteMap.This must be a SitemapImage.
			if (!string.IsNullOrEmpty(value))
			{
				(item as SitemapItemImage).ImageCaption.Add(value);
            }
			else
			{
			    (item as SitemapItemImage).ImageCaption.Add(((SitemapImage)SiteMap.This).ImageCaption);
			}

            // Returns true on every path.
            return true;
		}

        public ImageCaptionValueSeter()
            : base("image:caption")
		{}
	}
}
