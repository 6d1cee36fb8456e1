using System;
using System.Collections.Generic;
using System.IO;
using BELVOVEX.NET;

namespace BrareDor
{
    /// <summary>
    /// The ready-to-use crawler presets and the user agents the project settings offer, read from
    /// ReadyToUse.txt in the program's folder. A "[ReadyToUse/Name]" or "[UserAgents/Name]" line
    /// opens a key and the "name=value" lines below it fill that key as ReadyToUseSettings and
    /// UserAgentsSettings read it: each E, I or R line becomes the next numbered value of that
    /// subkey, any other name (RN, ID) a value of the key itself.
    /// </summary>
    class ReadyToUseSettingsList
    {
        public const string FileName = "ReadyToUse.txt";

        protected List<ReadyToUseSettings> m_ReadyToUseList = new List<ReadyToUseSettings>();
        protected List<UserAgentsSettings> m_UserAgentsList = new List<UserAgentsSettings>();

        public ReadyToUseSettingsList()
        {
            DataKey root = new DataKey();
            DataKey key = null;
            foreach (string raw in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName)))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string[] path = line.Substring(1, line.Length - 2).Split(new char[] { '/' }, 2);
                    DataKey group = root.GetSubKey(path[0]) ?? root.CreateSubKey(path[0]);
                    key = group.CreateSubKey(path[1]);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq <= 0 || key == null)
                    continue;
                string name = line.Substring(0, eq);
                string value = line.Substring(eq + 1);
                if (name == "E" || name == "I" || name == "R")
                {
                    DataKey list = key.GetSubKey(name) ?? key.CreateSubKey(name);
                    list.SetString(list.ValueCount.ToString(), value);
                }
                else
                {
                    key.SetString(name, value);
                }
            }

            DataKey presets = root.GetSubKey("ReadyToUse");
            if (presets != null)
            {
                foreach (KeyValuePair<string, DataKey> pair in presets.SubKeys)
                    m_ReadyToUseList.Add(new ReadyToUseSettings(pair.Key, pair.Value));
            }
            DataKey agents = root.GetSubKey("UserAgents");
            if (agents != null)
            {
                foreach (KeyValuePair<string, DataKey> pair in agents.SubKeys)
                    m_UserAgentsList.Add(new UserAgentsSettings(pair.Key, pair.Value));
            }
        }

        public List<ReadyToUseSettings> ReadyToUseList
        {
            get { return m_ReadyToUseList; }
        }

        public List<UserAgentsSettings> UserAgentsList
        {
            get { return m_UserAgentsList; }
        }
    }
}
