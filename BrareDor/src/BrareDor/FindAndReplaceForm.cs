/*
 * A dialog that searches the open project's URL list for a piece of text, and can replace that
 * text inside URLs or delete the URLs that hold it. Each action reads the find text and the Match
 * case box, asks the sitemap to search, change or delete, then moves the selection in the main
 * window's list to show the result. The Next actions work from the selected row. Find steps past
 * that row, while Replace and Remove first test the row itself and only move to the next match
 * when it doesn't hold the text. The All actions cover the whole sitemap, show a processed count
 * and report how many URLs changed. Any change sets Modified.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
    /// <summary>
    /// Edit > Find: finds, replaces and removes URLs of the open project (SiteMap.This) and shows
    /// the found row in the main window's list (SiteMap.ListView).
    /// </summary>
    public partial class FindAndReplaceForm : System.Windows.Forms.Form
    {
        #region Private Variables

        /// <summary>
        /// The two group boxes are enabled and disabled as a whole by OnFindTextChanged, which
        /// switches all their buttons together.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxReplace;
        private System.Windows.Forms.GroupBox groupBoxRemove;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonRemoveAll;
        private System.Windows.Forms.Label labelRemove;
        private System.Windows.Forms.Label labelReplace;

        // "Processed: XXX" message
        private System.Windows.Forms.Label labelProcessed;
        private System.Windows.Forms.Label labelProcessedCount;
	
        // Number of replace occurrences found
        static public int replaceCount = 0;

        // The project's modified flag, handed in and back by the main window.
        private bool m_Modified = false;

        // Edit > Find next (F3), enabled while there is a text to find.
        private ToolStripMenuItem m_FindNextMenuItem = null;

        /// <summary>
        /// Its text is the search term for every action here. While it is empty, finding, replacing
        /// and removing are all switched off.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxFind;
        private System.Windows.Forms.Button buttonFindNext;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Its Checked value goes to every sitemap call as the case-sensitivity flag.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxMatchCase;
        private System.Windows.Forms.Label labelUrlPart;
        private System.Windows.Forms.Button buttonReplace;
        private System.Windows.Forms.TextBox textBoxReplace;
        private System.Windows.Forms.Button buttonReplaceAll;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Constructor & Destructor
        public FindAndReplaceForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Replaces the designer's texts with texts from the language dictionary. The handler
            // call then sets the starting enabled state: with an empty find text, the Replace and
            // Remove groups are disabled too, not only Find Next.
            LanguageChanged();
            OnFindTextChanged(null, null);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer's components are disposed only on an explicit dispose. The base class
            // is always called.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Properties 
        /// <summary>
        /// SetModified only ever sets the flag to true. Clearing it is left to the caller through
        /// this setter.
        /// </summary>
        public bool Modified
        {
            get { return m_Modified; }
            set { m_Modified = value; }
        }

        /// <summary>
        /// Setting the item does not change its Enabled state. It is brought into line on the next
        /// change of the find text.
        /// </summary>
        public ToolStripMenuItem FindNextMenuItem
        {
            set { m_FindNextMenuItem = value; }
        }
        #endregion


        #region Initializing Code


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FindAndReplaceForm));
            this.labelUrlPart = new System.Windows.Forms.Label();
            this.textBoxFind = new System.Windows.Forms.TextBox();
            this.buttonFindNext = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxMatchCase = new System.Windows.Forms.CheckBox();
            this.buttonReplace = new System.Windows.Forms.Button();
            this.textBoxReplace = new System.Windows.Forms.TextBox();
            this.buttonReplaceAll = new System.Windows.Forms.Button();
            this.groupBoxReplace = new System.Windows.Forms.GroupBox();
            this.labelReplace = new System.Windows.Forms.Label();
            this.groupBoxRemove = new System.Windows.Forms.GroupBox();
            this.labelRemove = new System.Windows.Forms.Label();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.labelProcessed = new System.Windows.Forms.Label();
            this.labelProcessedCount = new System.Windows.Forms.Label();
            this.groupBoxReplace.SuspendLayout();
            this.groupBoxRemove.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelUrlPart
            // 
            this.labelUrlPart.Location = new System.Drawing.Point(8, 16);
            this.labelUrlPart.Name = "labelUrlPart";
            this.labelUrlPart.Size = new System.Drawing.Size(120, 16);
            this.labelUrlPart.TabIndex = 0;
            this.labelUrlPart.Text = "URL part";
            // 
            // textBoxFind
            // 
            this.textBoxFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFind.Location = new System.Drawing.Point(128, 13);
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.Size = new System.Drawing.Size(280, 20);
            this.textBoxFind.TabIndex = 1;
            this.textBoxFind.Text = "";
            this.textBoxFind.TextChanged += new System.EventHandler(this.OnFindTextChanged);
            // 
            // buttonFindNext
            // 
            this.buttonFindNext.Enabled = false;
            this.buttonFindNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonFindNext.Location = new System.Drawing.Point(424, 11);
            this.buttonFindNext.Name = "buttonFindNext";
            this.buttonFindNext.Size = new System.Drawing.Size(120, 24);
            this.buttonFindNext.TabIndex = 2;
            this.buttonFindNext.Text = "Find Next";
            this.buttonFindNext.Click += new System.EventHandler(this.OnFindNext);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(424, 168);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(120, 24);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // checkBoxMatchCase
            // 
            this.checkBoxMatchCase.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxMatchCase.Location = new System.Drawing.Point(8, 168);
            this.checkBoxMatchCase.Name = "checkBoxMatchCase";
            this.checkBoxMatchCase.Size = new System.Drawing.Size(168, 16);
            this.checkBoxMatchCase.TabIndex = 5;
            this.checkBoxMatchCase.Text = "Match case";
            // 
            // buttonReplace
            // 
            this.buttonReplace.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonReplace.Location = new System.Drawing.Point(416, 8);
            this.buttonReplace.Name = "buttonReplace";
            this.buttonReplace.Size = new System.Drawing.Size(120, 20);
            this.buttonReplace.TabIndex = 6;
            this.buttonReplace.Text = "Replace";
            this.buttonReplace.Click += new System.EventHandler(this.OnReplace);
            // 
            // textBoxReplace
            // 
            this.textBoxReplace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxReplace.Location = new System.Drawing.Point(120, 20);
            this.textBoxReplace.Name = "textBoxReplace";
            this.textBoxReplace.Size = new System.Drawing.Size(280, 20);
            this.textBoxReplace.TabIndex = 3;
            this.textBoxReplace.Text = "";
            // 
            // buttonReplaceAll
            // 
            this.buttonReplaceAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonReplaceAll.Location = new System.Drawing.Point(416, 32);
            this.buttonReplaceAll.Name = "buttonReplaceAll";
            this.buttonReplaceAll.Size = new System.Drawing.Size(120, 20);
            this.buttonReplaceAll.TabIndex = 7;
            this.buttonReplaceAll.Text = "Replace All";
            this.buttonReplaceAll.Click += new System.EventHandler(this.OnReplaceAll);
            // 
            // groupBoxReplace
            // 
            this.groupBoxReplace.Controls.Add(this.labelReplace);
            this.groupBoxReplace.Controls.Add(this.textBoxReplace);
            this.groupBoxReplace.Controls.Add(this.buttonReplace);
            this.groupBoxReplace.Controls.Add(this.buttonReplaceAll);
            this.groupBoxReplace.Location = new System.Drawing.Point(8, 40);
            this.groupBoxReplace.Name = "groupBoxReplace";
            this.groupBoxReplace.Size = new System.Drawing.Size(544, 56);
            this.groupBoxReplace.TabIndex = 3;
            this.groupBoxReplace.TabStop = false;
            this.groupBoxReplace.Text = "Replace";
            // 
            // labelReplace
            // 
            this.labelReplace.Location = new System.Drawing.Point(8, 23);
            this.labelReplace.Name = "labelReplace";
            this.labelReplace.Size = new System.Drawing.Size(112, 24);
            this.labelReplace.TabIndex = 8;
            this.labelReplace.Text = "Replace with";
            // 
            // groupBoxRemove
            // 
            this.groupBoxRemove.Controls.Add(this.labelRemove);
            this.groupBoxRemove.Controls.Add(this.buttonRemove);
            this.groupBoxRemove.Controls.Add(this.buttonRemoveAll);
            this.groupBoxRemove.Location = new System.Drawing.Point(8, 104);
            this.groupBoxRemove.Name = "groupBoxRemove";
            this.groupBoxRemove.Size = new System.Drawing.Size(544, 56);
            this.groupBoxRemove.TabIndex = 4;
            this.groupBoxRemove.TabStop = false;
            this.groupBoxRemove.Text = "Remove";
            // 
            // labelRemove
            // 
            this.labelRemove.Location = new System.Drawing.Point(8, 24);
            this.labelRemove.Name = "labelRemove";
            this.labelRemove.Size = new System.Drawing.Size(392, 16);
            this.labelRemove.TabIndex = 8;
            this.labelRemove.Text = "Remove URL containing \"URL part\"";
            // 
            // buttonRemove
            // 
            this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRemove.Location = new System.Drawing.Point(416, 8);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(120, 20);
            this.buttonRemove.TabIndex = 6;
            this.buttonRemove.Text = "Remove Next";
            this.buttonRemove.Click += new System.EventHandler(this.OnRemove);
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRemoveAll.Location = new System.Drawing.Point(416, 32);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.Size = new System.Drawing.Size(120, 20);
            this.buttonRemoveAll.TabIndex = 7;
            this.buttonRemoveAll.Text = "Remove All";
            this.buttonRemoveAll.Click += new System.EventHandler(this.OnRemoveAll);
            // 
            // labelProcessed
            // 
            this.labelProcessed.Location = new System.Drawing.Point(192, 168);
            this.labelProcessed.Name = "labelProcessed";
            this.labelProcessed.Size = new System.Drawing.Size(120, 16);
            this.labelProcessed.TabIndex = 12;
            this.labelProcessed.Text = "Processed:";
            this.labelProcessed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelProcessed.Visible = false;
            // 
            // labelProcessedCount
            // 
            this.labelProcessedCount.Location = new System.Drawing.Point(320, 168);
            this.labelProcessedCount.Name = "labelProcessedCount";
            this.labelProcessedCount.Size = new System.Drawing.Size(80, 16);
            this.labelProcessedCount.TabIndex = 13;
            this.labelProcessedCount.Text = "0";
            this.labelProcessedCount.Visible = false;
            // 
            // FindAndReplaceForm
            // 
            this.AcceptButton = this.buttonFindNext;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(562, 200);
            this.Controls.Add(this.labelProcessedCount);
            this.Controls.Add(this.labelProcessed);
            this.Controls.Add(this.groupBoxRemove);
            this.Controls.Add(this.groupBoxReplace);
            this.Controls.Add(this.textBoxFind);
            this.Controls.Add(this.checkBoxMatchCase);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonFindNext);
            this.Controls.Add(this.labelUrlPart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindAndReplaceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find URL";
            this.groupBoxReplace.ResumeLayout(false);
            this.groupBoxRemove.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion


        #region Private Methods
		
        #region Properties
        /// <summary>
        /// Any non-empty text counts, including text made only of spaces.
        /// </summary>
        public bool CanFindNext
        {
            get 
            { 
                return (textBoxFind.Text.Length != 0); 
            }
        }
        #endregion

        #region Utility Methods
        public void LanguageChanged()
        {
            this.Text = LangDic.GetText("title_find_url");
            labelUrlPart.Text = LangDic.GetText("label_url_part");
            buttonFindNext.Text = LangDic.GetText("button_find_next");
            buttonCancel.Text = LangDic.GetText("button_close");
            // The group boxes share their dictionary keys with the buttons inside them, so each
            // group and its first button show the same word.
            groupBoxReplace.Text = LangDic.GetText("button_replace");
            buttonReplace.Text = LangDic.GetText("button_replace");
            buttonReplaceAll.Text = LangDic.GetText("button_replace_all");
            labelReplace.Text = LangDic.GetText("label_replace");
            labelRemove.Text = LangDic.GetText("label_remove");
            groupBoxRemove.Text = LangDic.GetText("button_remove");
            buttonRemove.Text = LangDic.GetText("button_remove");
            buttonRemoveAll.Text = LangDic.GetText("button_remove_all");

            checkBoxMatchCase.Text = LangDic.GetText("check_box_match_case");
            labelProcessed.Text = LangDic.GetText("label_processed");
        }
		
        public void ShowCantFindMessageBox()
        {
            // The not-found text is followed by the find text in quotes, so a search for abc ends
            // the message with "abc".
            MsgBox.Show(LangDic.GetText("str_cant_find") + " \"" + textBoxFind.Text + "\"", Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public void SetModified()
        {
            // The main window reads the flag back when this dialog closes.
            m_Modified = true;
        }

        /// <summary>
        /// Only Replace All and Remove All show these labels, and they hide them again before their
        /// result box appears.
        /// </summary>
        private void ShowProcesedInfo(bool bShow)
        {
            labelProcessed.Visible = bShow;
            labelProcessedCount.Visible = bShow;
        }
        #endregion

        #region Searching and Replacing Methods
        /// <summary>
        /// Returns the row where a check begins. Replace and Remove pass true to test the selected
        /// row itself, and Find passes false to step past it.
        /// </summary>
        public int GetCheckItemIndex(bool bIncludeCurrent)
        {
            if (SiteMap.This.Count == 0) 
            {
                return -1;
            }
			
            if (SiteMap.ListView.SelectedIndices.Count != 0) 
            {
                // With 5 items and the selection on index 4, excluding the current item gives 5,
                // which wraps to 0.
                int index = SiteMap.ListView.SelectedIndices[0] + (bIncludeCurrent ? 0 : 1);
                return (index < SiteMap.This.Count ? index : 0);
            }
			
            // With no selected row, the first row gets the selection and 0 is returned whatever
            // bIncludeCurrent is. An empty list returns -1.
            SiteMap.ListView.SelectedIndices.Add(0);
            return 0;
        }

        public void DeselectItems()
        {
            SiteMap.ListView.SelectedIndices.Clear();
        }
		
        public void FindNextUrl()
        {
            if (!CanFindNext) 
            {
                return;
            }
			
            if (SiteMap.This.Count == 0) 
            {
                ShowCantFindMessageBox();
                return;
            }
			
            // The search starts after the selected row, so repeated Find Next calls move forward
            // and wrap round to the first URL.
            FindUrl(GetCheckItemIndex(false));
        }

        /// <summary>
        /// Selects and shows the first URL from iItemIndex on (wrapping) that holds the find text.
        /// Leaving Match case unchecked makes the search case-insensitive.
        /// </summary>
        private void FindUrl(int iItemIndex)
        {
            // The sitemap returns the first matching row from iItemIndex on, or -1 when no URL
            // matches.
            int iFound = SiteMap.This.GetSearchedItemIndex(textBoxFind.Text, iItemIndex, checkBoxMatchCase.Checked);
			
            if (iFound == -1) 
            {
                ShowCantFindMessageBox();
                return;
            }
			
            // Clearing first leaves exactly one selected row, and EnsureVisible scrolls the list
            // to it.
            DeselectItems();
            SiteMap.ListView.SelectedIndices.Add(iFound);
            SiteMap.ListView.EnsureVisible(iFound);
        }

        /// <summary>
        /// True when the URL at iItemIndex holds the find text.
        /// </summary>
        private bool IsMatch(int iItemIndex)
        {
            // Because the search starts at iItemIndex, it returns that same index only when that
            // row matches. Another match gives another index, and no match gives -1.
            return SiteMap.This.GetSearchedItemIndex(textBoxFind.Text, iItemIndex, checkBoxMatchCase.Checked) == iItemIndex;
        }
		
        public void ReplaceNextUrl()
        {
            if (!CanFindNext) 
            {
                return;
            }
			
            if (SiteMap.This.Count == 0) 
            {
                ShowCantFindMessageBox();
                return;
            }
			
            // If no row is selected, row 0 is selected here and tested first.
            int iItemIndex = GetCheckItemIndex(true);
			
            // When the selected item doesn't match, this click only moves to the next match. The
            // replace happens on the following click, so the user sees which URL will change
            // first.
            if (!IsMatch(iItemIndex)) 
            {
                FindNextUrl();
                return;
            }
			
            SiteMapItem siteMapItem = SiteMap.This.GetItem(iItemIndex);
            String url = siteMapItem.Url;
			
            // If the new URL is already in the sitemap, the sitemap says so, nothing is changed
            // and the replace stops here.
            SiteMap.This.ReplaceSearchedItemUrl(textBoxFind.Text, textBoxReplace.Text, iItemIndex, checkBoxMatchCase.Checked, false);
            // Comparing the item's URL with the copy taken before the call shows whether the
            // replace took place. An unchanged URL leaves the modified flag and the selection as
            // they were.
            if (siteMapItem.Url == url)
            {
                return;
            }
			
            SiteMap.ListView.EnsureVisible(iItemIndex);
            // The replaced row is still selected, so FindNextUrl searches from the row after it
            // and selects the next match.
            SetModified();
            FindNextUrl();
        }
		
        public void ReplaceAll()
        {
            if (!CanFindNext) 
            {
                return;
            }
			
            if (SiteMap.This.Count == 0) 
            {
                ShowCantFindMessageBox();
                return;
            }
			
            ShowProcesedInfo(true);
            // The work runs on the UI thread with no message pumping, so the progress labels are
            // painted now.
            Update();
			
            // This is the number of URLs before the run, not the number of matches. With 10 URLs
            // the label shows 10, even if duplicates are dropped.
            int iProcessed = SiteMap.This.Count;     // processed URLs count
	
            // A new URL that is already in the sitemap drops the renamed item as a duplicate, so
            // the rows shift and the selection goes.
            DeselectItems();
            // Start row 0 with the last argument true runs the replace over the whole sitemap. The
            // call returns how many URLs were replaced.
            int iReplaced = SiteMap.This.ReplaceSearchedItemUrl(textBoxFind.Text, textBoxReplace.Text, 0, checkBoxMatchCase.Checked, true);
			
            // The count is written and painted at once, and the labels are then hidden before the
            // message box opens.
            labelProcessedCount.Text = iProcessed.ToString();
            labelProcessedCount.Update();
            ShowProcesedInfo(false);
			
            // A run counts as a change when something was replaced or the sitemap shrank. For
            // example, 10 URLs that become 9 through a dropped duplicate mark the project as
            // modified, even with 0 reported.
            if (iReplaced == 0 && iProcessed == SiteMap.This.Count) 
            {
                ShowCantFindMessageBox();
            }
            else 
            {
                // The project is marked only when something changed. An empty result only shows
                // the not-found box.
                SetModified();
                MsgBox.Show((iReplaced.ToString() + " " + LangDic.GetText("str_occ_repalced")), Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        #endregion


        #region Public Event Handling
        /// <summary>
        /// Edit > Find next (F3) of the main window.
        /// </summary>
        public void OnClickFindNextUrl(object sender, System.EventArgs e)
        {
            FindNextUrl();
        }
        #endregion


        #region Private Event Handling
        private void OnFindTextChanged(object sender, System.EventArgs e)
        {
            bool bEnable = textBoxFind.Text.Length > 0;
            buttonFindNext.Enabled = bEnable;
            groupBoxReplace.Enabled = bEnable;
            groupBoxRemove.Enabled = bEnable;
            // The constructor runs this before the main window hands in its menu item.
            if (m_FindNextMenuItem != null)
            {
                m_FindNextMenuItem.Enabled = bEnable;
            }
        }
		
        /// <summary>
        /// Hide keeps this form instance, so the find text, the Match case box and Modified are all
        /// kept when it is shown again. Escape also comes here because this is the CancelButton.
        /// </summary>
        private void OnCancel(object sender, System.EventArgs e)
        {
            Hide();
        }
		
        private void OnFindNext(object sender, System.EventArgs e)
        {
            FindNextUrl();
        }
		
        private void OnReplace(object sender, System.EventArgs e)
        {
            ReplaceNextUrl();
        }
		
        private void OnReplaceAll(object sender, System.EventArgs e)
        {
            // Resets the static counter before each Replace All run.
            replaceCount = 0;
            ReplaceAll();
        }

        /// <summary>
        /// Removes the selected URL when it matches, else moves to the next match first, as
        /// Replace does.
        /// </summary>
        private void OnRemove(object sender, System.EventArgs e)
        {
            if (SiteMap.This.Count == 0) 
            {
                ShowCantFindMessageBox();
                return;
            }
			
            // With no selection, row 0 is selected and tested first, as in ReplaceNextUrl.
            int iItemIndex = GetCheckItemIndex(true);
			
            if (!IsMatch(iItemIndex)) 
            {
                FindNextUrl();
                return;
            }
			
            // The selection is cleared before the rows shift. FindUrl below sets the new one.
            DeselectItems();
            SiteMap.This.RemoveItem(iItemIndex);
            // The list's row count is set from the sitemap, so it no longer has a row for the
            // removed URL.
            SiteMap.ListView.VirtualListSize = SiteMap.This.Count;
            SetModified();
			
            // The next URL has slid into the removed one's place, so the search goes on from
            // there.
            if (SiteMap.This.Count != 0) 
            {
                // With 5 URLs and row 4 removed, 4 rows are left, so 4 < 4 fails and the search
                // wraps to 0. If nothing else matches, the not-found box appears.
                FindUrl(iItemIndex < SiteMap.This.Count ? iItemIndex : 0);
            }
        }

        /// <summary>
        /// No CanFindNext check is made here. The Remove group is disabled while the find text is
        /// empty, so this is only reached with a text.
        /// </summary>
        private void OnRemoveAll(object sender, System.EventArgs e)
        {
            if (SiteMap.This.Count == 0) 
            {
                ShowCantFindMessageBox();
                return;
            }
			
            ShowProcesedInfo(true);
            Update();
			
            int iProcessed = SiteMap.This.Count;     // processed URLs count
			
            // The sitemap removes every matching URL and resizes the list itself.
            DeselectItems();
            // Returns how many URLs were removed.
            int removeCount = SiteMap.This.RemoveSerchedRange(textBoxFind.Text, checkBoxMatchCase.Checked);
			
            labelProcessedCount.Text = iProcessed.ToString();
            labelProcessedCount.Update();
            ShowProcesedInfo(false);
			
            // Only the removed count decides between the not-found box and the result message.
            // Unlike Replace All, the size of the sitemap is not checked.
            if (removeCount == 0) 
            {
                ShowCantFindMessageBox();
            }
            else 
            {
                SetModified();
                MsgBox.Show((removeCount.ToString() + " " + LangDic.GetText("str_occ_removed")), Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return;
        }

        #endregion
    }
}
