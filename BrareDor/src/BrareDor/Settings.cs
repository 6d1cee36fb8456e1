/*
 * Keeps the program's settings in one static DataKey that is read from and written to a single
 * file, and copies them to and from Windows Forms controls. SaveControl and LoadControl walk a
 * control tree depth first. They store each supported control's state under its Tag string, or
 * under its Name when Tag is not a string, all flat in the root key. Load must run before
 * LoadControl for saved values to show. Save writes whatever SaveControl and other callers have
 * put into the root key.
 */
using System;
using System.Text;
using System.IO;
using BELVOVEX.NET;
using System.Windows.Forms;

namespace BrareDor
{
    public class Settings
    { 
		/// <summary>
		/// Each known control kind stores one typed value. Controls of other kinds store nothing,
		/// but their children are still visited. Two controls with the same key name overwrite each
		/// other, and the last one visited wins.
		/// </summary>
		public static void SaveControl(Control c)
		{
			string keyName = null;
			DataKey key = null;
            keyName = c.Tag as string;
            if (keyName == null)
            {
                keyName = c.Name;
            }
            key = Settings.m_RootKey;
            TextBox t = c as TextBox;
            if (t != null)
            {
                key.SetString(keyName, t.Text);
            }
            CheckBox ck = c as CheckBox;
            if (ck != null)
            {
                key.SetBool(keyName, ck.Checked);
            }
            NumericUpDown num = c as NumericUpDown;
            if (num != null)
            {
                // decimal.ToInt32 truncates toward zero, so 2.7 is saved as 2. A value beyond the
                // int range throws OverflowException.
                key.SetInt(keyName, decimal.ToInt32(num.Value));
            }

            RadioButton ra = c as RadioButton;
            if (ra != null)
            {
                key.SetBool(keyName, ra.Checked);
            }
            ComboBox cb = c as ComboBox;
            if (cb != null)
            {
                // Only a DropDownList stores its index; editable combo boxes keep no setting.
                if (cb.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    key.SetInt(keyName, cb.SelectedIndex);
                }
            }
            DateTimePicker dt = c as DateTimePicker;
            if (dt != null)
            {
                key.SetDateTime(keyName,dt.Value);
            }
            // save sub controls
            TabControl tb = c as TabControl;
            // Tab pages are walked through TabPages so that each page's children are reached.
            if (tb != null)
            {
                for (int i = 0; i < tb.TabCount; ++i)
                {
                    SaveControl(tb.TabPages[i]);
                }
            }
            else
            {
                for (int i =0;i< c.Controls.Count;++i)
                {
                    SaveControl(c.Controls[i]);
                }
            }
        }
        /// <summary>
        /// Uses the same key naming as SaveControl and type-matched getters. A missing or mistyped
        /// entry therefore gives empty text, an unchecked state, 0 or the current time.
        /// </summary>
        public static void LoadControl(Control c)
        {
            string keyName = null;
            DataKey key = null;
            keyName = c.Tag as string;
            if (keyName == null)
            {
                keyName = c.Name;
            }
            key = Settings.m_RootKey;
            TextBox t = c as TextBox;
            if (t != null)
            {
                t.Text = key.GetString(keyName, "");
            }
            CheckBox ck = c as CheckBox;
            if (ck != null)
            {
                ck.Checked = key.GetBool(keyName, false);
            }
            NumericUpDown num = c as NumericUpDown;
            if (num != null)
            {
                // A value outside Minimum..Maximum is clamped to that range. The
                // recursion below is skipped for a NumericUpDown, so its children are never
                // loaded.
                num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, key.GetInt(keyName, 0)));
            }
            else
            {
                RadioButton ra = c as RadioButton;
                if (ra != null)
                {
                    ra.Checked = key.GetBool(keyName, false);
                }
                ComboBox cb = c as ComboBox;
                if (cb != null)
                {
                    if (cb.DropDownStyle == ComboBoxStyle.DropDownList)
                    {
                        // The default 0 is skipped with no items. A saved -1 clears the selection,
                        // and an index past the end is skipped.
                        int index = key.GetInt(keyName, 0);
                        if (index < cb.Items.Count)
                            cb.SelectedIndex = index;
                    }
                }
                DateTimePicker dt = c as DateTimePicker;
                if (dt != null)
                {
                    // GetDateTime returns either the stored boxed DateTime or the boxed
                    // DateTime.Now fallback, so the cast never meets null here.
                    dt.Value = (DateTime)key.GetDateTime(keyName, DateTime.Now);
                }
                // load sub controls
                TabControl tb = c as TabControl;
                if (tb != null)
                {
                    for (int i = 0; i < tb.TabCount; ++i)
                    {
                        LoadControl(tb.TabPages[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < c.Controls.Count; ++i)
                    {
                        LoadControl(c.Controls[i]);
                    }
                }
            }
        }
		/// <summary>
		/// Reads the settings file into the root key; without a file (the first start) the key stays
		/// empty. Then selects the saved language, English by default (LangDic.FileName must be set).
		/// </summary>
		public static void Load()
		{
			if (File.Exists(FileName))
			{
				Settings.m_RootKey.Load(FileName);
			}
			LangDic.LanguageExt = "en";
			int lang = Settings.m_RootKey.GetInt("Language", -1);
			if (lang >= 0 && lang < LangDic.LanguageHeaders.Count)
			{
				LangDic.LanguageIndex = lang;
			}
		}
		/// <summary>
		/// Writes the whole root key, with header, to the file and replaces its earlier contents.
		/// </summary>
		public static void Save()
		{
			Settings.m_RootKey.Save(FileName);
		}
		public static bool GetBool(string str)
		{
			bool b = false;
            b = Settings.m_RootKey.GetBool(str, false);
            return b;
		}
		public static string GetString(string str)
		{
			string ret = null;
            ret = Settings.m_RootKey.GetString(str, "");
			return ret;
		}
		/// <summary>
		/// -1 marks a missing or non-int entry, as used for Language in Load.
		/// </summary>
		public static int GetInt(string str)
		{
			int ret = -1;
            ret = Settings.m_RootKey.GetInt(str, -1);
			return ret;
		}
		/// <summary>
		/// Any existing subkey of that name is replaced by an empty one, which is saved along with
		/// the root key.
		/// </summary>
		public static DataKey CreateKey(string str)
		{
			DataKey ret = null;
            Settings.m_RootKey.RemoveSubKey(str);
            ret = Settings.m_RootKey.CreateSubKey(str);
			return ret;
		}
		protected static string FileName
		{
			get
			{
				return Globals.GetPath("settings.esdn");
			}
		}
		public static DataKey LoadKey
		{
			get
			{
                return m_LoadKey;
			}
		}
		public static DataKey RootKey
		{
			get
			{
                return m_RootKey;
			}
		}
		public static DataKey SaveKey
		{
			get
			{
                return m_SaveKey;
			}
		}

		protected static DataKey m_LoadKey = new DataKey();
		protected static DataKey m_SaveKey = new DataKey();
		protected static DataKey m_RootKey = new DataKey();
    }
}
