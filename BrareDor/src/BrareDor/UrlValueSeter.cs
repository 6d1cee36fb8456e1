/*
 * Handles the sitemap "loc" tag; SetValue accepts any value and reports success without changing
 * the item.
 */
namespace BrareDor
{
    class UrlValueSeter : TagValueSeter
    {
        public UrlValueSeter() : base("loc")
        {

        }

        public override bool SetValue(SiteMapItem item, string value)
        {
            return true;
        }

    }
}
