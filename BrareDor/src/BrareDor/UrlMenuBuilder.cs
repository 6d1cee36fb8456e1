/*
 * Builds the context menu for the URL column. Copy, Duplicate and Go To Page act on the focused
 * row, so they are offered only when exactly one row is selected. Edit and Delete are always
 * offered. Copy puts the focused row's URL on the clipboard through CopyValue. Edit, Duplicate and
 * Delete do no work here: each only posts an application message to the main form window via
 * APIHelpers.SendMsg.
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
    partial class UrlMenuBuilder : MenuBuilder
    {
        /// <summary>
        /// Конструирует меню для Url
        /// </summary> 
        /// <param name="contextMenuStrip">Меню</param> 
        /// <param name="list">ListView Управляющий меню</param> 
        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
            // With zero or several rows selected, the focused row need not be the one the user
            // means, so the single-row actions are left out.
            if (list.SelectedIndices.Count == 1)
            {
                contextMenuStrip.Items.Add(LangDic.GetText("cms_Copy"), null, OnClickCopy);
                contextMenuStrip.Items.Add(LangDic.GetText("cms_Duplicate"), null, OnClickDuplicate);
                contextMenuStrip.Items.Add(LangDic.GetText("cms_GoToPage"), null, OnClickGoToPage);
                contextMenuStrip.Items.Add(new ToolStripSeparator());
            }

            contextMenuStrip.Items.Add(LangDic.GetText("cms_Edit"), null, OnClickEdit);
            contextMenuStrip.Items.Add(LangDic.GetText("cms_Delete"), null, OnClickDelete);

        }
        // Event handlers.
        private void OnClickCopy(Object sender, EventArgs e)
        {
            SiteMap sitem = SiteMap.This;
            // CopyValue skips null or empty text, so a row without a URL leaves the clipboard
            // unchanged.
            CopyValue(SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index).Url);
        }

        private void OnClickEdit(object sender, System.EventArgs e)
        {
            SiteMap sitem = SiteMap.This;
            // Only the message identifier is sent; no row index or URL goes with it.
            APIHelpers.SendMsg(SiteMap.MainFormControl, (int)AppMessages.UM_LISTEDITURL);
        }

        private void OnClickDuplicate(object sender, System.EventArgs e)
        {
            SiteMap sitem = SiteMap.This;
            APIHelpers.SendMsg(SiteMap.MainFormControl, (int)AppMessages.UM_LISTDUPLICATEURL);
        }

        private void OnClickDelete(object sender, System.EventArgs e)
        {
            SiteMap sitem = SiteMap.This;
            APIHelpers.SendMsg(SiteMap.MainFormControl, (int)AppMessages.UM_LISTDELETEURL);
        }
    } // UrlMenuBuilder
}// namespace BrareDor
