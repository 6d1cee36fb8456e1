/*
 * Lets the user add or edit one video sitemap entry, stored as a row of a ListView that belongs to
 * the caller. The caller sets VideoListView and IsEdit before showing the dialog. On load, the
 * fields are filled either from the selected row (edit) or from the defaults held by the
 * GoogleVideoSettingsControl (add). OK checks the required fields, then AddValuesToListView writes
 * the row's text and sub-items 1 to 19. Each optional value sits behind a checkbox: an unchecked
 * box saves an empty cell, and an empty cell unchecks the box on the next edit. Tags, restriction,
 * price and content segment are edited in sub-dialogs that are created once and reused.
 */
using System;
using System.Windows.Forms;
using ES.Controls;
using BELVOVEX.NET;

namespace BrareDor
{
	public class AddVideoSitemapDialog : Form
	{
		/// <summary>
		/// When true, OnFormLoad reads VideoListView.SelectedItems[0] and OnClickOK overwrites that
		/// row in place, so at least one item must be selected.
		/// </summary>
		protected bool m_IsEdit;
		/// <summary>
		/// Null until the caller assigns it. OnFormLoad in edit mode and OnClickOK dereference it
		/// without a check, and every row must have sub-items up to index 19.
		/// </summary>
		protected ListView m_VideoListView;
		/// <summary>
		/// These four sub-dialogs are built once in the constructor and shown again on each click.
		/// Their input is refreshed before each show, so leftover state does not carry over.
		/// </summary>
		protected AddTagForm m_AddTagForm;
		protected SetVideoRestrictionDialog m_SetVideoRestrictionDialog;
		protected SetVideoPriceDialog m_SetVideoPriceDialog;
		protected SetVideoContentSegmentDialog m_SetVideoContentSegmentDialog;
		private CustomSitemapPanel customSitemapPanel;
		private FadeButton buttonOK;
		private FadeButton buttonCancel;
		private GradientToolTip toolTipInfo;
		private TabControl tabControl;
		private TabPage tabPageRequiredFields;
		private CustomTextBox textBoxDescription;
		private CustomTextBox textBoxTitle;
		private CustomTextBox textBoxThumbnailLoc;
		private CustomTextBox textBoxPlayerLoc;
		private ComboBox comboBoxAllowEmbed;
		private Label labelDescription;
		private Label labelTitle;
		private Label labelThumbnailLoc;
		private Label labelEnbadInGoogle;
		private Label labelPlayerLoc;
		private TabPage tabPageOptionalAttributes;
		private CheckBox checkBoxRequiresSubscription;
		private Label labelUploader;
		private Label labelContentSegmentLoc;
		private Label labelUploaderURL;
		private Label labelPrice;
		private Label labelGalleryTitle;
		private Label labelGalleryLoc;
		private CustomTextBox textBoxUploader;
		private CustomTextBox textBoxGalleryTitle;
		private CustomTextBox textBoxContentSegmentLoc;
		private CustomTextBox textBoxUploaderURL;
		private CustomTextBox textBoxGalleryLoc;
		private CustomTextBox textBoxPrice;
		private CustomTextBox textBoxRestriction;
		private CustomTextBox textBoxTag;
		private CustomTextBox textBoxCategory;
		private NumericUpDown numericUpDownDuration;
		private CheckBox checkBoxDuration;
		private NumericUpDown numericUpDownRating;
		private CheckBox checkBoxExpirationDate;
		private DateTimePicker dateTimePickerExpirationDate;
		private CheckBox checkBoxFamilyFriendly;
		private CheckBox checkBoxRating;
		private CheckBox checkBoxViewCount;
		private NumericUpDown numericUpDownViewCount;
		private FadeButton buttonSetContentSegmentLoc;
		private FadeButton buttonSetPrice;
		private FadeButton buttonSetRestriction;
		private FadeButton buttonSet;
		private ComboBox comboBoxRequiresSubscription;
		private ComboBox comboBoxFamilyFriendly;
		private CheckBox checkBoxPublicationDate;
		private DateTimePicker dateTimePickerPublicationDate;
		private Label labelTag;
		private Label labelRestriction;
		private Label labelCategory;
		private CustomTextBox textBoxContentLoc;
		private Label labelContentLoc;
		private System.ComponentModel.Container components;

