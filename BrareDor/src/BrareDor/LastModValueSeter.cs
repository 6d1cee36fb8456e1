/*
 * Sets up a TagValueSeter for the sitemap "lastmod" tag.
 */
namespace BrareDor
{
    class LastModValueSeter : TagValueSeter
    {

        public LastModValueSeter() : base("lastmod")
        {

        }
    }
}
