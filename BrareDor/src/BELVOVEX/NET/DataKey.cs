/*
 * Holds a tree of named values and named child keys in memory, and stores it in a compact binary
 * form. Callers write through the typed Set methods, which all go through SetValue. They read
 * through typed Get methods, which fall back to a supplied default when a name is missing or holds
 * a different runtime type. Save walks the tree depth first, writing a value section and then a
 * subkey section for each key, and Load reads back in that same order, recursing for each child.
 * Only the top-level call writes or checks the header.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;

namespace BELVOVEX.NET
{
    public partial class DataKey : IDisposable
    {
        /// <summary>
        /// Child keys by name. Each one is a full DataKey, so the tree can nest to any depth. The
        /// field is public and is also exposed by SubKeys, so outside code can change it without
        /// going through SetSubKey.
        /// </summary>
        public Dictionary<string, DataKey> subKeys;
        /// <summary>
        /// Stored values, boxed as object. Save writes only uint, int, bool, float, double, string,
        /// DateTime, Color and MemoryStream entries.
        /// </summary>
        public Dictionary<string, object> values;

        /// <summary>
        /// Removing first lets this replace an existing name, where Dictionary.Add alone would
        /// throw on a duplicate. A null valueName throws from Dictionary.Remove.
        /// </summary>
        public void SetValue(string valueName, object value)
        {
            RemoveValue(valueName);
            values.Add(valueName, value);
        }
        public DataKey()
        {
            subKeys = new Dictionary<string, DataKey>();
            values = new Dictionary<string, object>();
        }
        public DataKey Clone()
        {
            MemoryStream ms = null;
            BinaryReader br = null;
            DataKey ret = null;
            BinaryWriter bw = null;
            ret = null;
            br = null;
            ms = new MemoryStream();
            bw = new BinaryWriter(ms);
            Save(bw, false);
            bw.Close();
            ms.Seek(0, SeekOrigin.Begin);
            ret = new DataKey();
            br = new BinaryReader(ms);
            ret.Load(br, false);
            br.Close();
            ms.Close();
            return ret;
        }
        public Dictionary<string, DataKey> SubKeys
        {
            get
            {
                return subKeys;
            }
        }
        public Dictionary<string, object> Values
        {
            get
            {
                return values;
            }
        }
        public int SubKeyCount
        {
            get
            {
                return subKeys.Count;
            }
        }
        public int ValueCount
        {
            get
            {
                return values.Count;
            }
        }
        /// <summary>
        /// Returns null rather than throwing when the name is absent.
        /// </summary>
        public DataKey GetSubKey(string keyName)
        {
            if (subKeys.ContainsKey(keyName) == false)
            {
                return null;
            }
            return subKeys[keyName];
        }
        /// <summary>
        /// Stores the given object itself and replaces any child of that name, so later changes
        /// through either reference show up in this tree. Returns the same key so calls can be
        /// chained.
        /// </summary>
        public DataKey SetSubKey(DataKey key, string keyName)
        {
            RemoveSubKey(keyName);
            subKeys.Add(keyName, key);
            return key;
        }
        /// <summary>
        /// Any existing child of this name is dropped together with its whole subtree, and an empty
        /// key takes its place.
        /// </summary>
        public DataKey CreateSubKey(string keyName)
        {
            DataKey key = null;
            RemoveSubKey(keyName);
            key = new DataKey();
            subKeys.Add(keyName, key);
            return key;
        }
        public void RemoveValue(string valueName)
        {
            values.Remove(valueName);
        }
        public void RemoveSubKey(string keyName)
        {
            subKeys.Remove(keyName);
        }
        /// <summary>
        /// Does nothing when the old name is missing or holds null. newValueName must not already
        /// be in use, since Dictionary.Add throws on a duplicate.
        /// </summary>
        public void RenameValue(string oldValueName, string newValueName)
        {
            object value = null;
            value = GetValue(oldValueName);
            if (value == null)
            {
                return;
            }
            values.Remove(oldValueName);
            values.Add(newValueName, value);
        }
        /// <summary>
        /// Does nothing when the old name is missing. newKeyName must not already be in use, since
        /// Dictionary.Add throws on a duplicate.
        /// </summary>
        public void RenameSubKey(string oldKeyName, string newKeyName)
        {
            DataKey key = null;
            key = GetSubKey(oldKeyName);
            if (key == null)
            {
                return;
            }
            subKeys.Remove(oldKeyName);
            subKeys.Add(newKeyName, key);
        }
        public void Reset()
        {
            subKeys.Clear();
            values.Clear();
        }
        /// <summary>
        /// Returns null both for a missing name and for a name stored with a null value, and the
        /// typed getters treat both cases as missing.
        /// </summary>
        public object GetValue(string valueName)
        {
            if (valueName == null)
            {
                throw new Exception("Null ptr string in GetValue");
            }
            if (null == values)
            {
                throw new Exception("Null ptr values in GetValue");
            }
            if (values.ContainsKey(valueName) == false)
            {
                return null;
            }
            return values[valueName];
        }
        /// <summary>
        /// The runtime type must match exactly and no conversion is tried. So after SetInt("n", 5),
        /// GetUInt("n", 7) returns 7, not 5.
        /// </summary>
        public uint GetUInt(string valueName, uint defValue)
        {
            object value = null;
            value = GetValue(valueName);
            if (value == null)
            {
                return defValue;
            }
            if (value.GetType().Equals(defValue.GetType()) == false)
            {
                return defValue;
            }
            return (uint)value;
        }
        /// <summary>
        /// Same exact-type rule as GetUInt: a stored uint 3 yields defValue here.
        /// </summary>
        public int GetInt(string valueName, int defValue)
        {
            object value = null;
            value = GetValue(valueName);
            if (value == null)
            {
                return defValue;
            }
            if (value.GetType().Equals(defValue.GetType()) == false)
            {
                return defValue;
            }
            return (int)value;
        }
        public bool GetBool(string valueName, bool defValue)
        {
            object value = null;
            value = GetValue(valueName);
            if (value == null)
            {
                return defValue;
            }
            if (value.GetType().Equals(defValue.GetType()) == false)
            {
                return defValue;
            }
            return (bool)value;
        }
        /// <summary>
        /// A stored double such as 1.5 is not narrowed; GetFloat returns defValue for it.
        /// </summary>
        public float GetFloat(string valueName, float defValue)
        {
            object value = null;
            value = GetValue(valueName);
            if (value == null)
            {
                return defValue;
            }
            if (value.GetType().Equals(defValue.GetType()) == false)
            {
                return defValue;
            }
            return (float)value;
        }
        public double GetDouble(string valueName, double defValue)
        {
            object value = null;
            value = GetValue(valueName);
            if (value == null)
            {
                return defValue;
            }
            if (value.GetType().Equals(defValue.GetType()) == false)
            {
                return defValue;
            }
            return (double)value;
        }
        /// <summary>
        /// valueName.GetType() is always typeof(string), so this accepts only string values and
        /// returns the empty string for anything else.
        /// </summary>
        public string GetString(string valueName)
        {
            object value = null;
            value = GetValue(valueName);
            if (value == null)
            {
                return "";
            }
            if (value.GetType().Equals(valueName.GetType()) == false)
            {
                return "";
            }
            return value as string;
        }
        /// <summary>
        /// Works like the one-argument overload but with a fallback the caller chooses. GetValue
        /// would reject a null name as well; this check only changes the message.
        /// </summary>
        public string GetString(string valueName, string defValue)
        {
            object value = null;
            if (valueName == null)
            {
                throw new Exception("Null ptr string in getString");
            }
            value = GetValue(valueName);
            if (value == null)
            {
                return defValue;
            }
            if (value.GetType().Equals(valueName.GetType()) == false)
            {
                return defValue;
            }
            return value as string;
        }
        /// <summary>
        /// Color is a struct, so the boxed value's type is compared with the Color type itself.
        /// </summary>
        public Color GetColor(string valueName, Color defValue)
        {
            object value = null;
            value = GetValue(valueName);
            if (value == null)
            {
                return defValue;
            }
            if (value.GetType().Equals(defValue.GetType()) == false)
            {
                return defValue;
            }
            return (Color)value;
        }
        /// <summary>
        /// The reader matching SetDateTime: a boxed DateTime, or defValue when the value is missing
        /// or of another type.
        /// </summary>
        public ValueType GetDateTime(string valueName, ValueType defValue)
        {
            object value = null;
            value = GetValue(valueName);
            if (!(value is DateTime))
            {
                return defValue;
            }
            return (ValueType)value;
        }
        /// <summary>
        /// Passes a null fallback, so callers get null for a missing or non-DateTime value and must
        /// check before unboxing.
        /// </summary>
        public ValueType GetDateTime(string valueName)
        {
            return GetDateTime(valueName, null);
        }
        /// <summary>
        /// Returns the stored stream itself, not a copy, so reading from it moves the position that
        /// later readers see.
        /// </summary>
        public MemoryStream GetBuffer(string valueName)
        {
            MemoryStream mem = null;
            object value = null;
            mem = null;
            value = GetValue(valueName);
            mem = value as MemoryStream;
            if (mem == null)
            {
                return null;
            }
            return mem;
        }
        /// <summary>
        /// Image.FromStream needs its stream to stay open for the lifetime of the Image, and here
        /// that stream is the one held in this key.
        /// </summary>
        public Image GetImage(string valueName)
        {
            MemoryStream mem = null;
            mem = GetBuffer(valueName);
            if (mem == null)
            {
                return null;
            }
            return Image.FromStream(mem);
        }
        public void SetUInt(string valueName, uint value)
        {
            SetValue(valueName, value);
        }
        public void SetInt(string valueName, int value)
        {
            SetValue(valueName, value);
        }
        public void SetBool(string valueName, bool value)
        {
            SetValue(valueName, value);
        }
        public void SetFloat(string valueName, float value)
        {
            SetValue(valueName, value);
        }
        public void SetDouble(string valueName, double value)
        {
            SetValue(valueName, value);
        }
        public void SetString(string valueName, string value)
        {
            SetValue(valueName, value);
        }
        /// <summary>
        /// Takes ValueType, so any struct can be boxed in. However, Save writes only DateTime
        /// values, and GetDateTime returns only those.
        /// </summary>
        public void SetDateTime(string valueName, ValueType value)
        {
            SetValue(valueName, value);
        }
        public void SetColor(string valueName, Color value)
        {
            Color v = value;
            SetValue(valueName, v);
        }
        /// <summary>
        /// The stream is stored by reference. Save reads it with ToArray, which copies every byte
        /// regardless of Position.
        /// </summary>
        public void SetBuffer(string valueName, MemoryStream buffer)
        {
            SetValue(valueName, buffer);
        }
        /// <summary>
        /// FileMode.Create creates the file or truncates an existing one, and the output starts
        /// with the header.
        /// </summary>
        public void Save(string fileName)
        {
            BinaryWriter bw = null;
            FileStream fs = null;
            bw = null;
            fs = new FileStream(fileName, FileMode.Create);
            bw = new BinaryWriter(fs);
            Save(bw, true);
            bw.Close();
            fs.Close();
        }
        /// <summary>
        /// Clears this key first because Load(BinaryReader, bool) adds entries with Dictionary.Add
        /// and would throw on any name already present. If reading fails partway, the key keeps
        /// whatever was read up to that point.
        /// </summary>
        public void Load(string fileName)
        {
            BinaryReader br = null;
            FileStream fs = null;
            br = null;
            values.Clear();
            subKeys.Clear();
            fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            br = new BinaryReader(fs);
            Load(br, true);
            br.Close();
            fs.Close();
        }
        /// <summary>
        /// The tag byte written before each value. Load matches these numbers byte for byte, so
        /// they are part of the file format and existing files depend on them.
        /// </summary>
        public enum DataValueType : int
        {
            DVTYPE_UINT = 0,
            DVTYPE_INT = 1,
            DVTYPE_BOOL = 2,
            DVTYPE_FLOAT = 3,
            DVTYPE_DOUBLE = 4,
            DVTYPE_STRING = 5,
            DVTYPE_DATETIME = 6,
            DVTYPE_COLOR = 7,
            DVTYPE_BUFFER = 8,
            DVTYPE_FORCE_DWORD = 0x7f,
        };
        /// <summary>
        /// Magic number at the start of a file. Only Save and Load with bHeader true write or check
        /// it.
        /// </summary>
        public static uint ms_Header = 0x4E445345;
        /// <summary>
        /// Reads one key body: an int32 value count, then for each value a tag byte, a
        /// length-prefixed name and the payload. After that come an int32 subkey count and, for
        /// each subkey, its name and nested body. Entries are added to the existing dictionaries,
        /// so the caller must start from an empty key.
        /// </summary>
        public void Load(BinaryReader br, bool bHeader)
        {
            string key = null;
            MemoryStream mem = null;
            int size = 0;
            int b1 = 0;
            DataKey sub = null;
            byte tag = 0;
            string subKeyName;
            byte[] tempBuffer = null;
            tempBuffer = null;
            subKeyName = null;
            sub = null;
            // Because && short-circuits, nested keys, which carry no header, consume no bytes
            // here.
            if (bHeader && (br.ReadUInt32() != ms_Header))
            {
                throw new Exception("Wrong DataKey Header!");
            }

            int numValues = br.ReadInt32();
            for (b1 = 0; b1 < numValues; b1++)
            {
                tag = br.ReadByte();
                key = br.ReadString();
                switch (tag)
                {
                    case (byte)DataValueType.DVTYPE_UINT:
                        values.Add(key, br.ReadUInt32());
                        break;
                    case (byte)DataValueType.DVTYPE_INT:
                        values.Add(key, br.ReadInt32());
                        break;
                    case (byte)DataValueType.DVTYPE_BOOL:
                        values.Add(key, br.ReadBoolean());
                        break;
                    case (byte)DataValueType.DVTYPE_FLOAT:
                        values.Add(key, br.ReadSingle());
                        break;
                    case (byte)DataValueType.DVTYPE_DOUBLE:
                        values.Add(key, br.ReadDouble());
                        break;
                    case (byte)DataValueType.DVTYPE_STRING:
                        values.Add(key, br.ReadString());
                        break;
                    case (byte)DataValueType.DVTYPE_DATETIME:
                        // FromBinary restores the Kind that ToBinary packed into the 64-bit value.
                        DateTime dataTime = DateTime.FromBinary(br.ReadInt64());
                        values.Add(key, dataTime);
                        break;
                    case (byte)DataValueType.DVTYPE_COLOR:
                        // Only the ARGB value is stored, so a named color comes back as an unnamed
                        // color with the same channels.
                        Color color = Color.FromArgb(br.ReadInt32());
                        values.Add(key, color);
                        break;
                    case (byte)DataValueType.DVTYPE_BUFFER:
                        mem = new MemoryStream();
                        size = br.ReadInt32();
                        // A size of zero leaves an empty stream and reads no bytes.
                        if (size > 0)
                        {
                            tempBuffer = br.ReadBytes(size);
                            mem.Write(tempBuffer, 0, size);
                            // Rewound so that a reader such as GetImage starts at the first byte.
                            mem.Seek(0, SeekOrigin.Begin);
                        }
                        values.Add(key, mem);
                        break;
                    // An unknown tag stops the load, because the payload length can't be known and
                    // nothing after it could be read in step.
                    default:
                        {
                            byte t = tag;
                            throw new Exception("Wrong value type: " + t.ToString() + "!");
                        }
                }
            }

            int numSubKeys = br.ReadInt32();
            for (b1 = 0; b1 < numSubKeys; b1++)
            {
                subKeyName = br.ReadString();
                sub = new DataKey();
                // Recursing with no header mirrors Save, which writes each child body right after
                // its name.
                sub.Load(br, false);
                subKeys.Add(subKeyName, sub);
            }
        }

        public void Save(BinaryWriter bw)
        {
            Save(bw, true);
        }
        /// <summary>
        /// Writes the layout that Load(BinaryReader, bool) reads. A value of a type Load has no tag
        /// for is left out.
        /// </summary>
        public void Save(BinaryWriter bw, bool bHeader)
        {
            // Filtering first makes the count written below match the number of entries that
            // follow; otherwise Load would try to read values that were never written.
            List<KeyValuePair<string, object>> saved = new List<KeyValuePair<string, object>>();
            foreach (KeyValuePair<string, object> pair in values)
            {
                if (pair.Value is uint || pair.Value is int || pair.Value is bool || pair.Value is float || pair.Value is double
                    || pair.Value is string || pair.Value is DateTime || pair.Value is Color || pair.Value is MemoryStream)
                    saved.Add(pair);
            }
            if (bHeader)
            {
                bw.Write(ms_Header);
            }
            bw.Write(saved.Count);
            foreach (KeyValuePair<string, object> pair in saved)
            {
                object value = pair.Value;
                if (value is uint) { bw.Write((byte)DataValueType.DVTYPE_UINT); bw.Write(pair.Key); bw.Write((uint)value); }
                else if (value is int) { bw.Write((byte)DataValueType.DVTYPE_INT); bw.Write(pair.Key); bw.Write((int)value); }
                else if (value is bool) { bw.Write((byte)DataValueType.DVTYPE_BOOL); bw.Write(pair.Key); bw.Write((bool)value); }
                else if (value is float) { bw.Write((byte)DataValueType.DVTYPE_FLOAT); bw.Write(pair.Key); bw.Write((float)value); }
                else if (value is double) { bw.Write((byte)DataValueType.DVTYPE_DOUBLE); bw.Write(pair.Key); bw.Write((double)value); }
                else if (value is string) { bw.Write((byte)DataValueType.DVTYPE_STRING); bw.Write(pair.Key); bw.Write((string)value); }
                else if (value is DateTime) { bw.Write((byte)DataValueType.DVTYPE_DATETIME); bw.Write(pair.Key); bw.Write(((DateTime)value).ToBinary()); }
                else if (value is Color) { bw.Write((byte)DataValueType.DVTYPE_COLOR); bw.Write(pair.Key); bw.Write(((Color)value).ToArgb()); }
                else
                {
                    // Only MemoryStream values reach this branch, because the filter above admits
                    // no other type.
                    byte[] data = ((MemoryStream)value).ToArray();
                    bw.Write((byte)DataValueType.DVTYPE_BUFFER);
                    bw.Write(pair.Key);
                    bw.Write(data.Length);
                    bw.Write(data);
                }
            }
            // Subkeys are written after all values, matching the order in which Load reads them.
            bw.Write(subKeys.Count);
            foreach (KeyValuePair<string, DataKey> sub in subKeys)
            {
                bw.Write(sub.Key);
                sub.Value.Save(bw, false);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                ReleaseResources();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void ReleaseResources()
        {

        }
    }
}
