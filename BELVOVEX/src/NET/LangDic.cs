/*
 * Loads localized UI strings from a binary language file and applies them to Windows Forms
 * controls, menus and tree nodes. Setting FileName reads the file header and the table of language
 * headers. Setting Language, LanguageExt or LanguageIndex then seeks to that language's block and
 * refills the shared static m_MainDic; on the first such call it also fills m_DefaultDic from the
 * "en" block, which GetText uses as a fallback. FileName must be set before any language is
 * chosen, because the language loader reopens m_FileName and relies on m_ItemCount from the
 * header. The Apply methods walk control and node trees and set Text and tooltips by each item's
 * Name through GetText and GetString.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;

namespace BELVOVEX.NET
{
    public class LangDic
    {
        #region LanguageHeader

        /// <summary>
        /// One entry of the header table: a display name, an extension code compared against "en",
        /// and the absolute byte offset of that language's string block in the file.
        /// </summary>
        public class LangHeader
        {
            /// <summary>
            /// Absolute offset from the start of the file; LanguageIndex seeks to it with
            /// SeekOrigin.Begin.
            /// </summary>
            public uint m_Position;

            public string m_Language;

            public string m_LanguageExt;

            /// <summary>
            /// Reads the fields in file order: two length-prefixed strings, then a 32-bit offset.
            /// Changing this order would misalign every header that follows.
            /// </summary>
            public LangHeader(BinaryReader br)
            {
                this.m_Language = br.ReadString();
                this.m_LanguageExt = br.ReadString();
                this.m_Position = br.ReadUInt32();
            }

            /// <summary>
            /// Returns the display name, so the combo box filled by InitComboBox shows language
            /// names.
            /// </summary>
            public override string ToString()
            {
                return this.m_Language;
            }

            public uint Position
            {
                get
                {
                    return this.m_Position;
                }
            }

            public string Language
            {
                get
                {
                    return this.m_Language;
                }
            }

            public string LanguageExt
            {
                get
                {
                    return this.m_LanguageExt;
                }
            }
        }

        #endregion
        #region LanguageHeaders

        /// <summary>
        /// Number of elements in every language block, read once from the file header;
        /// LanguageIndex reads exactly this many elements from whichever block it seeks to.
        /// </summary>
        protected static uint m_ItemCount;

        protected static string m_FileName = null;

        protected static Dictionary<string, StringDictionary> m_MainDic = new Dictionary<string, StringDictionary>();

        /// <summary>
        /// Stays null until the first language is selected and is filled only on that first call,
        /// because both branches that fill it require it to be null.
        /// </summary>
        protected static Dictionary<string, StringDictionary> m_DefaultDic = null;

        protected static List<LangHeader> m_LangHeaders = new List<LangHeader>();

        /// <summary>
        /// Stays -1 until a language is chosen, so the Language and LanguageExt getters throw
        /// ArgumentOutOfRangeException before then.
        /// </summary>
        protected static int m_Language = -1;

        public static string FileName
        {
            get
            {
                return m_FileName;
            }
            set
            {
                // The list is cleared before the file is opened, so a failed open or read leaves
                // it empty or partial while m_FileName keeps its previous value.
                m_LangHeaders.Clear();

                FileStream fs = new FileStream(value, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);

                // Version, size and the string read below are not used, but they must be read to
                // advance the stream to the header table.
                UInt32 version = br.ReadUInt32();
                UInt32 size = br.ReadUInt32();
                // itemCount is the number of language headers, while m_ItemCount is the element
                // count per block; for example, 3 languages of 120 elements each store 3 and then
                // 120.
                UInt32 itemCount = br.ReadUInt32();
                m_ItemCount = br.ReadUInt32();
                string file = br.ReadString();

                for (UInt32 i = 0; i < itemCount; ++i)
                    m_LangHeaders.Add(new LangHeader(br));

                br.Close();
                fs.Close();

                m_FileName = value;
            }
        }

        public static string LanguageExt
        {
            get
            {
                return m_LangHeaders[m_Language].LanguageExt;
            }
            set
            {
                // Uses a case-sensitive ordinal comparison and stops at the first match. An
                // unknown extension loads nothing and keeps the current language; Language below
                // searches the same way by display name.
                for (int i = 0; i < m_LangHeaders.Count; ++i)
                {
                    if (m_LangHeaders[i].LanguageExt.Equals(value))
                    {
                        LanguageIndex = i;
                        break;
                    }
                }
            }
        }

        public static string Language
        {
            get
            {
                return m_LangHeaders[m_Language].Language;
            }
            set
            {
                for (int i = 0; i < m_LangHeaders.Count; ++i)
                {
                    if (m_LangHeaders[i].Language.Equals(value))
                    {
                        LanguageIndex = i;
                        break;
                    }
                }
            }
        }

        public static int LanguageIndex
        {
            get
            {
                return m_Language;
            }
            set
            {
                BinaryReader br = null;
                FileStream fs = null;
                string language = null;

                string elemName;
                StringDictionary mainElem;
                UInt32 elemNum;
                int i;

                int defLangHeader;
                bool isEmpty, isNeedBackLang;
                string elemName2;
                StringDictionary elem2;

                // The header list is indexed first, so an out-of-range value throws before
                // m_Language or any dictionary changes.
                UInt32 pos = m_LangHeaders[value].m_Position;
                m_Language = value;
                language = m_LangHeaders[value].LanguageExt;

                fs = new FileStream(m_FileName, FileMode.Open, FileAccess.Read);
                br = new BinaryReader(fs);
                fs.Seek(pos, SeekOrigin.Begin);

                m_MainDic.Clear();

                isEmpty = m_DefaultDic == null ? true : false;
                isNeedBackLang = false;

                // When no fallback exists yet and the chosen language is itself "en", the block
                // being read also becomes the fallback, so it is not read twice.
                if (isEmpty && (language.Equals("en")))
                {
                    isNeedBackLang = true;
                }

                // A repeated element name makes Dictionary.Add throw ArgumentException. A repeated
                // key within one element overwrites the earlier value, and since StringDictionary
                // keys are case-insensitive, "Text" and "text" are the same key.
                for (UInt32 iter = 0; iter < m_ItemCount; ++iter)
                {
                    elemName = br.ReadString();
                    mainElem = new StringDictionary();
                    elemNum = br.ReadUInt32();
                    for (UInt32 j = 0; j < elemNum; ++j)
                    {
                        string key = br.ReadString();
                        string str = br.ReadString();
                        mainElem[key] = str;
                    }
                    m_MainDic.Add(elemName, mainElem);
                }

                if (isNeedBackLang)
                {
                    // Copying the outer dictionary keeps the fallback filled when m_MainDic is
                    // later cleared; the StringDictionary values are shared by both.
                    m_DefaultDic = new Dictionary<string, StringDictionary>(m_MainDic);
                }
                else if (isEmpty)
                {
                    // Falls back to the first header when no header has the "en" extension; for
                    // example, headers de and fr make the de block the fallback.
                    defLangHeader = 0;
                    for (i = 0; i < m_LangHeaders.Count; ++i)
                    {
                        if (m_LangHeaders[i].LanguageExt.Equals("en"))
                        {
                            defLangHeader = i;
                            break;
                        }
                    }

                    UInt32 defPos = m_LangHeaders[defLangHeader].m_Position;
                    m_DefaultDic = new Dictionary<string, StringDictionary>();
                    fs.Seek(defPos, SeekOrigin.Begin);

                    for (UInt32 iter = 0; iter < m_ItemCount; ++iter)
                    {
                        elemName2 = br.ReadString();
                        elem2 = new StringDictionary();
                        UInt32 num = br.ReadUInt32();
                        for (UInt32 j = 0; j < num; ++j)
                        {
                            string key2 = br.ReadString();
                            string str = br.ReadString();
                            elem2[key2] = str;
                        }
                        m_DefaultDic.Add(elemName2, elem2);
                    }
                }

                br.Close();
                fs.Close();
            }
        }

        public static List<LangHeader> LanguageHeaders
        {
            get
            {
                return m_LangHeaders;
            }
        }

        #endregion
        #region Publics

        /// <summary>
        /// The form title is set here because Form is none of the types to which
        /// ApplyLanguage(Control, ...) assigns Text; that call then recurses into all child
        /// controls.
        /// </summary>
        public static void ApplyLanguageForm(Form form, ToolTip toolTip)
        {
            form.Text = GetText(form.Name);
            ApplyLanguage(form, toolTip);
        }

        /// <summary>
        /// Named nodes get Text with fallback and ToolTipText without fallback. Because missing
        /// entries yield "", a named node that is absent from the dictionary ends up with empty
        /// text and tooltip. Unnamed nodes are left as they are, but their children are still
        /// visited.
        /// </summary>
        public static void ApplyLanguage(TreeNode tn)
        {
            if (tn == null)
                return;

            if ((tn.Name != null) && (tn.Name.Length > 0))
            {
                LangDic lm = new LangDic();
                if (lm != null)
                {
                    tn.Text = GetText(tn.Name);
                    tn.ToolTipText = GetString(tn.Name, "tooltip");
                }
            }

            for (int i = 0; i < tn.Nodes.Count; ++i)
            {
                ApplyLanguage(tn.Nodes[i]);
            }
        }

        /// <summary>
        /// Items that are not ToolStripMenuItem, such as separators, become null through the as
        /// cast and are skipped by the null check in the overload below.
        /// </summary>
        public static void ApplyLanguage(MenuStrip menuStrip)
        {
            for (int i = 0; i < menuStrip.Items.Count; ++i)
            {
                ApplyLanguage(menuStrip.Items[i] as ToolStripMenuItem);
            }
        }

        public static void ApplyLanguage(ToolStripMenuItem menuItem)
        {
            if (menuItem == null)
                return;

            if ((menuItem.Name != null) && (menuItem.Name.Length > 0))
            {
                LangDic lm = new LangDic();
                if (lm != null)
                {
                    menuItem.Text = GetText(menuItem.Name);
                }
            }

            for (int i = 0; i < menuItem.DropDownItems.Count; ++i)
            {
                ApplyLanguage(menuItem.DropDownItems[i] as ToolStripMenuItem);
            }
        }

        /// <summary>
        /// The first matching type wins. Labels, user controls, buttons, group boxes, tab pages and
        /// check boxes get a tooltip and Text; radio buttons get Text only; text boxes, masked text
        /// boxes, combo boxes, numeric up-downs and date-time pickers get a tooltip only. Other
        /// types and unnamed controls are left unchanged.
        /// </summary>
        public static void ApplyLanguage(Control control, ToolTip toolTip)
        {
            if (control.Name.Length > 0)
            {
                Label lbl = control as Label;
                if (lbl != null)
                {
                    ApplyTooltip(lbl, toolTip);
                    control.Text = GetText(control.Name);
                }
                else
                {
                    UserControl userControl = control as UserControl;
                    if (userControl != null)
                    {
                        ApplyTooltip(userControl, toolTip);
                        control.Text = GetText(control.Name);
                    }
                    else
                    {
                        Button btn = control as Button;
                        if (btn != null)
                        {
                            ApplyTooltip(btn, toolTip);
                            control.Text = GetText(control.Name);
                        }
                        else
                        {
                            TextBox txtBox = control as TextBox;
                            if (txtBox != null)
                            {
                                ApplyTooltip(txtBox, toolTip);
                            }
                            else
                            {
                                MaskedTextBox mTxtBox = control as MaskedTextBox;
                                if (mTxtBox != null)
                                {
                                    ApplyTooltip(mTxtBox, toolTip);
                                }
                                else
                                {
                                    RadioButton rbtn = control as RadioButton;
                                    if (rbtn != null)
                                    {
                                        control.Text = GetText(control.Name);
                                    }
                                    else
                                    {
                                        ComboBox cmbBox = control as ComboBox;
                                        if (cmbBox != null)
                                        {
                                            ApplyTooltip(cmbBox, toolTip);
                                        }
                                        else
                                        {
                                            NumericUpDown numbUpDown = control as NumericUpDown;
                                            if (numbUpDown != null)
                                            {
                                                ApplyTooltip(numbUpDown, toolTip);
                                            }
                                            else
                                            {
                                                DateTimePicker dtPicker = control as DateTimePicker;
                                                if (dtPicker != null)
                                                {
                                                    ApplyTooltip(dtPicker, toolTip);
                                                }
                                                else
                                                {
                                                    GroupBox gb = control as GroupBox;
                                                    if (gb != null)
                                                    {
                                                        ApplyTooltip(gb, toolTip);
                                                        control.Text = GetText(control.Name);
                                                    }
                                                    else
                                                    {
                                                        TabPage tp = control as TabPage;
                                                        if (tp != null)
                                                        {
                                                            ApplyTooltip(tp, toolTip);
                                                            control.Text = GetText(control.Name);
                                                        }
                                                        else
                                                        {
                                                            CheckBox cb = control as CheckBox;
                                                            if (cb != null)
                                                            {
                                                                ApplyTooltip(cb, toolTip);
                                                                control.Text = GetText(control.Name);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Runs for every control, matched or not, so panels and tab controls still pass
            // through to their named children.
            for (int i = 0; i < control.Controls.Count; ++i)
            {
                ApplyLanguage(control.Controls[i], toolTip);
            }
        }

        /// <summary>
        /// Leaves any existing tooltip in place when there is no non-empty "tooltip" entry, unlike
        /// the tree node overload, which always overwrites it.
        /// </summary>
        public static void ApplyTooltip(Control control, ToolTip toolTip)
        {
            string str = null;

            if (toolTip == null)
                return;

            if (control == null)
                return;

            LangDic lm = new LangDic();
            if (lm == null)
                return;

            str = GetString(control.Name, "tooltip");
            if (string.IsNullOrEmpty(str))
                return;

            toolTip.SetToolTip(control, str);
        }

        /// <summary>
        /// Adds the headers in list order, so the selected index of the combo box is a valid value
        /// for LanguageIndex.
        /// </summary>
        public static void InitComboBox(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            for (int i = 0; i < m_LangHeaders.Count; ++i)
            {
                comboBox.Items.Add(m_LangHeaders[i]);
            }
        }

        #endregion
        #region Getters

        /// <summary>
        /// The element must exist in m_MainDic, or "" is returned even when the fallback has it.
        /// For example, with French loaded, btnOk with empty French text and "OK" in the fallback
        /// returns "OK".
        /// </summary>
        public static string GetText(string itemName)
        {
            string text = m_StrNull, result;
            StringDictionary sdic = null;
            StringDictionary sdic2 = null;
            string text2 = null;

            if (!m_MainDic.ContainsKey(itemName))
                return text;

            sdic = m_MainDic[itemName];
            // The StringDictionary indexer returns null for a missing key, so a missing entry and
            // an empty entry are treated alike.
            text2 = sdic["text"];

            if (!string.IsNullOrEmpty(text2))
            {
                result = text2;
            }
            else if (m_MainDic.Equals(m_DefaultDic))
            {
                result = text;
            }
            else if (!m_DefaultDic.ContainsKey(itemName))
            {
                result = text;
            }
            else
            {
                sdic2 = m_DefaultDic[itemName];
                text2 = sdic2["text"];
                if (!string.IsNullOrEmpty(text2))
                {
                    result = text2;
                }
                else
                {
                    result = text;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the current language only, with no fallback, and returns "" for a missing element,
        /// key or value.
        /// </summary>
        public static string GetString(string itemName, string key)
        {
            string text = m_StrNull, result;
            StringDictionary sdic = null;
            string txt = null;

            if (!m_MainDic.ContainsKey(itemName))
                return text;

            sdic = m_MainDic[itemName];
            txt = sdic[key];

            if (!string.IsNullOrEmpty(txt))
            {
                result = txt;
            }
            else
            {
                result = text;
            }

            return result;
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so edits by the caller change later
        /// lookups until the next language switch; returns null when the element is missing.
        /// </summary>
        public static StringDictionary GetStrings(string itemName)
        {
            StringDictionary result;
            StringDictionary sdic = null;

            if (!m_MainDic.ContainsKey(itemName))
                return null;

            sdic = m_MainDic[itemName];
            result = sdic;

            return result;
        }

        protected static string m_StrText = "text";

        /// <summary>
        /// GetText and GetString return this when nothing is found, so their callers get an empty
        /// string rather than null.
        /// </summary>
        protected static string m_StrNull = "";

        #endregion
    }
}
