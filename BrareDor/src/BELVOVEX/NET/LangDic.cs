/*
 * Holds one language's strings as a key-to-text dictionary, tagged with a language name and an
 * extension that the static LangDic front selects by.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Specialized;

namespace BELVOVEX.NET
{
	/// <summary>
	/// Summary description for LangDic.
	/// </summary>
	public class LangDic
	{
		private string m_Language = "";
		private string m_LanguageExt = "";
		private StringDictionary m_Strings = null;
		
		public LangDic()
		{
			m_Strings = new StringDictionary();
		}

		public void Reset()
		{
			m_Language = "";
			m_LanguageExt = "";
			m_Strings.Clear();
		}
		
		public void SetString(string key, string value)
		{
			// StringDictionary.Add throws ArgumentException for a key already present, so
			// reloading needs Reset or RemoveString first; keys are compared case-insensitively.
			m_Strings.Add(key, value);
		}

		public string GetString(string key)
		{
			// Returns null for a missing key, so ContainsString also reports false for a key
			// stored with a null value.
			return m_Strings[key];
		}
		
		public void RemoveString(string key)
		{
			m_Strings.Remove(key);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsString(string key)
		{
			return (m_Strings[key] != null);
		}
		
		public string Language
		{
			get
			{
				return m_Language;
			}
			set
			{
				m_Language = value;
			}
		}

		public string LanguageExt
		{
			get
			{
				return m_LanguageExt;
			}
			set
			{
				m_LanguageExt = value;
			}
		}
		
		public int Count
		{
			get
			{
				return m_Strings.Count;
			}
		}
		
		public IEnumerator GetEnumerator()
		{
			return m_Strings.GetEnumerator();
		}
	}
}
