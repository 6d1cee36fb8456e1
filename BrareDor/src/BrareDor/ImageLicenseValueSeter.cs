using System.Runtime.InteropServices;

namespace BrareDor
{
	/// <summary>
	/// ImageLicenseValueSeter
	/// </summary>
	internal class ImageLicenseValueSeter : TagValueSeter
	{
		/// <summary>
		/// Устанавливает значение тега ImageLicense
		/// </summary>
		/// <param name="item">SitemapItem</param>
		/// <param name="value">Значение для уст-ия</param>
		/// <returns>Успешно ли произведено уст-е</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool SetValue(SiteMapItem item, string value)
		{
			// A missing licence is replaced by the site-wide ImageLicense, so each call adds one
			// entry. SiteMap.This must be a SitemapImage.
			if (!string.IsNullOrEmpty(value))
			{
				(item as SitemapItemImage).ImageLicense.Add(value);
			}
			else
			{
				(item as SitemapItemImage).ImageLicense.Add(((SitemapImage)SiteMap.This).ImageLicense);
			}

            // Returns true on every path.
            return true;
		}

        public ImageLicenseValueSeter()
            : base("image:license")
		{}
	}
}
