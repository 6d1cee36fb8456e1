namespace BrareDor
{
using System;
using System.Web;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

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

    /// <summary>
    /// This machine's ID, sent with the key to the licence server and shown in About: the first
    /// 8 bytes of an MD5 of the machine's name, user domain and processor count, in hex.
    /// </summary>
    public static string SystemID
    {
        get
        {
            if (m_SystemID.Length == 0)
            {
                m_SystemInfo = Environment.MachineName + "|" + Environment.UserDomainName + "|" + Environment.ProcessorCount;
                byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(m_SystemInfo));
                m_SystemID = BitConverter.ToString(hash, 0, 8).Replace("-", "");
            }
            return m_SystemID;
        }
    }

    /// <summary>
    /// The registered key, or "" while the program is not registered.
    /// </summary>
    public static string RegKey
    {
        get { return Registered ? ReadRegistration() : ""; }
    }

    private static string ReadRegistration()
    {
        using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(Globals.RootRegKey))
        {
            return regKey == null ? "" : (regKey.GetValue("RegKey", "") as string ?? "");
        }
    }

    /// <summary>
    /// Accepts only a key the licence server has confirmed for this machine (m_OutKey). No
    /// confirmation is part of this build: nothing sets m_OutKey, so no stored or typed key passes.
    /// </summary>
    private static bool ValidateRegistration(string registration)
    {
        return registration.Length != 0 && registration == m_OutKey;
    }

    /// <summary>
    /// Asks the block list at m_BlockUrl whether the registered key is blocked and keeps the answer
    /// in Result (or the failure in Error). With no address set, or no registered key, it ends at
    /// once and Result stays -1.
    /// </summary>
    private static void CheckBlockedImpl()
    {
        if (m_BlockUrl.Length == 0 || !Registered)
        {
            return;
        }
        try
        {
            WebClient client = new WebClient();
            client.Headers[HttpRequestHeader.UserAgent] = m_UserAgent;
            client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            m_Result = int.Parse(client.UploadString(m_BlockUrl, "p=" + RegKey + "&t=" + SystemID).Trim());
        }
        catch (Exception e)
        {
            m_Error = e.Message;
        }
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
