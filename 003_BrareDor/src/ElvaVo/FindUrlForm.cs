using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ElvaVo
{
    /// <summary>
    /// Summary description for FindUrlForm.
    /// </summary>
    public partial class FindUrlForm : System.Windows.Forms.Form
    {
        #region Private Variables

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

        //Our sitemap pointer. It needed for "Replace"/"Replace all" functions
        public SiteMapCore siteMap = null;
		
        private Regex regexURL;
        private System.Windows.Forms.TextBox textBoxFind;
        private System.Windows.Forms.Button buttonFindNext;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxMatchCase;
        private System.Windows.Forms.Label labelUrlPart;
        private System.Windows.Forms.Button buttonReplace;
        private System.Windows.Forms.TextBox textBoxReplace;
        private System.Windows.Forms.Button buttonReplaceAll;
		
        private System.Windows.Forms.ListView listView;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Constructor & Destructor
        public FindUrlForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            regexURL = new Regex("");
            // Syncs the enabled state of the buttons and group boxes with the empty find box at
            // start.
            OnFindTextChanged(null, null);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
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
        // Set reference to our ListView here.
        public ListView ListView
        {
            set 
            {
                listView = value;
            }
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FindUrlForm));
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
            // FindUrlForm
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
            this.Name = "FindUrlForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find URL";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
            this.groupBoxReplace.ResumeLayout(false);
            this.groupBoxRemove.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion


        #region Private Methods
		
        #region Properties
        public bool CanFindNext
        {
            get 
            { 
                // An empty pattern would match every URL, so every search and replace returns
                // early without find text.
                return (textBoxFind.Text.Length != 0); 
            }
        }
        #endregion

        #region Utility Methods
        public void LanguageChanged()
        {
            this.Text = LangDic.GetValue("title_find_url");
            labelUrlPart.Text = LangDic.GetValue("label_url_part");
            buttonFindNext.Text = LangDic.GetValue("button_find_next");
            buttonCancel.Text = LangDic.GetValue("button_close");
            // The group boxes reuse the button keys for their captions.
            groupBoxReplace.Text = LangDic.GetValue("button_replace");
            buttonReplace.Text = LangDic.GetValue("button_replace");
            buttonReplaceAll.Text = LangDic.GetValue("button_replace_all");
            labelReplace.Text = LangDic.GetValue("label_replace");
            labelRemove.Text = LangDic.GetValue("label_remove");
            groupBoxRemove.Text = LangDic.GetValue("button_remove");
            buttonRemove.Text = LangDic.GetValue("button_remove");
            buttonRemoveAll.Text = LangDic.GetValue("button_remove_all");

            checkBoxMatchCase.Text = LangDic.GetValue("check_box_match_case");
            labelProcessed.Text = LangDic.GetValue("label_processed");
        }
		
        public void ShowCantFindMessageBox()
        {
            Globals.MsgBoxInfo(LangDic.GetValue("str_cant_find") + "\"" + textBoxFind.Text + "\"");
        }
        public void SetModified()
        {
            // The owner window receives a message code and interprets it itself. Owner must be set
            // before this is called.
            IntPtr hwnd = Owner.Handle;
            Module1.SendMessageW(hwnd.ToInt32(), 1034, 0, 0);
        }
		
        public void SetUpdateAll()
        {
            IntPtr hwnd = Owner.Handle;
            Module1.SendMessageW(hwnd.ToInt32(), 1031, 0, 0);
        }
        #endregion

        #region Searching and Replacing Methods
        public int GetCheckItemIndex(bool bIncludeCurrent)
        {
            if (listView.Items.Count == 0) 
            {
                return -1;
            }
			
            if (listView.FocusedItem != null) 
            {
                // With 5 items and focus on index 4, excluding the current item gives 5, which
                // wraps to 0.
                int index = listView.FocusedItem.Index + (bIncludeCurrent ? 0 : 1);
                return (index < listView.Items.Count ? index : 0);
            }
			
            // With no focused item, the first item gets focus and 0 is returned whatever
            // bIncludeCurrent is. An empty list returns -1.
            listView.Items[0].Focused = true;
            return 0;
        }
		
        public ListViewItem SelectNextURL(ListViewItem pItem)
        {
            if (pItem == null) 
            {
                return null;
            }

            // The last item wraps around to the first. A null item returns null and changes
            // nothing.
            if (pItem.Index == listView.Items.Count - 1) 
            {
                pItem = listView.Items[0];
            }
			
            else 
            {
                pItem = listView.Items[pItem.Index + 1];
            }
			
            pItem.Selected = true;
            pItem.Focused = true;
            listView.EnsureVisible(pItem.Index);

            return pItem;
        }

        public void DeselectItems()
        {
            ListView.SelectedListViewItemCollection coll = listView.SelectedItems;
            int count;
            // SelectedItems is a live collection, so each deselect shrinks it and Count is re-read
            // every pass until none are left.
            while ((count = coll.Count) != 0)
            {
                coll[0].Selected = false;
            }
        }
		
        public void FindNextUrl()
        {
            if (!CanFindNext) 
            {
                return;
            }
			
            ListView.ListViewItemCollection coll = listView.Items;
			
            if (coll.Count == 0) 
            {
                ShowCantFindMessageBox();
                return;
            }
			
            // Leaving Match case unchecked makes the pattern case-insensitive.
            RegexOptions options = checkBoxMatchCase.Checked ? RegexOptions.None : RegexOptions.IgnoreCase;
			
            // The search starts after the focused item, so repeated Find Next calls move forward.
            // The counter i stops it after one full wrap, and i == Count means no item matched.
            int iItemIndex = GetCheckItemIndex(false);
			
            int i = 0;
            while (i < coll.Count) 
            {
                ListViewItem pItem = coll[iItemIndex];
				
                // The find text is used as a regular expression. Text that isn't a valid pattern
                // makes Regex.IsMatch throw ArgumentException.
                if (Regex.IsMatch(pItem.Text, textBoxFind.Text, options)) 
                {
                    DeselectItems();
                    pItem.Selected = true;
                    pItem.Focused = true;
                    pItem.EnsureVisible();
                    break;
                }
				
                iItemIndex++;
				
                if (iItemIndex == coll.Count) 
                {
                    iItemIndex = 0;
                }
				
                ++i;
            }
			
            if (i == coll.Count) 
            {
                ShowCantFindMessageBox();
            }
        }
		
        public void ReplaceNextUrl()
        {
            if (!CanFindNext) 
            {
                return;
            }
			
            ListView.ListViewItemCollection coll = listView.Items;
			
            if (coll.Count == 0) 
            {
                ShowCantFindMessageBox();
                return;
            }
			
            RegexOptions options = checkBoxMatchCase.Checked ? RegexOptions.None : RegexOptions.IgnoreCase;
			
            int iItemIndex = GetCheckItemIndex(true);
			
            ListViewItem pItem = coll[iItemIndex];
			
            // When the focused item doesn't match, this click only moves to the next match. The
            // replace happens on the following click, so the user sees which URL will change
            // first.
            if (!Regex.IsMatch(pItem.Text, textBoxFind.Text, options)) 
            {
                FindNextUrl();
                return;
            }
			
            int i = 0;
            for (; i < coll.Count; ++i) 
            {
                pItem = coll[iItemIndex];
				
                if (Regex.IsMatch(pItem.Text, textBoxFind.Text, options)) 
                {
                    DeselectItems();
                    pItem.Selected = true;
                    pItem.Focused = true;
                    pItem.EnsureVisible();
					
                    String url = Regex.Replace(pItem.Text, textBoxFind.Text, textBoxReplace.Text, options);
					
                    // If the new URL is already in the sitemap, nothing is changed and the replace
                    // stops here.
                    if (siteMap.ContainsURL(url))
                    {
                        Globals.MsgBox("URL \"" + url + "\" " + LangDic.GetValue("str_exist_in_sitemap") + "!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                    // The sitemap is keyed by URL text, so the entry is read under the old key,
                    // removed, and added again under the new one. Reading it after the Remove
                    // would find nothing.
                    SiteMapItem siteMapItem = (SiteMapItem)siteMap.SiteMap[pItem.Text];
                    siteMapItem.URL = url;
                    siteMap.SiteMap.Remove(pItem.Text);
                    siteMap.SiteMap.Add(url, siteMapItem);
					
                    pItem.Text = url;
                    pItem.EnsureVisible();
                    SetModified();
                    FindNextUrl();
                    break;
                }
				
                iItemIndex++;
				
                if (iItemIndex == coll.Count) 
                {
                    iItemIndex = 0;
                }
            }
			
            if (i == coll.Count) 
            {
                ShowCantFindMessageBox();
            }
        }
		
        public void ReplaceAll()
        {
            if (!CanFindNext) 
            {
                return;
            }
			
            ListView.ListViewItemCollection coll = listView.Items;
			
            if (coll.Count == 0) 
            {
                ShowCantFindMessageBox();
                return;
            }
			
            RegexOptions options = checkBoxMatchCase.Checked ? RegexOptions.None : RegexOptions.IgnoreCase;
            ShowProcesedInfo(true);
            // The loop runs on the UI thread with no message pumping, so the progress labels are
            // painted now and the count is repainted by hand on each pass.
            Update();
			
            int iItemIndex = GetCheckItemIndex(true);
            int iReplaced = 0;      // actual replaced occurrences count
	
            int iProcessed = 0;     // processed URLs count
	
            // Unlike ReplaceNextUrl, the list items keep their old text here. Only the sitemap
            // changes, and the owner is signalled once at the end.
            foreach(ListViewItem pItem in coll) 
            {
                if (Regex.IsMatch(pItem.Text, textBoxFind.Text, options)) 
                {
                    // form a new URL
                    String url = Regex.Replace(pItem.Text, textBoxFind.Text, textBoxReplace.Text, options);
					
                    // if there URL like this already, delete it 
                    if (siteMap.ContainsURL(url))
                        siteMap.RemoveItem(url);
						
                    SiteMapItem siteMapItem = (SiteMapItem)siteMap.SiteMap[pItem.Text];
                    siteMapItem.URL = url;		// change URL
                    siteMap.RemoveItem(pItem.Text);	// delete old URL
                    siteMap.SiteMap.Add(url, siteMapItem);	// add new
					
                    ++iReplaced;
                }
				
                iItemIndex++;
				
                if (iItemIndex == coll.Count) 
                {
                    iItemIndex = 0;
                }
				
                ++iProcessed;
                labelProcessedCount.Text = iProcessed.ToString();
                labelProcessedCount.Update();
            }
			
            ShowProcesedInfo(false);
			
            if (iReplaced == 0) 
            {
                ShowCantFindMessageBox();
            }
            else 
            {
                // The owner is signalled only when something changed. An empty result only shows
                // the not-found box.
                SetModified();
                SetUpdateAll();
                Globals.MsgBox((iReplaced.ToString() + LangDic.GetValue("str_occ_repalced")), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        #endregion


        #region Private Event Handling
        private void OnFindTextChanged(object sender, System.EventArgs e)
        {
            bool bEnable = textBoxFind.Text.Length > 0;
            buttonFindNext.Enabled = bEnable;
            groupBoxReplace.Enabled = bEnable;
            groupBoxRemove.Enabled = bEnable;
        }
		
        private void OnCancel(object sender, System.EventArgs e)
        {
            // Transfer focus back to owner
            Owner.Activate();
            Hide();
        }

        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Transfer focus back to owner
            Owner.Activate();
            // Cancelling the close and hiding instead keeps this form and its search text alive,
            // so the owner can show it again. Owner must be set, or this line throws.
            e.Cancel = true;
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
            replaceCount = 0;
            ReplaceAll();
        }

        /// <summary>
        /// No CanFindNext check is made here. The Remove group is disabled while the find text is
        /// empty, so this is only reached with a pattern.
        /// </summary>
        private void OnRemoveAll(object sender, System.EventArgs e)
        {
            ListView.ListViewItemCollection coll = listView.Items;
			
            if (coll.Count == 0) 
            {
                ShowCantFindMessageBox();
                return;
            }
			
            RegexOptions options = checkBoxMatchCase.Checked ? RegexOptions.None : RegexOptions.IgnoreCase;
			
            ShowProcesedInfo(true);
            Update();
			
            int iItemIndex = GetCheckItemIndex(true);
            int removeCount = 0;    // actual removed occurrences count
			
            int iProcessed = 0;     // processed URLs count
			
            foreach(ListViewItem pItem in coll) 
            {
                if (Regex.IsMatch(pItem.Text, textBoxFind.Text, options)) 
                {
                    // Only the sitemap entry is removed here, and the owner is signalled
                    // afterwards to bring the list up to date.
                    siteMap.RemoveItem(pItem.Text);
                    ++removeCount;
                }
				
                iItemIndex++;
				
                if (iItemIndex == coll.Count) 
                {
                    iItemIndex = 0;
                }
				
                ++iProcessed;
                labelProcessedCount.Text = iProcessed.ToString();
                labelProcessedCount.Update();
            }
			
            ShowProcesedInfo(false);
			
            if (removeCount == 0) 
            {
                ShowCantFindMessageBox();
            }
            else 
            {
                SetModified();
                SetUpdateAll();
                Globals.MsgBox((removeCount.ToString() + LangDic.GetValue("str_occ_removed")), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return;
        }

        #endregion
    }
}
