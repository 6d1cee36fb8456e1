namespace BrareDor
{
using System;
using System.Web;
using System.Windows.Forms;
using System.Threading;

internal partial class Protection
{
    public static void CheckBlocked()
    {
        // The check runs on its own thread so the caller returns at once.
        Thread thread = new Thread(Protection.CheckBlockedImpl);
        thread.Start();
    }

    public static bool Registered
    {
		// Reads and validates the stored registration on every access; nothing is cached, so a
		// newly entered key counts at once.
		get { return ValidateRegistration(ReadRegistration()); }
    }

    public static string From
    {
        set { m_From = value; }
    }

    public static string Language
    {
        set { m_Language = value; }
    }

    public static string Version
    {
        get { return m_Version; }
        set { m_Version = value; }
    }

    public static int Result
    {
        get { return m_Result; }
    }

    public static string Error
    {
        get { return m_Error; }
    }

    /// <summary>
    /// Starts at -1 until a result is set.
    /// </summary>
    protected static int m_Result = -1;

    protected static string m_OutKey = "";

    protected static string m_From = "";

    protected static string m_Language = "";

    protected static string m_Version = "";

    protected static string m_Error = "";

    protected static string m_SystemID = "";

    protected static string m_SystemInfo = "";

    protected static string m_Url = "";

    protected static string m_BlockUrl = "";

    protected static string m_UserAgent = "";

    /// <summary>
    /// Null until a menu is assigned through RegMenuParent.
    /// </summary>
    protected static ToolStripMenuItem m_RegMenuParent = null;

    public static ToolStripMenuItem RegMenuParent
    {
        get { return m_RegMenuParent; }
        set { m_RegMenuParent = value; }
    }

    public static string UserAgent
    {
        get { return m_UserAgent; }
    }
}
}