		public AddVideoSitemapDialog()
		{
			InitializeComponent();
			// The texts assigned after this call are the ones left on those controls.
			LangDic.ApplyLanguage(this, toolTipInfo);
			m_AddTagForm = new AddTagForm();
			m_SetVideoRestrictionDialog = new SetVideoRestrictionDialog();
			m_SetVideoPriceDialog = new SetVideoPriceDialog();
			m_SetVideoContentSegmentDialog = new SetVideoContentSegmentDialog();
			toolTipInfo.ToolTipTitle = LangDic.GetText("str_Info");
			// Labels and langTokens are parallel arrays matched by index. For example, index 3
			// pairs labelTitle with "Title", so it gets LangDic.GetText("column_Title"). Keep both
			// arrays the same length and order.
			Label[] names = new Label[7];
			names[0] = labelPlayerLoc;
			names[1] = labelContentLoc;
			names[2] = labelThumbnailLoc;
			names[3] = labelTitle;
			names[4] = labelDescription;
			names[5] = labelCategory;
			names[6] = labelTag;
			string[] langTokens = new string[7];
			langTokens[0] = "PlayerLoc";
			langTokens[1] = "ContentLoc";
			langTokens[2] = "ThumbnailLoc";
			langTokens[3] = "Title";
			langTokens[4] = "Description";
			langTokens[5] = "Category";
			langTokens[6] = "Tag";
			for (int i = 0; i < names.Length; i++)
			{
				names[i].Text = LangDic.GetText("column_" + langTokens[i]);
			}
			checkBoxRating.Text = LangDic.GetText("column_Rating");
			checkBoxPublicationDate.Text = LangDic.GetText("column_PublicationDate");
			checkBoxExpirationDate.Text = LangDic.GetText("column_ExpirationDate");
			checkBoxDuration.Text = LangDic.GetText("column_Duration");
			checkBoxViewCount.Text = LangDic.GetText("column_ViewCount");
			checkBoxFamilyFriendly.Text = LangDic.GetText("column_FamilyFriendly");
			buttonSetRestriction.Text = LangDic.GetText("buttonSet");
			buttonSetPrice.Text = LangDic.GetText("buttonSet");
			buttonSetContentSegmentLoc.Text = LangDic.GetText("buttonSet");
			// Each Yes/No combo gets Yes at index 0 and No at index 1. AddValuesToListView and
			// OnFormLoad map index 0 to str_Yes and every other value to No.
			comboBoxAllowEmbed.Items.Add(LangDic.GetText("str_Yes"));
			comboBoxAllowEmbed.Items.Add(LangDic.GetText("str_No"));
			comboBoxAllowEmbed.SelectedIndex = 0;
			comboBoxFamilyFriendly.Items.Add(LangDic.GetText("str_Yes"));
			comboBoxFamilyFriendly.Items.Add(LangDic.GetText("str_No"));
			comboBoxFamilyFriendly.SelectedIndex = 0;
			comboBoxRequiresSubscription.Items.Add(LangDic.GetText("str_Yes"));
			comboBoxRequiresSubscription.Items.Add(LangDic.GetText("str_No"));
			comboBoxAllowEmbed.SelectedIndex = 0;
			// Defaults to add mode with no target list, so the caller must set VideoListView
			// before showing the dialog.
			m_IsEdit = false;
			m_VideoListView = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Overwrites the item's text and sub-items 1 to 19 from the controls, then returns the
		/// same item. The column order here must match the reads in OnFormLoad.
		/// </summary>
		private ListViewItem AddValuesToListView(ListViewItem item)
		{
			string yesValue = LangDic.GetText("str_Yes");
			string noValue = LangDic.GetText("str_No");

			string ratingValue = checkBoxRating.Checked ? numericUpDownRating.Value.ToString() : string.Empty;
			string viewCountValue = checkBoxViewCount.Checked ? numericUpDownViewCount.Value.ToString() : string.Empty;
			// Dates are written with the same DateTimeFullFormat that OnFormLoad puts on the
			// pickers, and are read back with Convert.ToDateTime. The format must therefore be one
			// that Convert.ToDateTime can parse.
			string publicationDateValue = checkBoxPublicationDate.Checked ? dateTimePickerPublicationDate.Value.ToString(SiteMap.This.DateTimeFullFormat) : string.Empty;
			string durationValue = checkBoxDuration.Checked ? numericUpDownDuration.Value.ToString() : string.Empty;
			string expirationDateValue = checkBoxExpirationDate.Checked ? dateTimePickerExpirationDate.Value.ToString(SiteMap.This.DateTimeFullFormat) : string.Empty;
			// These stay null when their checkbox is unchecked, so OnFormLoad sees them as empty
			// through String.IsNullOrEmpty.
			string familyFriendlyValue = null;
			string requiresSubscriptionValue = null;

			/* Required fields. */
			item.Text = textBoxContentLoc.Text;
			item.SubItems[1].Text = textBoxPlayerLoc.Text;
			// The cell holds the localized word, not a flag. OnFormLoad compares it with the
			// current str_Yes text and treats anything else as No.
			item.SubItems[2].Text = (comboBoxAllowEmbed.SelectedIndex == 0 ? yesValue : noValue);
			item.SubItems[3].Text = textBoxThumbnailLoc.Text;
			item.SubItems[4].Text = textBoxTitle.Text;
			item.SubItems[5].Text = textBoxDescription.Text;

			/* Optional attributes. */
			item.SubItems[6].Text = ratingValue;
			item.SubItems[7].Text = viewCountValue;
			item.SubItems[8].Text = publicationDateValue;
			item.SubItems[9].Text = textBoxTag.Text;
			item.SubItems[10].Text = textBoxCategory.Text;
			if (checkBoxFamilyFriendly.Checked)
				familyFriendlyValue = (comboBoxFamilyFriendly.SelectedIndex == 0 ? yesValue : noValue);
			item.SubItems[11].Text = familyFriendlyValue;
			item.SubItems[12].Text = durationValue;
			item.SubItems[13].Text = expirationDateValue;
			item.SubItems[14].Text = textBoxRestriction.Text;
			item.SubItems[15].Text = textBoxPrice.Text;
			// Gallery location and title share one cell as "loc (title)". With an empty location
			// the cell is empty and the title is not saved.
			if (!String.IsNullOrEmpty(textBoxGalleryLoc.Text))
				item.SubItems[16].Text = String.Format("{0} ({1})", textBoxGalleryLoc.Text, textBoxGalleryTitle.Text);
			else
				item.SubItems[16].Text = String.Empty;
			// The uploader name and its URL are packed the same way, as "name (url)". OnFormLoad
			// splits this at the last "(".
			if (!String.IsNullOrEmpty(textBoxUploader.Text))
				item.SubItems[17].Text = String.Format("{0} ({1})", textBoxUploader.Text, textBoxUploaderURL.Text);
			else
				item.SubItems[17].Text = String.Empty;
			item.SubItems[18].Text = textBoxContentSegmentLoc.Text;
			if (checkBoxRequiresSubscription.Checked)
				requiresSubscriptionValue = (comboBoxRequiresSubscription.SelectedIndex == 0 ? yesValue : noValue);
			item.SubItems[19].Text = requiresSubscriptionValue;

			return item;
		}

		#region Properties

		/// <summary>
		/// Chooses between the edit path and the add path in OnFormLoad and OnClickOK. Set it
		/// before ShowDialog.
		/// </summary>
		public bool IsEdit
		{
			get { return m_IsEdit; }
			set { m_IsEdit = value; }
		}

		/// <summary>
		/// The list this dialog reads its edited row from and writes its result to.
		/// </summary>
		public ListView VideoListView
		{
			get { return m_VideoListView; }
			set { m_VideoListView = value; }
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout and event wiring. Every optional checkbox starts checked and feeds
		/// OnCheckedChanged. The rating control allows 0 to 5.0 in steps of 0.1, duration 0 to
		/// 28800, and view count up to 10,000,000. The price, restriction, tag and content segment
		/// boxes are read-only and are filled through their sub-dialogs. Only Cancel carries a
		/// DialogResult, so OK closes the form only when OnClickOK sets one.
		/// </summary>
		private void InitializeComponent()
		{
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageRequiredFields = new System.Windows.Forms.TabPage();
			this.labelContentLoc = new System.Windows.Forms.Label();
			this.textBoxDescription = new ES.Controls.CustomTextBox();
			this.textBoxContentLoc = new ES.Controls.CustomTextBox();
			this.textBoxTitle = new ES.Controls.CustomTextBox();
			this.textBoxThumbnailLoc = new ES.Controls.CustomTextBox();
			this.textBoxPlayerLoc = new ES.Controls.CustomTextBox();
			this.comboBoxAllowEmbed = new System.Windows.Forms.ComboBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelThumbnailLoc = new System.Windows.Forms.Label();
			this.labelEnbadInGoogle = new System.Windows.Forms.Label();
			this.labelPlayerLoc = new System.Windows.Forms.Label();
			this.tabPageOptionalAttributes = new System.Windows.Forms.TabPage();
			this.checkBoxRequiresSubscription = new System.Windows.Forms.CheckBox();
			this.labelUploader = new System.Windows.Forms.Label();
			this.labelContentSegmentLoc = new System.Windows.Forms.Label();
			this.labelUploaderURL = new System.Windows.Forms.Label();
			this.labelPrice = new System.Windows.Forms.Label();
			this.textBoxUploader = new ES.Controls.CustomTextBox();
			this.labelGalleryTitle = new System.Windows.Forms.Label();
			this.labelGalleryLoc = new System.Windows.Forms.Label();
			this.textBoxGalleryTitle = new ES.Controls.CustomTextBox();
			this.textBoxContentSegmentLoc = new ES.Controls.CustomTextBox();
			this.textBoxUploaderURL = new ES.Controls.CustomTextBox();
			this.textBoxGalleryLoc = new ES.Controls.CustomTextBox();
			this.textBoxPrice = new ES.Controls.CustomTextBox();
			this.textBoxRestriction = new ES.Controls.CustomTextBox();
			this.textBoxTag = new ES.Controls.CustomTextBox();
			this.textBoxCategory = new ES.Controls.CustomTextBox();
			this.numericUpDownDuration = new System.Windows.Forms.NumericUpDown();
			this.checkBoxDuration = new System.Windows.Forms.CheckBox();
			this.numericUpDownRating = new System.Windows.Forms.NumericUpDown();
			this.checkBoxExpirationDate = new System.Windows.Forms.CheckBox();
			this.dateTimePickerExpirationDate = new System.Windows.Forms.DateTimePicker();
			this.checkBoxFamilyFriendly = new System.Windows.Forms.CheckBox();
			this.checkBoxRating = new System.Windows.Forms.CheckBox();
			this.checkBoxViewCount = new System.Windows.Forms.CheckBox();
			this.numericUpDownViewCount = new System.Windows.Forms.NumericUpDown();
			this.buttonSetContentSegmentLoc = new ES.Controls.FadeButton();
			this.buttonSetPrice = new ES.Controls.FadeButton();
			this.buttonSetRestriction = new ES.Controls.FadeButton();
			this.buttonSet = new ES.Controls.FadeButton();
			this.comboBoxRequiresSubscription = new System.Windows.Forms.ComboBox();
			this.comboBoxFamilyFriendly = new System.Windows.Forms.ComboBox();
			this.checkBoxPublicationDate = new System.Windows.Forms.CheckBox();
			this.dateTimePickerPublicationDate = new System.Windows.Forms.DateTimePicker();
			this.labelTag = new System.Windows.Forms.Label();
			this.labelRestriction = new System.Windows.Forms.Label();
			this.labelCategory = new System.Windows.Forms.Label();
			this.buttonOK = new ES.Controls.FadeButton();
			this.buttonCancel = new ES.Controls.FadeButton();
			this.toolTipInfo = new ES.Controls.GradientToolTip();
			this.customSitemapPanel.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPageRequiredFields.SuspendLayout();
			this.tabPageOptionalAttributes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRating)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownViewCount)).BeginInit();
			this.SuspendLayout();
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.tabControl);
			this.customSitemapPanel.Controls.Add(this.buttonOK);
			this.customSitemapPanel.Controls.Add(this.buttonCancel);
			this.customSitemapPanel.DescriptionText = "";
			this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(248)), ((System.Byte)(254)));
			this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(232)), ((System.Byte)(253)));
			this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(557, 452);
			this.customSitemapPanel.TabIndex = 0;
			this.customSitemapPanel.TitleText = "";
			this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageRequiredFields);
			this.tabControl.Controls.Add(this.tabPageOptionalAttributes);
			this.tabControl.Location = new System.Drawing.Point(11, 55);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(538, 350);
			this.tabControl.TabIndex = 6;
			// 
			// tabPageRequiredFields
			// 
			this.tabPageRequiredFields.BackColor = System.Drawing.Color.White;
			this.tabPageRequiredFields.Controls.Add(this.labelContentLoc);
			this.tabPageRequiredFields.Controls.Add(this.textBoxDescription);
			this.tabPageRequiredFields.Controls.Add(this.textBoxContentLoc);
			this.tabPageRequiredFields.Controls.Add(this.textBoxTitle);
			this.tabPageRequiredFields.Controls.Add(this.textBoxThumbnailLoc);
			this.tabPageRequiredFields.Controls.Add(this.textBoxPlayerLoc);
			this.tabPageRequiredFields.Controls.Add(this.comboBoxAllowEmbed);
			this.tabPageRequiredFields.Controls.Add(this.labelDescription);
			this.tabPageRequiredFields.Controls.Add(this.labelTitle);
			this.tabPageRequiredFields.Controls.Add(this.labelThumbnailLoc);
			this.tabPageRequiredFields.Controls.Add(this.labelEnbadInGoogle);
			this.tabPageRequiredFields.Controls.Add(this.labelPlayerLoc);
			this.tabPageRequiredFields.Location = new System.Drawing.Point(4, 22);
			this.tabPageRequiredFields.Name = "tabPageRequiredFields";
			this.tabPageRequiredFields.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRequiredFields.Size = new System.Drawing.Size(530, 324);
			this.tabPageRequiredFields.TabIndex = 0;
			this.tabPageRequiredFields.Text = "Обязательные поля";
			// 
			// labelContentLoc
			// 
			this.labelContentLoc.AutoSize = true;
			this.labelContentLoc.Location = new System.Drawing.Point(6, 10);
			this.labelContentLoc.Name = "labelContentLoc";
			this.labelContentLoc.Size = new System.Drawing.Size(65, 13);
			this.labelContentLoc.TabIndex = 6;
			this.labelContentLoc.Text = "Content Loc";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.ActivateCtrlA = true;
			this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.textBoxDescription.FocusSelect = false;
			this.textBoxDescription.Location = new System.Drawing.Point(6, 182);
			this.textBoxDescription.MaxLength = 2048;
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxDescription.Size = new System.Drawing.Size(518, 131);
			this.textBoxDescription.TabIndex = 5;
			this.textBoxDescription.WaterText = "Description of Video";
			this.textBoxDescription.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxDescription.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// textBoxContentLoc
			// 
			this.textBoxContentLoc.ActivateCtrlA = true;
			this.textBoxContentLoc.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.textBoxContentLoc.FocusSelect = false;
			this.textBoxContentLoc.Location = new System.Drawing.Point(6, 26);
			this.textBoxContentLoc.MaxLength = 100;
			this.textBoxContentLoc.Name = "textBoxContentLoc";
			this.textBoxContentLoc.Size = new System.Drawing.Size(518, 20);
			this.textBoxContentLoc.TabIndex = 0;
			this.textBoxContentLoc.WaterText = "http://www.site.com/video123.flv";
			this.textBoxContentLoc.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxContentLoc.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// textBoxTitle
			// 
			this.textBoxTitle.ActivateCtrlA = true;
			this.textBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTitle.FocusSelect = false;
			this.textBoxTitle.Location = new System.Drawing.Point(6, 143);
			this.textBoxTitle.MaxLength = 100;
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.Size = new System.Drawing.Size(518, 20);
			this.textBoxTitle.TabIndex = 4;
			this.textBoxTitle.WaterText = "Title of Video";
			this.textBoxTitle.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxTitle.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// textBoxThumbnailLoc
			// 
			this.textBoxThumbnailLoc.ActivateCtrlA = true;
			this.textBoxThumbnailLoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxThumbnailLoc.FocusSelect = false;
			this.textBoxThumbnailLoc.Location = new System.Drawing.Point(6, 104);
			this.textBoxThumbnailLoc.Name = "textBoxThumbnailLoc";
			this.textBoxThumbnailLoc.Size = new System.Drawing.Size(518, 20);
			this.textBoxThumbnailLoc.TabIndex = 3;
			this.textBoxThumbnailLoc.WaterText = "http://www.example.com/thumbs/123.jpg";
			this.textBoxThumbnailLoc.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxThumbnailLoc.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// textBoxPlayerLoc
			// 
			this.textBoxPlayerLoc.ActivateCtrlA = true;
			this.textBoxPlayerLoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPlayerLoc.FocusSelect = false;
			this.textBoxPlayerLoc.Location = new System.Drawing.Point(6, 65);
			this.textBoxPlayerLoc.Name = "textBoxPlayerLoc";
			this.textBoxPlayerLoc.Size = new System.Drawing.Size(401, 20);
			this.textBoxPlayerLoc.TabIndex = 1;
			this.textBoxPlayerLoc.Text = "http://www.";
			this.textBoxPlayerLoc.WaterText = "http://www.site.com/videoplayer.swf?video=123";
			this.textBoxPlayerLoc.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxPlayerLoc.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// comboBoxAllowEmbed
			// 
			this.comboBoxAllowEmbed.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.comboBoxAllowEmbed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAllowEmbed.FormattingEnabled = true;
			this.comboBoxAllowEmbed.Location = new System.Drawing.Point(416, 65);
			this.comboBoxAllowEmbed.Name = "comboBoxAllowEmbed";
			this.comboBoxAllowEmbed.Size = new System.Drawing.Size(108, 21);
			this.comboBoxAllowEmbed.TabIndex = 2;
			// 
			// labelDescription
			// 
			this.labelDescription.AutoSize = true;
			this.labelDescription.Location = new System.Drawing.Point(6, 166);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(57, 13);
			this.labelDescription.TabIndex = 1;
			this.labelDescription.Text = "Описание";
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Location = new System.Drawing.Point(6, 127);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(57, 13);
			this.labelTitle.TabIndex = 1;
			this.labelTitle.Text = "Название";
			// 
			// labelThumbnailLoc
			// 
			this.labelThumbnailLoc.AutoSize = true;
			this.labelThumbnailLoc.Location = new System.Drawing.Point(6, 88);
			this.labelThumbnailLoc.Name = "labelThumbnailLoc";
			this.labelThumbnailLoc.Size = new System.Drawing.Size(136, 13);
			this.labelThumbnailLoc.TabIndex = 1;
			this.labelThumbnailLoc.Text = "URL значка видеоролика";
			// 
			// labelEnbadInGoogle
			// 
			this.labelEnbadInGoogle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.labelEnbadInGoogle.AutoSize = true;
			this.labelEnbadInGoogle.Location = new System.Drawing.Point(412, 49);
			this.labelEnbadInGoogle.Name = "labelEnbadInGoogle";
			this.labelEnbadInGoogle.Size = new System.Drawing.Size(112, 13);
			this.labelEnbadInGoogle.TabIndex = 1;
			this.labelEnbadInGoogle.Text = "Встраивать в Google";
			// 
			// labelPlayerLoc
			// 
			this.labelPlayerLoc.AutoSize = true;
			this.labelPlayerLoc.Location = new System.Drawing.Point(6, 49);
			this.labelPlayerLoc.Name = "labelPlayerLoc";
			this.labelPlayerLoc.Size = new System.Drawing.Size(171, 13);
			this.labelPlayerLoc.TabIndex = 1;
			this.labelPlayerLoc.Text = "URL-адрес Flash проигрывателя";
			// 
			// tabPageOptionalAttributes
			// 
			this.tabPageOptionalAttributes.BackColor = System.Drawing.Color.White;
			this.tabPageOptionalAttributes.Controls.Add(this.checkBoxRequiresSubscription);
			this.tabPageOptionalAttributes.Controls.Add(this.labelUploader);
			this.tabPageOptionalAttributes.Controls.Add(this.labelContentSegmentLoc);
			this.tabPageOptionalAttributes.Controls.Add(this.labelUploaderURL);
			this.tabPageOptionalAttributes.Controls.Add(this.labelPrice);
			this.tabPageOptionalAttributes.Controls.Add(this.textBoxUploader);
			this.tabPageOptionalAttributes.Controls.Add(this.labelGalleryTitle);
			this.tabPageOptionalAttributes.Controls.Add(this.labelGalleryLoc);
			this.tabPageOptionalAttributes.Controls.Add(this.textBoxGalleryTitle);
			this.tabPageOptionalAttributes.Controls.Add(this.textBoxContentSegmentLoc);
			this.tabPageOptionalAttributes.Controls.Add(this.textBoxUploaderURL);
			this.tabPageOptionalAttributes.Controls.Add(this.textBoxGalleryLoc);
			this.tabPageOptionalAttributes.Controls.Add(this.textBoxPrice);
			this.tabPageOptionalAttributes.Controls.Add(this.textBoxRestriction);
			this.tabPageOptionalAttributes.Controls.Add(this.textBoxTag);
			this.tabPageOptionalAttributes.Controls.Add(this.textBoxCategory);
			this.tabPageOptionalAttributes.Controls.Add(this.numericUpDownDuration);
			this.tabPageOptionalAttributes.Controls.Add(this.checkBoxDuration);
			this.tabPageOptionalAttributes.Controls.Add(this.numericUpDownRating);
			this.tabPageOptionalAttributes.Controls.Add(this.checkBoxExpirationDate);
			this.tabPageOptionalAttributes.Controls.Add(this.dateTimePickerExpirationDate);
			this.tabPageOptionalAttributes.Controls.Add(this.checkBoxFamilyFriendly);
			this.tabPageOptionalAttributes.Controls.Add(this.checkBoxRating);
			this.tabPageOptionalAttributes.Controls.Add(this.checkBoxViewCount);
			this.tabPageOptionalAttributes.Controls.Add(this.numericUpDownViewCount);
			this.tabPageOptionalAttributes.Controls.Add(this.buttonSetContentSegmentLoc);
			this.tabPageOptionalAttributes.Controls.Add(this.buttonSetPrice);
			this.tabPageOptionalAttributes.Controls.Add(this.buttonSetRestriction);
			this.tabPageOptionalAttributes.Controls.Add(this.buttonSet);
			this.tabPageOptionalAttributes.Controls.Add(this.comboBoxRequiresSubscription);
			this.tabPageOptionalAttributes.Controls.Add(this.comboBoxFamilyFriendly);
			this.tabPageOptionalAttributes.Controls.Add(this.checkBoxPublicationDate);
			this.tabPageOptionalAttributes.Controls.Add(this.dateTimePickerPublicationDate);
			this.tabPageOptionalAttributes.Controls.Add(this.labelTag);
			this.tabPageOptionalAttributes.Controls.Add(this.labelRestriction);
			this.tabPageOptionalAttributes.Controls.Add(this.labelCategory);
			this.tabPageOptionalAttributes.Location = new System.Drawing.Point(4, 22);
			this.tabPageOptionalAttributes.Name = "tabPageOptionalAttributes";
			this.tabPageOptionalAttributes.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageOptionalAttributes.Size = new System.Drawing.Size(530, 324);
			this.tabPageOptionalAttributes.TabIndex = 1;
			this.tabPageOptionalAttributes.Text = "Необязательные атрибуты";
			// 
			// checkBoxRequiresSubscription
			// 
			this.checkBoxRequiresSubscription.AutoSize = true;
			this.checkBoxRequiresSubscription.Checked = true;
			this.checkBoxRequiresSubscription.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxRequiresSubscription.Location = new System.Drawing.Point(345, 203);
			this.checkBoxRequiresSubscription.Name = "checkBoxRequiresSubscription";
			this.checkBoxRequiresSubscription.Size = new System.Drawing.Size(130, 17);
			this.checkBoxRequiresSubscription.TabIndex = 26;
			this.checkBoxRequiresSubscription.Text = "Требуется подписка";
			this.checkBoxRequiresSubscription.UseVisualStyleBackColor = true;
			this.checkBoxRequiresSubscription.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// labelUploader
			// 
			this.labelUploader.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.labelUploader.AutoSize = true;
			this.labelUploader.Location = new System.Drawing.Point(6, 165);
			this.labelUploader.Name = "labelUploader";
			this.labelUploader.Size = new System.Drawing.Size(166, 13);
			this.labelUploader.TabIndex = 16;
			this.labelUploader.Text = "Псевдоним/Имя пользователя";
			// 
			// labelContentSegmentLoc
			// 
			this.labelContentSegmentLoc.AutoSize = true;
			this.labelContentSegmentLoc.Location = new System.Drawing.Point(6, 204);
			this.labelContentSegmentLoc.Name = "labelContentSegmentLoc";
			this.labelContentSegmentLoc.Size = new System.Drawing.Size(175, 13);
			this.labelContentSegmentLoc.TabIndex = 16;
			this.labelContentSegmentLoc.Text = "Местоположения части контента";
			// 
			// labelUploaderURL
			// 
			this.labelUploaderURL.AutoSize = true;
			this.labelUploaderURL.Location = new System.Drawing.Point(188, 165);
			this.labelUploaderURL.Name = "labelUploaderURL";
			this.labelUploaderURL.Size = new System.Drawing.Size(155, 13);
			this.labelUploaderURL.TabIndex = 16;
			this.labelUploaderURL.Text = "URL страницы пользователя";
			// 
			// labelPrice
			// 
			this.labelPrice.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.labelPrice.AutoSize = true;
			this.labelPrice.Location = new System.Drawing.Point(270, 88);
			this.labelPrice.Name = "labelPrice";
			this.labelPrice.Size = new System.Drawing.Size(33, 13);
			this.labelPrice.TabIndex = 15;
			this.labelPrice.Text = "Цена";
			// 
			// textBoxUploader
			// 
			this.textBoxUploader.ActivateCtrlA = true;
			this.textBoxUploader.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.textBoxUploader.FocusSelect = false;
			this.textBoxUploader.Location = new System.Drawing.Point(6, 181);
			this.textBoxUploader.Name = "textBoxUploader";
			this.textBoxUploader.Size = new System.Drawing.Size(179, 20);
			this.textBoxUploader.TabIndex = 18;
			this.textBoxUploader.WaterText = "";
			this.textBoxUploader.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxUploader.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.textBoxUploader.TextChanged += new System.EventHandler(this.OnTextChangedUploader);
			// 
			// labelGalleryTitle
			// 
			this.labelGalleryTitle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.labelGalleryTitle.AutoSize = true;
			this.labelGalleryTitle.Location = new System.Drawing.Point(342, 127);
			this.labelGalleryTitle.Name = "labelGalleryTitle";
			this.labelGalleryTitle.Size = new System.Drawing.Size(101, 13);
			this.labelGalleryTitle.TabIndex = 15;
			this.labelGalleryTitle.Text = "Название галереи";
			// 
			// labelGalleryLoc
			// 
			this.labelGalleryLoc.AutoSize = true;
			this.labelGalleryLoc.Location = new System.Drawing.Point(6, 126);
			this.labelGalleryLoc.Name = "labelGalleryLoc";
			this.labelGalleryLoc.Size = new System.Drawing.Size(139, 13);
			this.labelGalleryLoc.TabIndex = 15;
			this.labelGalleryLoc.Text = "Местоположения галереи";
			// 
			// textBoxGalleryTitle
			// 
			this.textBoxGalleryTitle.ActivateCtrlA = true;
			this.textBoxGalleryTitle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.textBoxGalleryTitle.Enabled = false;
			this.textBoxGalleryTitle.FocusSelect = false;
			this.textBoxGalleryTitle.Location = new System.Drawing.Point(345, 142);
			this.textBoxGalleryTitle.Name = "textBoxGalleryTitle";
			this.textBoxGalleryTitle.Size = new System.Drawing.Size(179, 20);
			this.textBoxGalleryTitle.TabIndex = 17;
			this.textBoxGalleryTitle.WaterText = "";
			this.textBoxGalleryTitle.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxGalleryTitle.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// textBoxContentSegmentLoc
			// 
			this.textBoxContentSegmentLoc.ActivateCtrlA = true;
			this.textBoxContentSegmentLoc.BackColor = System.Drawing.Color.White;
			this.textBoxContentSegmentLoc.FocusSelect = false;
			this.textBoxContentSegmentLoc.Location = new System.Drawing.Point(7, 220);
			this.textBoxContentSegmentLoc.Name = "textBoxContentSegmentLoc";
			this.textBoxContentSegmentLoc.ReadOnly = true;
			this.textBoxContentSegmentLoc.Size = new System.Drawing.Size(250, 20);
			this.textBoxContentSegmentLoc.TabIndex = 20;
			this.textBoxContentSegmentLoc.WaterText = "";
			this.textBoxContentSegmentLoc.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxContentSegmentLoc.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// textBoxUploaderURL
			// 
			this.textBoxUploaderURL.ActivateCtrlA = true;
			this.textBoxUploaderURL.Enabled = false;
			this.textBoxUploaderURL.FocusSelect = false;
			this.textBoxUploaderURL.Location = new System.Drawing.Point(191, 181);
			this.textBoxUploaderURL.Name = "textBoxUploaderURL";
			this.textBoxUploaderURL.Size = new System.Drawing.Size(333, 20);
			this.textBoxUploaderURL.TabIndex = 19;
			this.textBoxUploaderURL.WaterText = "";
			this.textBoxUploaderURL.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxUploaderURL.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// textBoxGalleryLoc
			// 
			this.textBoxGalleryLoc.ActivateCtrlA = true;
			this.textBoxGalleryLoc.FocusSelect = false;
			this.textBoxGalleryLoc.Location = new System.Drawing.Point(6, 142);
			this.textBoxGalleryLoc.Name = "textBoxGalleryLoc";
			this.textBoxGalleryLoc.Size = new System.Drawing.Size(333, 20);
			this.textBoxGalleryLoc.TabIndex = 16;
			this.textBoxGalleryLoc.WaterText = "http://www.example.com/gallery";
			this.textBoxGalleryLoc.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxGalleryLoc.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.textBoxGalleryLoc.TextChanged += new System.EventHandler(this.OnTextChangedGellaryLoc);
			// 
			// textBoxPrice
			// 
			this.textBoxPrice.ActivateCtrlA = true;
			this.textBoxPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPrice.BackColor = System.Drawing.Color.White;
			this.textBoxPrice.FocusSelect = false;
			this.textBoxPrice.Location = new System.Drawing.Point(273, 104);
			this.textBoxPrice.Name = "textBoxPrice";
			this.textBoxPrice.ReadOnly = true;
			this.textBoxPrice.Size = new System.Drawing.Size(170, 20);
			this.textBoxPrice.TabIndex = 12;
			this.textBoxPrice.WaterText = "";
			this.textBoxPrice.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxPrice.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// textBoxRestriction
			// 
			this.textBoxRestriction.ActivateCtrlA = true;
			this.textBoxRestriction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxRestriction.BackColor = System.Drawing.Color.White;
			this.textBoxRestriction.FocusSelect = false;
			this.textBoxRestriction.Location = new System.Drawing.Point(6, 104);
			this.textBoxRestriction.Name = "textBoxRestriction";
			this.textBoxRestriction.ReadOnly = true;
			this.textBoxRestriction.Size = new System.Drawing.Size(170, 20);
			this.textBoxRestriction.TabIndex = 12;
			this.textBoxRestriction.WaterText = "";
			this.textBoxRestriction.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxRestriction.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// textBoxTag
			// 
			this.textBoxTag.ActivateCtrlA = true;
			this.textBoxTag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTag.BackColor = System.Drawing.Color.White;
			this.textBoxTag.FocusSelect = false;
			this.textBoxTag.Location = new System.Drawing.Point(6, 297);
			this.textBoxTag.Name = "textBoxTag";
			this.textBoxTag.ReadOnly = true;
			this.textBoxTag.Size = new System.Drawing.Size(437, 20);
			this.textBoxTag.TabIndex = 24;
			this.textBoxTag.WaterText = "";
			this.textBoxTag.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxTag.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// textBoxCategory
			// 
			this.textBoxCategory.ActivateCtrlA = true;
			this.textBoxCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCategory.FocusSelect = false;
			this.textBoxCategory.Location = new System.Drawing.Point(6, 258);
			this.textBoxCategory.MaxLength = 256;
			this.textBoxCategory.Name = "textBoxCategory";
			this.textBoxCategory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxCategory.Size = new System.Drawing.Size(518, 20);
			this.textBoxCategory.TabIndex = 23;
			this.textBoxCategory.WaterText = "";
			this.textBoxCategory.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxCategory.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// numericUpDownDuration
			// 
			this.numericUpDownDuration.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.numericUpDownDuration.Location = new System.Drawing.Point(404, 65);
			this.numericUpDownDuration.Maximum = new decimal(new int[] {
            28800,
            0,
            0,
            0});
			this.numericUpDownDuration.Name = "numericUpDownDuration";
			this.numericUpDownDuration.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownDuration.TabIndex = 11;
			// 
			// checkBoxDuration
			// 
			this.checkBoxDuration.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.checkBoxDuration.Checked = true;
			this.checkBoxDuration.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDuration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.checkBoxDuration.Location = new System.Drawing.Point(404, 47);
			this.checkBoxDuration.Name = "checkBoxDuration";
			this.checkBoxDuration.Size = new System.Drawing.Size(120, 17);
			this.checkBoxDuration.TabIndex = 10;
			this.checkBoxDuration.Text = "Длительность";
			this.checkBoxDuration.UseVisualStyleBackColor = true;
			this.checkBoxDuration.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// numericUpDownRating
			// 
			this.numericUpDownRating.DecimalPlaces = 2;
			this.numericUpDownRating.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownRating.Location = new System.Drawing.Point(6, 24);
			this.numericUpDownRating.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            65536});
			this.numericUpDownRating.Name = "numericUpDownRating";
			this.numericUpDownRating.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownRating.TabIndex = 1;
			// 
			// checkBoxExpirationDate
			// 
			this.checkBoxExpirationDate.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.checkBoxExpirationDate.Checked = true;
			this.checkBoxExpirationDate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxExpirationDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.checkBoxExpirationDate.Location = new System.Drawing.Point(404, 6);
			this.checkBoxExpirationDate.Name = "checkBoxExpirationDate";
			this.checkBoxExpirationDate.Size = new System.Drawing.Size(120, 17);
			this.checkBoxExpirationDate.TabIndex = 4;
			this.checkBoxExpirationDate.Text = "Дата истечения";
			this.checkBoxExpirationDate.UseVisualStyleBackColor = true;
			this.checkBoxExpirationDate.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// dateTimePickerExpirationDate
			// 
			this.dateTimePickerExpirationDate.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.dateTimePickerExpirationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerExpirationDate.Location = new System.Drawing.Point(404, 24);
			this.dateTimePickerExpirationDate.Name = "dateTimePickerExpirationDate";
			this.dateTimePickerExpirationDate.Size = new System.Drawing.Size(120, 20);
			this.dateTimePickerExpirationDate.TabIndex = 5;
			// 
			// checkBoxFamilyFriendly
			// 
			this.checkBoxFamilyFriendly.AutoSize = true;
			this.checkBoxFamilyFriendly.Checked = true;
			this.checkBoxFamilyFriendly.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxFamilyFriendly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.checkBoxFamilyFriendly.Location = new System.Drawing.Point(175, 47);
			this.checkBoxFamilyFriendly.Name = "checkBoxFamilyFriendly";
			this.checkBoxFamilyFriendly.Size = new System.Drawing.Size(115, 17);
			this.checkBoxFamilyFriendly.TabIndex = 8;
			this.checkBoxFamilyFriendly.Text = "Доступное видео";
			this.checkBoxFamilyFriendly.UseVisualStyleBackColor = true;
			this.checkBoxFamilyFriendly.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// checkBoxRating
			// 
			this.checkBoxRating.AutoSize = true;
			this.checkBoxRating.Checked = true;
			this.checkBoxRating.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxRating.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.checkBoxRating.Location = new System.Drawing.Point(7, 6);
			this.checkBoxRating.Name = "checkBoxRating";
			this.checkBoxRating.Size = new System.Drawing.Size(67, 17);
			this.checkBoxRating.TabIndex = 0;
			this.checkBoxRating.Text = "Рейтинг";
			this.checkBoxRating.UseVisualStyleBackColor = true;
			this.checkBoxRating.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// checkBoxViewCount
			// 
			this.checkBoxViewCount.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.checkBoxViewCount.Checked = true;
			this.checkBoxViewCount.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxViewCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.checkBoxViewCount.Location = new System.Drawing.Point(175, 6);
			this.checkBoxViewCount.Name = "checkBoxViewCount";
			this.checkBoxViewCount.Size = new System.Drawing.Size(182, 17);
			this.checkBoxViewCount.TabIndex = 2;
			this.checkBoxViewCount.Text = "Количество просмотров видео";
			this.checkBoxViewCount.UseVisualStyleBackColor = true;
			this.checkBoxViewCount.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// numericUpDownViewCount
			// 
			this.numericUpDownViewCount.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.numericUpDownViewCount.Location = new System.Drawing.Point(175, 24);
			this.numericUpDownViewCount.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
			this.numericUpDownViewCount.Name = "numericUpDownViewCount";
			this.numericUpDownViewCount.Size = new System.Drawing.Size(180, 20);
			this.numericUpDownViewCount.TabIndex = 3;
			// 
			// buttonSetContentSegmentLoc
			// 
			this.buttonSetContentSegmentLoc.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonSetContentSegmentLoc.BackColor = System.Drawing.Color.Transparent;
			this.buttonSetContentSegmentLoc.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonSetContentSegmentLoc.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonSetContentSegmentLoc.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonSetContentSegmentLoc.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonSetContentSegmentLoc.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonSetContentSegmentLoc.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonSetContentSegmentLoc.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonSetContentSegmentLoc.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonSetContentSegmentLoc.FadingSpeed = 15;
			this.buttonSetContentSegmentLoc.FlatAppearance.BorderSize = 0;
			this.buttonSetContentSegmentLoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSetContentSegmentLoc.GroupPosition = ES.Controls.FadeButton.GroupPos.Left;
			this.buttonSetContentSegmentLoc.IsPressed = false;
			this.buttonSetContentSegmentLoc.KeepPress = false;
			this.buttonSetContentSegmentLoc.Location = new System.Drawing.Point(264, 218);
			this.buttonSetContentSegmentLoc.Name = "buttonSetContentSegmentLoc";
			this.buttonSetContentSegmentLoc.Radius = 6;
			this.buttonSetContentSegmentLoc.ShowBase = ES.Controls.FadeButton.EShowBase.Stroke;
			this.buttonSetContentSegmentLoc.Size = new System.Drawing.Size(75, 23);
			this.buttonSetContentSegmentLoc.TabIndex = 21;
			this.buttonSetContentSegmentLoc.Text = "Установить";
			this.buttonSetContentSegmentLoc.UseVisualStyleBackColor = true;
			this.buttonSetContentSegmentLoc.Click += new System.EventHandler(this.OnClickSetContentSegmentLoc);
			// 
			// buttonSetPrice
			// 
			this.buttonSetPrice.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonSetPrice.BackColor = System.Drawing.Color.Transparent;
			this.buttonSetPrice.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonSetPrice.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonSetPrice.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonSetPrice.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonSetPrice.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonSetPrice.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonSetPrice.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonSetPrice.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonSetPrice.FadingSpeed = 15;
			this.buttonSetPrice.FlatAppearance.BorderSize = 0;
			this.buttonSetPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSetPrice.GroupPosition = ES.Controls.FadeButton.GroupPos.Left;
			this.buttonSetPrice.IsPressed = false;
			this.buttonSetPrice.KeepPress = false;
			this.buttonSetPrice.Location = new System.Drawing.Point(449, 103);
			this.buttonSetPrice.Name = "buttonSetPrice";
			this.buttonSetPrice.Radius = 6;
			this.buttonSetPrice.ShowBase = ES.Controls.FadeButton.EShowBase.Stroke;
			this.buttonSetPrice.Size = new System.Drawing.Size(75, 23);
			this.buttonSetPrice.TabIndex = 13;
			this.buttonSetPrice.Text = "Установить";
			this.buttonSetPrice.UseVisualStyleBackColor = true;
			this.buttonSetPrice.Click += new System.EventHandler(this.OnClickSetPrice);
			// 
			// buttonSetRestriction
			// 
			this.buttonSetRestriction.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonSetRestriction.BackColor = System.Drawing.Color.Transparent;
			this.buttonSetRestriction.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonSetRestriction.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonSetRestriction.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonSetRestriction.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonSetRestriction.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonSetRestriction.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonSetRestriction.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonSetRestriction.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonSetRestriction.FadingSpeed = 15;
			this.buttonSetRestriction.FlatAppearance.BorderSize = 0;
			this.buttonSetRestriction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSetRestriction.GroupPosition = ES.Controls.FadeButton.GroupPos.Left;
			this.buttonSetRestriction.IsPressed = false;
			this.buttonSetRestriction.KeepPress = false;
			this.buttonSetRestriction.Location = new System.Drawing.Point(182, 102);
			this.buttonSetRestriction.Name = "buttonSetRestriction";
			this.buttonSetRestriction.Radius = 6;
			this.buttonSetRestriction.ShowBase = ES.Controls.FadeButton.EShowBase.Stroke;
			this.buttonSetRestriction.Size = new System.Drawing.Size(75, 23);
			this.buttonSetRestriction.TabIndex = 13;
			this.buttonSetRestriction.Text = "Установить";
			this.buttonSetRestriction.UseVisualStyleBackColor = true;
			this.buttonSetRestriction.Click += new System.EventHandler(this.OnClickSetVideoRestriction);
			// 
			// buttonSet
			// 
			this.buttonSet.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonSet.BackColor = System.Drawing.Color.Transparent;
			this.buttonSet.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonSet.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonSet.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonSet.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonSet.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonSet.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonSet.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonSet.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonSet.FadingSpeed = 15;
			this.buttonSet.FlatAppearance.BorderSize = 0;
			this.buttonSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSet.GroupPosition = ES.Controls.FadeButton.GroupPos.Left;
			this.buttonSet.IsPressed = false;
			this.buttonSet.KeepPress = false;
			this.buttonSet.Location = new System.Drawing.Point(449, 295);
			this.buttonSet.Name = "buttonSet";
			this.buttonSet.Radius = 6;
			this.buttonSet.ShowBase = ES.Controls.FadeButton.EShowBase.Stroke;
			this.buttonSet.Size = new System.Drawing.Size(75, 23);
			this.buttonSet.TabIndex = 25;
			this.buttonSet.Text = "Установить";
			this.buttonSet.UseVisualStyleBackColor = true;
			this.buttonSet.Click += new System.EventHandler(this.OnClickSetTag);
			// 
			// comboBoxRequiresSubscription
			// 
			this.comboBoxRequiresSubscription.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.comboBoxRequiresSubscription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRequiresSubscription.FormattingEnabled = true;
			this.comboBoxRequiresSubscription.Location = new System.Drawing.Point(345, 220);
			this.comboBoxRequiresSubscription.Name = "comboBoxRequiresSubscription";
			this.comboBoxRequiresSubscription.Size = new System.Drawing.Size(179, 21);
			this.comboBoxRequiresSubscription.TabIndex = 22;
			// 
			// comboBoxFamilyFriendly
			// 
			this.comboBoxFamilyFriendly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFamilyFriendly.FormattingEnabled = true;
			this.comboBoxFamilyFriendly.Location = new System.Drawing.Point(175, 65);
			this.comboBoxFamilyFriendly.Name = "comboBoxFamilyFriendly";
			this.comboBoxFamilyFriendly.Size = new System.Drawing.Size(180, 21);
			this.comboBoxFamilyFriendly.TabIndex = 9;
			// 
			// checkBoxPublicationDate
			// 
			this.checkBoxPublicationDate.AutoSize = true;
			this.checkBoxPublicationDate.Checked = true;
			this.checkBoxPublicationDate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxPublicationDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.checkBoxPublicationDate.Location = new System.Drawing.Point(7, 47);
			this.checkBoxPublicationDate.Name = "checkBoxPublicationDate";
			this.checkBoxPublicationDate.Size = new System.Drawing.Size(115, 17);
			this.checkBoxPublicationDate.TabIndex = 6;
			this.checkBoxPublicationDate.Text = "Дата публикации";
			this.checkBoxPublicationDate.UseVisualStyleBackColor = true;
			this.checkBoxPublicationDate.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// dateTimePickerPublicationDate
			// 
			this.dateTimePickerPublicationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerPublicationDate.Location = new System.Drawing.Point(6, 65);
			this.dateTimePickerPublicationDate.Name = "dateTimePickerPublicationDate";
			this.dateTimePickerPublicationDate.Size = new System.Drawing.Size(120, 20);
			this.dateTimePickerPublicationDate.TabIndex = 7;
			// 
			// labelTag
			// 
			this.labelTag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelTag.AutoSize = true;
			this.labelTag.Location = new System.Drawing.Point(6, 281);
			this.labelTag.Name = "labelTag";
			this.labelTag.Size = new System.Drawing.Size(58, 13);
			this.labelTag.TabIndex = 5;
			this.labelTag.Text = "Тег видео";
			// 
			// labelRestriction
			// 
			this.labelRestriction.AutoSize = true;
			this.labelRestriction.Location = new System.Drawing.Point(6, 88);
			this.labelRestriction.Name = "labelRestriction";
			this.labelRestriction.Size = new System.Drawing.Size(73, 13);
			this.labelRestriction.TabIndex = 0;
			this.labelRestriction.Text = "Ограничение";
			// 
			// labelCategory
			// 
			this.labelCategory.AutoSize = true;
			this.labelCategory.Location = new System.Drawing.Point(6, 242);
			this.labelCategory.Name = "labelCategory";
			this.labelCategory.Size = new System.Drawing.Size(60, 13);
			this.labelCategory.TabIndex = 0;
			this.labelCategory.Text = "Категория";
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonOK.BackColor = System.Drawing.Color.Transparent;
			this.buttonOK.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonOK.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonOK.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonOK.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonOK.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonOK.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonOK.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonOK.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonOK.FadingSpeed = 15;
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.GroupPosition = ES.Controls.FadeButton.GroupPos.Left;
			this.buttonOK.IsPressed = false;
			this.buttonOK.KeepPress = false;
			this.buttonOK.Location = new System.Drawing.Point(389, 411);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Radius = 6;
			this.buttonOK.ShowBase = ES.Controls.FadeButton.EShowBase.Stroke;
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OnClickOK);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
			this.buttonCancel.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonCancel.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonCancel.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonCancel.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonCancel.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonCancel.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonCancel.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonCancel.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FadingSpeed = 15;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.GroupPosition = ES.Controls.FadeButton.GroupPos.Left;
			this.buttonCancel.IsPressed = false;
			this.buttonCancel.KeepPress = false;
			this.buttonCancel.Location = new System.Drawing.Point(470, 411);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Radius = 6;
			this.buttonCancel.ShowBase = ES.Controls.FadeButton.EShowBase.Stroke;
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// toolTipInfo
			// 
			this.toolTipInfo.BackColor = System.Drawing.Color.Transparent;
			this.toolTipInfo.BordersColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.toolTipInfo.DownColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(228)), ((System.Byte)(253)));
			this.toolTipInfo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.toolTipInfo.OwnerDraw = true;
			this.toolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTipInfo.UperColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(248)), ((System.Byte)(254)));
			// 
			// AddVideoSitemapDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(557, 452);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddVideoSitemapDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.customSitemapPanel.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPageRequiredFields.ResumeLayout(false);
			this.tabPageRequiredFields.PerformLayout();
			this.tabPageOptionalAttributes.ResumeLayout(false);
			this.tabPageOptionalAttributes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRating)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownViewCount)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Event Handler

		/// <summary>
		/// Runs on each show. It applies the date format and title, then fills every control from
		/// the selected row (edit) or from the settings control (add). Setting each checkbox fires
		/// OnCheckedChanged, which enables or disables its paired control.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs e)
		{
			string customDateTimeFormat = SiteMap.This.DateTimeFullFormat;
			string text = null;
			GoogleVideoSettingsControl googleVideoSettingsControl = null;

			dateTimePickerExpirationDate.CustomFormat = customDateTimeFormat;
			dateTimePickerPublicationDate.CustomFormat = customDateTimeFormat;

			if (IsEdit)
				text = LangDic.GetText("str_EditVideoDialog");
			else
				text = LangDic.GetText("str_AddVideoDialog");

			customSitemapPanel.TitleText = text;
            if (IsEdit)
            {
				// Throws if nothing is selected in the list.
				ListViewItem item = m_VideoListView.SelectedItems[0];
				textBoxContentLoc.Text = item.Text;
				textBoxPlayerLoc.Text = item.SubItems[1].Text;
				comboBoxAllowEmbed.SelectedIndex = (item.SubItems[2].Text == LangDic.GetText("str_Yes") ? 0 : 1);
				textBoxThumbnailLoc.Text = item.SubItems[3].Text;
				textBoxTitle.Text = item.SubItems[4].Text;
				textBoxDescription.Text = item.SubItems[5].Text;

				// An empty cell means the value was not set. The box is unchecked and the control
				// reset, which keeps the empty-cell-means-unset rule through later saves.
				if (String.IsNullOrEmpty(item.SubItems[6].Text))
				{
					checkBoxRating.Checked = false;
					numericUpDownRating.Value = Convert.ToDecimal(0f);
				}
				else
				{
					checkBoxRating.Checked = true;
					// Parses the text written by decimal.ToString in AddValuesToListView. A value
					// outside the control's Minimum and Maximum makes the Value setter throw.
					numericUpDownRating.Value = Convert.ToDecimal(item.SubItems[6].Text);
				}

				if (String.IsNullOrEmpty(item.SubItems[7].Text))
				{
					checkBoxViewCount.Checked = false;
					numericUpDownViewCount.Value = Convert.ToDecimal(0);
				}
				else
				{
					checkBoxViewCount.Checked = true;
					numericUpDownViewCount.Value = Convert.ToDecimal(item.SubItems[7].Text);
				}

				if (String.IsNullOrEmpty(item.SubItems[8].Text))
				{
					checkBoxPublicationDate.Checked = false;
					dateTimePickerPublicationDate.Value = DateTime.Now;
				}
				else
				{
					checkBoxPublicationDate.Checked = true;
					// Parses text written in DateTimeFullFormat; see AddValuesToListView.
					dateTimePickerPublicationDate.Value = Convert.ToDateTime(item.SubItems[8].Text);
				}

				textBoxTag.Text = item.SubItems[9].Text;
				textBoxCategory.Text = item.SubItems[10].Text;
				if (String.IsNullOrEmpty(item.SubItems[11].Text))
				{
					checkBoxFamilyFriendly.Checked = false;
					comboBoxFamilyFriendly.SelectedIndex = 0;
				}
				else
				{
					checkBoxFamilyFriendly.Checked = true;
					// Maps the stored localized word back to an index: the current str_Yes gives
					// 0, anything else gives 1.
					comboBoxFamilyFriendly.SelectedIndex = (item.SubItems[11].Text == LangDic.GetText("str_Yes") ? 0 : 1);
				}

				if (String.IsNullOrEmpty(item.SubItems[12].Text))
				{
					checkBoxDuration.Checked = false;
					numericUpDownDuration.Value = Convert.ToDecimal(0);
				}
				else
				{
					checkBoxDuration.Checked = true;
					numericUpDownDuration.Value = Convert.ToDecimal(item.SubItems[12].Text);
				}

				if (String.IsNullOrEmpty(item.SubItems[13].Text))
				{
					checkBoxExpirationDate.Checked = false;
					dateTimePickerExpirationDate.Value = DateTime.Now;
				}
				else
				{
					checkBoxExpirationDate.Checked = true;
					dateTimePickerExpirationDate.Value = Convert.ToDateTime(item.SubItems[13].Text);
				}

				textBoxRestriction.Text = item.SubItems[14].Text;
				textBoxPrice.Text = item.SubItems[15].Text;
				text = item.SubItems[16].Text;
				// Unpacks "loc (title)" around the last "(". For "ab (cd)", the length is 7 and
				// the index is 3. The location is Substring(0, 2) = "ab", which drops the space.
				// The title is Substring(4, 7 - 3 - 2) = "cd", which drops the closing
				// parenthesis.
				if (!String.IsNullOrEmpty(text))
				{
					int lastParentheticalIndex = text.LastIndexOf("(");
					textBoxGalleryLoc.Text = text.Substring(0, lastParentheticalIndex - 1);
					textBoxGalleryTitle.Text = text.Substring(lastParentheticalIndex + 1, text.Length - lastParentheticalIndex - 2);
				}

                text = item.SubItems[17].Text;
                if (!String.IsNullOrEmpty(text))
                {
					int lastParentheticalIndex = text.LastIndexOf("(");
					// Setting the uploader text fires OnTextChangedUploader, which enables the URL
					// box before it is filled.
					textBoxUploader.Text = text.Substring(0, lastParentheticalIndex - 1);
					textBoxUploaderURL.Text = text.Substring(lastParentheticalIndex + 1, text.Length - lastParentheticalIndex - 2);
                }

				textBoxContentSegmentLoc.Text = item.SubItems[18].Text;
				if (String.IsNullOrEmpty(item.SubItems[19].Text))
				{
					checkBoxRequiresSubscription.Checked = false;
					comboBoxRequiresSubscription.SelectedIndex = 0;
				}
				else
				{
					checkBoxRequiresSubscription.Checked = true;
					comboBoxRequiresSubscription.SelectedIndex = (item.SubItems[19].Text == LangDic.GetText("str_Yes") ? 0 : 1);
				}
			}
			else
			{
				// Add mode takes its defaults from the current sitemap settings control. For the
				// numeric and flag fields, -1 marks a value that is not set; for the two dates,
				// null does.
				googleVideoSettingsControl = SiteMap.This.Factory.SitemapSettingsControl as GoogleVideoSettingsControl;
				textBoxPlayerLoc.Text = googleVideoSettingsControl.PlayerLoc.Text;
				comboBoxAllowEmbed.SelectedIndex = (googleVideoSettingsControl.AllowEmbed ? 0 : 1);

				// The content location is left blank because OnClickOK rejects a location already
				// used by another row.
				textBoxContentLoc.Text = String.Empty;
				textBoxThumbnailLoc.Text = googleVideoSettingsControl.ThumbnailLoc.Text;
				textBoxTitle.Text = googleVideoSettingsControl.Title.Text;
				textBoxDescription.Text = googleVideoSettingsControl.Description.Text;

				if (googleVideoSettingsControl.Rating == -1) 
				{
					checkBoxRating.Checked = false;
					numericUpDownRating.Value = Convert.ToDecimal(0f);
				}
				else 
				{
					checkBoxRating.Checked = true;
					numericUpDownRating.Value = Convert.ToDecimal(googleVideoSettingsControl.Rating);
				}

				if (googleVideoSettingsControl.ViewCount == -1) 
				{
					checkBoxViewCount.Checked = false;
					numericUpDownViewCount.Value = Convert.ToDecimal(0);
				}
				else 
				{
					checkBoxViewCount.Checked = true;
					numericUpDownViewCount.Value = Convert.ToDecimal(googleVideoSettingsControl.ViewCount);
				}

				if (googleVideoSettingsControl.PublicationDate == null) 
				{
					checkBoxPublicationDate.Checked = false;
					dateTimePickerPublicationDate.Value = DateTime.Now;
				}
				else 
				{
					checkBoxPublicationDate.Checked = true;
					dateTimePickerPublicationDate.Value = (DateTime) googleVideoSettingsControl.PublicationDate;				
				}

				if (googleVideoSettingsControl.ExpirationDate == null) 
				{
					checkBoxExpirationDate.Checked = false;
					dateTimePickerExpirationDate.Value = DateTime.Now;
				}
				else 
				{
					checkBoxExpirationDate.Checked = true;
					dateTimePickerExpirationDate.Value = (DateTime) googleVideoSettingsControl.ExpirationDate;
				}

				if (googleVideoSettingsControl.FamilyFriendly == -1) 
				{
					checkBoxFamilyFriendly.Checked = false;
					comboBoxFamilyFriendly.SelectedIndex = 0;
				}
				else 
				{
					checkBoxFamilyFriendly.Checked = true;
					// The stored flag is used directly as the combo index, so 0 means Yes and 1
					// means No.
					comboBoxFamilyFriendly.SelectedIndex = googleVideoSettingsControl.FamilyFriendly;
				}

				if (googleVideoSettingsControl.Duration == -1) 
				{
					checkBoxDuration.Checked = false;
					numericUpDownDuration.Value = Convert.ToDecimal(0);
				}
				else 
				{
					checkBoxDuration.Checked = true;
					numericUpDownDuration.Value = Convert.ToDecimal(googleVideoSettingsControl.Duration);
				}

				textBoxCategory.Text = googleVideoSettingsControl.Category;
				textBoxTag.Text = googleVideoSettingsControl.Tag;
				textBoxRestriction.Text = googleVideoSettingsControl.Restriction;
				textBoxPrice.Text = googleVideoSettingsControl.Price;
				textBoxGalleryLoc.Text = googleVideoSettingsControl.GalleryLoc;
				textBoxGalleryTitle.Text = googleVideoSettingsControl.GalleryTitle;
				textBoxUploaderURL.Text = googleVideoSettingsControl.UploaderURL;
				textBoxUploader.Text = googleVideoSettingsControl.Uploader;
				textBoxContentSegmentLoc.Text = googleVideoSettingsControl.ContentSegmentLoc;
				if (googleVideoSettingsControl.RequiresSubscription == -1) 
				{
					checkBoxRequiresSubscription.Checked = false;
					comboBoxRequiresSubscription.SelectedIndex = 0;
				}
				else 
				{
					checkBoxRequiresSubscription.Checked = true;
					comboBoxRequiresSubscription.SelectedIndex = googleVideoSettingsControl.RequiresSubscription;
				}
			}
		}

		/// <summary>
		/// Checks fields in a fixed order. Content location must be a valid URL and not already
		/// present in another row, then player location, thumbnail location, title and description.
		/// The first failure selects the first tab, shows a four-second tooltip and returns with no
		/// DialogResult, so the dialog stays open.
		/// </summary>
		private void OnClickOK(object sender, EventArgs e)
		{
			if (textBoxContentLoc.ValidateUrl())
			{
				for (int i = 0; i < m_VideoListView.Items.Count; i++)
				{
					// Skips the row being edited, so saving it with its own unchanged location is
					// not reported as a duplicate.
					if (m_IsEdit && m_VideoListView.SelectedItems[0].Index == i)
						continue;
					if (m_VideoListView.Items[i].Text == textBoxContentLoc.Text)
					{
						tabControl.SelectedIndex = 0;
						toolTipInfo.Show(LangDic.GetText("str_ImageUrlExist"), textBoxContentLoc, 4000);
						return;
					}
				}
			}
			else
			{
				tabControl.SelectedIndex = 0;
				toolTipInfo.Show(LangDic.GetText("str_VideoUrlNotValid"), textBoxContentLoc, 4000);
				return;
			}

			if (!textBoxPlayerLoc.ValidateUrl())
			{
				tabControl.SelectedIndex = 0;
				toolTipInfo.Show(LangDic.GetText("ErrMsg_PlayerLoc"), textBoxPlayerLoc, 4000);
				textBoxPlayerLoc.Focus();
			}
			else if (!textBoxThumbnailLoc.ValidateUrl())
			{
				tabControl.SelectedIndex = 0;
				toolTipInfo.Show(LangDic.GetText("ErrMsg_ThumbnailLoc"), textBoxThumbnailLoc, 4000);
				textBoxThumbnailLoc.Focus();
			}
			else if (String.IsNullOrEmpty(textBoxTitle.Text))
			{
				tabControl.SelectedIndex = 0;
				toolTipInfo.Show(LangDic.GetText("ErrMsg_Title"), textBoxTitle, 4000);
				textBoxTitle.Focus();
			}
			else if (String.IsNullOrEmpty(textBoxDescription.Text))
			{
				tabControl.SelectedIndex = 0;
				toolTipInfo.Show(LangDic.GetText("ErrMsg_Description"), textBoxDescription, 4000);
				textBoxDescription.Focus();
			}
			else
			{
				if (m_IsEdit)
				{
					AddValuesToListView(m_VideoListView.SelectedItems[0]);
				}
				else
				{
					// A new ListViewItem already holds its text as SubItems[0]. Adding one
					// sub-item per column gives Columns.Count + 1 cells, so SubItems[19] exists
					// only when the list has at least 19 columns.
					ListViewItem item = new ListViewItem(String.Empty);
					for (int i = 0; i < m_VideoListView.Columns.Count; i++)
						item.SubItems.Add(String.Empty);
					m_VideoListView.Items.Add(AddValuesToListView(item));
				}

				// Setting DialogResult closes the modal dialog and returns OK to the caller.
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// One handler for all seven optional checkboxes. It finds the sender's paired control by
		/// the designer Name string, so renaming a checkbox in the designer breaks that pairing.
		/// </summary>
		private void OnCheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = null;
			
			checkBox = sender as CheckBox;
			bool enabled = checkBox.Checked;
			if (checkBox.Name.Equals("checkBoxRating"))
				numericUpDownRating.Enabled = enabled;
			if (checkBox.Name.Equals("checkBoxViewCount"))
				numericUpDownViewCount.Enabled = enabled;
			if (checkBox.Name.Equals("checkBoxPublicationDate"))
				dateTimePickerPublicationDate.Enabled = enabled;
			if (checkBox.Name.Equals("checkBoxExpirationDate"))
				dateTimePickerExpirationDate.Enabled = enabled;
			if (checkBox.Name.Equals("checkBoxFamilyFriendly"))
				comboBoxFamilyFriendly.Enabled = enabled;
			if (checkBox.Name.Equals("checkBoxDuration"))
				numericUpDownDuration.Enabled = enabled;
			if (checkBox.Name.Equals("checkBoxRequiresSubscription"))
				comboBoxRequiresSubscription.Enabled = enabled;
		}

		private void OnClickSetTag(object sender, EventArgs e)
		{
			// The current text is passed in first, so the sub-dialog opens on the existing tags.
			// On anything other than OK, the box keeps its old value.
			m_AddTagForm.Tags = textBoxTag.Text;
			if (m_AddTagForm.ShowDialog() == DialogResult.OK)
			{
				textBoxTag.Text = m_AddTagForm.Tags;
			}
		}

		private void OnClickSetVideoRestriction(object sender, EventArgs e)
		{
			// Same round trip as OnClickSetTag: InputValue goes in, and OutputValue comes back
			// only on OK.
			m_SetVideoRestrictionDialog.InputValue = textBoxRestriction.Text;
			if (m_SetVideoRestrictionDialog.ShowDialog() == DialogResult.OK)
			{
				textBoxRestriction.Text = m_SetVideoRestrictionDialog.OutputValue;
			}
		}

		private void OnTextChangedGellaryLoc(object sender, EventArgs e)
		{
			// The gallery title is only meaningful with a location, since AddValuesToListView
			// saves it only when the location is non-empty.
			textBoxGalleryTitle.Enabled = !String.IsNullOrEmpty(textBoxGalleryLoc.Text);
		}

		private void OnTextChangedUploader(object sender, EventArgs e)
		{
			// Same dependency for the uploader URL: it is enabled and saved only while an uploader
			// name is present.
			textBoxUploaderURL.Enabled = !String.IsNullOrEmpty(textBoxUploader.Text);
		}

		private void OnClickSetPrice(object sender, EventArgs e)
		{
			// Round trip through the price dialog; the read-only price box changes only through
			// this path.
			m_SetVideoPriceDialog.InputValue = textBoxPrice.Text;
			if (m_SetVideoPriceDialog.ShowDialog() == DialogResult.OK)
			{
				textBoxPrice.Text = m_SetVideoPriceDialog.OutputValue;
			}
		}

		private void OnClickSetContentSegmentLoc(object sender, EventArgs e)
		{
			// Round trip through the content segment dialog; its read-only box is filled only from
			// OutputValue on OK.
			m_SetVideoContentSegmentDialog.InputValue = textBoxContentSegmentLoc.Text;
			if (m_SetVideoContentSegmentDialog.ShowDialog() == DialogResult.OK)
			{
				textBoxContentSegmentLoc.Text = m_SetVideoContentSegmentDialog.OutputValue;
			}
		}

		#endregion
	}
}
