namespace BrareDor
{
    /// <summary>
    /// The values of SitemapItemGeo.Format, the keys of SitemapItemGeo.GeoFormatClass.
    /// </summary>
    public static class SitemapGeoFormat
    {
        public const int Kml = 0;
        public const int Kmz = 1;
        public const int GeoRss = 2;
    }
}
