/*
 * Sets up a TagValueSeter for the sitemap "changefreq" tag.
 */
namespace BrareDor
{
    class FrequencyValueSeter : TagValueSeter
    {
        public FrequencyValueSeter(): base("changefreq")
        {

        }
    }
}
