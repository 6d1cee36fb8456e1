using System;
using System.Web;
using System.Drawing;
using System.IO;//added
using System.Reflection;//added
using System.Security.Cryptography;//added
using System.Windows.Forms;
using System.Collections.Generic;
using BELVOVEX.NET;//added

namespace BrareDor
{
    /// <summary>
    /// Base for the page-list context-menu builders. BuildMenu adds nothing here, and subclasses
    /// supply the items.
    /// </summary>
    public class MenuBuilder
    {
        /// <summary>
        /// Конструирует меню
        /// </summary> 
        /// <param name="contextMenuStrip">Меню</param> 
        /// <param name="list">ListView Управляющий меню</param> 
        public virtual void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        { }

        /// <summary>
        /// Проверка на выделение нескольких объектов
        /// </summary>
        /// <returns>Возвращает статус выделения нескольких объектов</returns>
        public bool ListViewMultyItemSelect()
        {
            SiteMap sitem = SiteMap.This;
            // True only for two or more selected rows. No selection or a single row gives false.
            if(SiteMap.ListView.SelectedIndices.Count>1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Конструирует ToolStripMenu
        /// </summary> 
        /// <param name="cms">Меню контекстного ToolStrip Menu</param> 
        /// <param name="itemName">Имя ToolStripMenuItem</param> 
        /// <param name="itemNumber">Индекс ToolStripMenuItem</param> 
        /// <param name="dict">Словарь</param> 
        /// <param name="eh">обработчик события</param> 
        /// <param name="start">стартовый элемент</param> 
        /// <param name="range">необходимо добавить обьектов</param> 
        /// <param name="sii">Выделенные объекты</param> 
        public void CreateContextMenuStrip(ContextMenuStrip cms, string itemName, int itemNumber, Dictionary<int,string> dict, 
            EventHandler eh, int start, int range, int sii)
        {
            ToolStripMenuItem temp = null;
            int j;
            ToolStripMenuItem toolStripMenu, tempStripMenu;
            tempStripMenu = null;
            toolStripMenu = null;

            toolStripMenu = new ToolStripMenuItem(itemName);

            int k = 0;
            int i = 0;

            bool bFound = false;

            // n runs from start up to range, not including range, so range is an end index rather
            // than a count. Every n must be a key of dict. For example, start 2 and range 5 add
            // the entries for keys 2, 3 and 4.
            for (int n = start; n < range; n++)
            {
                // Each entry's Tag holds its dictionary key, so the shared handler can tell which
                // entry was clicked.
                toolStripMenu.DropDownItems.Add(dict[n], null, eh).Tag = n;
                if (sii == n)
                {
                    // k counts the entries added so far, so it is the drop-down position of key n.
                    temp = (toolStripMenu.DropDownItems[k] as ToolStripMenuItem);
                    temp.Checked = true;
                    temp.ForeColor = Color.FromArgb(51, 94, 168);
                    bFound = true;
                    i = k;
                }
                ++k;
            }
            cms.Items.Add(toolStripMenu);
            // itemNumber must be the position the new menu took in cms.Items, which is the item
            // count before the add. Otherwise another item is tagged and highlighted.
            cms.Items[itemNumber].Tag = itemNumber;
            // Only when sii falls inside the range: the other entries get a regular font, and the
            // parent is checked, bold and coloured. If sii is outside the range, nothing is
            // highlighted.
            if (bFound)
            {
                for (j = 0; j < toolStripMenu.DropDownItems.Count; j++)
                {
                    if (j != i) toolStripMenu.DropDownItems[j].Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
                }
                tempStripMenu = (cms.Items[itemNumber] as ToolStripMenuItem);
                tempStripMenu.Checked = true;
                tempStripMenu.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
                tempStripMenu.ForeColor = Color.FromArgb(51, 94, 168);
            }
        }

        /// <summary>
        /// One entry per dictionary key, in key order, added to the menu itself; each entry's Tag
        /// is its key. The entry of selectedKey is checked and coloured; -1 checks none.
        /// </summary>
        public void CreateContextMenuStrip(ContextMenuStrip cms, Dictionary<int, string> dict, EventHandler eh, int selectedKey)
        {
            List<int> keys = new List<int>(dict.Keys);
            keys.Sort();
            foreach (int key in keys)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(dict[key], null, eh);
                item.Tag = key;
                if (key == selectedKey)
                {
                    item.Checked = true;
                    item.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
                    item.ForeColor = Color.FromArgb(51, 94, 168);
                }
                cms.Items.Add(item);
            }
        }

        /// <summary>
        /// Puts the text on the clipboard; an empty value leaves the clipboard as it is.
        /// </summary>
        public void CopyValue(string value)
        {
            if (!String.IsNullOrEmpty(value))
            {
                Clipboard.SetText(value);
            }
        }

        /// <summary>
        /// Opens the focused row's URL in the browser.
        /// </summary>
        public void OnClickGoToPage(object sender, EventArgs e)
        {
            Globals.DoShellCommand(SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index).Url);
        }

        /// <summary>
        /// Создание массива выделенных объектов
        /// </summary>
        /// <returns>Возвращает массив выделенных объектов</returns>
        public int[] CreateSelectedIndicesArray()
        {
            int[] indices = null;// Очистка массива
            SiteMap sitem = SiteMap.This;
            // An array copy of the selection at call time. It is empty when nothing is selected.
            indices = new int[SiteMap.ListView.SelectedIndices.Count];//Сохранение выделенного в массив
            sitem = SiteMap.This;
            SiteMap.ListView.SelectedIndices.CopyTo(indices, 0);
            return indices;
        }

        /// <summary>
        /// Создание строки с именем по умоланию
        /// </summary>
        /// <param name="value">Имя</param> 
        /// <returns>Возвращает строку с именем по умоланию</returns>
        public string CreateDefaultString(string value)
        {
            string val = null;
            val = null;

            // Null and empty both fall back to the "cms_empty" text, which then fills the
            // "cms_default" format.
            if (!String.IsNullOrEmpty(value))
                val = value;
            else
                val = LangDic.GetText("cms_empty");

            return String.Format(LangDic.GetText("cms_default"), val);
        }
    } // MenuBuilder
}// namespace BrareDor
