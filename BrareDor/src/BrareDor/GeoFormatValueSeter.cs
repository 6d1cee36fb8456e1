/*
 * Maps a geo:format tag value onto a geo sitemap item's format. It accepts kml, kmz and georss,
 * and otherwise falls back to the format of the current sitemap held in SiteMap.This.
 */
namespace BrareDor
{
  using System.Runtime.InteropServices;

  
  internal class GeoFormatValueSeter : TagValueSeter
  {
    public GeoFormatValueSeter() : 
            base("geo:format")
    {
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool SetValue(SiteMapItem item, string value)
    {
      string tmp;
      if ((string.IsNullOrEmpty(value) == false))
      {
        // Trimming and lowercasing let the match ignore case and surrounding spaces, so " KMZ "
        // becomes "kmz" and selects Kmz.
        tmp = value.Trim().ToLower();
        if ((tmp == "kml"))
        {
          (item as SitemapItemGeo).Format = SitemapGeoFormat.Kml;
        }
        else
        {
          if ((tmp == "kmz"))
          {
            (item as SitemapItemGeo).Format = SitemapGeoFormat.Kmz;
          }
          else
          {
            // Any other text, such as "kml2", does not fail but takes the sitemap-wide format.
            if ((tmp == "georss"))
            {
              (item as SitemapItemGeo).Format = SitemapGeoFormat.GeoRss;
            }
            else
            {
              (item as SitemapItemGeo).Format = ((SitemapGeo)SiteMap.This).Format;
            }
          }
        }
      }
      else
      {
        (item as SitemapItemGeo).Format = ((SitemapGeo)SiteMap.This).Format;
      }
      // Returns true even for values it did not recognise.
      return true;
    }
  }


}
