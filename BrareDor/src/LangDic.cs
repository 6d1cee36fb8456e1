/*
 * Static front over a list of BELVOVEX.NET.LangDic tables, one of which is current; GetValue and
 * the CurLanguage and CurLanguageExt getters read that table, so one must be selected first or
 * they throw NullReferenceException. The setters select a table by language name or extension.
 */
using System;
using System.Collections;
using System.Resources;
using System.Windows.Forms;

/// <summary>
/// Summary description for LangDic.
/// </summary>

public partial class LangDic
{
    private static BELVOVEX.NET.LangDic curLangDic = null;
    private static ArrayList langDics = new ArrayList();
    private static string fileName = "";

    /// <summary>
    /// index must be in range or ArrayList throws; an entry that is not a LangDic leaves the
    /// current table null.
    /// </summary>
    private static void SetCurLanguage(int index)
    {
        curLangDic = langDics[index] as BELVOVEX.NET.LangDic;
    }

    private static void SetCurLanguage(string language)
    {
        // Linear scan taking the first table whose name matches exactly and case-sensitively; with
        // no match the current table stays as it was.
        int count = langDics.Count;

        for(int i = 0; i < count; i++)
        {
            BELVOVEX.NET.LangDic langDic = langDics[i] as BELVOVEX.NET.LangDic;

            if((langDic.Language.Equals(language)))
            {
                curLangDic = langDic;
                break;
            }
        }
    }

    private static void SetCurLanguageExt(string languageExt)
    {
        int count = langDics.Count;

        for(int i = 0; i < count; i++)
        {
            BELVOVEX.NET.LangDic langDic = langDics[i] as BELVOVEX.NET.LangDic;

            if((langDic.LanguageExt.Equals(languageExt)))
            {
                curLangDic = langDic;
                break;
            }
        }
    }

    public static string GetValue(string key)
    {
        // Missing keys come back as an empty string so callers can format or display the result
        // without null checks.
        string strVal = curLangDic.GetString(key);

        // prevent null string
        if(strVal != null)
            return strVal;
        else
            return "";
    }

    public static string FileName
    {
        set
        {
            SetFileName(value);
        }

        get
        {
            return fileName;
        }
    }

    public static string CurLanguage
    {
        set
        {
            SetCurLanguage(value);
        }

        get
        {
            return curLangDic.Language;
        }
    }

    public static string CurLanguageExt
    {
        set
        {
            SetCurLanguageExt(value);
        }

        get
        {
            return curLangDic.LanguageExt;
        }
    }

    // special ComboBox support
    private static ComboBox comboBox = null;

    public static ComboBox ComboBox
    {
        set
        {
            comboBox = value;
        }
    }
}
