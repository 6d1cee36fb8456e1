/*
 * Defines the video sitemap kind. The constructor sets the localized name and description and
 * creates the item and settings editors. InitSiteMap makes a SitemapVideo tied to this factory.
 * ValidateControl checks the settings editor's required video fields, and DetectSitemapType
 * recognizes a loaded XML document as a video sitemap.
 */
using System.Windows.Forms;

using BELVOVEX.NET;

namespace BrareDor
{
	class SitemapFactoryVideo : SiteMapFactory
	{
		public SitemapFactoryVideo(string id, int imageIndex)
			: base(id, imageIndex)
		{
			m_Name = LangDic.GetText("str_GoogleVideo");
			m_Description = LangDic.GetText("str_GoogleVideoDesc");

			// ValidateControl casts the settings editor back to GoogleVideoSettingsControl, so it
			// depends on the type created here.
			m_SitemapItemControl = new GoogleVideoSitemapControl();
			m_SitemapSettingsControl = new GoogleVideoSettingsControl();
		}

		public override SiteMap InitSiteMap()
		{
			return new SitemapVideo(this);
		}

		/// <summary>
		/// Video sitemap control validation
		/// </summary>
		/// <param name="tabControl1">Controls</param>
		/// <param name="toolTip1">Tooltips</param>
		/// <param name="settings">true - settings tab, false - item tab</param>
		/// <returns>true - validate success, false - validate error</returns>
		public override bool ValidateControl(System.Windows.Forms.TabControl tabControl1, System.Windows.Forms.ToolTip toolTip1, bool settings)
		{

			// Only the settings editor is checked, whatever the settings flag. The checks run in
			// order (player URL, thumbnail URL, title, description) and stop at the first failure.
			GoogleVideoSettingsControl setup = null;
			setup = m_SitemapSettingsControl as GoogleVideoSettingsControl;

			if (string.IsNullOrEmpty(setup.PlayerLoc.Text))
			{
				// Each failure selects outer tab 1 and the editor's first inner tab so the field
				// is visible, then shows the message beside the field for 4000 ms and focuses it.
				tabControl1.SelectedIndex = 1;
				setup.VideoTab.SelectedIndex = 0;
				toolTip1.Show(LangDic.GetText("ErrMsg_PlayerLoc"), setup.PlayerLoc, 4000);
				setup.PlayerLoc.Focus();
				return false;
			}
			if (!SiteMap.url_Regex.IsMatch(setup.PlayerLoc.Text))
			{
				tabControl1.SelectedIndex = 1;
				setup.VideoTab.SelectedIndex = 0;

				toolTip1.Show(LangDic.GetText("ErrMsg_IncorrectUrl"), setup.PlayerLoc, 4000);
				setup.PlayerLoc.Focus();
				return false;
			}

			if (string.IsNullOrEmpty(setup.ThumbnailLoc.Text))
			{
				tabControl1.SelectedIndex = 1;
				setup.VideoTab.SelectedIndex = 0;
				toolTip1.Show(LangDic.GetText("ErrMsg_ThumbnailLoc"), setup.ThumbnailLoc, 4000);
				setup.ThumbnailLoc.Focus();
				return false;
			}

			if (!SiteMap.url_Regex.IsMatch(setup.ThumbnailLoc.Text))
			{
				tabControl1.SelectedIndex = 1;
				setup.VideoTab.SelectedIndex = 0;

				toolTip1.Show(LangDic.GetText("ErrMsg_IncorrectUrl"), setup.ThumbnailLoc, 4000);
				setup.ThumbnailLoc.Focus();
				return false;
			}

			// Title and description are only tested for emptiness, so a value made only of spaces
			// is accepted.
			if (string.IsNullOrEmpty(setup.Title.Text))
			{
				tabControl1.SelectedIndex = 1;
				setup.VideoTab.SelectedIndex = 0;
				toolTip1.Show(LangDic.GetText("ErrMsg_Title"), setup.Title, 4000);
				setup.Title.Focus();
				return false;
			}

            if (string.IsNullOrEmpty(setup.Description.Text))
            {
                tabControl1.SelectedIndex = 1;
                setup.VideoTab.SelectedIndex = 0;
                toolTip1.Show(LangDic.GetText("ErrMsg_Description"), setup.Description, 4000);
                setup.Description.Focus();
                return false;
            }

			return true;
		}

		/// <summary>
		/// A video sitemap is a urlset whose root declares the video namespace.
		/// </summary>
		public override bool DetectSitemapType(System.Xml.XmlDocument xmlDoc)
		{
			if (!base.DetectSitemapType(xmlDoc))
			{
				return false;
			}
			// Any root attribute whose value is the video schema URI counts, so the namespace may
			// be declared under any prefix.
			foreach (System.Xml.XmlAttribute attribute in xmlDoc.DocumentElement.Attributes)
			{
				if (attribute.Value == "http://www.google.com/schemas/sitemap-video/1.1")
				{
					return true;
				}
			}
			return false;
		}

	}
}
