/*
 * Exposes the controls of the project settings form as typed properties, so callers can load and
 * save settings without touching the controls directly. List settings are copied in and out of
 * list views: each setter clears its view and adds one row per value, and each getter builds a new
 * collection from the rows, so changing a returned collection does not change the form. Flag and
 * number settings map straight onto check boxes and numeric up-down controls. The user agent
 * setter also matches the value against a list of ready-made agents and writes the result to
 * SiteMap.This.UserAgent.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace BrareDor
{
    public partial class ProjectSettingForm : System.Windows.Forms.Form
    {
        #region Setting properties

        // Exceptions
        public StringCollection Exceptions
        {
            get
            {
                // The rows are read in display order, so the setter's input order comes back
                // unchanged unless the user has edited the list.
                StringCollection lstrExceptions = new StringCollection();
                for (int i = 0; i < listViewExceptions.Items.Count; i++)
                {
                    lstrExceptions.Add(listViewExceptions.Items[i].Text);
                }
                return lstrExceptions;
            }
            // The existing rows are removed before any value is read, so this replaces the list
            // rather than appending to it.
            set
            {
                // clear items
                listViewExceptions.Items.Clear();
                // add items
                for (int i = 0; i < value.Count; i++)
                    listViewExceptions.Items.Add(value[i]);
            }
        }
        // Includes
        public StringCollection Includes
        {
            get
            {
                StringCollection lstrExceptions = new StringCollection();
                for (int i = 0; i < listViewIncludes.Items.Count; i++)
                {
                    lstrExceptions.Add(listViewIncludes.Items[i].Text);
                }
                return lstrExceptions;
            }
            set
            {
                // clear items
                listViewIncludes.Items.Clear();
                // add items
                for (int i = 0; i < value.Count; i++)
                    listViewIncludes.Items.Add(value[i]);
            }
        }
        // Content Type
        public StringCollection ContentTypes
        {
            get
            {
                StringCollection lstrExceptions = new StringCollection();
                for (int i = 0; i < listViewContentType.Items.Count; i++)
                {
                    lstrExceptions.Add(listViewContentType.Items[i].Text);
                }
                return lstrExceptions;
            }
            set
            {
                // clear items
                listViewContentType.Items.Clear();
                // add items
                for (int i = 0; i < value.Count; i++)
                    listViewContentType.Items.Add(value[i]);
            }
        }
        // Crawler Priorities
        public StringCollection CrawlerPriorities
        {
            get
            {
                StringCollection lstrPriorities = new StringCollection();
                for (int i = 0; i < listViewPrioreties.Items.Count; i++)
                {
                    // Column 1 holds the priority text, and column 0 holds only the position
                    // number written by the setter, which the getter drops.
                    lstrPriorities.Add(listViewPrioreties.Items[i].SubItems[1].Text);
                }
                return lstrPriorities;
            }
            set
            {
                // clear items
                listViewPrioreties.Items.Clear();
                // add items
                for (int i = 0; i < value.Count; i++)
                {
                    // The position shown is 1-based: the values {"a","b"} become the rows "1 | a"
                    // and "2 | b".
                    int lnTemp = i + 1;
                    listViewPrioreties.Items.Add(lnTemp.ToString()).SubItems.Add(value[i]);
                }
            }
        }
        // Crawl Subfolders Only
        public bool CrawlSubfoldersOnly
        {
            get
            {
                
                return this.checkBoxCrawlSubfoldersOnly.Checked;
            }
            set
            {
                this.checkBoxCrawlSubfoldersOnly.Checked = value;
            }
        }
        // Crawling Depth
        public int CrawlingDepth
        {
            get
            {
                // Casting from decimal drops any fractional part, so a control value of 2.7 reads
                // as 2.
                return (int)this.numericUpDownCrawlingDepth.Value;
            }
            set
            {
                // NumericUpDown throws ArgumentOutOfRangeException when the value falls outside
                // the control's Minimum and Maximum.
                decimal temp = Convert.ToDecimal(value);
                this.numericUpDownCrawlingDepth.Value = temp;
            }
        }
        // Turn off remove parametrs
        public bool TurnOffRemoveParametrs
        {
            get
            {

                return this.checkBoxTurnOffRemoveParams.Checked;
            }
            set
            {
                this.checkBoxTurnOffRemoveParams.Checked = value;
            }
        }

        // Processing Attributes
        public System.Collections.Generic.Dictionary<string, bool> ProcessingAttributes
        {
            get
            {
                // The getter returns a fresh snapshot each call.
                System.Collections.Generic.Dictionary<string, bool> lstrProcessAtt = new System.Collections.Generic.Dictionary<string, bool>();
                for (int i = 0; i < listViewProcessingAttributes.Items.Count; i++)
                {
                    // Dictionary.Add throws ArgumentException if two rows have the same text, so
                    // each attribute name must appear in only one row.
                    lstrProcessAtt.Add(listViewProcessingAttributes.Items[i].Text, listViewProcessingAttributes.Items[i].Checked);
                }
                return lstrProcessAtt;
            }
            set
            {
                // One checked row per attribute, as the getter reads them back.
                listViewProcessingAttributes.Items.Clear();
                // Rows are added in the dictionary's enumeration order, with each row's check
                // state set from the pair's value.
                foreach (System.Collections.Generic.KeyValuePair<string, bool> pair in value)
                    listViewProcessingAttributes.Items.Add(pair.Key).Checked = pair.Value;
            }
        }

        // User Agent
        public string UserAgent
        {
            get
            {
                string lstrRealAgentName;
                // Combo box index 0 is not a ready-made agent, so index k maps to UserAgentsList[k
                // - 1]; for example, SelectedIndex 3 reads entry 2. Index 0, or -1 when nothing is
                // selected, falls back to the typed text.
                if (this.comboBoxUserAgent.SelectedIndex > 0)
                {
                    lstrRealAgentName =
                        this.m_ReadyToUseSettingsList.UserAgentsList[this.comboBoxUserAgent.SelectedIndex - 1].RealAgentName;
                }
                else
                {
                    lstrRealAgentName = this.comboBoxUserAgent.Text;
                }
                return lstrRealAgentName;
            }
            set
            {
                // The value is compared with each real agent string using string.Equals, which is
                // case-sensitive, and the first match wins.
                for (int i = 0; i < this.m_ReadyToUseSettingsList.UserAgentsList.Count; i++)
                {
                    if (this.m_ReadyToUseSettingsList.UserAgentsList[i].RealAgentName.Equals(value))
                    {
                        // The combo box shows the friendly name, while SiteMap receives the real
                        // agent string.
                        this.comboBoxUserAgent.Text = this.m_ReadyToUseSettingsList.UserAgentsList[i].Name;
                        SiteMap.This.UserAgent = this.m_ReadyToUseSettingsList.UserAgentsList[i].RealAgentName;
                        return;
                    }
                }
                // With no match, the raw value is both displayed and sent to SiteMap. Only the
                // setter updates SiteMap, so the getter does not send later edits in the combo box
                // there.
                this.comboBoxUserAgent.Text = value;
                SiteMap.This.UserAgent = value;
            }
        }

        // Match Case for Url Import
        public bool UrlCaseSensitive
        {
            get
            {
                return this.checkBoxMatchCaseUrlImport.Checked;
            }
            set
            {
                this.checkBoxMatchCaseUrlImport.Checked = value;
            }
        }
        // Escape Urls for import
        public bool EscapeUrls
        {
            get
            {
                return this.checkBoxEscapeUrls.Checked;
            }
            set
            {
                this.checkBoxEscapeUrls.Checked = value;
            }
        }

        // HTTP GZip Compression
        public bool HTTPGZipCompression
        {
            get
            {
                return this.checkBoxHTTPGZipCompression.Checked;
            }
            set
            {
                this.checkBoxHTTPGZipCompression.Checked = value;
            }

        }
        // Time Out
        public int TimeOut
        {
            get
            {
                // Like CrawlingDepth, this is truncated to a whole number, and the setter's value
                // must lie within the control's range.
                return (int)this.numericUpDownTimeOut.Value;
            }
            set
            {
                decimal temp = Convert.ToDecimal(value);
                this.numericUpDownTimeOut.Value = temp;
            }
        }

        #endregion
    }
}
