/*
 * Sets up a TagValueSeter for the sitemap "priority" tag.
 */
namespace BrareDor
{
    class PriorityValueSeter : TagValueSeter
    {

        public PriorityValueSeter() : base("priority")
        {

        }
    }
}
