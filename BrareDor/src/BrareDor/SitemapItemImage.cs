/*
 * Models sitemap entries that carry images, and the factory that plugs the image sitemap into the
 * main window. Each item keeps five string collections, one per image field, created empty by both
 * constructors so readers never meet null. The factory builds its item and settings controls and
 * an add-image dialog, checks the include and exclude patterns, and recognises loaded files by the
 * image namespace. PreInit inserts a toolbar button at position 8 and a menu entry at position 1;
 * PostInit and PreInitCrawler reach them by those positions, so PreInit must run first.
 */
namespace BrareDor {
	using System;
	using System.Collections.Specialized;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using System.IO;
	using System.Drawing;
	using System.Reflection;
	using BELVOVEX.NET;

	/// <summary>
	/// The item including image inside
	/// </summary>
	internal class SitemapItemImage : SiteMapItem {

		#region Constructors
		public SitemapItemImage(string url)
			: base(url) {
			m_ImageLoc = new StringCollection();
			m_ImageCaption = new StringCollection();
			m_ImageGeoLocation = new StringCollection();
			m_ImageTitle = new StringCollection();
			m_ImageLicense = new StringCollection();
		}
		public SitemapItemImage()
			: base() {
			m_ImageLoc = new StringCollection();
			m_ImageCaption = new StringCollection();
			m_ImageGeoLocation = new StringCollection();
			m_ImageTitle = new StringCollection();
			m_ImageLicense = new StringCollection();
		}
		#endregion 

		#region Properties
		public StringCollection ImageLoc {
			get { return m_ImageLoc; }
			set { m_ImageLoc = value; }
		}
		public StringCollection ImageCaption {
			get { return m_ImageCaption; }
			set { m_ImageCaption = value; }
		}
		public StringCollection ImageGeoLocation {
			get { return m_ImageGeoLocation; }
			set { m_ImageGeoLocation = value; }
		}
		public StringCollection ImageTitle {
			get { return m_ImageTitle; }
			set { m_ImageTitle = value; }
		}
		public StringCollection ImageLicense {
			get { return m_ImageLicense; }
			set { m_ImageLicense = value; }
		}
		#endregion

		/// <summary>
		/// The image columns show the item's image count, or its first image's value; the other
		/// columns are the base's.
		/// </summary>
		public override string GetInfo(int realColumn) {
			// The column name is looked up in the shared SiteMap.This column list, so realColumn
			// indexes that list; with ImageLoc holding "a.jpg" and "b.jpg", "ImageCount" gives "2"
			// and "ImageLoc" gives "a.jpg".
			switch (SiteMap.This.Columns[realColumn]) {
				case "ImageCount":
					return m_ImageLoc.Count.ToString();
				case "ImageLoc":
					return GetFirst(m_ImageLoc);
				case "ImageCaption":
					return GetFirst(m_ImageCaption);
				case "ImageGeoLocation":
					return GetFirst(m_ImageGeoLocation);
				case "ImageTitle":
					return GetFirst(m_ImageTitle);
				case "ImageLicense":
					return GetFirst(m_ImageLicense);
			}
			return base.GetInfo(realColumn);
		}

		/// <summary>
		/// Only the first entry is shown; an empty collection yields an empty string instead of an
		/// index error.
		/// </summary>
		private static string GetFirst(StringCollection values) {
			return values.Count != 0 ? values[0] : string.Empty;
		}

		#region Members
		protected StringCollection m_ImageLoc;
		protected StringCollection m_ImageCaption;
		protected StringCollection m_ImageGeoLocation;
		protected StringCollection m_ImageTitle;
		protected StringCollection m_ImageLicense;
		#endregion

	}

	/// <summary>
	/// Sitemap factory for a custom sitemap
	/// </summary>
	internal class SitemapFactoryImage : SiteMapFactory {
		#region Constructors
		public SitemapFactoryImage(string id, int imageIndex)
			: base(id, imageIndex) {
			m_Name = LangDic.GetText("str_GoogleImage");
			m_Description = LangDic.GetText("str_GoogleImageDesc");
			m_SitemapItemControl = new GoogleImageSitemapControl();
			m_SitemapSettingsControl = new GoogleImageSettingsControl();
			m_AddingImageForm = new AddingImageToSitemapForm();
		}
		#endregion

