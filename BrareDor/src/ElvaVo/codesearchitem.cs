/*
 * Describes a file's code-search metadata (file type, license, file name, package URL and package
 * map) and writes it as XML into a sitemap entry. Save adds one "codesearch" element under the
 * caller's element, with a child for each field that is not empty. Three static lookup tables are
 * built on first read and cached in static fields: file-type codes grouped by category, license
 * codes, and archive extensions, each mapped to a display text. The FileTypeDesc and LicenseDesc
 * properties pass the stored codes to lookup helpers to get their display text.
 */
namespace ElvaVo {
using System;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Xml;

public partial class CodeSearchItem {
    /// <summary>
    /// Worked out on every read from the current code; no description is stored on the instance.
    /// </summary>
    public string FileTypeDesc {
        get {
            return  GetFileTypeDesc(strFileType);
        }
    }
    public string LicenseDesc {
        get {
            return  GetLicenseDesc(strLicense);
        }
    }
    public string FileType {
        get {
            return strFileType;
        }
    }
    public string License {
        get {
            return strLicense;
        }
    }
    public string FileName {
        get {
            return strFileName;
        }
    }
    public string PackageUrl {
        get {
            return strPackageUrl;
        }
    }
    public string PackageMap {
        get {
            return strPackageMap;
        }
    }
    /// <summary>
    /// Depends only on the file type: an item with a license or file name but an empty file type
    /// still reports false.
    /// </summary>
    public bool IsValid {
        get {
            return (strFileType.Length > 0);
        }
    }
    
    /// <summary>
    /// Each field starts as an empty string rather than null, so the Equals("") checks in Save and
    /// the Length check in IsValid work on a new item.
    /// </summary>
    public CodeSearchItem() {
        strFileType = "";
        strLicense = "";
        strFileName = "";
        strPackageUrl = "";
        strPackageMap = "";
    }
    
    /// <summary>
    /// Writes this item under the given element; the element must belong to a document, because its
    /// OwnerDocument creates every new node.
    /// </summary>
    public void Save(XmlElement element)  {
        XmlDocument doc;
        XmlElement node;
        
        // Nodes must be made by the same document they will be appended to, so they are created
        // through the element's owner and not through a new XmlDocument.
        doc = element.OwnerDocument;     
        
        // Every node uses the prefix "codesearch" and the namespace in strNamespaceURI, so the
        // output reads as codesearch:codesearch, codesearch:filetype and so on.
        node = doc.CreateElement(sCodeSearch, sCodeSearch, strNamespaceURI);

        // Empty fields produce no child; with file type "java" and the rest empty, only a filetype
        // child holding "java" is written. Children always appear in this order: filetype,
        // license, filename, packageurl, packagemap.
        if (!strFileType.Equals("")) {
            XmlElement node1 = doc.CreateElement(sCodeSearch, sFileType, strNamespaceURI);
            node1.InnerText = strFileType;
            node.AppendChild(node1);     
        }
        
        if (!strLicense.Equals("")) {
            XmlElement node1 = doc.CreateElement(sCodeSearch, sLicense, strNamespaceURI);
            node1.InnerText = strLicense;
            node.AppendChild(node1);            
        }
        
        if (!strFileName.Equals("")) {
             XmlElement node1 = doc.CreateElement(sCodeSearch, sFileName, strNamespaceURI);     
             node1.InnerText = strFileName;
             node.AppendChild(node1);             
        }
        
        if (!strPackageUrl.Equals("")) {
              XmlElement node1 = doc.CreateElement(sCodeSearch, sPackageUrl, strNamespaceURI);   
             node1.InnerText = strPackageUrl;
             node.AppendChild(node1);            
        }
        
        if (!strPackageMap.Equals("")) {
             XmlElement node1 = doc.CreateElement(sCodeSearch, sPackageMap, strNamespaceURI);  
             node1.InnerText = strPackageMap;
             node.AppendChild(node1);         
        }

        // Appended even when every field was empty, which leaves an empty codesearch element in
        // the output.
        element.AppendChild(node);
    }
    
