/*
 * Builds a context menu for choosing the change frequency of the selected sitemap items, and
 * writes the choice back to them. BuildMenu adds a "none" item, one item per frequency, and an
 * item that applies the site-wide default. Each frequency item carries its numeric value as text
 * in its Name. The click handlers read that Name, or SiteMap.This.Frequency, and assign it to
 * every selected item. When all selected items share one frequency, BuildMenu checks the matching
 * item and shows it in bold.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;
using System.Drawing;

namespace BrareDor
{
    class ChangeFrequencyMenuBuilder : MenuBuilder
    {


        #region IMenuBuilder Members

        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
            String[] keys = null;
            ToolStripMenuItem[] menuItem = null;


            // Order matters: the key at position i stands for frequency value i - 1, so "cms_none"
            // is -1 and "_daily" at position 3 is value 2.
            keys = new string[]
                {         
                    "cms_none",   
                    "_always",
                    "_hourly",
                    "_daily",
                    "_weekly",
                    "_monthly",
                    "_yearly",
                    "_never",
                };
                menuItem = new ToolStripMenuItem[keys.Length];
                // The Name argument holds the value that OnClickFreq parses; "-1" means no
                // frequency.
                menuItem[0] = new ToolStripMenuItem(LangDic.GetText(keys[0]), null, OnClickFreq, "-1");

                contextMenuStrip.Items.Add(menuItem[0]);
                contextMenuStrip.Items.Add(new ToolStripSeparator());



                for (int i = 1; i < keys.Length; i++)
                {
                    menuItem[i] = new ToolStripMenuItem(LangDic.GetText(keys[i]), null, OnClickFreq, (i - 1).ToString());
                    contextMenuStrip.Items.Add(menuItem[i]);
                }

                contextMenuStrip.Items.Add(new ToolStripSeparator());
                string text = null;
                if (SiteMap.This.Frequency != -1)
                {
                    // Shifting by one maps the default's value onto its key, e.g. Frequency 0
                    // reads "_always".
                    text = LangDic.GetText(keys[SiteMap.This.Frequency + 1]);
                }
                else
                {
                    text = LangDic.GetText("cms_empty");
                }

                // The "cms_default" text is a format string, and the default's label fills its
                // placeholder.
                string strDefault = string.Format(LangDic.GetText("cms_default"), text);

                contextMenuStrip.Items.Add(strDefault, null, OnClickDefault);

                int[] SelectedItemsIndices = CreateSelectedIndicesArray();
                int freq = SiteMap.This.GetItem(SelectedItemsIndices[0]).ChangeFrequency;
                // If any selected item differs from the first, return without checking an item,
                // since no single value applies.
                for (int i = 1; i < SelectedItemsIndices.Length; ++i)
                {
                    int fr = SiteMap.This.GetItem(SelectedItemsIndices[i]).ChangeFrequency;
                    if (freq != fr)
                        return;
                }

                // freq + 1 is the menu position of that value, so -1 lands on the "none" item.
                menuItem[freq + 1].Checked = true;
                menuItem[freq + 1].Font = new Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold);
                Color col_Default = Color.FromArgb(51, 94, 168);

                menuItem[freq + 1].ForeColor = col_Default;
        }
        #endregion

        private void OnClickFreq(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            int[] SelectedItemsIndices = CreateSelectedIndicesArray();
            for (int i = 0; i < SelectedItemsIndices.Length; ++i)
            {
                // The Name was set from (i - 1) in BuildMenu, so parsing it gives back the
                // frequency value.
                SiteMap.This.GetItem(SelectedItemsIndices[i]).ChangeFrequency = System.Convert.ToInt32(menuItem.Name);

            }

        }

        private void OnClickDefault(object sender, EventArgs e)
        {
            int[] SelectedItemsIndices = CreateSelectedIndicesArray();
            for (int i = 0; i < SelectedItemsIndices.Length; ++i)
            {
                SiteMap.This.GetItem(SelectedItemsIndices[i]).ChangeFrequency = SiteMap.This.Frequency;

            }
        }
    }
}
