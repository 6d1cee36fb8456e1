namespace BrareDor
{
    /// <summary>
    /// Column counts of the sitemap types that pass a named one to the SiteMap constructor.
    /// </summary>
    public static class SiteMapFormatType
    {
        /// <summary>
        /// The video sitemap's 24 columns (Url ... Priority).
        /// </summary>
        public const int GoogleVideoSitemap = 24;
    }
}