    /// <summary>
    /// Maps a group name to a StringDictionary of file-type code to display name. It is built on
    /// the first read, and later reads get the same cached object.
    /// </summary>
    public static HybridDictionary FileTypeDic  {
        get {
            // A non-null hd means the groups were already built; rebuilding them would add the
            // same keys again.
            if (hd != null)
                return hd;
            
            hd = new HybridDictionary();
            
            // Each group is recreated here, so the group fields hold data only after this getter
            // has run once.
            strDicApple = new StringDictionary();
            strDicWeb = new StringDictionary();
            strDicGeneral = new StringDictionary();
            strDicMarkup = new StringDictionary();
            strDicDB = new StringDictionary();
            strDicOther = new StringDictionary();
            // The shell group is filled below and added to hd, so its codes appear in
            // FileTypeDic.
            strDicShell = new StringDictionary();
            strDicMathematica = new StringDictionary();
            strDicText = new StringDictionary();
            
            // StringDictionary stores keys in lowercase, so lookups ignore case; adding the same
            // code twice to one group throws ArgumentException.
            strDicApple.Add("applescript", "AppleScript");
            strDicApple.Add("objectivec", "Objective C");
            
            strDicDB.Add("sql", "SQL");
            strDicDB.Add("csv", "CSV");

            strDicWeb.Add("asp", "ASP");
            strDicWeb.Add("coldfusion", "ColdFusion");
            strDicWeb.Add("javascript", "JavaScript");
            strDicWeb.Add("jsp", "JSP");
            strDicWeb.Add("perl", "Perl");
            strDicWeb.Add("php", "PHP");
            
            strDicGeneral.Add("assembly", "Assembly");
            strDicGeneral.Add("basic", "Basic/Visual Basic");
            strDicGeneral.Add("c", "C");
            strDicGeneral.Add("c++", "C++");
            strDicGeneral.Add("c#", "C#");
            strDicGeneral.Add("eiffel", "Eiffel");        
            strDicGeneral.Add("fortran", "Fortran");
            strDicGeneral.Add("java", "Java");
            strDicGeneral.Add("pascal", "Pascal/Delphi");
            strDicGeneral.Add("python", "Python");
            
            strDicMarkup.Add("css", "CSS");
            strDicMarkup.Add("html", "HTML");
            strDicMarkup.Add("pod", "Plain Old Documentation");
            strDicMarkup.Add("sgml", "SGML");
            strDicMarkup.Add("xml", "XML");
            strDicMarkup.Add("xslt", "XSLT");
            strDicMarkup.Add("xul", "XUL");
            
            strDicMathematica.Add("mathematica", "Mathematica");
            strDicMathematica.Add("matlab", "Matlab");

            strDicOther.Add("ada", "Ada");
            strDicOther.Add("cobol", "Cobol");
            strDicOther.Add("configure", "Configure script");
            strDicOther.Add("d", "D");
            strDicOther.Add("patch", "Diff file");
            strDicOther.Add("erlang", "Erlang");
            strDicOther.Add("haskell", "Haskell");
            strDicOther.Add("cpudescgcc", "GCC machine description");
            strDicOther.Add("cpudesclcc", "LCC machine description");
            strDicOther.Add("lex", "Lex");
            strDicOther.Add("limbo", "Limbo");            
            strDicOther.Add("lisp", "Lisp");
            strDicOther.Add("lua", "Lua");
            strDicOther.Add("m4", "M4");
            strDicOther.Add("makefile", "Makefile");
            strDicOther.Add("messagecatalog", "Message catalog");
            strDicOther.Add("modula2", "Modula-2");
            strDicOther.Add("modula3", "Modula-3");
            strDicOther.Add("cpudescmono", "Mono machine description");
            strDicOther.Add("ocaml", "OCaml");
            strDicOther.Add("postscript", "PostScript");
            strDicOther.Add("prolog", "Prolog");
            strDicOther.Add("r", "R");
            strDicOther.Add("rebol", "REBOL");
            strDicOther.Add("ruby", "Ruby");
            strDicOther.Add("scheme", "Scheme");
            strDicOther.Add("smalltalk", "Smalltalk");
            strDicOther.Add("sml", "Standard ML");
            strDicOther.Add("svg", "SVG");
            strDicOther.Add("tcl", "TCL");
            strDicOther.Add("tex", "TeX/LaTeX");
            strDicOther.Add("texinfo", "Texinfo");
            strDicOther.Add("cpudescvcode", "VCODE machine description");
            strDicOther.Add("vhdl", "VHDL");
            strDicOther.Add("xpm", "XPM");
            strDicOther.Add("xsub", "XSUB");
            strDicOther.Add("yacc", "Yacc");
            
            strDicShell.Add("autoconf", "Autoconf");
            strDicShell.Add("automake", "Automake");
            strDicShell.Add("bat", "Batch file");
            strDicShell.Add("shell", "Shell");
            
            strDicText.Add("awk", "Awk");
            strDicText.Add("troff", "Troff");
            strDicText.Add("vim", "Vim Script");
            
            // Nine groups in all. The group held in strDicMathematica is stored under the key
            // "Mathematics", not under a name matching its field.
            hd.Add("Apple", strDicApple);
            hd.Add("Web", strDicWeb);
            hd.Add("General", strDicGeneral);
            hd.Add("Markup", strDicMarkup);
            hd.Add("Mathematics", strDicMathematica);
            hd.Add("Database", strDicDB);
            hd.Add("Other", strDicOther);
            hd.Add("Shell", strDicShell);
            hd.Add("Text", strDicText);
            
            return  hd;
        }
    }
    
