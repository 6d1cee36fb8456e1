/*
 * Sets the last-modified date of every selected sitemap row to one of three choices: clear it,
 * stamp the current time, or copy the sitemap-wide date. BuildMenu adds the three entries, with
 * separators between them, and wires each to its own handler. Each handler reads the selection
 * through CreateSelectedIndicesArray when it is clicked, not when the menu is built. It then
 * writes the date to SiteMap.This.GetItem for each index.
 */
using System;
using BELVOVEX.NET;
using System.Web;
using System.IO;//added
using System.Reflection;//added
using System.Security.Cryptography;//added
using System.Windows.Forms;

namespace BrareDor
{
    class LastModifiedMenuBuilder : MenuBuilder
    {
        /// <summary>
        /// "None", "Now", and the sitemap-wide date as the default.
        /// </summary>
        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
            string text = null;

            contextMenuStrip.Items.Add(LangDic.GetText("cms_none"), null, OnClickNone);
            contextMenuStrip.Items.Add(new ToolStripSeparator());
            contextMenuStrip.Items.Add(LangDic.GetText("cms_Now"), null, OnClickNow);
            contextMenuStrip.Items.Add(new ToolStripSeparator());
            // The sitemap-wide date is nullable. When it is unset, text stays null and
            // CreateDefaultString puts the localized "empty" text into the default label.
            if (SiteMap.This.LastModified != null)
            {
                text = SiteMap.This.FormatDate((DateTime)SiteMap.This.LastModified);
            }
            contextMenuStrip.Items.Add(CreateDefaultString(text), null, OnClickDefault);
        }
        /// <summary>
        /// Очищает дату последней модификации
        /// </summary> 
        private void OnClickNone(Object sender, EventArgs e)
        {
            int i;
            int[] indices = null;
            indices = CreateSelectedIndicesArray();
            for (i = 0; i < indices.Length; i++)
            {
                SiteMap.This.GetItem(indices[i]).LastModified = null;
            }
        }
        /// <summary>
        /// Устанавливает дату - Now
        /// </summary> 
        private void OnClickNow(object sender, System.EventArgs e)
        {
            int i;
            int[] indices = null;
            indices = CreateSelectedIndicesArray();
            for (i = 0; i < indices.Length; i++)
            {
                // The clock is read once per row inside the loop, so rows in a large selection may
                // get slightly different times.
                DateTime dateTime = DateTime.Now;
                SiteMap.This.GetItem(indices[i]).LastModified = dateTime;
            }
        }
        /// <summary> 
        /// Возвращает по умолчанию
        /// </summary> 
        private void OnClickDefault(object sender, System.EventArgs e)
        {
            int i;
            int[] indices = null;
            indices = CreateSelectedIndicesArray();
            for (i = 0; i < indices.Length; i++)
            {
                // This copies the sitemap-wide value, which may be null. On a sitemap with no
                // date, the default entry clears the rows just as "None" does.
                SiteMap.This.GetItem(indices[i]).LastModified = SiteMap.This.LastModified;
            }
        }
    } // LastModifiedMenuBuilder
}// namespace BrareDor
