/*
 * A WinForms user control that keeps a list of images in a five-column details list view:
 * location, caption, geo location, title and license. Five StringCollection properties read or
 * write one column across all rows, in row order. The ImageLoc setter rebuilds the rows, and the
 * other four setters only overwrite rows that already exist, so ImageLoc has to be set first. Add
 * and edit share one dialog instance that is handed the list view itself. Quick add checks the
 * URL, rejects duplicates, and fills the other columns from the image settings control. Selection
 * changes turn the edit, remove and preview buttons and the matching context menu items on or off.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrareDor
{
    public class GoogleImageSitemapControl : UserControl
    {
        #region Variables
        /// <summary>
        /// Created once in the constructor and reused for every add and edit. Each click sets its
        /// Edit flag and ListViewControl before showing it, so state left over from the last use
        /// does not carry into the next one.
        /// </summary>
        AddImageSitemapDialog m_AddImageSitemapDialog = null;
        #endregion

        #region Designer Variables
        private TabControl tabControl;
        private TabPage tabPageRequiredFields;
        private ES.Controls.FadeButton buttonRemove;
        private ES.Controls.FadeButton buttonEdit;
        private ES.Controls.FadeButton buttonAdd;
        private ContextMenuStrip contextMenuStrip;
        private ES.Controls.GradientToolTip toolTipInfo;
        private ES.Controls.CustomTextBox textBoxQuickAddLoc;
        private Label labelQuickAddLoc;
        private ES.Controls.FadeButton buttonQuickAdd;
        private ES.Controls.FadeButton buttonPreview;
        private ToolStripMenuItem toolStripItemAdd;
        private ToolStripMenuItem toolStripItemEdit;
        private ToolStripMenuItem toolStripItemRemove;
        private ToolStripMenuItem toolStripItemPreview;
        private ES.Controls.FadeButton buttonPreviewImage;
        private ES.Controls.FadeButton buttonAutocomplate;
        private ES.Controls.DoubleBufferListView listView;
        private IContainer components = null;
        #endregion

        #region Public Methods
        public GoogleImageSitemapControl()
        {
            // Init
            InitializeComponent();

            // Lang support
            BELVOVEX.NET.LangDic.ApplyLanguage(this, toolTipInfo);

            // The columns are added in this order so that subitem indices 1 to 4 used by the
            // properties and by quick add match caption, geo location, title and license.
            Text = BELVOVEX.NET.LangDic.GetText("str_GoogleImage");
            listView.Columns.Add(BELVOVEX.NET.LangDic.GetText("column_ImageLoc"), 200, HorizontalAlignment.Left);
            listView.Columns.Add(BELVOVEX.NET.LangDic.GetText("column_ImageCaption"), 60, HorizontalAlignment.Left);
            listView.Columns.Add(BELVOVEX.NET.LangDic.GetText("column_ImageGeoLocation"), 90, HorizontalAlignment.Left);
            listView.Columns.Add(BELVOVEX.NET.LangDic.GetText("column_ImageTitle"), 60, HorizontalAlignment.Left);
            listView.Columns.Add(BELVOVEX.NET.LangDic.GetText("column_ImageLicense"), 60, HorizontalAlignment.Left);

            toolStripItemAdd.Text = BELVOVEX.NET.LangDic.GetText("buttonAdd");
            toolStripItemEdit.Text = BELVOVEX.NET.LangDic.GetText("buttonEdit");
            toolStripItemRemove.Text = BELVOVEX.NET.LangDic.GetText("buttonRemove");
            toolStripItemPreview.Text = BELVOVEX.NET.LangDic.GetText("buttonPreview");

            buttonPreviewImage.Text = BELVOVEX.NET.LangDic.GetText("buttonPreview");

            // Sets the title shown on the validation and duplicate messages that quick add and
            // preview display through this tooltip.
            toolTipInfo.ToolTipTitle = BELVOVEX.NET.LangDic.GetText("str_Info");

            // Init AddImageSitemapDialog
            m_AddImageSitemapDialog = new AddImageSitemapDialog();
        }

        #endregion
        #region Set Images Propertis
        public StringCollection ImageLoc
        {
            // GET
            get
            {
                // Every getter here builds a new collection with one entry per row, in row order.
                // An empty list gives an empty collection, never null.
                int i;

                StringCollection scr = null;

                scr = new StringCollection();

                // Loop
                for (i = 0; i < listView.Items.Count; i++)
                {
                    scr.Add(listView.Items[i].Text);
                }

                // Scr
                return scr;
            }

            // SET
            set
            {
                ListViewItem item = null;

                // The list is cleared first, so assigning replaces the rows instead of appending
                // to them. A null value leaves the list empty.
                listView.Items.Clear();

                if (value != null)
                {
                    // Loop
                    for (int i = 0; i < value.Count; i++)
                    {
                        item = new ListViewItem(value[i]);
                        // Four empty subitems are added so that indices 1 to 4 exist for the
                        // caption, geo location, title and license setters to write into.
                        item.SubItems.Add(string.Empty);
                        item.SubItems.Add(string.Empty);
                        item.SubItems.Add(string.Empty);
                        item.SubItems.Add(string.Empty);
                        listView.Items.Add(item);
                    }
                }
            }
        }

        public StringCollection ImageCaption
        {
            // GET
            get
            {
                int i;

                StringCollection scr = null;

                scr = new StringCollection();

                // Loop
                for (i = 0; i < listView.Items.Count; i++)
                {
                    scr.Add(listView.Items[i].SubItems[1].Text);
                }

                // Scr
                return scr;
            }

            // SET
            set
            {
                if (value != null)
                {
                    // Lopp
                    for (int i = 0; i < value.Count; i++)
                    {
                        // Index i addresses an existing row, so the rows must already come from
                        // ImageLoc. A shorter collection leaves the later rows' text unchanged.
                        listView.Items[i].SubItems[1].Text = value[i];
                    }
                }
            }
        }

        public StringCollection ImageGeoLocation
        {
            // GET
            get
            {
                int i;

                StringCollection scr = null;

                scr = new StringCollection();

                // Loop
                for (i = 0; i < listView.Items.Count; i++)
                {
                    scr.Add(listView.Items[i].SubItems[2].Text);
                }

                // Scr
                return scr;
            }

            // SET
            set
            {
                if (value != null)
                {
                    // Lopp
                    for (int i = 0; i < value.Count; i++)
                    {
                        listView.Items[i].SubItems[2].Text = value[i];
                    }
                }
            }
        }

        public StringCollection ImageTitle
        {
            // GET
            get
            {
                int i;

                StringCollection scr = null;

                scr = new StringCollection();

                // Loop
                for (i = 0; i < listView.Items.Count; i++)
                {
                    scr.Add(listView.Items[i].SubItems[3].Text);
                }

                // Scr
                return scr;
            }

            // SET
            set
            {
                if (value != null)
                {
                    // Lopp
                    for (int i = 0; i < value.Count; i++)
                    {
                        listView.Items[i].SubItems[3].Text = value[i];
                    }
                }
            }
        }

        public StringCollection ImageLicense
        {
            // GET
            get
            {
                int i;

                StringCollection scr = null;

                scr = new StringCollection();

                // Loop
                for (i = 0; i < listView.Items.Count; i++)
                {
                    scr.Add(listView.Items[i].SubItems[4].Text);
                }

                // Scr
                return scr;
            }

            // SET
            set
            {
                if (value != null)
                {
                    // Lopp
                    for (int i = 0; i < value.Count; i++)
                    {
                        listView.Items[i].SubItems[4].Text = value[i];
                    }
                }
            }
        }
        #endregion

        #region Public Props
        // Image Tab
        public TabControl ImageTab
        {
            get
            {
                // Returns the live tab control, so any change a caller makes shows up in this
                // control.
                return tabControl;
            }
        }

        // ListViewControl
        public ListView ListViewControl
        {
            get
            {
                // The same list view object is passed to the add/edit dialog and the autocomplete
                // form, so rows they change appear here directly.
                return listView;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Creates the child controls, lays them out and wires their events. The constructor calls
        /// it before localizing text and adding columns, because those steps need the controls to
        /// exist.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageRequiredFields = new System.Windows.Forms.TabPage();
            this.listView = new ES.Controls.DoubleBufferListView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripItemPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonPreview = new ES.Controls.FadeButton();
            this.textBoxQuickAddLoc = new ES.Controls.CustomTextBox();
            this.labelQuickAddLoc = new System.Windows.Forms.Label();
            this.buttonAutocomplate = new ES.Controls.FadeButton();
            this.buttonPreviewImage = new ES.Controls.FadeButton();
            this.buttonRemove = new ES.Controls.FadeButton();
            this.buttonQuickAdd = new ES.Controls.FadeButton();
            this.buttonAdd = new ES.Controls.FadeButton();
            this.buttonEdit = new ES.Controls.FadeButton();
            this.toolTipInfo = new ES.Controls.GradientToolTip();
            this.tabControl.SuspendLayout();
            this.tabPageRequiredFields.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageRequiredFields);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(520, 258);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageRequiredFields
            // 
            this.tabPageRequiredFields.BackColor = System.Drawing.Color.White;
            this.tabPageRequiredFields.Controls.Add(this.listView);
            this.tabPageRequiredFields.Controls.Add(this.buttonPreview);
            this.tabPageRequiredFields.Controls.Add(this.textBoxQuickAddLoc);
            this.tabPageRequiredFields.Controls.Add(this.labelQuickAddLoc);
            this.tabPageRequiredFields.Controls.Add(this.buttonAutocomplate);
            this.tabPageRequiredFields.Controls.Add(this.buttonPreviewImage);
            this.tabPageRequiredFields.Controls.Add(this.buttonRemove);
            this.tabPageRequiredFields.Controls.Add(this.buttonQuickAdd);
            this.tabPageRequiredFields.Controls.Add(this.buttonAdd);
            this.tabPageRequiredFields.Controls.Add(this.buttonEdit);
            this.tabPageRequiredFields.Location = new System.Drawing.Point(4, 22);
            this.tabPageRequiredFields.Name = "tabPageRequiredFields";
            this.tabPageRequiredFields.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRequiredFields.Size = new System.Drawing.Size(512, 232);
            this.tabPageRequiredFields.TabIndex = 0;
            this.tabPageRequiredFields.Text = "Обязательные поля";
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.ContextMenuStrip = this.contextMenuStrip;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(6, 54);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(500, 146);
            this.listView.TabIndex = 3;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            this.listView.DoubleClick += new System.EventHandler(this.OnDoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripItemAdd,
            this.toolStripItemEdit,
            this.toolStripItemRemove,
            this.toolStripItemPreview});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(114, 92);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);
            // 
            // toolStripItemAdd
            // 
            this.toolStripItemAdd.Name = "toolStripItemAdd";
            this.toolStripItemAdd.Size = new System.Drawing.Size(113, 22);
            this.toolStripItemAdd.Text = "Add";
            this.toolStripItemAdd.Click += new System.EventHandler(this.OnClickContextAdd);
            // 
            // toolStripItemEdit
            // 
            this.toolStripItemEdit.Name = "toolStripItemEdit";
            this.toolStripItemEdit.Size = new System.Drawing.Size(113, 22);
            this.toolStripItemEdit.Text = "Edit";
            this.toolStripItemEdit.Click += new System.EventHandler(this.OnClickContextEdit);
            // 
            // toolStripItemRemove
            // 
            this.toolStripItemRemove.Name = "toolStripItemRemove";
            this.toolStripItemRemove.Size = new System.Drawing.Size(113, 22);
            this.toolStripItemRemove.Text = "Remove";
            this.toolStripItemRemove.Click += new System.EventHandler(this.OnClickContextRemove);
            // 
            // toolStripItemPreview
            // 
            this.toolStripItemPreview.Name = "toolStripItemPreview";
            this.toolStripItemPreview.Size = new System.Drawing.Size(113, 22);
            this.toolStripItemPreview.Text = "Preview";
            this.toolStripItemPreview.Click += new System.EventHandler(this.OnClickContextPreview);
            // 
            // buttonPreview
            // 
            this.buttonPreview.BackColor = System.Drawing.Color.Transparent;
            this.buttonPreview.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonPreview.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonPreview.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonPreview.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonPreview.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonPreview.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonPreview.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonPreview.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonPreview.FadingSpeed = 15;
            this.buttonPreview.FlatAppearance.BorderSize = 0;
            this.buttonPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPreview.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonPreview.IsPressed = false;
            this.buttonPreview.KeepPress = false;
            this.buttonPreview.Location = new System.Drawing.Point(334, 26);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Radius = 6;
            this.buttonPreview.ShowBase = ES.Controls.FadeButton.EShowBase.False;
            this.buttonPreview.Size = new System.Drawing.Size(91, 23);
            this.buttonPreview.TabIndex = 2;
            this.buttonPreview.Text = "Preview";
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.OnClickPreviewImage);
            // 
            // textBoxQuickAddLoc
            // 
            this.textBoxQuickAddLoc.ActivateCtrlA = true;
            this.textBoxQuickAddLoc.FocusSelect = false;
            this.textBoxQuickAddLoc.Location = new System.Drawing.Point(6, 28);
            this.textBoxQuickAddLoc.Name = "textBoxQuickAddLoc";
            this.textBoxQuickAddLoc.Size = new System.Drawing.Size(322, 20);
            this.textBoxQuickAddLoc.TabIndex = 0;
            this.textBoxQuickAddLoc.WaterText = "http://www.example.com/image.jpg";
            this.textBoxQuickAddLoc.WaterTextForeColor = System.Drawing.Color.Gray;
            this.textBoxQuickAddLoc.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxQuickAddLoc.Enter += new System.EventHandler(this.OnFocusEnterTextBox);
            // 
            // labelQuickAddLoc
            // 
            this.labelQuickAddLoc.AutoSize = true;
            this.labelQuickAddLoc.Location = new System.Drawing.Point(6, 12);
            this.labelQuickAddLoc.Name = "labelQuickAddLoc";
            this.labelQuickAddLoc.Size = new System.Drawing.Size(164, 13);
            this.labelQuickAddLoc.TabIndex = 4;
            this.labelQuickAddLoc.Text = "Quick Add (Image URL Location)";
            // 
            // buttonAutocomplate
            // 
            this.buttonAutocomplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAutocomplate.BackColor = System.Drawing.Color.Transparent;
            this.buttonAutocomplate.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonAutocomplate.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonAutocomplate.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonAutocomplate.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonAutocomplate.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonAutocomplate.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonAutocomplate.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonAutocomplate.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonAutocomplate.FadingSpeed = 15;
            this.buttonAutocomplate.FlatAppearance.BorderSize = 0;
            this.buttonAutocomplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAutocomplate.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonAutocomplate.IsPressed = false;
            this.buttonAutocomplate.KeepPress = false;
            this.buttonAutocomplate.Location = new System.Drawing.Point(6, 206);
            this.buttonAutocomplate.Name = "buttonAutocomplate";
            this.buttonAutocomplate.Radius = 6;
            this.buttonAutocomplate.ShowBase = ES.Controls.FadeButton.EShowBase.False;
            this.buttonAutocomplate.Size = new System.Drawing.Size(112, 23);
            this.buttonAutocomplate.TabIndex = 8;
            this.buttonAutocomplate.Text = "Autocomplate";
            this.buttonAutocomplate.UseVisualStyleBackColor = true;
            this.buttonAutocomplate.Click += new System.EventHandler(this.OnClickAutocomplateImage);
            // 
            // buttonPreviewImage
            // 
            this.buttonPreviewImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPreviewImage.BackColor = System.Drawing.Color.Transparent;
            this.buttonPreviewImage.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonPreviewImage.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonPreviewImage.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonPreviewImage.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonPreviewImage.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonPreviewImage.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonPreviewImage.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonPreviewImage.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonPreviewImage.Enabled = false;
            this.buttonPreviewImage.FadingSpeed = 15;
            this.buttonPreviewImage.FlatAppearance.BorderSize = 0;
            this.buttonPreviewImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPreviewImage.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonPreviewImage.IsPressed = false;
            this.buttonPreviewImage.KeepPress = false;
            this.buttonPreviewImage.Location = new System.Drawing.Point(156, 206);
            this.buttonPreviewImage.Name = "buttonPreviewImage";
            this.buttonPreviewImage.Radius = 6;
            this.buttonPreviewImage.ShowBase = ES.Controls.FadeButton.EShowBase.False;
            this.buttonPreviewImage.Size = new System.Drawing.Size(91, 23);
            this.buttonPreviewImage.TabIndex = 7;
            this.buttonPreviewImage.Text = "Preview";
            this.buttonPreviewImage.UseVisualStyleBackColor = true;
            this.buttonPreviewImage.Click += new System.EventHandler(this.OnClickPreviewListImage);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemove.BackColor = System.Drawing.Color.Transparent;
            this.buttonRemove.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonRemove.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonRemove.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonRemove.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonRemove.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonRemove.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonRemove.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonRemove.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonRemove.Enabled = false;
            this.buttonRemove.FadingSpeed = 15;
            this.buttonRemove.FlatAppearance.BorderSize = 0;
            this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRemove.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonRemove.IsPressed = false;
            this.buttonRemove.KeepPress = false;
            this.buttonRemove.Location = new System.Drawing.Point(253, 206);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Radius = 6;
            this.buttonRemove.ShowBase = ES.Controls.FadeButton.EShowBase.False;
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 6;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.OnClickRemove);
            // 
            // buttonQuickAdd
            // 
            this.buttonQuickAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonQuickAdd.BackColor = System.Drawing.Color.Transparent;
            this.buttonQuickAdd.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonQuickAdd.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonQuickAdd.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonQuickAdd.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonQuickAdd.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonQuickAdd.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonQuickAdd.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonQuickAdd.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonQuickAdd.FadingSpeed = 15;
            this.buttonQuickAdd.FlatAppearance.BorderSize = 0;
            this.buttonQuickAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonQuickAdd.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonQuickAdd.IsPressed = false;
            this.buttonQuickAdd.KeepPress = false;
            this.buttonQuickAdd.Location = new System.Drawing.Point(431, 26);
            this.buttonQuickAdd.Name = "buttonQuickAdd";
            this.buttonQuickAdd.Radius = 6;
            this.buttonQuickAdd.ShowBase = ES.Controls.FadeButton.EShowBase.False;
            this.buttonQuickAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonQuickAdd.TabIndex = 1;
            this.buttonQuickAdd.Text = "Add";
            this.buttonQuickAdd.UseVisualStyleBackColor = true;
            this.buttonQuickAdd.Click += new System.EventHandler(this.OnClickQuickAdd);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.BackColor = System.Drawing.Color.Transparent;
            this.buttonAdd.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonAdd.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonAdd.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonAdd.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonAdd.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonAdd.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonAdd.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonAdd.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonAdd.FadingSpeed = 15;
            this.buttonAdd.FlatAppearance.BorderSize = 0;
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdd.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonAdd.IsPressed = false;
            this.buttonAdd.KeepPress = false;
            this.buttonAdd.Location = new System.Drawing.Point(431, 206);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Radius = 6;
            this.buttonAdd.ShowBase = ES.Controls.FadeButton.EShowBase.False;
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.OnClickAdd);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.BackColor = System.Drawing.Color.Transparent;
            this.buttonEdit.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonEdit.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonEdit.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonEdit.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonEdit.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonEdit.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonEdit.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonEdit.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonEdit.Enabled = false;
            this.buttonEdit.FadingSpeed = 15;
            this.buttonEdit.FlatAppearance.BorderSize = 0;
            this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEdit.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonEdit.IsPressed = false;
            this.buttonEdit.KeepPress = false;
            this.buttonEdit.Location = new System.Drawing.Point(334, 206);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Radius = 6;
            this.buttonEdit.ShowBase = ES.Controls.FadeButton.EShowBase.False;
            this.buttonEdit.Size = new System.Drawing.Size(91, 23);
            this.buttonEdit.TabIndex = 5;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.OnClickEdit);
            // 
            // toolTipInfo
            // 
            this.toolTipInfo.BackColor = System.Drawing.Color.Transparent;
            this.toolTipInfo.BordersColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.toolTipInfo.DownColor = System.Drawing.Color.FromArgb(210, 228, 253);
            this.toolTipInfo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.toolTipInfo.OwnerDraw = true;
            this.toolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipInfo.UperColor = System.Drawing.Color.FromArgb(244, 248, 254);
            // 
            // GoogleImageSitemapControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl);
            this.Name = "GoogleImageSitemapControl";
            this.Size = new System.Drawing.Size(520, 258);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.tabControl.ResumeLayout(false);
            this.tabPageRequiredFields.ResumeLayout(false);
            this.tabPageRequiredFields.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The components container owns the context menu strip created with it, so disposing the
        /// container also releases the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Click Events of Add, Edit, Remove and QuickAdd
        // Add
        private void OnClickAdd(object sender, EventArgs e)
        {
            // Edit
            m_AddImageSitemapDialog.Edit = false;

            // ListViewControl
            m_AddImageSitemapDialog.ListViewControl = listView;

            // Open Add Image Dialog
            m_AddImageSitemapDialog.ShowDialog();
        }

        // Edit
        private void OnClickEdit(object sender, EventArgs e)
        {
            // Edit
            m_AddImageSitemapDialog.Edit = true;

            // ListViewControl
            m_AddImageSitemapDialog.ListViewControl = listView;

            // Open Add Image Dialog
            m_AddImageSitemapDialog.ShowDialog();
        }

        // Remove
        private void OnClickRemove(object sender, EventArgs e)
        {
            // Ask for delete
            if (MsgBox.Show(BELVOVEX.NET.LangDic.GetText("str_deleteUrl"), "BrareDor", MsgBoxButtons.YesNo, MsgBoxIcon.None) == DialogResult.Yes)
            {
                // The count is taken before the loop because each removal shrinks SelectedIndices.
                // With rows 2, 5 and 7 selected, count is 3. Index 0 first points at row 2; after
                // it is removed, the remaining selection sits at rows 4 and 6, and those are
                // removed next.
                int count = listView.SelectedIndices.Count;
                for (int i = 0; i < count; i++)
                {
                    listView.Items.RemoveAt(listView.SelectedIndices[0]);
                }
            }
        }

        // Selected Index Changed
        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection disables all three buttons. Exactly one selected row enables edit,
            // remove and preview. Several selected rows allow only remove, because edit and
            // preview work on a single row.
            if (listView.SelectedIndices.Count == 0)
            {
                buttonEdit.Enabled = false;
                buttonRemove.Enabled = false;
                buttonPreviewImage.Enabled = false;
            }
            else if (listView.SelectedIndices.Count == 1)
            {
                buttonEdit.Enabled = true;
                buttonRemove.Enabled = true;
                buttonPreviewImage.Enabled = true;
            }
            else
            {
                buttonEdit.Enabled = false;
                buttonRemove.Enabled = true;
                buttonPreviewImage.Enabled = false;
            }
        }

        // OnClick Quick Add
        private void OnClickQuickAdd(object sender, EventArgs e)
        {
            // Vars
            ListViewItem item = null;
            // The subitem values for a quick-added row come from the settings control the sitemap
            // factory currently provides, cast to the image settings type.
            GoogleImageSettingsControl imageControl = null;

            item = null;

            // The URL is checked before the duplicate check and before any row is added. An
            // invalid URL only shows a tooltip and leaves the list unchanged.
            if (textBoxQuickAddLoc.ValidateUrl() == true)
            {
                // Check if exist?
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    // string.Equals(string) compares ordinally and is case-sensitive, so "a.jpg"
                    // and "A.jpg" are treated as different images.
                    if (listView.Items[i].Text.Equals(textBoxQuickAddLoc.Text))
                    {
                        // The tooltip stays on screen for 4000 ms, and return leaves without
                        // adding or clearing the text box.
                        toolTipInfo.Show(BELVOVEX.NET.LangDic.GetText("str_ImageUrlExist"), textBoxQuickAddLoc, 4000);
                        return;
                    }
                }

                // Settings
                imageControl = SiteMap.This.Factory.SitemapSettingsControl as GoogleImageSettingsControl;

                // Add new image
                item = new ListViewItem(textBoxQuickAddLoc.Text);
                // The subitems are appended in column order, caption, geo location, title,
                // license, so the property getters find them at indices 1 to 4.
                item.SubItems.Add(imageControl.ImageCaption);
                item.SubItems.Add(imageControl.ImageGeoLocation);
                item.SubItems.Add(imageControl.ImageTitle);
                item.SubItems.Add(imageControl.ImageLicense);
                // The text box is cleared only after a successful add. On the duplicate or invalid
                // paths the user's input is kept.
                listView.Items.Add(item);

                // Clear
                textBoxQuickAddLoc.Clear();
            }
            else
                toolTipInfo.Show(BELVOVEX.NET.LangDic.GetText("str_ImageUrlNotValid"), textBoxQuickAddLoc, 4000);
        }
        #endregion

        #region On Clicks Preview Image
        // Preview Image
        private void OnClickPreviewImage(object sender, EventArgs e)
        {
            // Vars
            ImagePreviewDialog previewDialog = null;

            // Previews the URL typed in the quick-add box, not a list row, and only after the same
            // validation used by quick add.
            if (textBoxQuickAddLoc.ValidateUrl() == true)
            {
                previewDialog = new ImagePreviewDialog(textBoxQuickAddLoc.Text);
                previewDialog.ShowDialog();
            }
            else
                toolTipInfo.Show(BELVOVEX.NET.LangDic.GetText("str_ImageUrlNotValid"), textBoxQuickAddLoc, 4000);

        }

        #endregion
        #region Focus Events of Text Boxes
        private void OnFocusEnterTextBox(object sender, EventArgs e)
        {
        }
        #endregion

        #region Context Menu Events
        // ContextMenu Opening
        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            // Enab/Disable Edit, Remove and Preview
            if ((listView.SelectedItems.Count == 0) || (listView.SelectedItems.Count > 1))
            {
                // Edit and preview are shown only when exactly one row is selected, the same rule
                // as the buttons. Add is never hidden.
                toolStripItemEdit.Visible = false;
                toolStripItemPreview.Visible = false;
            }
            else
            {
                toolStripItemEdit.Visible = true;
                toolStripItemPreview.Visible = true;
            }

            // Remove is shown for any non-empty selection, including several rows, since
            // OnClickRemove handles multiple rows.
            toolStripItemRemove.Visible = listView.SelectedItems.Count != 0 ? true : false;

        }

        // Context Add
        private void OnClickContextAdd(object sender, EventArgs e)
        {
            // The context items forward to the button handlers, so menu and button actions behave
            // the same.
            OnClickAdd(sender, e);
        }

        // Context Edit
        private void OnClickContextEdit(object sender, EventArgs e)
        {
            OnClickEdit(sender, e);
        }

        // Context Remove
        private void OnClickContextRemove(object sender, EventArgs e)
        {
            OnClickRemove(sender, e);
        }

        // Context Preview
        private void OnClickContextPreview(object sender, EventArgs e)
        {
            // Vars
            ImagePreviewDialog previewDialog = null;

            // Indexing SelectedItems[0] relies on this item being visible only when exactly one
            // row is selected.
            previewDialog = new ImagePreviewDialog(listView.SelectedItems[0].Text);
            previewDialog.ShowDialog();
        }

        #endregion
        #region Preview in SelectedIndexListView
        private void OnListViewDoubleClick(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count != 0)
                OnClickEdit(sender, e);
        }
        #endregion
        #region Form Load Event
        /// <summary>
        /// Starts in the no-selection state, matching the first branch of OnSelectedIndexChanged.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            buttonEdit.Enabled = false;
            buttonRemove.Enabled = false;
            buttonPreviewImage.Enabled = false;
        }

        #endregion
        #region On Click Preview List Image
        private void OnClickPreviewListImage(object sender, EventArgs e)
        {
            // Vars
            ImagePreviewDialog previewDialog = null;

            // Relies on the preview button being enabled only when exactly one row is selected, as
            // OnSelectedIndexChanged ensures.
            previewDialog = new ImagePreviewDialog(listView.SelectedItems[0].Text);
            previewDialog.ShowDialog();
        }
        #endregion
        #region On Click Autocomplate Image
        private void OnClickAutocomplateImage(object sender, EventArgs e)
        {
            // Vars
            AutocomplateImageInfoForm autoCompalte = null;

            // Init
            autoCompalte = new AutocomplateImageInfoForm(SiteMap.This.MainTextBoxUrl);
            // The form receives the same list view along with the main URL text box from
            // SiteMap.This.
            autoCompalte.ScrListView = listView;
            autoCompalte.ShowDialog();
        }
        #endregion

        private void OnDoubleClick(object sender, EventArgs e)
        {
            // Vars
            ImagePreviewDialog previewDialog = null;

            // Guards the SelectedItems[0] access, so a double click with no row selected does
            // nothing. With several rows selected, the first selected row is previewed.
            if (listView.SelectedItems.Count != 0)
            {
                previewDialog = new ImagePreviewDialog(listView.SelectedItems[0].Text);
                previewDialog.ShowDialog();
            }
        }
    }
}
