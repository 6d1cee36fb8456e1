namespace BrareDor
{
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

using Drawing = System.Drawing;

public partial class Globals
{
    public static void GoToPage(string url)
    {
        string strUrl = url;
        if (!strUrl.EndsWith("/"))
        {
            strUrl = strUrl + "/";
        }
        DoShellCommand(strUrl + URLParams);
    }

    /// <summary>
    /// Adds the tracking query straight onto the URL, for addresses that must not gain a slash.
    /// </summary>
    public static void GoToPageWithoutSlash(string url)
    {
        DoShellCommand(url + URLParams);
    }

    /// <summary>
    /// Opens a program, a file, a web page or a mail address through the shell. A command that
    /// cannot be started (a missing program, no browser) is reported to the user, not thrown.
    /// </summary>
    public static void DoShellCommand(string cmd)
    {
        try
        {
            Process.Start(cmd);
        }
        catch (Exception e)
        {
            MsgBox.Show(string.Format(BELVOVEX.NET.LangDic.GetText("str_CannotStart"), cmd) + " " + e.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Fills the distributor fields from the distributor's file beside the exe (customres.esdt).
    /// Without that file they stay null and the About dialog and the splash hide the distributor area.
    /// </summary>
    public static void Init()
    {
        string fileName = GetPath("customres.esdt");
        if (!File.Exists(fileName))
        {
            return;
        }
        BELVOVEX.NET.DataKey key = new BELVOVEX.NET.DataKey();
        key.Load(fileName);
        m_DistribImage = key.GetImage("DistribImage");
        m_DistribURL = key.GetString("DistribURL", null);
        m_DistribLink = key.GetString("DistribLink", null);
        m_OrderURL = key.GetString("OrderURL", null);
        m_OldRegKey = key.GetString("OldRegKey", null);
    }

    /// <summary>
    /// Associates .smwp project files with this program for the current user, so the shell opens
    /// them with it (the file name arrives as the first argument).
    /// </summary>
    public static void SetSMWPToRegistry()
    {
        using (RegistryKey ext = Registry.CurrentUser.CreateSubKey(@"Software\Classes\.smwp"))
        {
            ext.SetValue("", "BrareDor.Project");
        }
        using (RegistryKey cmd = Registry.CurrentUser.CreateSubKey(@"Software\Classes\BrareDor.Project\shell\open\command"))
        {
            cmd.SetValue("", "\"" + GetPath(AppName + ".exe") + "\" \"%1\"");
        }
    }

    public static string GetURLParams()
    {
        // The language extension comes first as a path segment, so the query always follows "/".
        return string.Format("{0}/?app=swp&utm_nooverride=1", BELVOVEX.NET.LangDic.LanguageExt);
    }

	public static string GetAppPath()
 {
	  string text;
		Module[] modules = null;
		Module module = null;
		// The folder is resolved once and cached; later calls return the stored value without
		// reflection.
		if (m_AppPath != null)
		{
			text = m_AppPath;
		}
		else
		{
			global::System.Reflection.Assembly executingAssembly = global::System.Reflection.Assembly.GetExecutingAssembly();
			modules = executingAssembly.GetModules(false);
			// The first module of the executing assembly gives the file path, and its directory is
			// taken as the install folder.
			module = modules[0];
			m_AppPath = Path.GetDirectoryName(module.FullyQualifiedName);
			text = m_AppPath;
		}
		return text;
	}

    public static string GetPath(string strPath)
    {
        string strAppPath = Globals.GetAppPath();
        // Joins with a backslash and no check, so a leading separator in strPath gives a doubled
        // backslash.
        return strAppPath + @"\" + strPath;
    }

    // Регестровый ключ старой версии программы
    public static string OldRegKey
    {
        get {
		string str;
		str = m_OldRegKey;
		return str;
        }
        set { m_OldRegKey = value; }
    }

    public static string DistribLink
    {
        get {
		string str;
		str = m_DistribLink;
		return str;
        }
    }

    /// <summary>
    /// When null, the About dialog hides the distributor area and uses its shorter layout.
    /// </summary>
    public static Drawing::Image DistribImage
    {
        get {
		Drawing::Image image;
		image = m_DistribImage;
		return image;
        }
    }

    public static string DistribURL
    {
        get {
		string str;
		str = m_DistribURL;
		return str;
        }
    }

    // Корневой регестровый ключ программы
    public static string RootRegKey
    {
        get {
		string str;
		str = m_RootKey;
		return str;
        }
    }
    public static string From
    {
        get {
		string str;
		str = m_From;
		return str;
        }
    }

    public static string URLParams
    {
	    get {
		    string text;
		    text = Globals.GetURLParams();
		    return text;
	    }
    }
    public static string AppName
    {
	    get {
		    string text;
		    text = m_AppName;
		    return text;
	    }
    }
    public static string AppPath
    {
	    get {
		    string text;
		    text = Globals.GetAppPath();
		    return text;
	    }
    }
    public static string Version
    {
	    get {
		    string text;
		    text = m_Ver;
		    return text;
	    }
    }
    public static string OrderURL
    {
	    get {
		    string text;
		    text = m_OrderURL;
		    return text;
	    }
    }

    // Имя программы, отображаемое пользователю
    protected static string m_AppName = "BrareDor";

    // Корневой регестровый ключ программы
    protected static string m_RootKey = "Software\\DrasaLin\\BrareDor";

    /// <summary>
    /// Shown in the About dialog after "Ver. ".
    /// </summary>
    protected static string m_Ver = "5.4.7";

    protected static string m_From = "es";

    protected static string m_OrderURL = null;

    // Каталог, где находится сама программа
    protected static string m_AppPath = null;

    // Урл дистрибутора
    protected static string m_DistribURL = null;

    protected static string m_DistribLink = null;

    // Регестровый ключ старой версии программы
    protected static string m_OldRegKey = null;

    // Картинка дистрибутора
    protected static Drawing::Image m_DistribImage = null;
}
}
