using System.Web;
using System.IO;//added
using System.Reflection;//added
using System.Security.Cryptography;//added
using System.Windows.Forms;
using BELVOVEX.NET;//added
using System.Xml;

namespace BrareDor
{
    /// <summary>
    /// Factory for one sitemap type: it holds the identifier, the localized name and description,
    /// and the icon index. The base type has no item or settings controls.
    /// </summary>
    public class SiteMapFactory
    {
        /// <summary>
        /// Объект - фабрика для создания нужного типа карты сайта
        /// </summary>
        /// <param name="id">ИД карты сайта образца ES.GoogleSitmap</param> 
        /// <param name="imageIndex">Индекс картинки в массиве m_Images</param> 
        public SiteMapFactory(string id, int imageIndex)
        {
            m_ID = id;
            m_ImageIndex = imageIndex;
            // Name and description are read from LangDic once, here, so they stay in the language
            // that was active when the factory was built.
            m_Name = LangDic.GetText("str_GoogleSitemap");
            m_Description = LangDic.GetText("str_GoogleSitemapDesc");
            m_SitemapItemControl = null;
            m_SitemapSettingsControl = null;
        }
        public virtual SiteMap InitSiteMap()
        {
            // Each call builds a new SiteMap bound to this factory.
            return new SiteMap(this, 4);
        }
        public virtual bool ValidateControl(TabControl tabControl, ToolTip toolTip, bool settings)
        {
            // Always true: this sitemap type has nothing to check. Subclasses override this to
            // validate.
            bool result = true;
            // Наша карта сайта никакой проверке не подлежит
            return result;
        }
        /// <summary>
        /// Whether the document is a sitemap of this type. The standard type takes any urlset, not
        /// a sitemap index; the other types override this and look for their extension's
        /// namespace. MainForm asks them first and this one last.
        /// </summary>
        public virtual bool DetectSitemapType(XmlDocument xmlDoc)
        {
            XmlElement root = xmlDoc.DocumentElement;
            return root != null && root.LocalName == "urlset";
        }
        public virtual void PreInit(ToolStrip toolStrip, ToolStripMenuItem toolStripMenuItem) { }
        public virtual void PostInit(ToolStrip toolStrip, ToolStripMenuItem toolStripMenuItem) { }
        public virtual void PreInitCrawler(ToolStrip toolStrip, ToolStripMenuItem toolStripMenuItem, bool value) { }
        /// <summary>
        /// The image list is static and set-only, so all factories share it. ImageIndex points into
        /// it.
        /// </summary>
        public static ImageList Images { set { m_Images = value; } }
        public Control SitemapItemControl { get { return m_SitemapItemControl; } }
        public Control SitemapSettingsControl { get { return m_SitemapSettingsControl; } }
        public string ID { get { return m_ID; } }
        public string Name { get { return m_Name; } }
        public string Description { get { return m_Description; } }
        public int ImageIndex { get { return m_ImageIndex; } }
        protected string m_ID;
        protected string m_Name;
        protected string m_Description;
        protected Control m_SitemapItemControl;
        protected Control m_SitemapSettingsControl;
        protected int m_ImageIndex;
        protected static ImageList m_Images = null;
    } // SiteMapFactory
}// namespace BrareDor
