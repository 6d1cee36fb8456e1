using System;
using System.Drawing;
using Microsoft.Win32;

namespace BELVOVEX.NET
{
	internal partial class RegistryBag
	{
		/// <summary>
		/// Every accessor in this bag reads or writes through this one key. It is set only in the
		/// constructor and stays non-null after it returns.
		/// </summary>
		protected RegistryKey registryKey;

		public RegistryBag(RegistryKey root, string strSubKey, bool save)
		{
			registryKey = null;
			// Saving creates the subkey if it is missing and opens it writable. Loading opens it
			// read-only, so a bag built with save false cannot take Set calls.
			if (save) { registryKey = root.CreateSubKey(strSubKey); }
			else { registryKey = root.OpenSubKey(strSubKey, false); }
			// OpenSubKey gives null when the subkey does not exist, so reading settings that were
			// never saved throws here instead of returning defaults.
			if (registryKey == null) { throw new System.NullReferenceException(); }
		}

		/// <summary>
		/// The child key is opened beneath this bag's key, so close the child before closing this
		/// bag.
		/// </summary>
		public RegistryBag CreateSubBag(string strSubKey, bool save)
			{ return new RegistryBag(registryKey, strSubKey, save); }

		public void Close()
			{ registryKey.Close(); }

		public void SetColor(string strValue, Color clr)
		{
			Color tmpClr = clr;
			SetColor(registryKey, strValue, tmpClr);
		}

		public Color GetColor(string strValue)
		{
			Color result, tmpClr;
			// A colour value that cannot be read comes back as white unless the caller passes a
			// default.
			Color defClr = Color.White;
			tmpClr = defClr;
			result = GetColor(registryKey, strValue, tmpClr);
			return result;
		}

		public Color GetColor(string strValue, Color defColor)
		{
			Color result, tmpClr;
			tmpClr = defColor;
			result = GetColor(registryKey, strValue, tmpClr);
			return result;
		}

		public void SetBool(string strValue, bool value)
			{ SetBool(registryKey, strValue, value); }

		public bool GetBool(string strValue)
			{ return GetBool(registryKey, strValue, false); }

		public bool GetBool(string strValue, bool defValue)
			{ return GetBool(registryKey, strValue, defValue); }

		public void SetString(string strValue, string value)
			{ SetString(registryKey, strValue, value); }

		public string GetString(string strValue)
			{ return GetString(registryKey, strValue, ""); }

		public string GetString(string strValue, string defString)
			{ return GetString(registryKey, strValue, defString); }

		public void SetInt(string strValue, int value)
			{ SetInt(registryKey, strValue, value); }

		public int GetInt(string strValue)
			{ return GetInt(registryKey, strValue, 0); }

		public int GetInt(string strValue, int defValue)
			{ return GetInt(registryKey, strValue, defValue); }

		public void SetUInt(string strValue, uint value)
			{ SetUInt(registryKey, strValue, value); }

		public uint GetUInt(string strValue)
			{ return GetUInt(registryKey, strValue, 0u); }

		public uint GetUInt(string strValue, uint defValue)
			{ return GetUInt(registryKey, strValue, defValue); }
	}
}