		#region Initialize
		public override SiteMap InitSiteMap() {
			return new SitemapImage(this);
		}
		public override bool ValidateControl(TabControl tabControl, ToolTip toolTip, bool settings) {
			GoogleImageSettingsControl sitemapSettingsControl = null;
			Regex includeImageRegex = null;
			Regex excludeImageRegex = null;
			Exception imageExcludeEx = null;
			Exception imageIncludeEx = null;

			// When settings is false nothing is checked and the method returns true. The regexes
			// are built only to test that the patterns compile, and the objects are then dropped.
			if (settings) {
				sitemapSettingsControl = m_SitemapSettingsControl as GoogleImageSettingsControl;
				if (sitemapSettingsControl.UseImageIncludeRegex) {
					try {
						includeImageRegex = new Regex(sitemapSettingsControl.ImageInclude, RegexOptions.IgnoreCase);
					} catch (Exception ex) {
						imageIncludeEx = ex;
						// The second outer tab and the third image tab are selected so the
						// tooltip, shown for 4000 ms, appears beside the faulty text box.
						// Validation stops at the first bad pattern, and include is checked before
						// exclude.
						tabControl.SelectedIndex = 1;
						sitemapSettingsControl.ImageTabControl.SelectedIndex = 2;
						toolTip.Show(LangDic.GetText("str_WrongIncludeRegex") + imageIncludeEx.Message, sitemapSettingsControl.ImageIncludeControl, 4000);
						return false;
					}
				}
				if (sitemapSettingsControl.UseImageExcludeRegex) {
					try {
						excludeImageRegex = new Regex(sitemapSettingsControl.ImageExclude, RegexOptions.IgnoreCase);
					} catch (Exception ex) {
						imageExcludeEx = ex;
						tabControl.SelectedIndex = 1;
						sitemapSettingsControl.ImageTabControl.SelectedIndex = 2;
						toolTip.Show(LangDic.GetText("str_WrongExcludeRegex") + imageExcludeEx.Message, sitemapSettingsControl.ImageExcludeControl, 4000);
						return false;
					}
				}
			}
			return true;
		}
		/// <summary>
		/// An image sitemap is a urlset whose root declares the image namespace.
		/// </summary>
		public override bool DetectSitemapType(System.Xml.XmlDocument xmlDoc) {
			// The base check must pass first; after that, any attribute on the root element whose
			// value equals the image namespace qualifies, whatever the attribute's name.
			if (!base.DetectSitemapType(xmlDoc)) {
				return false;
			}
			foreach (System.Xml.XmlAttribute attribute in xmlDoc.DocumentElement.Attributes) {
				if (attribute.Value == "http://www.google.com/schemas/sitemap-image/1.1") {
					return true;
				}
			}
			return false;
		}
		#endregion

		#region Pre&Post
		public override void PreInit(ToolStrip toolStrip, ToolStripMenuItem toolStripMenuItem) {
			Stream stream = null;
			Image image = null;
			Image image2 = null;
			ToolStripButton toolStripButton = null;
			ToolStripMenuItem toolStripMenu = null;

			// The 32-pixel image goes on the toolbar button and the 16-pixel one on the menu
			// entry.
			stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("addImagesSitemap_32_32.png");
			image = Image.FromStream(stream);
			stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("addImagesSitemap_16_16.png");
			image2 = Image.FromStream(stream);
			stream.Close();
			toolStripButton = new ToolStripButton();
			toolStripButton.Text = LangDic.GetText("str_ButtonAddImage");
			toolStripButton.ToolTipText = LangDic.GetText("str_AddImageToSitemap");
			toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
			// AutoSize is off so the fixed 48 by 48 size holds, with the image drawn above the
			// text and magenta pixels shown as transparent.
			toolStripButton.AutoSize = false;
			toolStripButton.ImageTransparentColor = Color.Magenta;
			toolStripButton.Name = "buttonAddImageToSitemap";
			toolStripButton.Size = new Size(48, 48);
			toolStripButton.Image = image;
			toolStripButton.ImageAlign = ContentAlignment.MiddleCenter;
			toolStripButton.Click += new EventHandler(OnClickAddImageToSitemap);
			// Positions 8 and 1 are the ones PostInit and PreInitCrawler address later. The button
			// and the menu entry share one click handler.
			toolStrip.Items.Insert(8, toolStripButton);
			toolStripMenu = new ToolStripMenuItem();
			toolStripMenu.Name = "toolStripAddImageToSitemap";
			toolStripMenu.Text = LangDic.GetText("str_AddImageToSitemap");
			toolStripMenu.Image = image2;
			toolStripMenu.Click += new System.EventHandler(OnClickAddImageToSitemap);
			toolStripMenuItem.DropDownItems.Insert(1, toolStripMenu);
			return;
		}
		public override void PostInit(ToolStrip toolStrip, ToolStripMenuItem toolStripMenuItem) {
			// Removal is by position, so it relies on PreInit's entries still sitting at 8 and 1.
			toolStrip.Items.RemoveAt(8);
			toolStripMenuItem.DropDownItems.RemoveAt(1);
		}

		public override void PreInitCrawler(ToolStrip toolStrip, ToolStripMenuItem toolStripMenuItem, bool value) {
			// Both entries are enabled or disabled together by value.
			toolStrip.Items[8].Enabled = value;
			toolStripMenuItem.DropDownItems[1].Enabled = value;
		}

		protected void OnClickAddImageToSitemap(object sender, System.EventArgs e) {
			// The one dialog created in the constructor is reused on every click; ShowDialog
			// blocks until it closes.
			m_AddingImageForm.ShowDialog();
		}
		#endregion

		#region Members
		protected AddingImageToSitemapForm m_AddingImageForm;
		#endregion
	}
}
