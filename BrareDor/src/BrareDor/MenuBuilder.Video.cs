/*
 * Context menus for the columns of a video sitemap's list view, one builder class per column, each
 * overriding MenuBuilder.BuildMenu. Every builder adds localized items whose click handlers write
 * one field of each selected SitemapItemVideo, taken from SiteMap.This, through the indices
 * returned by CreateSelectedIndicesArray. The handlers fill that field from a dialog, a fixed
 * value, a clearing value or the sitemap-wide default held on SitemapVideo. The dialog handlers
 * first check whether all selected items share one value and prefill the dialog with it, write
 * back only when the dialog returns OK, and then invalidate the list view so it repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
    #region PlayerLoc
    /// <summary>
    /// Menu for the player location column, which also edits the AllowEmbed flag of the same items
    /// through the dialog's combo box.
    /// </summary>
    class PlayerLocMenuBuilder : MenuBuilder
    {
        /// <summary>
        /// Item order matters: index 3 must be Copy, because the Enabled line below addresses it by
        /// position.
        /// </summary>
        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
            contextMenuStrip.Items.Add(LangDic.GetText("cms_GoToPage"), null, new EventHandler(this.OnClickGoToPage));

            //SEPARATOR
            contextMenuStrip.Items.Add(new ToolStripSeparator());

            contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, new EventHandler(this.OnClickSetValue));
            contextMenuStrip.Items.Add(LangDic.GetText("cms_Copy"), null, new EventHandler(this.OnClickCopy));
            // Copy is disabled whenever ListViewMultyItemSelect returns true, since Copy reads
            // only the focused item's value.
            contextMenuStrip.Items[3].Enabled = this.ListViewMultyItemSelect() ? false : true;

            contextMenuStrip.Items.Add(new ToolStripSeparator());
            // The last item applies the sitemap-wide PlayerLoc, whose text CreateDefaultString
            // builds, to every selected item.
            contextMenuStrip.Items.Add(this.CreateDefaultString((SiteMap.This as SitemapVideo).PlayerLoc), null, new System.EventHandler(this.OnClickDefault));
        }

        /// <summary>
        /// Opens the player location dialog prefilled from the selection, then writes the entered
        /// address and, unless the combo shows the mixed state, the AllowEmbed flag to every
        /// selected item.
        /// </summary>
        private void OnClickSetValue(object sender, EventArgs e)
        {
            int[] TempSelectedIndices;
            SetPlayerLocValueFromContextMenu EditPlayerLocForm = null;

            EditPlayerLocForm = new SetPlayerLocValueFromContextMenu();
            EditPlayerLocForm.TitleText = LangDic.GetText("column_PlayerLoc");
            EditPlayerLocForm.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");
            // The first element is read unguarded below, so this handler relies on at least one
            // item being selected when the menu is used.
            TempSelectedIndices = this.CreateSelectedIndicesArray();
            string CountValue;
            int index;

            //check union
            CountValue = (SiteMap.This.GetItem(index=TempSelectedIndices[0]) as SitemapItemVideo).PlayerLoc;
            for (index = 1; index < TempSelectedIndices.Length; index++)
            {
                if (CountValue.Equals((SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).PlayerLoc))
                    continue;
                CountValue = "http://www.";
                break;
            }
            EditPlayerLocForm.TextBoxInputControl.Text = CountValue;

            //set union value
            var result = -1;
            bool countInteger;
            // Combo index encoding: 0 means the selection has mixed AllowEmbed values, 1 means all
            // are true, 2 means all are false; result stays -1 only until the check after the
            // loop.
            var allowEmbeded = (SiteMap.This.GetItem(TempSelectedIndices[0]) as SitemapItemVideo).AllowEmbed;
            for (var i = 1; i < TempSelectedIndices.Length; i++)
            {
                var item = (SiteMap.This.GetItem(TempSelectedIndices[i]) as SitemapItemVideo).AllowEmbed;
                if (allowEmbeded != item)
                {
                    result = 0;
                    break;
                }
            }
            // Reached when no mismatch was found, so the first item's flag stands for the whole
            // selection; a single selected item always lands here.
            if (result != 0)
                if (allowEmbeded)
                    result = 1;
                else 
                    result = 2;
            EditPlayerLocForm.ComboBoxInputControl.SelectedIndex = result;


            // Cancelling leaves every item untouched; nothing has been written before this point.
            if (EditPlayerLocForm.ShowDialog() != DialogResult.OK) return;

            EditPlayerLocForm.TextBoxInputControl.Focus();
            for (index = 0; index < TempSelectedIndices.Length; index++)
            {
                // Index 0 leaves each item's AllowEmbed as it was, so a mixed selection keeps its
                // mixed flags; 1 writes true and 2 writes false.
                if (EditPlayerLocForm.ComboBoxInputControl.SelectedIndex != 0)
                {
                    countInteger = true;
                    if (EditPlayerLocForm.ComboBoxInputControl.SelectedIndex == 1)
                        countInteger = true;
                    else
                        countInteger = false;
                    (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).AllowEmbed = countInteger;
                }
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).PlayerLoc = EditPlayerLocForm.TextBoxInputControl.Text;
            }
            // Repaints the list so the new values show in the cells.
            SiteMap.ListView.Invalidate();
        }//EndOnClickSetValue

        /// <summary>
        /// Copies the sitemap-wide PlayerLoc into every selected item, overwriting what each had.
        /// </summary>
        private void OnClickDefault(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).PlayerLoc = (SiteMap.This as SitemapVideo).PlayerLoc;
        }//EndOnClickDefault


        private void OnClickCopy(object sender, EventArgs e)
        {
            // Reads from the focused item rather than the selection, which is why BuildMenu
            // disables Copy when ListViewMultyItemSelect is true.
            this.CopyValue((SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as SitemapItemVideo).PlayerLoc);
        }//EndOnClickCopy

    }
    #endregion


    #region ContentLoc
    /// <summary>
    /// Menu for the content location column: set and copy only.
    /// </summary>
    class ContentLocMenuBuilder : MenuBuilder
    {
        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
            contextMenuStrip.Items.Add(LangDic.GetText("cms_GoToPage"), null, new EventHandler(this.OnClickGoToPage));

            //SEPARATOR
            contextMenuStrip.Items.Add(new ToolStripSeparator());

            contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, new EventHandler(this.OnClickSetValue));
            contextMenuStrip.Items.Add(LangDic.GetText("cms_Copy"), null, new EventHandler(this.OnClickCopy));
            // Index 3 is Copy, the same layout as the player address menu. There is no default
            // entry: a content location belongs to one video, and the project has none.
            contextMenuStrip.Items[3].Enabled = this.ListViewMultyItemSelect() ? false : true;
        }//EndMethod


        /// <summary>
        /// Same flow as the player location dialog, without the embed combo; IsUrl is set on the
        /// form before it is shown.
        /// </summary>
        private void OnClickSetValue(object sender, EventArgs e)
        {
            SetValueFromContextMenu EditContentLocForm = null;
            int[] TempSelectedIndices;

            EditContentLocForm = new SetValueFromContextMenu();
            EditContentLocForm.TitleText = LangDic.GetText("column_ContentLoc");
            EditContentLocForm.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");
            EditContentLocForm.IsUrl = true;
            TempSelectedIndices = this.CreateSelectedIndicesArray();
            string CountValue;
            int index;

            //check union
            CountValue = (SiteMap.This.GetItem(index=TempSelectedIndices[0]) as SitemapItemVideo).ContentLoc;
            // A mixed selection is prefilled with the bare address prefix instead of one item's
            // value.
            for (index = 1; index < TempSelectedIndices.Length; index++)
            {
                if (CountValue.Equals((SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).ContentLoc))
                    continue;
                CountValue = "http://www.";
                break;
            }
            EditContentLocForm.TextBoxInputControl.Text = CountValue;
            // Returns without writing anything unless the dialog ends with OK.
            if (EditContentLocForm.ShowDialog() != DialogResult.OK) return;

            EditContentLocForm.TextBoxInputControl.Focus();
            // The text box value is written to every selected item, so one entry replaces all
            // their content locations.
            for (index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).ContentLoc = EditContentLocForm.TextBoxInputControl.Text;
            SiteMap.ListView.Invalidate();
        }//EndOnClickSetValue
        

        private void OnClickCopy(object sender, EventArgs e)
        {
            this.CopyValue((SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as SitemapItemVideo).ContentLoc);
        }//EndOnClickCopy

    }
    #endregion


    #region ThumbnailLoc
    /// <summary>
    /// Menu for the thumbnail location column, laid out like the player location menu, so Copy is
    /// again item 3.
    /// </summary>
    class ThumbnailLocMenuBuilder : MenuBuilder
    {
        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
            contextMenuStrip.Items.Add(LangDic.GetText("cms_GoToPage"), null, new EventHandler(this.OnClickGoToPage));

            //SEPARATOR
            contextMenuStrip.Items.Add(new ToolStripSeparator());

            contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, new EventHandler(this.OnClickSetValue));
            contextMenuStrip.Items.Add(LangDic.GetText("cms_Copy"), null, new EventHandler(this.OnClickCopy));
            contextMenuStrip.Items[3].Enabled = this.ListViewMultyItemSelect() ? false : true;
            
            contextMenuStrip.Items.Add(new ToolStripSeparator());
            // The default entry copies the sitemap-wide ThumbnailLoc into each selected item when
            // clicked.
            contextMenuStrip.Items.Add(this.CreateDefaultString((SiteMap.This as SitemapVideo).ThumbnailLoc), null, new System.EventHandler(this.OnClickDefault));
        }//EndMethod

      
        /// <summary>
        /// Prefills from a shared value or the address prefix, then on OK writes the text to every
        /// selected item's ThumbnailLoc.
        /// </summary>
        private void OnClickSetValue(object sender, EventArgs e)
        {
            SetValueFromContextMenu EditThumbnailLocForm = null;
            int[] TempSelectedIndices;

            EditThumbnailLocForm = new SetValueFromContextMenu();
            EditThumbnailLocForm.TitleText = LangDic.GetText("column_ThumbnailLoc");
            EditThumbnailLocForm.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");
            EditThumbnailLocForm.IsUrl = true;
            TempSelectedIndices = this.CreateSelectedIndicesArray();
            string CountValue;
            int index;

            //check union
            CountValue = (SiteMap.This.GetItem(index=TempSelectedIndices[0]) as SitemapItemVideo).ThumbnailLoc;
            for (index = 1; index < TempSelectedIndices.Length; index++)
            {
                if (CountValue.Equals((SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).ThumbnailLoc))
                    continue;
                // Reached on the first item whose ThumbnailLoc differs from the first selected
                // one; the loop stops there.
                CountValue = "http://www.";
                break;
            }
            EditThumbnailLocForm.TextBoxInputControl.Text = CountValue;
            if (EditThumbnailLocForm.ShowDialog() != DialogResult.OK) return;

            EditThumbnailLocForm.TextBoxInputControl.Focus();
            for (index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).ThumbnailLoc = EditThumbnailLocForm.TextBoxInputControl.Text;
            SiteMap.ListView.Invalidate();
        }//EndOnClickSetValue
       

        /// <summary>
        /// Overwrites each selected item's ThumbnailLoc with the sitemap-wide one.
        /// </summary>
        private void OnClickDefault(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).ThumbnailLoc = (SiteMap.This as SitemapVideo).ThumbnailLoc;
        }//EndOnClickDefault


        private void OnClickCopy(object sender, EventArgs e)
        {
            this.CopyValue((SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as SitemapItemVideo).ThumbnailLoc);
        }//EndOnClickCopy        
    }
    #endregion


    #region Title
    /// <summary>
    /// Menu for the title column; with no clearing item and no separator first, Copy sits at index
    /// 1.
    /// </summary>
    class TitleMenuBuilder : MenuBuilder
    {
        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
            contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, new EventHandler(this.OnClickSetValue));
            contextMenuStrip.Items.Add(LangDic.GetText("cms_Copy"), null, new EventHandler(this.OnClickCopy));
            // Index 1 is Copy in this shorter layout, so it is disabled when
            // ListViewMultyItemSelect returns true.
            contextMenuStrip.Items[1].Enabled = this.ListViewMultyItemSelect() ? false : true;

            contextMenuStrip.Items.Add(new ToolStripSeparator());
            contextMenuStrip.Items.Add(this.CreateDefaultString((SiteMap.This as SitemapVideo).Title), null, new System.EventHandler(this.OnClickDefault));
        }//EndMethod


        /// <summary>
        /// Edits the title of the selection through a dialog that CantBeEmpty is set on, prefilled
        /// with the shared title if there is one.
        /// </summary>
        private void OnClickSetValue(object sender, EventArgs e)
        {
            SetValueFromContextMenu EditTitleForm = null;
            int[] TempSelectedIndices;

            EditTitleForm = new SetValueFromContextMenu();
            EditTitleForm.TitleText = LangDic.GetText("column_Title");
            EditTitleForm.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");
            EditTitleForm.CantBeEmpty = true;//text box can't be empty!
            TempSelectedIndices = this.CreateSelectedIndicesArray();
            string CountValue;
            int index;

            //check union
            CountValue = (SiteMap.This.GetItem(index=TempSelectedIndices[0]) as SitemapItemVideo).Title;
            for (index = 1; index < TempSelectedIndices.Length; index++)
            {
                if (CountValue.Equals((SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).Title))
                    continue;
                // Unlike the address columns, a mixed selection is prefilled with an empty string
                // rather than a prefix.
                CountValue = "";
                break;
            }

            // Limits typed input to 100 characters; a longer title passed in as the prefill is not
            // shortened by this line.
            EditTitleForm.TextBoxInputControl.MaxLength = 100;
            EditTitleForm.TextBoxInputControl.Text = CountValue;
            if (EditTitleForm.ShowDialog() != DialogResult.OK) return;

            EditTitleForm.TextBoxInputControl.Focus();
            // Writes the entered title to the selected items after OK.
            for (index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(SiteMap.ListView.SelectedIndices[index]) as SitemapItemVideo).Title = EditTitleForm.TextBoxInputControl.Text;
            SiteMap.ListView.Invalidate();
        }//EndOnClickSetValue


        /// <summary>
        /// Copies the sitemap-wide Title into each selected item.
        /// </summary>
        private void OnClickDefault(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).Title = (SiteMap.This as SitemapVideo).Title;
        }//EndOnClickDefault


        /// <summary>
        /// Copies the focused item's title through the MenuBuilder helper.
        /// </summary>
        private void OnClickCopy(object sender, EventArgs e)
        {
            CopyValue((SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as SitemapItemVideo).Title);
        }//EndOnClickCopy

    }//EndClass
        #endregion Title


    #region Description
    /// <summary>
    /// Menu for the description column, laid out like the title menu, so Copy is again at index 1.
    /// </summary>
    class DescritionMenuBuilder : MenuBuilder
    {
        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
            contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, new EventHandler(this.OnClickSetValue));
            contextMenuStrip.Items.Add(LangDic.GetText("cms_Copy"), null, new EventHandler(this.OnClickCopy));
            // Copy is enabled only when ListViewMultyItemSelect returns false, as it reads the
            // focused item alone.
            contextMenuStrip.Items[1].Enabled = this.ListViewMultyItemSelect() ? false : true;
            
            contextMenuStrip.Items.Add(new ToolStripSeparator());
            contextMenuStrip.Items.Add(this.CreateDefaultString((SiteMap.This as SitemapVideo).Description), null, new System.EventHandler(this.OnClickDefault));
        }//EndMethod

        /// <summary>
        /// Same flow as the title dialog, with CantBeEmpty set and a larger input limit.
        /// </summary>
        private void OnClickSetValue(object sender, EventArgs e)
        {
            SetValueFromContextMenu EditDescriptionForm = null;
            int[] TempSelectedIndices;

            EditDescriptionForm = new SetValueFromContextMenu();
            EditDescriptionForm.TitleText = LangDic.GetText("column_Description");
            EditDescriptionForm.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");
            EditDescriptionForm.CantBeEmpty = true;//text box can't be empty!
            TempSelectedIndices = this.CreateSelectedIndicesArray();
            string CountValue;
            int index;
            //проверка
            CountValue = (SiteMap.This.GetItem(index=TempSelectedIndices[0]) as SitemapItemVideo).Description;
            for (index = 1; index < TempSelectedIndices.Length; index++)
            {
                if (CountValue.Equals((SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).Description))
                    continue;
                // A mixed selection starts from an empty text box.
                CountValue = "";
                break;
            }

            // Typed descriptions are capped at 2048 characters.
            EditDescriptionForm.TextBoxInputControl.MaxLength = 2048;
            EditDescriptionForm.TextBoxInputControl.Text = CountValue;
            if (EditDescriptionForm.ShowDialog() != DialogResult.OK) return;

            EditDescriptionForm.TextBoxInputControl.Focus();
            for (index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).Description = EditDescriptionForm.TextBoxInputControl.Text;
            SiteMap.ListView.Invalidate();
        }//EndOnClickSetValue

        /// <summary>
        /// Overwrites each selected item's Description with the sitemap-wide one.
        /// </summary>
        private void OnClickDefault(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).Description = (SiteMap.This as SitemapVideo).Description;
        }//EndOnClickDefault


        /// <summary>
        /// Copies the focused item's description.
        /// </summary>
        private void OnClickCopy(object sender, EventArgs e)
        {
            this.CopyValue((SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as SitemapItemVideo).Description);
        }//EndOnClickCopy

    }
    #endregion Description

    #region Rating
    /// <summary>
    /// Menu for the rating column: a clearing item, a fixed list of ratings, the sitemap default,
    /// and a highlight on the rating the whole selection shares.
    /// </summary>
    class RatingMenuBuilder : MenuBuilder
    {
        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
            contextMenuStrip.Items.Add(LangDic.GetText("cms_none"), null, new EventHandler(this.OnClickNone));
            contextMenuStrip.Items.Add(new ToolStripSeparator());
            // Adds eleven items, 0, 0.5 … 5; 0.5 is exact in binary, so the float steps add up
            // without drift and the last one is exactly 5.
            for (float CountValue = 0; CountValue <= 5; CountValue += 0.5f)
                contextMenuStrip.Items.Add(CountValue.ToString(), null, new EventHandler(this.OnClickValue));

            contextMenuStrip.Items.Add(new ToolStripSeparator());

            string DefaultRating = null;
            // -1 is the rating's "none" value, shown through the localized empty text instead of
            // as a number.
            if ((SiteMap.This as SitemapVideo).Rating != -1)
            {
                DefaultRating = (SiteMap.This as SitemapVideo).Rating.ToString();
            }
            else
            {
                DefaultRating = LangDic.GetText("cms_empty");
            }
            string MenuItemText = string.Format(LangDic.GetText("cms_default"), DefaultRating);
            contextMenuStrip.Items.Add(MenuItemText, null, new System.EventHandler(this.OnClickDefault));

            // The rest of the method only highlights an item; it reads the first selected index
            // unguarded.
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            float CheckedvAlue;            
            CheckedvAlue = (SiteMap.This.GetItem(TempSelectedIndices[0]) as SitemapItemVideo).Rating;
            // Any rating differing from the first ends the method, so a mixed selection shows no
            // checked item.
            for (int index = 1; index < TempSelectedIndices.Length; index++)
            {
                float CountValue = (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).Rating;
                if (CheckedvAlue != CountValue)
                    return;
            }

            (contextMenuStrip.Items[(int)(CheckedvAlue * 2) + 2] as ToolStripMenuItem).Checked = true;
            // Item index is (int)(rating * 2) + 2, skipping the "none" item and its separator: 2.5
            // gives 7, the "2.5" item, and -1 gives 0, the "none" item itself.
            contextMenuStrip.Items[(int)(CheckedvAlue * 2) + 2].Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            Color TempColor = Color.FromArgb(51, 94, 168);
            contextMenuStrip.Items[(int)(CheckedvAlue * 2) + 2].ForeColor = TempColor;

        }//EndMethod

        /// <summary>
        /// Marks every selected item as having no rating by writing -1.
        /// </summary>
        public void OnClickNone(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).Rating= -1;
        }//EndOnClickNone


        /// <summary>
        /// Copies the sitemap-wide rating, -1 included, into each selected item.
        /// </summary>
        public void OnClickDefault(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).Rating = (SiteMap.This as SitemapVideo).Rating;
        }//EndOnClickDefault

        /// <summary>
        /// The rating comes from the clicked item's ToString, which for a ToolStripItem is its
        /// Text; the menu text and Convert.ToSingle both use the current culture, so a label such
        /// as "2.5" parses back to 2.5.
        /// </summary>
        public void OnClickValue(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            // One parsed value is applied to every selected item.
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).Rating = System.Convert.ToSingle(sender.ToString());
        }//EndOnClickSetValue

    }//EndClass
        #endregion Rating

    #region ViewCount
    /// <summary>
    /// Menu for the view count column: clear, set through a number dialog, or apply the sitemap
    /// default.
    /// </summary>
    class ViewCountMenuBuilder : MenuBuilder
    {
         public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
            contextMenuStrip.Items.Add(LangDic.GetText("cms_none"), null, new EventHandler(this.OnClickNone));

            //SEPARATOR
            contextMenuStrip.Items.Add(new ToolStripSeparator());            

            contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, new EventHandler(this.OnClickSetValue));

            //SEPARATOR
            contextMenuStrip.Items.Add(new ToolStripSeparator());

            string DefaultViewCount = null;
            // -1 is the "none" value here, so the default label shows the localized empty text for
            // it.
            if ((SiteMap.This as SitemapVideo).ViewCount != -1)
            {
                DefaultViewCount = (SiteMap.This as SitemapVideo).ViewCount.ToString();
            }
            else
            {
                DefaultViewCount = LangDic.GetText("cms_empty");
            }

            string MenuItemText = string.Format(LangDic.GetText("cms_default"), DefaultViewCount);
            contextMenuStrip.Items.Add(MenuItemText, null, new System.EventHandler(this.OnClickDefault));
        }//EndMethod

        /// <summary>
        /// Prefills the number dialog with the shared view count, or with 0 for a mixed selection,
        /// then writes the number to all selected items on OK.
        /// </summary>
        private void OnClickSetValue(object sender, EventArgs e)
        {
            SetNumberFromContextMenu EditViewCountForm = null;
            int[] TempSelectedIndices;

            EditViewCountForm = new SetNumberFromContextMenu();
            EditViewCountForm.TitleText = LangDic.GetText("column_ViewCount");
            EditViewCountForm.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");
            TempSelectedIndices = this.CreateSelectedIndicesArray();
            int index, CountValue;

            //check union
            CountValue = (SiteMap.This.GetItem(TempSelectedIndices[0]) as SitemapItemVideo).ViewCount;
            // If any selected count differs from the first, the loop stops and the prefill becomes
            // 0.
            for (index = 1; index < TempSelectedIndices.Length; index++)
            {
                if (CountValue.Equals((SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).ViewCount))
                    continue;
                CountValue = 0;
                break;
            }
            // The int is widened to decimal for the numeric control's Value.
            EditViewCountForm.NumericInputControl.Value = CountValue;
            if (EditViewCountForm.ShowDialog() != DialogResult.OK) return;

            EditViewCountForm.NumericInputControl.Focus();
            for (index = 0; index < TempSelectedIndices.Length; index++)
            {
                // The decimal is cast to int, which drops any fraction toward zero, for example
                // 12.9 becomes 12.
                decimal  value =  EditViewCountForm.NumericInputControl.Value;
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).ViewCount = (int)value;
            }
            SiteMap.ListView.Invalidate();
        }//EndOnClickSetValue

        /// <summary>
        /// Copies the sitemap-wide view count into each selected item.
        /// </summary>
        private void OnClickDefault(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).ViewCount = (SiteMap.This as SitemapVideo).ViewCount;
        }//EndOnClickDefault

        /// <summary>
        /// Marks the count as absent by writing -1, the value the default label tests for.
        /// </summary>
        private void OnClickNone(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).ViewCount = -1;
        }//EndOnClickNone


    }//EndClass
        #endregion ViewCount

    #region PublicationDate
    /// <summary>
    /// Menu for the publication date column, whose value is a nullable DateTime where null means no
    /// date.
    /// </summary>
    class PublicationDateMenuBuilder : MenuBuilder
    {
        /// <summary>
        /// "None", "Now", and the sitemap-wide date as the default, as the last-modified menu.
        /// </summary>
        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
            // Stays null when the sitemap has no default date, and that null is what
            // CreateDefaultString receives.
            string text = null;

            contextMenuStrip.Items.Add(LangDic.GetText("cms_none"), null, OnClickNone);
            contextMenuStrip.Items.Add(new ToolStripSeparator());
            contextMenuStrip.Items.Add(LangDic.GetText("cms_Now"), null, OnClickNow);
            contextMenuStrip.Items.Add(new ToolStripSeparator());
            // The cast below to DateTime is only reached when the nullable value holds a date.
            if ((SiteMap.This as SitemapVideo).PublicationDate != null)
            {
                text = SiteMap.This.FormatDate((DateTime)(SiteMap.This as SitemapVideo).PublicationDate);
            }
            contextMenuStrip.Items.Add(CreateDefaultString(text), null, OnClickDefault);
        }

        /// <summary>
        /// Clears the date of every selected item by writing null.
        /// </summary>
        private void OnClickNone(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).PublicationDate = null ;
        }//EndOnClickNone

        /// <summary>
        /// Stamps every selected item with the current local time, using one DateTime.Now call per
        /// item.
        /// </summary>
        private void OnClickNow(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).PublicationDate = DateTime.Now;
        }//EndOnClickNow


        /// <summary>
        /// Copies the sitemap-wide date, possibly null, into each selected item.
        /// </summary>
        private void OnClickDefault(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).PublicationDate = (SiteMap.This as SitemapVideo).PublicationDate;
        }//EndOnClickDefault

    }//EndClass
        #endregion PublicationDate

    #region Tag
    /// <summary>
    /// Menu for the tag column: clear, set, copy, and apply the sitemap default; Copy is item 3
    /// because the clearing item and a separator come first.
    /// </summary>
    class TagMenuBuilder : MenuBuilder
    {
        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
            contextMenuStrip.Items.Add(LangDic.GetText("cms_none"), null, new EventHandler(this.OnClickNone));

                   //SEPARATOR
            contextMenuStrip.Items.Add(new ToolStripSeparator());            

            contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, new EventHandler(this.OnClickSetValue));
            contextMenuStrip.Items.Add(LangDic.GetText("cms_Copy"), null, new EventHandler(this.OnClickCopy));
            // Copy is disabled whenever ListViewMultyItemSelect returns true.
            contextMenuStrip.Items[3].Enabled = this.ListViewMultyItemSelect() ? false : true;

            contextMenuStrip.Items.Add(new ToolStripSeparator());
            contextMenuStrip.Items.Add(this.CreateDefaultString((SiteMap.This as SitemapVideo).Tag), null, new System.EventHandler(this.OnClickDefault));
        }//EndMethod

        /// <summary>
        /// Clears tags by writing an empty string, not null.
        /// </summary>
        private void OnClickNone(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).Tag = "";
        }//EndOnClickNone

        /// <summary>
        /// Prefills a text dialog with the shared tag or an empty string, then writes the text to
        /// every selected item on OK.
        /// </summary>
        private void OnClickSetValue(object sender, EventArgs e)
        {
            SetValueFromContextMenu EditTagForm = null;
            int[] TempSelectedIndices;

            EditTagForm = new SetValueFromContextMenu();
            EditTagForm.TitleText = LangDic.GetText("column_Tag");
            EditTagForm.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");
            TempSelectedIndices = this.CreateSelectedIndicesArray();
            string CountValue;
            int index;

            //check union
            CountValue = (SiteMap.This.GetItem(index=TempSelectedIndices[0]) as SitemapItemVideo).Tag;
            for (index = 1; index < TempSelectedIndices.Length; index++)
            {
                if (CountValue.Equals((SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).Tag))
                    continue;
                // A mixed selection starts from an empty box, the same value the clearing item
                // writes.
                CountValue = "";
                break;
            }
            EditTagForm.TextBoxInputControl.Text = CountValue;
            if (EditTagForm.ShowDialog() != DialogResult.OK) return;
            EditTagForm.TextBoxInputControl.Focus();
            for (index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).Tag = EditTagForm.TextBoxInputControl.Text;
            SiteMap.ListView.Invalidate();
        }//EndOnClickSetValue

        /// <summary>
        /// Copies the focused item's tag.
        /// </summary>
        private void OnClickCopy(object sender, EventArgs e)
        {
            this.CopyValue((SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as SitemapItemVideo).Tag);
        }//EndOnClickCopy

        /// <summary>
        /// Copies the sitemap-wide Tag into each selected item.
        /// </summary>
        private void OnClickDefault(object sender, EventArgs e)
        {
            int[] TempSelectedIndices = this.CreateSelectedIndicesArray();
            for (int index = 0; index < TempSelectedIndices.Length; index++)
                (SiteMap.This.GetItem(TempSelectedIndices[index]) as SitemapItemVideo).Tag = (SiteMap.This as SitemapVideo).Tag;
        }//EndOnClickDefault


    }//EndClass
    #endregion Tag
}
