using System.Runtime.InteropServices;

namespace BrareDor
{
	/// <summary>
	/// ImageGeoLocationValueSeter
	/// </summary>
	internal class ImageGeoLocationValueSeter : TagValueSeter
	{
		/// <summary>
		/// Устанавливает значение тега ImageGeoLocation
		/// </summary>
		/// <param name="item">SitemapItem</param>
		/// <param name="value">Значение для уст-ия</param>
		/// <returns>Успешно ли произведено уст-е</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool SetValue(SiteMapItem item, string value)
		{
			// A missing geo location is replaced by the site-wide default, so each call adds one
			// entry. SiteMap.This must be a SitemapImage, or the cast throws.
			if (!string.IsNullOrEmpty(value))
			{
				(item as SitemapItemImage).ImageGeoLocation.Add(value);
			}
			else
			{
				(item as SitemapItemImage).ImageGeoLocation.Add(((SitemapImage)SiteMap.This).ImageGeoLocation);
			}

            // Returns true on every path.
            return true;
		}

        public ImageGeoLocationValueSeter()
            : base("image:geo_location")
		{}
	}
}
