/*
 * Application-wide static helpers: fixed app name, registry root and version, the main form, and a
 * data key cached after LoadDataKey reads customres.esdt beside the assembly. Message-box helpers
 * caption with AppName unless given a caption, and the MsgBoxLang family first turns a key into
 * text through LangDic.GetValue, so a current language must be selected before they run. URLParams
 * builds a query string from the version and current language extension, which GoToPage appends to
 * a URL. SendError shows an ErrorForm for an exception.
 */
using System;

using Microsoft.Win32;
using System.Reflection;
using System.IO;

using System.Windows.Forms;

namespace ElvaVo
{
	/// <summary>
	/// Summary description for Globals.
	/// </summary>
	public partial class Globals
	{
		protected static Form mainForm = null;
		/// <summary>
		/// Cached by LoadDataKey and returned by DataKey without reloading.
		/// </summary>
		protected static BELVOVEX.NET.CustomDataKey dataKey = null;
		
		protected static string appName = "BrareDor";
		protected static string strRootKey = @"Software\Example Vendor\BrareDor\4.3";
		protected static string appVersion = "4.3.2";
		
		/// <summary>
		/// Example: version 4.3.2 with extension "en" gives
		/// "?app=swp&amp;ver=4.3.2&amp;lang=en&amp;from=es"; reading CurLanguageExt throws
		/// NullReferenceException if no language is current.
		/// </summary>
		protected static string GetURLParams()
		{
			return string.Format("?app=swp&ver={0}&lang={1}&from=es",
				appVersion, LangDic.CurLanguageExt);
		}

		public static void Init()
		{ }
		
		public static void GoToPage(string url)
		{
			// The query from URLParams starts with '?' and is appended as is, so url is expected
			// to carry no query of its own.
			DoShellCommand(string.Copy(url) + URLParams);
		}
		
		public static string GetAppPath()
		{
			// Uses the file path of the executing assembly's first module, so the result is the
			// folder holding the assembly, not the working directory.
			return Path.GetDirectoryName(
				Assembly.GetExecutingAssembly().GetModules(false)[0].
				FullyQualifiedName);
		}
		
		public static BELVOVEX.NET.CustomDataKey LoadDataKey()
		{
			// The name is joined with a backslash, the Windows separator; storing the result lets
			// DataKey return the same object later.
			dataKey = BELVOVEX.NET.CustomDataKey.LoadFromFile(
				GetAppPath() + @"\customres.esdt");
			return dataKey;
		}
		
		public static Form MainForm { get { return mainForm; } set { mainForm = value; } }
		public static BELVOVEX.NET.CustomDataKey DataKey { get { return dataKey; } }
		
		/// <summary>
		/// Recomputed on each read, so it follows the current language.
		/// </summary>
		public static string URLParams { get { return GetURLParams(); } }
		
		public static string RootRegKey { get { return strRootKey; } }
		public static string AppName { get { return appName; } }
		public static string AppPath { get { return GetAppPath(); } }

		public static string Version { get { return appVersion; } }
		
		#region Messages
		/// <summary>
		/// Overloads without a caption use AppName as the title and pass buttons and icon straight
		/// to MessageBox.Show; the default is one OK button with no icon.
		/// </summary>
		public static DialogResult MsgBox(IWin32Window owner, string text)
		{
			return MessageBox.Show(owner, text, AppName);
		}
		
		public static DialogResult MsgBox(IWin32Window owner, string text, MessageBoxIcon icon)
		{
			return MessageBox.Show(owner, text, AppName,
					MessageBoxButtons.OK, icon);
		}
		
		public static DialogResult MsgBox(IWin32Window owner, string text, MessageBoxButtons buttons)
		{
			return MessageBox.Show(owner, text, AppName, buttons);
		}
		
		public static DialogResult MsgBox(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(owner, text, AppName, buttons, icon);
		}
		
		public static DialogResult MsgBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(owner, text, caption, buttons, icon);
		}
		
		public static DialogResult MsgBox(string text)
		{
			return MessageBox.Show(text, AppName);
		}
		
