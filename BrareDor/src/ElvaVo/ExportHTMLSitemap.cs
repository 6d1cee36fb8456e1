/*
 * Shows a dialog that lists the sitemap's URLs with their titles, lets the user edit titles and
 * tune the page styling, and writes the result as an HTML page built with XmlDocument. On load the
 * list is filled from the shared SiteMapItemCollection, and double-clicking a row edits its title
 * in both the list and that collection. Styling lives in one static HTMLSitemapProperties object
 * that the property grid shows through a PropertyBag, so settings persist across every instance of
 * the dialog for the life of the process. Export writes the page to a file the user picks, while
 * Upload writes it to a temporary file and hands that path to the upload dialog.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Specialized;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ElvaVo
{
  public partial class ExportHTMLSitemap : Form
  {
    // ------------------------------------------------------------------------
    // class HTMLSitemapProperties
    // manage properties grid for sitemap
    // ------------------------------------------------------------------------
    private class HTMLSitemapProperties
    {
      /// <summary>
      /// Starts from the same defaults that the Reset button restores, so a fresh object and a
      /// reset one hold identical values.
      /// </summary>
      public HTMLSitemapProperties()
      {
        ResetSettings();
      }
      /// <summary>
      /// Restores every styling setting to its default. It must end by recomputing the directory
      /// color, because that value is derived from the table background rather than set directly.
      /// </summary>
      public void ResetSettings()
      {
        backgroundColor = Color.White;
        textColor = Color.Black;
        linkColor = Color.Blue;
        activeLinkColor = Color.MediumBlue;
        visitedLinkColor = Color.RoyalBlue;
        tableBackgroundColor = Color.WhiteSmoke;
        tableBorderColor = Color.Black;
        columnsCount = 1;
        borderWidth = 0;
        cellPadding = 3;
        cellSpacing = 0;

        pageTitle = "HTML Site Map";
        pageHeading = "HTML Site Map";
        pageLastMod = "Last modified:";
        fontSize = 12;
        fontStyle = HTMLFontStyle.Verdana_Arial_Helvetica_sans_serif;
        groopDirectories = true;

        ComputeDirBackgroundColor();
      }

      /// <summary>
      /// Derives the directory row color by scaling each channel of the table background to 90
      /// percent and truncating. For the default WhiteSmoke (245, 245, 245) this gives 245 * 0.9 =
      /// 220.5, truncated to 220. The three-argument FromArgb makes the result opaque, so the
      /// background's alpha is not carried over.
      /// </summary>
      public void ComputeDirBackgroundColor()
      {
        tableDirColor = Color.FromArgb((int)(tableBackgroundColor.R * 0.90f),
            (int)(tableBackgroundColor.G * 0.90f), (int)(tableBackgroundColor.B * 0.90f));
      }

      /// <summary>
      /// Turns the chosen enum value into the text that SaveHTMLSitemap writes as the CSS
      /// font-family. Default_Font yields its literal label text. Any value outside the enum falls
      /// back to the Verdana list, which is also the default setting.
      /// </summary>
      public string GetFontStyleString()
      {
        switch (fontStyle)
        {
          case HTMLFontStyle.Default_Font: return "Default Font";
          case HTMLFontStyle.Arial_Helvetica_sans_serif: return "Arial, Helvetica, sans-serif";
          case HTMLFontStyle.Times_New_Roman_Times_serif: return "Times New Roman, Times, serif";
          case HTMLFontStyle.Courier_New_Courier_monospace: return "Courier New, Courier, monospace";
          case HTMLFontStyle.Georgia_Times_New_Roman_Times_serif: return "Georgia, Times New Roman, Times, serif";
          case HTMLFontStyle.Verdana_Arial_Helvetica_sans_serif: return "Verdana, Arial, Helvetica, sans-serif";
          case HTMLFontStyle.Geneva_Arial_Helvetica_sans_serif: return "Geneva, Arial, Helvetica, sans-serif";
          default: return "Verdana, Arial, Helvetica, sans-serif";
        }
      }

      // properties
      [CategoryAttribute("category_page_properties"),
      DescriptionAttribute("exporthtml_title")]
      public string Title
      {
        get { return pageTitle; }
        set { pageTitle = value; }
      }

      [CategoryAttribute("category_page_properties"),
      DescriptionAttribute("exporthtml_heading")]
      public string Heading
      {
        get { return pageHeading; }
        set { pageHeading = value; }
      }

      [CategoryAttribute("category_page_properties"),
      DescriptionAttribute("exporthtml_last_mod")]
      public string LastMod
      {
        get { return pageLastMod; }
        set { pageLastMod = value; }
      }

      [CategoryAttribute("category_page_properties"),
      DescriptionAttribute("exporthtml_font_style")]
      public ExportHTMLSitemap.HTMLFontStyle FontStyle
      {
        get { return fontStyle; }
        set { fontStyle = value; }
      }

      [CategoryAttribute("category_page_properties"),
      DescriptionAttribute("exporthtml_font_size")]
      public uint FontSize
      {
        get { return fontSize; }
        // Clamps instead of rejecting, so entering 2 stores 4 and entering 150 stores 100. The
        // stored value becomes the px size for body, td, th and p in the generated style sheet.
        set
        {
          if (value < 4) value = 4;
          if (value > 100) value = 100;
          fontSize = value;
        }
      }

      [CategoryAttribute("category_page_properties"),
      DescriptionAttribute("exporthtml_background_color")]
      public Color BackgroundColor
      {
        get { Color c = backgroundColor; return c; }
        set { backgroundColor = value; }
      }

      [CategoryAttribute("category_page_properties"),
      DescriptionAttribute("exporthtml_text_color")]
      public Color TextColor
      {
        get { Color c = textColor; return c; }
        set { textColor = value; }
      }

      [CategoryAttribute("category_page_properties"),
      DescriptionAttribute("exporthtml_link_color")]
      public Color LinkColor
      {
        get { Color c = linkColor; return c; }
        set { linkColor = value; }
      }

      [CategoryAttribute("category_page_properties"),
      DescriptionAttribute("exporthtml_active_link_color")]
      public Color ActiveLinkColor
      {
        get { Color c = activeLinkColor; return c; }
        set { activeLinkColor = value; }
      }

      [CategoryAttribute("category_page_properties"),
      DescriptionAttribute("exporthtml_visited_link_color")]
      public Color VisitedLinkColor
      {
        get { Color c = visitedLinkColor; return c; }
        set { visitedLinkColor = value; }
      }

      [CategoryAttribute("category_table_properties"),
      DescriptionAttribute("exporthtml_table_background_color")]
      public Color TableBackgroundColor
      {
        get { Color c = tableBackgroundColor; return c; }
        // Recomputes the directory color on every change, so it stays at 90 percent of the current
        // table background. Assigning the tableBackgroundColor field directly skips this step.
        set { tableBackgroundColor = value; ComputeDirBackgroundColor(); }
      }

      [CategoryAttribute("category_table_properties"),
      DescriptionAttribute("exporthtml_table_border_color")]
      public Color TableBorderColor
      {
        get { Color c = tableBorderColor; return c; }
        set { tableBorderColor = value; }
      }

      [CategoryAttribute("category_table_properties"),
      DescriptionAttribute("exporthtml_border_width")]
      public uint BorderWidth
      {
        get { return borderWidth; }
        set { borderWidth = value; }
      }

      [CategoryAttribute("category_table_properties"),
      DescriptionAttribute("exporthtml_cell_padding")]
      public uint CellPadding
      {
        get { return cellPadding; }
        set { cellPadding = value; }
      }

      [CategoryAttribute("category_table_properties"),
      DescriptionAttribute("exporthtml_cell_spacing")]
      public uint CellSpacing
      {
        get { return cellSpacing; }
        set { cellSpacing = value; }
      }

      [CategoryAttribute("category_table_properties"),
      DescriptionAttribute("exporthtml_groop_directories")]
      public bool GroupDirectories
      {
        get { return groopDirectories; }
        set { groopDirectories = value; }
      }

      [CategoryAttribute("category_table_properties"),
      DescriptionAttribute("exporthtml_columns")]
      public uint Columns
      {
        get { return columnsCount; }
        // Keeps the column count between 1 and 5, so entering 0 stores 1 and entering 7 stores 5.
        set
        {
          if (value == 0) value = 1;
          if (value > 5) value = 5;
          columnsCount = value;
        }
      }

      // members
      public HTMLFontStyle fontStyle;
      /// <summary>
      /// These fields are public and SaveHTMLSitemap reads them directly. Writing them directly
      /// bypasses the clamping in FontSize and Columns and the recomputation in
      /// TableBackgroundColor.
      /// </summary>
      public uint fontSize;
      public string pageTitle;
      public string pageHeading;
      public string pageLastMod;
      public Color backgroundColor;
      public Color textColor;
      public Color linkColor;
      public Color activeLinkColor;
      public Color visitedLinkColor;
      public Color tableBackgroundColor;
      public Color tableBorderColor;
      public Color tableDirColor;
      public uint columnsCount;
      public uint borderWidth;
      public uint cellPadding;
      public uint cellSpacing;
      public bool groopDirectories;
    };

    // ------------------------------------------------------------------------
    // enum HTMLFontStyle
    // ------------------------------------------------------------------------
    private enum HTMLFontStyle
    {
      /// <summary>
      /// The numbers are explicit, so reordering these lines changes no stored value.
      /// GetFontStyleString has a case for each one.
      /// </summary>
      Geneva_Arial_Helvetica_sans_serif = 6,
      Verdana_Arial_Helvetica_sans_serif = 5,
      Georgia_Times_New_Roman_Times_serif = 4,
      Courier_New_Courier_monospace = 3,
      Times_New_Roman_Times_serif = 2,
      Arial_Helvetica_sans_serif = 1,
      Default_Font = 0
    }

    // ------------------------------------------------------------------------
    // members
    // ------------------------------------------------------------------------
    private Splitter splitter1;
    private ListView listViewURL;
    private ColumnHeader columnHeaderURL;
    private ColumnHeader columnHeaderTitle;
    private Button buttonCollectTitles;
    private PropertyGrid propertyGrid;
    public StringCollection dirLastCol;
    private StringCollection dirCurrentCol;

    /// <summary>
    /// Because this is static, one settings object is shared by all instances of the dialog and
    /// survives closing and reopening it. Reset changes it in place rather than replacing it.
    /// </summary>
    private static HTMLSitemapProperties properties = new HTMLSitemapProperties();
    private Button buttonExport;
    private Button buttonPreview;
    private GroupBox groupBoxProperties;
    private GroupBox groupBoxPages;
    private Button buttonReset;
    public DataTable htmlTable;

    // private members
    private Button buttonUpload;
    /// <summary>
    /// Built once in the constructor and reused for each double-click edit, so its text boxes are
    /// refilled every time before it is shown.
    /// </summary>
    public EditTitle editTitleForm;

    protected static string strBacgkroundColorValue = "BackgroundColor";
    protected static string strTextColorValue = "TextColor";
    protected static string strLinkColorValue = "LinkColor";
    protected static string strVLinkColorValue = "VLinkColor";
    protected static string strALinkColorValue = "ALinkColor";
    protected static string strFontStyleValue = "FontStyle";
    protected static string strFontSizeValue = "FontSize";
    protected static string strTitleValue = "Title";
    protected static string strHeadingValue = "Heading";
    protected static string strLastModValue = "LastMod";
    protected static string strCellPaddingValue = "CellPadding";
    protected static string strCellSpacingValue = "CellSpacing";
    protected static string strColumnsValue = "Columns";
    protected static string strBorderWidthValue = "BorderWidth";
    protected static string strBorderColorValue = "BorderColor";
    protected static string strGroupDirValue = "GroupDirectories";
    protected static string strTableBackgroundColorValue = "TableBackgroundColor";

    private System.Windows.Forms.SaveFileDialog saveFileDialogHTML;
    private Container components;

    // ------------------------------------------------------------------------
    // class ListViewDirSorter
    // ------------------------------------------------------------------------
    private class ListViewDirSorter : IComparer
    {
      public virtual int Compare(Object x, Object y)
      {

        string strFirst = (x as ListViewItem).SubItems[0].Text;
        string strSecond = (y as ListViewItem).SubItems[0].Text;

        int depthFirst = 0, depthSecond = 0;
        for (int i = 0; i < strFirst.Length; ++i)
        {
          if (strFirst[i] == '/')
            ++depthFirst;
        }

        for (int i = 0; i < strSecond.Length; ++i)
        {
          if (strSecond[i] == '/')
            ++depthSecond;
        }

        // A negative difference puts x first. The subtraction cannot overflow, because each count
        // is bounded by a string length.
        int numDepthCompare = depthFirst - depthSecond;
        if (numDepthCompare != 0)
          return numDepthCompare;

        // At equal depth the tie-break uses String.Compare, which is culture-sensitive, so the
        // order may differ from a plain ordinal comparison.
        return String.Compare(strFirst, strSecond);
      }

      static Regex reg = new Regex("/");
    }

    // ------------------------------------------------------------------------
    // constructor
    // ------------------------------------------------------------------------
    public ExportHTMLSitemap()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      dirLastCol = new StringCollection();

      // Sorting is set to Ascending in InitializeComponent, so with this comparer attached the
      // list orders its rows by depth and then by text, including rows added later.
      listViewURL.ListViewItemSorter = new ListViewDirSorter();

      // set property grid pages
      string[] stringProps = new String[(int)Module1.StringPropertiesCount.String_Properties_Numbers];
      // Each slot is indexed by a value of Module1.StringPropertiesCount, so the array length and
      // each position come from that enum rather than from the order of these lines.
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Title] = "Title";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Heading] = "Heading";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Last_Mod] = "LastMod";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Font_Style] = "FontStyle";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Font_Size] = "FontSize";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Background_Color] = "BackgroundColor";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Text_Color] = "TextColor";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Link_Color] = "LinkColor";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Active_Link_Color] = "ActiveLinkColor";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Visited_Link_Color] = "VisitedLinkColor";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Table_Color] = "TableColor";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Table_Background_Color] = "TableBackgroundColor";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Border_Color] = "TableBorderColor";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Border_Width] = "BorderWidth";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Cell_Spacing] = "CellSpacing";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Cell_Padding] = "CellPadding";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Columns] = "Columns";
      stringProps[(int)Module1.StringPropertiesCount.String_Properties_Directories_Sort] = "GroupDirectories";

      // The grid is given a PropertyBag built over the static properties object and the name
      // array, not the settings object itself.
      propertyGrid.SelectedObject =
        (Object)new PropertyBag(properties, stringProps);

      // point to the 2nd dialog
      editTitleForm = new EditTitle();
      // Must run after editTitleForm is created, because it also sets that form's caption and
      // labels.
      LanguageChanged();
    }

    // ------------------------------------------------------------------------
    // Dispose
    // ------------------------------------------------------------------------
    protected override void Dispose(bool disposing)
    {
      // Releases the designer components only on an explicit dispose. The base class then disposes
      // the form itself.
      if (disposing)
        if (components != null)
          components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary>
    /// Reapplies every visible caption from LangDic. This lets it be called again after a language
    /// switch as well as at construction, but editTitleForm must already exist.
    /// </summary>
    public void LanguageChanged()
    {
      this.Text = LangDic.GetValue("title_export_html");
      buttonExport.Text = LangDic.GetValue("menu_export");
      buttonReset.Text = LangDic.GetValue("button_reset");
      buttonCollectTitles.Text = LangDic.GetValue("button_collect_missing_titles");
      buttonPreview.Text = LangDic.GetValue("button_preview");
      groupBoxProperties.Text = LangDic.GetValue("grp_box_html_properties");
      groupBoxPages.Text = LangDic.GetValue("grp_box_pages");
      columnHeaderTitle.Text = LangDic.GetValue("column_title");
      saveFileDialogHTML.Title = LangDic.GetValue("title_export_html");
      // Builds the filter as label|pattern pairs from translated labels and fixed patterns, giving
      // two entries: HTML files and all files.
      saveFileDialogHTML.Filter = LangDic.GetValue("str_sitemap_files") + " (*.html)|*.html|" + LangDic.GetValue("str_all_files") + " (*.*)|*.*";
      buttonUpload.Text = LangDic.GetValue("button_upload_tools");
      editTitleForm.Text = LangDic.GetValue("title_edit_title");
      editTitleForm.labelUrl.Text = LangDic.GetValue("column_url");
      editTitleForm.labelTitle.Text = LangDic.GetValue("column_title");
      editTitleForm.buttonCancel.Text = LangDic.GetValue("button_cancel");
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExportHTMLSitemap));
      this.buttonExport = new System.Windows.Forms.Button();
      this.saveFileDialogHTML = new System.Windows.Forms.SaveFileDialog();
      this.groupBoxProperties = new System.Windows.Forms.GroupBox();
      this.groupBoxPages = new System.Windows.Forms.GroupBox();
      this.buttonUpload = new System.Windows.Forms.Button();
      this.listViewURL = new System.Windows.Forms.ListView();
      this.columnHeaderURL = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderTitle = new System.Windows.Forms.ColumnHeader();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.buttonCollectTitles = new System.Windows.Forms.Button();
      this.propertyGrid = new System.Windows.Forms.PropertyGrid();
      this.buttonPreview = new System.Windows.Forms.Button();
      this.buttonReset = new System.Windows.Forms.Button();
      this.groupBoxPages.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonExport
      // 
      this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonExport.ForeColor = System.Drawing.Color.FromArgb(((byte)(64)), ((byte)(64)), ((byte)(64)));
      this.buttonExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonExport.Location = new System.Drawing.Point(368, 408);
      this.buttonExport.Name = "buttonExport";
      this.buttonExport.Size = new System.Drawing.Size(72, 24);
      this.buttonExport.TabIndex = 0;
      this.buttonExport.Text = "Export";
      this.buttonExport.Click += new System.EventHandler(this.onSave);
      // 
      // saveFileDialogHTML
      // 
      this.saveFileDialogHTML.CheckPathExists = false;
      this.saveFileDialogHTML.DefaultExt = "html";
      this.saveFileDialogHTML.Filter = "Sitemap file (*.html)|*.html|All files (*.*)|*.*";
      // 
      // groupBoxProperties
      // 
      this.groupBoxProperties.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.groupBoxProperties.Location = new System.Drawing.Point(544, 8);
      this.groupBoxProperties.Name = "groupBoxProperties";
      this.groupBoxProperties.Size = new System.Drawing.Size(320, 432);
      this.groupBoxProperties.TabIndex = 26;
      this.groupBoxProperties.TabStop = false;
      this.groupBoxProperties.Text = "Page Properties";
      // 
      // groupBoxPages
      // 
      this.groupBoxPages.Controls.Add(this.buttonUpload);
      this.groupBoxPages.Controls.Add(this.listViewURL);
      this.groupBoxPages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.groupBoxPages.Location = new System.Drawing.Point(8, 8);
      this.groupBoxPages.Name = "groupBoxPages";
      this.groupBoxPages.Size = new System.Drawing.Size(528, 432);
      this.groupBoxPages.TabIndex = 29;
      this.groupBoxPages.TabStop = false;
      this.groupBoxPages.Text = "URL";
      // 
      // buttonUpload
      // 
      this.buttonUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonUpload.ForeColor = System.Drawing.Color.FromArgb(((byte)(64)), ((byte)(64)), ((byte)(64)));
      this.buttonUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonUpload.Location = new System.Drawing.Point(440, 400);
      this.buttonUpload.Name = "buttonUpload";
      this.buttonUpload.Size = new System.Drawing.Size(80, 24);
      this.buttonUpload.TabIndex = 1;
      this.buttonUpload.Text = "Upload";
      this.buttonUpload.Click += new System.EventHandler(this.onUpload);
      // 
      // listViewURL
      // 
      this.listViewURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.listViewURL.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderURL,
            this.columnHeaderTitle});
      this.listViewURL.FullRowSelect = true;
      this.listViewURL.GridLines = true;
      this.listViewURL.HideSelection = false;
      this.listViewURL.Location = new System.Drawing.Point(8, 16);
      this.listViewURL.Name = "listViewURL";
      this.listViewURL.Size = new System.Drawing.Size(512, 372);
      this.listViewURL.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.listViewURL.TabIndex = 3;
      this.listViewURL.View = System.Windows.Forms.View.Details;
      this.listViewURL.DoubleClick += new System.EventHandler(this.onDoubleClick);
      // 
      // columnHeaderURL
      // 
      this.columnHeaderURL.Text = "URL";
      this.columnHeaderURL.Width = 213;
      // 
      // columnHeaderTitle
      // 
      this.columnHeaderTitle.Text = "Title";
      this.columnHeaderTitle.Width = 278;
      // 
      // splitter1
      // 
      this.splitter1.Location = new System.Drawing.Point(0, 0);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(3, 444);
      this.splitter1.TabIndex = 30;
      this.splitter1.TabStop = false;
      // 
      // buttonCollectTitles
      // 
      this.buttonCollectTitles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonCollectTitles.Location = new System.Drawing.Point(16, 408);
      this.buttonCollectTitles.Name = "buttonCollectTitles";
      this.buttonCollectTitles.Size = new System.Drawing.Size(232, 24);
      this.buttonCollectTitles.TabIndex = 5;
      this.buttonCollectTitles.Text = "Collect Missing Titles";
      this.buttonCollectTitles.Click += new System.EventHandler(this.onCollectMissingTitles);
      // 
      // propertyGrid
      // 
      this.propertyGrid.CommandsBackColor = System.Drawing.Color.White;
      this.propertyGrid.CommandsVisibleIfAvailable = true;
      this.propertyGrid.LargeButtons = false;
      this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.propertyGrid.Location = new System.Drawing.Point(552, 24);
      this.propertyGrid.Name = "propertyGrid";
      this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
      this.propertyGrid.Size = new System.Drawing.Size(304, 372);
      this.propertyGrid.TabIndex = 4;
      this.propertyGrid.Text = "propertyGrid";
      this.propertyGrid.ToolbarVisible = false;
      this.propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // buttonPreview
      // 
      this.buttonPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonPreview.ForeColor = System.Drawing.Color.FromArgb(((byte)(64)), ((byte)(64)), ((byte)(64)));
      this.buttonPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonPreview.Location = new System.Drawing.Point(288, 408);
      this.buttonPreview.Name = "buttonPreview";
      this.buttonPreview.Size = new System.Drawing.Size(72, 24);
      this.buttonPreview.TabIndex = 6;
      this.buttonPreview.Text = "Preview";
      this.buttonPreview.Click += new System.EventHandler(this.OnPreview);
      // 
      // buttonReset
      // 
      this.buttonReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonReset.ForeColor = System.Drawing.Color.FromArgb(((byte)(64)), ((byte)(64)), ((byte)(64)));
      this.buttonReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonReset.Location = new System.Drawing.Point(632, 408);
      this.buttonReset.Name = "buttonReset";
      this.buttonReset.Size = new System.Drawing.Size(152, 24);
      this.buttonReset.TabIndex = 2;
      this.buttonReset.Text = "Reset";
      this.buttonReset.Click += new System.EventHandler(this.OnReset);
      // 
      // ExportHTMLSitemap
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(870, 444);
      this.Controls.Add(this.buttonExport);
      this.Controls.Add(this.buttonReset);
      this.Controls.Add(this.buttonPreview);
      this.Controls.Add(this.propertyGrid);
      this.Controls.Add(this.buttonCollectTitles);
      this.Controls.Add(this.splitter1);
      this.Controls.Add(this.groupBoxPages);
      this.Controls.Add(this.groupBoxProperties);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ExportHTMLSitemap";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Export HTML Sitemap";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
      this.Load += new System.EventHandler(this.onLoad);
      this.groupBoxPages.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    StringCollection getUrlDirectories(string url)
    {
      StringCollection retCol = new StringCollection();
      string[] dirArray = url.Split("/".ToCharArray());
      int iStart = 3;
      if (dirArray.Length > iStart)
      {
        if (iStart < dirArray.Length - 1)
          for (int i = iStart; i < dirArray.Length - 1; ++i)
            retCol.Add(dirArray[i]);
      }
      return retCol;
    }

    /// <summary>
    /// Returns true only when both collections have the same count and the same string at each
    /// index. The string Equals used here is ordinal and case-sensitive, so "A" and "a" differ. Two
    /// empty collections compare equal.
    /// </summary>
    bool CompareColls(StringCollection col1, StringCollection col2)
    {
      if (col1.Count != col2.Count)
        return false;
      for (int i = 0; i < col1.Count; ++i)
      {
        if (col1[i].Equals(col2[i]))
          continue;
        return false;
      }
      return true;
    }

    /// <summary>
    /// Builds the whole page in memory and writes it only at the end, so a failure while building
    /// leaves no file behind. Exceptions from Save are not caught here or by its callers.
    /// </summary>
    private void SaveHTMLSitemap(string fileName)
    {
      XmlDocument outputHTMLDoc = new XmlDocument();
      XmlElement centerElement = outputHTMLDoc.CreateElement("center");

      // <html>
      XmlElement htmlElement = outputHTMLDoc.CreateElement("html");

      // <head>
      XmlElement headElement = outputHTMLDoc.CreateElement("head");
      {
        // <title/>
        XmlElement titleElement = outputHTMLDoc.CreateElement("title");

        // <style/>
        XmlElement styleElement = outputHTMLDoc.CreateElement("style");


        System.Drawing.Color textColor = properties.textColor;
        // In string.Format, doubled braces produce literal braces. With the defaults this yields a
        // rule like "body,td,th,p { font-family: Verdana, Arial, Helvetica, sans-serif; font-size:
        // 12px; color: Black; }", because ColorTranslator.ToHtml writes named colors by name and
        // other colors as #RRGGBB.
        string strText = string.Format("{0} {{ font-family: {1}; font-size: {2}px; color: {3}; }} ", "body,td,th,p",
          properties.GetFontStyleString(), properties.fontSize.ToString(),
          ColorTranslator.ToHtml(textColor));

        System.Drawing.Color linkColor = properties.linkColor;
        string strLinkC = string.Format("{0} {{ color: {1}; text-decoration: none; }} ", " a:link",
          ColorTranslator.ToHtml(linkColor));

        System.Drawing.Color activeLinkColor = properties.activeLinkColor;
        System.Drawing.Color visitedLinkColor = properties.visitedLinkColor;

        // One Format call produces three rules: visited links get the visited color, hover only
        // adds an underline, and active links get the active color. Arguments {0} to {4} must stay
        // in step with the selectors.
        string strLinkVA = string.Format(
          "{0} {{ color: {1}; text-decoration: none; }} " +
          "{2} {{ text-decoration: underline; }} " +
          "{3} {{ color: {4}; text-decoration: none; }} ", " a:visited", ColorTranslator.ToHtml(visitedLinkColor),
          "a:hover", "a:active", ColorTranslator.ToHtml(activeLinkColor));

        System.Drawing.Color tableBorderColor = properties.tableBorderColor;

        // The border width comes straight from BorderWidth in pixels. A width of 0 gives a
        // zero-width border, though the color is still written.
        string strTBoderC = string.Format("{0} {{ border:  {1}px solid {2}; }} ", "  .tbstyle", properties.borderWidth.ToString(),
          ColorTranslator.ToHtml(tableBorderColor));
        // The four strings are concatenated in this order, which is also the order of the rules
        // inside the style element.
        styleElement.InnerText = strText + strLinkC + strLinkVA + strTBoderC;
        XmlAttribute xmlAttStyle = outputHTMLDoc.CreateAttribute("type");
        xmlAttStyle.Value = "text/css";
        styleElement.Attributes.Append(xmlAttStyle);

        // InnerText escapes markup characters, so a title containing "<" is stored as text rather
        // than parsed as a tag.
        titleElement.InnerText = properties.Title;
        XmlElement metaElement = outputHTMLDoc.CreateElement("meta");
        XmlAttribute xmlAttHttp = outputHTMLDoc.CreateAttribute("http-equiv");
        xmlAttHttp.Value = "Content-Type";
        metaElement.Attributes.Append(xmlAttHttp);
        XmlAttribute xmlAttContent = outputHTMLDoc.CreateAttribute("content");
        xmlAttContent.Value = "text/html; charset=utf-8";
        metaElement.Attributes.Append(xmlAttContent);

        // The children are appended as title, meta, then style, which is their order inside head.
        headElement.AppendChild(titleElement);
        headElement.AppendChild(metaElement);
        headElement.AppendChild(styleElement);
      }
      htmlElement.AppendChild(headElement);

      // <body>
      XmlElement bodyElement = outputHTMLDoc.CreateElement("body");
      {
        XmlAttribute xmlAttBackgroundColor = outputHTMLDoc.CreateAttribute("bgcolor");
        System.Drawing.Color backgroundColor = properties.backgroundColor;
        // The page background is set through the bgcolor attribute instead of CSS, using the same
        // color formatting as the style rules.
        xmlAttBackgroundColor.Value = ColorTranslator.ToHtml(backgroundColor);
        bodyElement.Attributes.Append(xmlAttBackgroundColor);

        XmlElement centerHeadingDateElement = bodyElement.OwnerDocument.CreateElement("center");
        {
          XmlElement headingElement = bodyElement.OwnerDocument.CreateElement("h3");
          headingElement.InnerText = properties.Heading;
          centerHeadingDateElement.AppendChild(headingElement);

          XmlElement dateElement = bodyElement.OwnerDocument.CreateElement("p");
          // The date is today's date in the current culture's short pattern ("d"), so the same
          // export shows a different format on machines with different regional settings.
          dateElement.InnerText = properties.LastMod + " "
            + DateTime.Now.ToString("d");
          centerHeadingDateElement.AppendChild(dateElement);
        }
        // The heading block is appended before CreateHtmlTable runs and the break follows it, so
        // whatever that call adds to the body lands between the two.
        bodyElement.AppendChild(centerHeadingDateElement);

        // <center>
        //   <table border="0">
        //   </table>
        // </center>
        CreateHtmlTable(bodyElement);

        // <br />
        bodyElement.AppendChild(outputHTMLDoc.CreateElement("br"));

        // <hr size="1" width="75%">
        XmlElement horlineElement = outputHTMLDoc.CreateElement("hr");
        {
          XmlAttribute xmlAttSize = outputHTMLDoc.CreateAttribute("size");
          xmlAttSize.Value = "1";
          XmlAttribute xmlAttWidth = outputHTMLDoc.CreateAttribute("width");
          xmlAttWidth.Value = "75%";
          horlineElement.Attributes.Append(xmlAttSize);
          horlineElement.Attributes.Append(xmlAttWidth);
        }

        // <small>Page generated by <small>  
        XmlElement centerSitemapCreatedElement = outputHTMLDoc.CreateElement("center");
        {
          // Builds the footer credit block from small-print text, a linked name, a line break and
          // a second linked credit. They are appended in that order, which fixes their order in
          // the page.
          XmlElement createElement = outputHTMLDoc.CreateElement("small");
          createElement.InnerText = "Page generated by ";
          centerSitemapCreatedElement.AppendChild(createElement);
          XmlElement createElementSmall = outputHTMLDoc.CreateElement("small");
          XmlElement createHrefElement = outputHTMLDoc.CreateElement("a");
          {
            XmlAttribute xmlAttHref = outputHTMLDoc.CreateAttribute("href");
            xmlAttHref.Value = "http://www.product.example";
            createHrefElement.InnerText = "BrareDor";
            createHrefElement.Attributes.Append(xmlAttHref);
          }
          createElementSmall.AppendChild(createHrefElement);
          centerSitemapCreatedElement.AppendChild(createElementSmall);
          centerSitemapCreatedElement.AppendChild(outputHTMLDoc.CreateElement("br"));
          XmlElement copyrightElement = outputHTMLDoc.CreateElement("small");
          copyrightElement.InnerXml = "Copyright &copy; 2007 ";
          centerSitemapCreatedElement.AppendChild(copyrightElement);
          XmlElement copyrightElementSmall = outputHTMLDoc.CreateElement("small");
          XmlElement copyrightULLElement = outputHTMLDoc.CreateElement("a");
          {
            XmlAttribute xmlAttHref = outputHTMLDoc.CreateAttribute("href");
            xmlAttHref.Value = "http://www.vendor.example";
            copyrightULLElement.InnerText = "Example Vendor";
            copyrightULLElement.Attributes.Append(xmlAttHref);
          }
          copyrightElementSmall.AppendChild(copyrightULLElement);
          centerSitemapCreatedElement.AppendChild(copyrightElementSmall);
        }
        bodyElement.AppendChild(centerSitemapCreatedElement);
      }

      htmlElement.AppendChild(bodyElement);

      // The html element becomes the document root only here, after head and body are complete.
      // XmlDocument accepts just one root element.
      outputHTMLDoc.AppendChild(htmlElement);

      // Writes to the given path, replacing any file already there.
      outputHTMLDoc.Save(fileName);
    }

    /// <summary>
    /// Writes only when the user confirms the dialog. CheckPathExists is off, so a path whose
    /// folder is missing surfaces as an exception from Save.
    /// </summary>
    private void onSave(object sender, EventArgs e)
    {
      if (saveFileDialogHTML.ShowDialog() == DialogResult.OK)
      {
        SaveHTMLSitemap(saveFileDialogHTML.FileName);
      }
    }

    /// <summary>
    /// Overwrites the row at Index when Index is zero or more, which assumes that row already has a
    /// title subitem. Otherwise it appends a new row with URL and title.
    /// </summary>
    void set_ListViewItem(SiteMapItem pItem, int Index)
    {
      if (Index >= 0)
      {
        ListViewItem itemCurrent = listViewURL.Items[Index];
        itemCurrent.SubItems[0].Text = pItem.URL;
        itemCurrent.SubItems[1].Text = pItem.Title;
      }
      else
      {
        ListViewItem itemCurrent = new ListViewItem(pItem.URL);
        itemCurrent.SubItems.Add(pItem.Title);
        listViewURL.Items.Add(itemCurrent);
      }
    }

    /// <summary>
    /// Rebuilds the list from the shared SiteMapItemCollection, clearing old rows first. Rows are
    /// collected into an array and added with one AddRange between BeginUpdate and EndUpdate, so
    /// the control redraws once.
    /// </summary>
    private void FillListView()
    {
      listViewURL.BeginUpdate();
      listViewURL.Items.Clear();
      ListViewItem buffItem;
      int iItem;
      SiteMapItemCollection urlCollection = SiteMapItemCollection.sitemapItemCollection;
      System.Windows.Forms.ListViewItem[] items = new System.Windows.Forms.ListViewItem[urlCollection.Count];

      for (iItem = 0; iItem < urlCollection.Count; ++iItem)
      {
        // Each entry's Value is cast with "as" and then dereferenced, so every entry must hold a
        // SiteMapItem.
        SiteMapItem sitemapCurrent = urlCollection[iItem].Value as SiteMapItem;
        buffItem = new ListViewItem(sitemapCurrent.URL);
        buffItem.SubItems.Add(sitemapCurrent.Title);
        items[iItem] = buffItem;
      }
      listViewURL.Items.AddRange(items);
      listViewURL.EndUpdate();
    }

    /// <summary>
    /// The list reflects the collection as it is when the form loads, not when the dialog was
    /// constructed.
    /// </summary>
    private void onLoad(object sender, System.EventArgs e)
    {
      FillListView();
    }

    /// <summary>
    /// Passes the list view itself, not a copy of its rows, and blocks until that dialog closes.
    /// </summary>
    private void onCollectMissingTitles(object sender, System.EventArgs e)
    {
      CollectingMissingTitles collectDial = new CollectingMissingTitles(listViewURL);
      collectDial.ShowDialog();
    }
    
    /// <summary>
    /// GetTempFileName creates an empty, uniquely named .tmp file. Its base name is reused with an
    /// .html extension in the same temp folder, so the page goes to a new file next to that .tmp
    /// file.
    /// </summary>
    private string SavetToTemp()
    {
      //create new file to preview with random name
      //with the same pattern	
      string drivePath = Path.GetTempPath() + Path.GetFileNameWithoutExtension(Path.GetTempFileName()) + ".html";
      SaveHTMLSitemap(drivePath);
      return drivePath;
     }

    /// <summary>
    /// Resets the shared settings in place and refreshes the grid so it shows the restored
    /// defaults. Edited titles in the list are not touched.
    /// </summary>
    private void OnReset(object sender, System.EventArgs e)
    {
      properties.ResetSettings();
      propertyGrid.Refresh();
    }

    /// <summary>
    /// The page is written before the upload dialog opens, so the path it receives holds the page
    /// as built from the settings at the moment of the click.
    /// </summary>
    private void onUpload(object sender, System.EventArgs e)
    {
      UploadAs uploadFrm = new UploadAs();
      uploadFrm.path = SavetToTemp();
      uploadFrm.ShowDialog();
    }

    private void onDoubleClick(object sender, System.EventArgs e)
    {
      // Requires a selection, and only the first selected row is edited.
      if (listViewURL.SelectedItems.Count >= 1)
      {
        if (listViewURL.SelectedIndices[0] >= 0)
        {
          ListViewItem selectedItem = listViewURL.SelectedItems[0];
          editTitleForm.textBoxUrl.Text = selectedItem.SubItems[0].Text;
          editTitleForm.textBoxTitle.Text = selectedItem.SubItems[1].Text;
          // Cancelling leaves both the row and the collection unchanged. On OK the new title goes
          // to the row and to the collection entry looked up by the row's URL text, keeping the
          // two in step. The URL box is never read back, so editing it has no effect.
          if (editTitleForm.ShowDialog() == DialogResult.OK)
          {
            selectedItem.SubItems[1].Text = editTitleForm.textBoxTitle.Text;
            SiteMapItemCollection.sitemapItemCollection[selectedItem.SubItems[0].Text].Title =
              editTitleForm.textBoxTitle.Text;
          }
        }
      }
    }

    /// <summary>
    /// Key code 27 is Escape. KeyPreview is on, so the form sees the key before the focused control
    /// does and closes.
    /// </summary>
    private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyValue == 27)
        Close();
    }

    private void OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {

    }

  }
}
