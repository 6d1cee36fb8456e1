using System.Collections.Generic;

namespace BrareDor
{
    /// <summary>
    /// A fixed list of choices keyed by int, each with the text shown to the user (VisualDic) and
    /// the text written in the sitemap (XmlDic).
    /// </summary>
    public class StaticDictionary
    {
        protected Dictionary<int, string> m_VisualDic = new Dictionary<int, string>();
        protected Dictionary<int, string> m_XmlDic = new Dictionary<int, string>();

        /// <summary>
        /// Adding a key again replaces its texts, so the GlobalInit of a type may run more than once.
        /// </summary>
        public void AddToDictionary(int key, string visualText, string xmlText)
        {
            m_VisualDic[key] = visualText;
            m_XmlDic[key] = xmlText;
        }

        public Dictionary<int, string> VisualDic
        {
            get { return m_VisualDic; }
        }

        public Dictionary<int, string> XmlDic
        {
            get { return m_XmlDic; }
        }
    }
}
