/*
 * Adds the mobile sitemap extension to the base builder. Before building, it declares the mobile
 * namespace on the root element and attaches that root to the document. After each item, it
 * appends an empty mobile-prefixed element to that item's element.
 */
using System.Linq;
using System.Xml;

namespace BrareDor
{
    class SitemapMobile : SiteMap
    {
        protected string m_Namespace;
        protected string m_Prefix;

        public SitemapMobile(SiteMapFactory factory)
            : base(factory, 4)
        {
            m_Namespace = "http://www.google.com/schemas/sitemap-mobile/1.0";
            m_Prefix = "mobile";
        }

        public override void PreBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement)
        {
            XmlAttribute xmlAttr = null;

            base.PreBuildSitemap(xmlDoc, xmlElement);

            // @xmlns

            xmlAttr = xmlDoc.CreateAttribute("xmlns:mobile");
            // The attribute name hardcodes the "mobile" prefix, so m_Prefix must stay equal to it
            // for the declaration to match the elements created later.
            xmlAttr.Value = m_Namespace;
            xmlElement.Attributes.Append(xmlAttr);

            xmlDoc.AppendChild(xmlElement);
        }

        public override void PostBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement, SiteMapItem sitemapItem)
        {
            XmlElement ele = null;

            // Creates an empty mobile:mobile element in m_Namespace, the same URI declared on the
            // root, so the prefix resolves there.
            ele = xmlDoc.CreateElement(m_Prefix, "mobile", m_Namespace);
            xmlElement.AppendChild(ele);
        }
    }
}