    /// <summary>
    /// Maps a license code to its full name, filled on the first read and cached in licenseDic.
    /// </summary>
    public static StringDictionary LicenseDic
    {
        get {
            if (licenseDic != null)
                return licenseDic;

            licenseDic = new StringDictionary();

            licenseDic.Add("aladdin", "Aladdin Public License");          
            licenseDic.Add("artistic", "Artistic License");
            licenseDic.Add("apache", "Apache License");      
            licenseDic.Add("apple", "Apple Public Source License");    
            licenseDic.Add("bsd", "BSD License");
            licenseDic.Add("cpl", "Common Public License");
            licenseDic.Add("gpl", "GNU General Public License");
            licenseDic.Add("lgpl", "GNU Lesser General Public License");
            licenseDic.Add("disclaimer", "Historical Permission Notice and Disclaimer");
            licenseDic.Add("ibm", "IBM Public License");
            licenseDic.Add("lucent", "Lucent Public License");
            licenseDic.Add("mit", "MIT License");
            licenseDic.Add("mozilla", "Mozilla Public License");
            licenseDic.Add("nasa", "NASA Open Source Agreement");
            licenseDic.Add("python", "Python Software Foundation License");
            licenseDic.Add("qpl", "Q Public License");
            licenseDic.Add("sleepycat", "Sleepycat License");
            licenseDic.Add("zope", "Zope Public License");
            
            return licenseDic;
        }
    }
    
    /// <summary>
    /// Keys include the leading dot and may span two extensions, such as ".tar.gz". Some
    /// descriptions repeat on purpose for short forms: ".tgz" has the same text as ".tar.gz", and
    /// ".tbz" and ".tbz2" have the same text as ".tar.bz2", giving eight entries in all.
    /// </summary>
    public static StringDictionary ArchiveFormatDic
    {
        get {
            if (archiveFormatDic != null)
                return  archiveFormatDic;

            archiveFormatDic = new StringDictionary();
            archiveFormatDic.Add(".tar", "Tarfile (Tape Archive)");
            archiveFormatDic.Add(".tar.z", "Tarfile compressed with \"compress\"");
            archiveFormatDic.Add(".tar.gz", "Tarfile compressed with gzip");
            archiveFormatDic.Add(".tgz", "Tarfile compressed with gzip");
            archiveFormatDic.Add(".tar.bz2", "Tarfile compressed with bzip2");
            archiveFormatDic.Add(".tbz", "Tarfile compressed with bzip2");
            archiveFormatDic.Add(".tbz2", "Tarfile compressed with bzip2");
            archiveFormatDic.Add(".zip", "Zip archive");   
            
            return archiveFormatDic;
        }
    }


    /// <summary>
    /// Cache behind FileTypeDic; null until the first read.
    /// </summary>
    static HybridDictionary hd = null;

    /// <summary>
    /// Per-group tables; they are set only inside the FileTypeDic getter and are also reachable
    /// through hd.
    /// </summary>
    static StringDictionary strDicApple = null;
    static StringDictionary strDicWeb = null;
    static StringDictionary strDicGeneral = null;
    static StringDictionary strDicDB = null;
    static StringDictionary strDicOther = null;
    static StringDictionary strDicShell = null;
    static StringDictionary strDicMathematica= null;
    static StringDictionary strDicMarkup = null;
    static StringDictionary strDicText = null;
    
    static StringDictionary licenseDic = null;
    static StringDictionary archiveFormatDic = null;
   
    /// <summary>
    /// Raw codes and values written by Save; an empty string means the field is left out of the
    /// XML.
    /// </summary>
    string strFileType;
    string strLicense;
    string strFileName;
    string strPackageUrl;
    string strPackageMap;
    
    /// <summary>
    /// Shared by every element Save creates.
    /// </summary>
    static string strNamespaceURI="http://www.google.com/codesearch/schemas/sitemap/1.0";
    
    /// <summary>
    /// Local names used for the wrapper element and its children; sCodeSearch is used both as the
    /// prefix and as the wrapper's name.
    /// </summary>
    static string sCodeSearch = "codesearch";
    static string sFileType   = "filetype";
    static string sLicense    = "license";
    static string sFileName   = "filename";
    static string sPackageUrl   = "packageurl";        
    static string sPackageMap   = "packagemap";     
    
}

}
