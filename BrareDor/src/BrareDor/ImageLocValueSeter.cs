using System.Runtime.InteropServices;

namespace BrareDor
{
	/// <summary>
	/// ImageLocValueSeter
	/// </summary>
	internal class ImageLocValueSeter : TagValueSeter
	{
		/// <summary>
		/// Устанавливает значение тега ImageLoc
		/// </summary>
		/// <param name="item">SitemapItem</param>
		/// <param name="value">Значение для уст-ия</param>
		/// <returns>Успешно ли произведено уст-е</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool SetValue(SiteMapItem item, string value)
		{

		    // An empty or null address is dropped, not replaced by a site default. The item must
		    // be a SitemapItemImage.
		    if (!string.IsNullOrEmpty(value))
            {
                (item as SitemapItemImage).ImageLoc.Add(value);
            }
                
            // Returns true even when nothing was added.
            return true;
		}

        public ImageLocValueSeter()
            : base("image:loc")
		{}
	}
}
