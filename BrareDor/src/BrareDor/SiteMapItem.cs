using System;
using System.Globalization;

namespace BrareDor
{
    /// <summary>
    /// One URL of a project. The optional sitemap values start unset: LastModified null,
    /// ChangeFrequency and Priority -1. SiteMap keeps the items keyed by Url.
    /// </summary>
    public class SiteMapItem
    {
        protected string m_Url;
        protected ValueType m_LastModified;
        protected int m_ChangeFrequency;
        protected float m_Priority;
        protected string m_Title;
        protected int m_Depth;

        public SiteMapItem()
        {
            m_Url = String.Empty;
            m_LastModified = null;
            m_ChangeFrequency = -1;
            m_Priority = -1;
            m_Title = String.Empty;
            m_Depth = -1;
        }

        public SiteMapItem(string url) : this()
        {
            m_Url = url;
        }

        public string Url
        {
            get { return m_Url; }
            set { m_Url = value; }
        }

        /// <summary>
        /// A boxed DateTime, or null when the item has no last-modified date.
        /// </summary>
        public ValueType LastModified
        {
            get { return m_LastModified; }
            set { m_LastModified = value; }
        }

        /// <summary>
        /// 0 (always) to 6 (never), as SiteMap.GetFrequencyByIndex; -1 when not set.
        /// </summary>
        public int ChangeFrequency
        {
            get { return m_ChangeFrequency; }
            set { m_ChangeFrequency = value; }
        }

        /// <summary>
        /// 0.0 to 1.0; -1 when not set.
        /// </summary>
        public float Priority
        {
            get { return m_Priority; }
            set { m_Priority = value; }
        }

        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        /// <summary>
        /// Crawl depth at which the page was found; -1 when unknown.
        /// </summary>
        public int Depth
        {
            get { return m_Depth; }
            set { m_Depth = value; }
        }

        /// <summary>
        /// The text of one list-view cell. realColumn indexes SiteMap.This.Columns, so the column
        /// name picks the value. Types with their own columns override this and call the base for
        /// the standard ones; an unset value gives an empty cell.
        /// </summary>
        public virtual string GetInfo(int realColumn)
        {
            switch (SiteMap.This.Columns[realColumn])
            {
                case "Url":
                    return m_Url;
                case "LastModified":
                    if (m_LastModified == null)
                    {
                        return String.Empty;
                    }
                    return ((DateTime)m_LastModified).ToString(SiteMap.This.DateTimeFullFormat, CultureInfo.InvariantCulture);
                case "ChangeFrequency":
                    if (m_ChangeFrequency < 0)
                    {
                        return String.Empty;
                    }
                    return SiteMap.ChangeFrequencyStrings[m_ChangeFrequency];
                case "Priority":
                    if (m_Priority < 0)
                    {
                        return String.Empty;
                    }
                    return m_Priority.ToString("0.0", CultureInfo.InvariantCulture);
            }
            return String.Empty;
        }
    }
}
