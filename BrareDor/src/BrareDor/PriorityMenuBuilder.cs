/*
 * Builds a context menu for choosing the priority of the selected sitemap items and writes the
 * choice back to them. Priorities run from 0.0 to 1.0 in steps of 0.1. There is also a "none" item
 * for -1 and an item that applies SiteMap.This.Priority. Each item stores its value as text in its
 * Name, which OnClickPriority parses. When all selected items share one priority, the matching
 * item is checked and shown in bold.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
    class PriorityMenuBuilder : MenuBuilder
    {
        #region IMenuBuilder Members

        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
            // There are twelve slots: position 0 holds "none", and positions 1 to 11 hold 0.0 to
            // 1.0.
            ToolStripMenuItem[] menuItem = new ToolStripMenuItem[12];
            menuItem[0] = new ToolStripMenuItem(LangDic.GetText("cms_none"), null, OnClickPriority, "-1");

            contextMenuStrip.Items.Add(menuItem[0]);
            contextMenuStrip.Items.Add(new ToolStripSeparator());

            for (int i = 1; i < menuItem.Length; i++)
            {
                // Position i shows (i - 1) / 10, e.g. i = 4 gives 0.3, and the same text becomes
                // the Name that OnClickPriority parses.
                double d = (double)(i - 1) / 10;
                menuItem[i] = new ToolStripMenuItem(d.ToString(), null, OnClickPriority, d.ToString());
               contextMenuStrip.Items.Add(menuItem[i]);
            }

            contextMenuStrip.Items.Add(new ToolStripSeparator());

            string text = null;
            if (SiteMap.This.Priority != -1)
            {
                float f = SiteMap.This.Priority;
                text = f.ToString();
            }
            else
            {
                text = LangDic.GetText("cms_empty");
            }

            string strDefault = string.Format(LangDic.GetText("cms_default"), text);
            contextMenuStrip.Items.Add(strDefault, null, OnClickDefault);


            int[] SelectedItemsIndices = CreateSelectedIndicesArray();

            float priority = SiteMap.This.GetItem(SelectedItemsIndices[0]).Priority;
            for (int i = 1; i < SelectedItemsIndices.Length; ++i)
            {
                float pr = SiteMap.This.GetItem(SelectedItemsIndices[i]).Priority;
                // A mismatch means the selection has no common priority, so no item gets checked.
                if (priority != pr)
                    return;
            }

            Color col_Default = Color.FromArgb(51, 94, 168);
            if (priority == -1)
            {
                menuItem[0].Checked = true;

                menuItem[0].Font = new Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold);


                menuItem[0].ForeColor = col_Default;
            }
            else
            {
                // This inverts the label formula: 0.3 * 10 + 1 = 4. Convert.ToInt32 rounds, so a
                // float slightly off 0.3 still lands on position 4.
                menuItem[Convert.ToInt32(priority * 10d + 1d)].Checked = true;
                menuItem[Convert.ToInt32(priority * 10d + 1d)].Font = new Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold);

               
                menuItem[Convert.ToInt32(priority * 10d + 1d)].ForeColor = col_Default;
            }
        }
        #endregion
        private void OnClickPriority(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            int[] SelectedItemsIndices = CreateSelectedIndicesArray();
            for (int i = 0; i < SelectedItemsIndices.Length; ++i)
            {
                // Convert.ToSingle reads the Name in the current culture, the same culture
                // ToString used to write it.
                SiteMap.This.GetItem(SelectedItemsIndices[i]).Priority = Convert.ToSingle(menuItem.Name);
            }
        }

        private void OnClickDefault(object sender, EventArgs e)
        {
            int[] SelectedItemsIndices = CreateSelectedIndicesArray();
            for (int i = 0; i < SelectedItemsIndices.Length; ++i)
            {
                SiteMap.This.GetItem(SelectedItemsIndices[i]).Priority = SiteMap.This.Priority;
            }
        }
    }
}