		public static DialogResult MsgBox(string text, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, AppName,
				MessageBoxButtons.OK, icon);
		}
		
		public static DialogResult MsgBox(string text, MessageBoxButtons buttons)
		{
			return MessageBox.Show(text, AppName, buttons);
		}
		
		public static DialogResult MsgBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, AppName, buttons, icon);
		}
		
		public static DialogResult MsgBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}
		
		public static DialogResult MsgBoxWarn(IWin32Window owner, string text)
		{
			return MsgBox(owner, text, MessageBoxIcon.Warning);
		}
		
		public static DialogResult MsgBoxWarn(string text)
		{
			return MsgBox(text, MessageBoxIcon.Warning);
		}
		
		public static DialogResult MsgBoxInfo(IWin32Window owner, string text)
		{
			return MsgBox(owner, text, MessageBoxIcon.Information);
		}
		
		public static DialogResult MsgBoxInfo(string text)
		{
			return MsgBox(text, MessageBoxIcon.Information);
		}
		
		public static DialogResult MsgBoxError(IWin32Window owner, string text)
		{
			return MsgBox(owner, text, MessageBoxIcon.Error);
		}
		
		public static DialogResult MsgBoxError(string text)
		{
			return MsgBox(text, MessageBoxIcon.Error);
		}
		
		/// <summary>
		/// Shows desc, a blank line, then e.ToString(), which includes type, message and stack
		/// trace, under the caption "BrareDor - Error!".
		/// </summary>
		public static DialogResult MsgBoxException(Exception e, string desc)
		{
			return MessageBox.Show(string.Format("{0}\n\n{1}", desc, e.ToString()),
				AppName + " - Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		
		public static DialogResult MsgBoxException(Exception e)
		{
			return MessageBox.Show(e.ToString(),
				AppName + " - Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		
		/// <summary>
		/// Shows the text LangDic.GetValue gives for key; an unknown key yields an empty message,
		/// while having no current language throws.
		/// </summary>
		public static DialogResult MsgBoxLang(IWin32Window owner, string key)
		{
			return MsgBox(owner, LangDic.GetValue(key));
		}
		
		public static DialogResult MsgBoxLang(IWin32Window owner, string key, MessageBoxIcon icon)
		{
			return MsgBox(owner, LangDic.GetValue(key), icon);
		}
		
		public static DialogResult MsgBoxLang(IWin32Window owner, string key, MessageBoxButtons buttons)
		{
			return MsgBox(owner, LangDic.GetValue(key), buttons);
		}
		
		public static DialogResult MsgBoxLang(IWin32Window owner, string key, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MsgBox(owner, LangDic.GetValue(key), buttons, icon);
		}
		
		public static DialogResult MsgBoxLang(string key)
		{
			return MsgBox(LangDic.GetValue(key));
		}
		
		public static DialogResult MsgBoxLang(string key, MessageBoxIcon icon)
		{
			return MsgBox(LangDic.GetValue(key), icon);
		}
		
		public static DialogResult MsgBoxLang(string key, MessageBoxButtons buttons)
		{
			return MsgBox(LangDic.GetValue(key), buttons);
		}
		
		public static DialogResult MsgBoxLang(string key, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MsgBox(LangDic.GetValue(key), buttons, icon);
		}
		
		public static DialogResult MsgBoxLangWarn(IWin32Window owner, string key)
		{
			return MsgBoxWarn(owner, LangDic.GetValue(key));
		}
		
		public static DialogResult MsgBoxLangWarn(string key)
		{
			return MsgBoxWarn(LangDic.GetValue(key));
		}
		
		public static DialogResult MsgBoxLangInfo(IWin32Window owner, string key)
		{
			return MsgBoxInfo(owner, LangDic.GetValue(key));
		}
		
		public static DialogResult MsgBoxLangInfo(string key)
		{
			return MsgBoxInfo(LangDic.GetValue(key));
		}
		
		public static DialogResult MsgBoxLangError(IWin32Window owner, string key)
		{
			return MsgBoxError(owner, LangDic.GetValue(key));
		}
		
		public static DialogResult MsgBoxLangError(string key)
		{
			return MsgBoxError(LangDic.GetValue(key));
		}
		
		/// <summary>
		/// Shows the localized text under msg_not_reg as an information box.
		/// </summary>
		public static DialogResult MsgBoxNotReg()
		{
			return MsgBoxLangInfo("msg_not_reg");
		}
		
		public static DialogResult MsgBoxConnectionFailed(IWin32Window owner, Exception e)
		{
			// Shows the localized msg_error_connection text as an information box, not an error
			// box.
			return MsgBoxLangInfo("msg_error_connection");
		}
		
		public static DialogResult MsgBoxConnectionFailed(Exception e)
		{
			return MsgBoxLangInfo("msg_error_connection");
		}
		
		public static DialogResult MsgBoxConnectionFailed(IWin32Window owner)
		{
			return MsgBoxLangInfo(owner, "msg_error_connection");
		}
		
		public static DialogResult MsgBoxConnectionFailed()
		{
			return MsgBoxLangInfo("msg_error_connection");
		}
		
		public static DialogResult MsgBoxRegKeyBlocked(string regKey, string reason)
		{
			// The localized text is a format string: {0} becomes regKey and {1} reason, e.g. "Key
			// {0} blocked: {1}" with "A1" and "expired" gives "Key A1 blocked: expired"; a
			// placeholder index above 1 makes string.Format throw FormatException.
			return MsgBoxError(string.Format(LangDic.GetValue("msg_regkey_blocked"), regKey, reason));
		}
		
		public static DialogResult MsgBoxRegKeyBlocked(IWin32Window owner, string regKey, string reason)
		{
			return MsgBoxError(owner, string.Format(LangDic.GetValue("msg_regkey_blocked"), regKey, reason));
		}
		#endregion
		
		public static DialogResult SendError(IWin32Window owner, Exception e)
		{
			// Shows an ErrorForm for e modally over owner and returns the result it closes with.
			return new ErrorForm(e).ShowDialog(owner);
		}
		
		public static DialogResult SendError(Exception e)
		{
			return new ErrorForm(e).ShowDialog();
		}
	}
}
