/*
 * Holds the per-URL data for code search sitemaps and the factory that creates them.
 * SitemapItemCodeSearch carries one URL's file type id, licence id and three strings, and turns
 * them into table cells in GetInfo. Two static tables map ids to text for display and for XML. The
 * tables are filled by GlobalInit, which the factory constructor calls before anything else.
 * SitemapFactoryCodeSearch creates the SitemapCodeSearch instances, supplies the two
 * GoogleCodeSearchSitemapControl instances that they cast to, and recognises code search sitemaps
 * when a file is read.
 */
using System;
using ES.Controls;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Single URL entry of a code search sitemap; the sorting comparers and SitemapCodeSearch cast
	/// items to this type.
	/// </summary>
	class SitemapItemCodeSearch : SiteMapItem
	{
		protected int m_FileType;
		protected int m_License;
		protected string m_FileName;
		protected string m_PackageUrl;
		protected string m_PackageMap;

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="url">url</param>
		public SitemapItemCodeSearch(string url)
			: base(url)
		{
			// Same defaults as the parameterless constructor and as SitemapCodeSearch's project
			// defaults: C# (id 9), no licence, empty strings.
			m_FileType = 9;
			m_License = 0;
			m_FileName = String.Empty;
			m_PackageUrl = String.Empty;
			m_PackageMap = String.Empty;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public SitemapItemCodeSearch()
		{
			// Leaves the URL to the base's parameterless constructor; the code search fields get
			// the same defaults as above.
			m_FileType = 9;
			m_License = 0;
			m_FileName = String.Empty;
			m_PackageUrl = String.Empty;
			m_PackageMap = String.Empty;
		}

		#endregion Constructors

		/// <summary>
		/// Shared by all items; both tables are empty until GlobalInit runs.
		/// </summary>
		private static StaticDictionary m_CodeLicenseClass = new StaticDictionary();
		private static StaticDictionary m_CodeFileTypeClass = new StaticDictionary();

		/// <summary>
		/// Fills both tables with id, display text and XML value; the ids are what FileType and
		/// License hold and what is saved to DataKey, so changing an id would change the meaning of
		/// stored data.
		/// </summary>
		public static void GlobalInit()
		{
			// License

			m_CodeLicenseClass.AddToDictionary(0, LangDic.GetText("cms_none"), "");

			// Licence 0 above has an empty XML value and localised display text; named licences
			// use ids 1 to 18.
			m_CodeLicenseClass.AddToDictionary(1, "Aladdin Public License (aladdin)", "aladdin");
			m_CodeLicenseClass.AddToDictionary(2, "Artistic License (artistic)", "artistic");
			m_CodeLicenseClass.AddToDictionary(3, "Apache License (apache)", "apache");
			m_CodeLicenseClass.AddToDictionary(4, "Apple Public Source License (apple)", "apple");
			m_CodeLicenseClass.AddToDictionary(5, "BSD License (bsd)", "bsd");
			m_CodeLicenseClass.AddToDictionary(6, "Common Public License (cpl)", "cpl");
			m_CodeLicenseClass.AddToDictionary(7, "GNU General Public License (gpl)", "gpl");
			m_CodeLicenseClass.AddToDictionary(8, "GNU Lesser General Public License (lgpl)", "lgpl");
			m_CodeLicenseClass.AddToDictionary(9, "Historical Permission Notice and" + "Disclaimer (disclaimer)", "disclaimer");
			m_CodeLicenseClass.AddToDictionary(10, "IBM Public License (ibm)", "ibm");
			m_CodeLicenseClass.AddToDictionary(11, "Lucent Public License (lucent)", "lucent");
			m_CodeLicenseClass.AddToDictionary(12, "MIT License (mit)", "mit");
			m_CodeLicenseClass.AddToDictionary(13, "Mozilla Public License (mozilla)", "mozilla");
			m_CodeLicenseClass.AddToDictionary(14, "NASA Open Source Agreement (nasa)", "nasa");
			m_CodeLicenseClass.AddToDictionary(15, "Python Software Foundation License (python)", "python");
			m_CodeLicenseClass.AddToDictionary(16, "Q Public License (qpl)", "qpl");
			m_CodeLicenseClass.AddToDictionary(17, "Sleepycat License (sleepycat)", "sleepycat");
			m_CodeLicenseClass.AddToDictionary(18, "Zope Public License (zope)", "zope");

			// FileType

			m_CodeFileTypeClass.AddToDictionary(0, "Objective C (objectivec)", "objectivec");
			m_CodeFileTypeClass.AddToDictionary(1, "AppleScript (applescript)", "applescript");
			m_CodeFileTypeClass.AddToDictionary(2, "JSP (jsp)", "jsp");
			m_CodeFileTypeClass.AddToDictionary(3, "ColdFusion (coldfusion)", "coldfusion");
			m_CodeFileTypeClass.AddToDictionary(4, "PHP (php)", "php");
			m_CodeFileTypeClass.AddToDictionary(5, "JavaScript (javascript)", "javascript");
			m_CodeFileTypeClass.AddToDictionary(6, "ASP (asp)", "asp");
			m_CodeFileTypeClass.AddToDictionary(7, "Perl (perl)", "perl");
			m_CodeFileTypeClass.AddToDictionary(8, "Assembly (assembly)", "assembly");
			m_CodeFileTypeClass.AddToDictionary(9, "C# (c#)", "c#");
			m_CodeFileTypeClass.AddToDictionary(10, "Pascal/Delphi (pascal)", "pascal");
			m_CodeFileTypeClass.AddToDictionary(11, "Eiffel (eiffel)", "eiffel");
			m_CodeFileTypeClass.AddToDictionary(12, "Python (python)", "python");
			m_CodeFileTypeClass.AddToDictionary(13, "C (c)", "c");
			m_CodeFileTypeClass.AddToDictionary(14, "Fortran (fortran)", "fortran");
			m_CodeFileTypeClass.AddToDictionary(15, "C++ (c++)", "c++");
			m_CodeFileTypeClass.AddToDictionary(16, "Basic/Visual Basic (basic)", "basic");
			m_CodeFileTypeClass.AddToDictionary(17, "Java (java)", "java");
			m_CodeFileTypeClass.AddToDictionary(18, "HTML (html)", "html");
			m_CodeFileTypeClass.AddToDictionary(19, "SGML (sgml)", "sgml");
			m_CodeFileTypeClass.AddToDictionary(20, "CSS (css)", "css");
			m_CodeFileTypeClass.AddToDictionary(21, "Plain Old Documentation (pod)", "pod");
			m_CodeFileTypeClass.AddToDictionary(22, "XML (xml)", "xml");
			m_CodeFileTypeClass.AddToDictionary(23, "XUL (xul)", "xul");
			m_CodeFileTypeClass.AddToDictionary(24, "XSLT (xslt)", "xslt");
			m_CodeFileTypeClass.AddToDictionary(25, "Matlab (matlab)", "matlab");
			m_CodeFileTypeClass.AddToDictionary(26, "Mathematica (mathematica)", "mathematica");
			m_CodeFileTypeClass.AddToDictionary(27, "CSV (csv)", "csv");
			m_CodeFileTypeClass.AddToDictionary(28, "SQL (sql)", "sql");
			m_CodeFileTypeClass.AddToDictionary(29, "Archive (archive)", "archive");
			m_CodeFileTypeClass.AddToDictionary(30, "OCaml (ocaml)", "ocaml");
			m_CodeFileTypeClass.AddToDictionary(31, "Yacc (yacc)", "yacc");
			m_CodeFileTypeClass.AddToDictionary(32, "Ruby (ruby)", "ruby");
			m_CodeFileTypeClass.AddToDictionary(33, "Modula-2 (modula2)", "modula2");
			m_CodeFileTypeClass.AddToDictionary(34, "Message catalog (messagecatalog)", "messagecatalog");
			m_CodeFileTypeClass.AddToDictionary(35, "COBOL (cobol)", "cobol");
			m_CodeFileTypeClass.AddToDictionary(36, "Mono machine description (cpudescmono)", "cpudescmono");
			m_CodeFileTypeClass.AddToDictionary(37, "VCODE machine description (cpudescvcode)", "cpudescvcode");
			m_CodeFileTypeClass.AddToDictionary(38, "m4 (m4)", "m4");
			m_CodeFileTypeClass.AddToDictionary(39, "Tcl (tcl)", "tcl");
			m_CodeFileTypeClass.AddToDictionary(40, "VHDL (vhdl)", "vhdl");
			m_CodeFileTypeClass.AddToDictionary(41, "REBOL (rebol)", "rebol");
			m_CodeFileTypeClass.AddToDictionary(42, "Standard ML (sml)", "sml");
			m_CodeFileTypeClass.AddToDictionary(43, "Makefile (makefile)", "makefile");
			m_CodeFileTypeClass.AddToDictionary(44, "R (r)", "r");
			m_CodeFileTypeClass.AddToDictionary(45, "GCC machine description (cpudescgcc)", "cpudescgcc");
			m_CodeFileTypeClass.AddToDictionary(46, "SVG (svg)", "svg");
			m_CodeFileTypeClass.AddToDictionary(47, "Smalltalk (smalltalk)", "smalltalk");
			m_CodeFileTypeClass.AddToDictionary(48, "Lua (lua)", "lua");
			m_CodeFileTypeClass.AddToDictionary(49, "D (d)", "d");
			m_CodeFileTypeClass.AddToDictionary(50, "Prolog (prolog)", "prolog");
			m_CodeFileTypeClass.AddToDictionary(51, "XSUB (xsub)", "xsub");
			m_CodeFileTypeClass.AddToDictionary(52, "Haskell (haskell)", "haskell");
			m_CodeFileTypeClass.AddToDictionary(53, "Lisp (lisp)", "lisp");
			m_CodeFileTypeClass.AddToDictionary(54, "LCC machine description (cpudesclcc)", "cpudesclcc");
			m_CodeFileTypeClass.AddToDictionary(55, "Limbo (limbo)", "limbo");
			m_CodeFileTypeClass.AddToDictionary(56, "Texinfo (texinfo)", "texinfo");
			m_CodeFileTypeClass.AddToDictionary(57, "XPM (xpm)", "xpm");
			m_CodeFileTypeClass.AddToDictionary(58, "configure script (configure)", "configure");
			m_CodeFileTypeClass.AddToDictionary(59, "TeX/LaTeX (tex)", "tex");
			m_CodeFileTypeClass.AddToDictionary(60, "Ada (ada)", "ada");
			m_CodeFileTypeClass.AddToDictionary(61, "PostScript (postscript)", "postscript");
			m_CodeFileTypeClass.AddToDictionary(62, "Lex (lex)", "lex");
			m_CodeFileTypeClass.AddToDictionary(63, "Erlang (erlang)", "erlang");
			m_CodeFileTypeClass.AddToDictionary(64, "Diff file (patch)", "patch");
			m_CodeFileTypeClass.AddToDictionary(65, "Scheme (scheme)", "scheme");
			m_CodeFileTypeClass.AddToDictionary(66, "Modula-3 (modula3)", "modula3");
			m_CodeFileTypeClass.AddToDictionary(67, "Awk (awk)", "awk");
			m_CodeFileTypeClass.AddToDictionary(68, "Vim script (vim)", "vim");
			m_CodeFileTypeClass.AddToDictionary(69, "Troff (troff)", "troff");
		}

		/// <summary>
		/// Read by SitemapCodeSearch.PostBuildSitemap through XmlDic and by GetInfo through
		/// VisualDic.
		/// </summary>
		public static StaticDictionary CodeLicenseClass
		{
			get { return m_CodeLicenseClass; }
		}

		public static StaticDictionary CodeFileTypeClass
		{
			get { return m_CodeFileTypeClass; }
		}

		#region Properties

		/// <summary>
		/// File type
		/// </summary>
		public int FileType
		{
			get { return m_FileType; }
			set { m_FileType = value; }
		}

		/// <summary>
		/// License
		/// </summary>
		public int License
		{
			get { return m_License; }
			set { m_License = value; }
		}

		/// <summary>
		/// File name
		/// </summary>
		public string FileName
		{
			get { return m_FileName; }
			set { m_FileName = value; }
		}

		/// <summary>
		/// PackageUrl
		/// </summary>
		public string PackageUrl
		{
			get { return m_PackageUrl; }
			set { m_PackageUrl = value; }
		}

		/// <summary>
		/// PackageMap
		/// </summary>
		public string PackageMap
		{
			get { return m_PackageMap; }
			set { m_PackageMap = value; }
		}

		/// <summary>
		/// The code search columns' cells; the standard columns come from the base.
		/// </summary>
		public override string GetInfo(int realColumn)
		{
			// Chooses the cell by the column's name rather than its index, so the order of
			// SitemapCodeSearch's m_Columns does not matter here.
			switch (SiteMap.This.Columns[realColumn])
			{
				case "FileType":
					// Ids without an entry, such as file type 70 or licence 19, give an empty cell
					// instead of a lookup on a missing key.
					return m_CodeFileTypeClass.VisualDic.ContainsKey(m_FileType) ? m_CodeFileTypeClass.VisualDic[m_FileType] : String.Empty;
				case "License":
					return m_CodeLicenseClass.VisualDic.ContainsKey(m_License) ? m_CodeLicenseClass.VisualDic[m_License] : String.Empty;
				case "FileName":
					// The string fields are returned as stored, without lookup.
					return m_FileName;
				case "PackageUrl":
					return m_PackageUrl;
				case "PackageMap":
					return m_PackageMap;
			}
			// Url, LastModified, ChangeFrequency, Priority and any other column are handled by the
			// base.
			return base.GetInfo(realColumn);
		}

		#endregion Properties

	}

	class SitemapFactoryCodeSearch : SiteMapFactory
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="id">Setting ID</param>
		public SitemapFactoryCodeSearch(string id, int imageIndex)
			: base(id, imageIndex)
		{
			// Filled first, so the licence and file type tables exist before any sitemap or item
			// built by this factory reads them.
			SitemapItemCodeSearch.GlobalInit();

			m_Name = LangDic.GetText("str_GoogleCodeSearch");
			m_Description = LangDic.GetText("str_GoogleCodeSearchDesc");

			// Two separate instances of the same control type: one edits a single item, the other
			// holds the project settings; SitemapCodeSearch casts both to
			// GoogleCodeSearchSitemapControl.
			m_SitemapItemControl = new GoogleCodeSearchSitemapControl();
			m_SitemapSettingsControl = new GoogleCodeSearchSitemapControl();
		}

		#endregion Constructors

		#region Override from SiteMapFactory

		/// <summary>
		/// InitSiteMap
		/// </summary>
		override public SiteMap InitSiteMap()
		{
			// Each sitemap gets this factory, through which it reaches the two controls created
			// above.
			return new SitemapCodeSearch(this);
		}

		/// <summary>
		/// A urlset with codesearch:codesearch elements is a code search sitemap.
		/// </summary>
		public override bool DetectSitemapType(System.Xml.XmlDocument xmlDoc)
		{
			// True when at least one element with local name codesearch in the code search
			// namespace exists, which PostBuildSitemap writes once per item.
			return (xmlDoc.GetElementsByTagName("codesearch", "http://www.google.com/codesearch/schemas/sitemap/1.0").Count > 0);
		}

		/// <summary>
		/// Validate
		/// </summary>
		override public bool ValidateControl(System.Windows.Forms.TabControl tabControl, System.Windows.Forms.ToolTip toolTip, bool settings)
		{
			// Returns true whatever the controls hold, so no input is rejected for this sitemap
			// type.
			return true;
		}

		#endregion Override from SiteMapFactory
	}
}
