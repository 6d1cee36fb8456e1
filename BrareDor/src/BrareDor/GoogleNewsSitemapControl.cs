/*
 * Builds a two-tab WinForms panel for editing a news sitemap entry. The first tab holds name,
 * language, access, genres, title and publication date; the second holds stock tickers and
 * keywords. The constructor builds the controls, selects the first category, localizes labels
 * through LangDic and fills the language list. The date format is applied only when the control
 * loads. Callers read and write the fields through properties, and the access and genres values
 * each depend on a checkbox: an unchecked box is reported as -1 or null.
 */
#region

using System;
using System.Windows.Forms;
using BELVOVEX.NET;

#endregion

namespace BrareDor
{




    public class GoogleNewsSitemapControl : UserControl
    {
        private DateTimePicker dateTimePickerNewsPublicationDate;
        private Label labelPublicationDate;
        private Label labelKeywords;
        private ComboBox comboBoxNewsCategories;
        private Label labelExistingCategory;
        private TabControl tabControl;
        private TabPage tabPageRequiredFields;
        private TabPage tabPageOptionalAttributes;
        private ES.Controls.CustomTextBox textBoxKeywords;
        private ES.Controls.FadeButton buttonAddCategory;
        private Label labelNewsName;
        private Label labelNewsLanguage;
        private ComboBox comboBoxNewsLanguage;
        private ES.Controls.CustomTextBox textBoxNewsName;
        private Label labelNewsAccess;
        private ES.Controls.CustomTextBox textBoxNewsTitle;
        private Label labelNewsTitle;
        private ES.Controls.CustomTextBox textBoxNewsProperties;
        private ComboBox comboBoxNewsAccess;
        private CheckBox checkBoxUseAccessOpen;
        private CheckBox checkBoxUseGenresApply;
        private ES.Controls.CustomTextBox textBoxNewsStockTickers;
        private Label labelNewsStockTickers;
        /// <summary>
        /// Created once in the constructor and reused for every genres edit, so the dialog keeps
        /// its state between openings.
        /// </summary>
        protected SetGoogleNewsGenres m_SetGoogleNewsGenres;
        private ES.Controls.GradientToolTip toolTipInfo;
        private ES.Controls.FadeButton buttonSet;
        private System.ComponentModel.IContainer components;
        private Label labelNewsGenres;

        public GoogleNewsSitemapControl()
        {
            try
            {
                InitializeComponent();
                // This must run after InitializeComponent, which fills the category list; on an
                // empty list, index 0 would throw.
                comboBoxNewsCategories.SelectedIndex = 0;

                // The explicit GetText assignments below run after ApplyLanguage, so they take
                // precedence for these labels and the control's Text.
                LangDic.ApplyLanguage(this, toolTipInfo);
                Text = LangDic.GetText("str_GoogleNews");
                toolTipInfo.ToolTipTitle = LangDic.GetText("str_Info");
                labelNewsName.Text = LangDic.GetText("column_PublicationName");
                labelNewsLanguage.Text = LangDic.GetText("column_PublicationLanguage");
                labelNewsAccess.Text = LangDic.GetText("column_Access");
                labelNewsGenres.Text = LangDic.GetText("column_Genres");
                labelNewsTitle.Text = LangDic.GetText("column_Title");
                labelNewsStockTickers.Text = LangDic.GetText("column_StockTickers");
                BELVOVEX.Methods.Standards.InitializeISO6392Combo(comboBoxNewsLanguage);
                m_SetGoogleNewsGenres = new SetGoogleNewsGenres();

            }
            catch
            {
                // If construction fails, the partly built controls are disposed before the
                // exception is rethrown.
                base.Dispose(true);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Until Load runs, the picker uses the empty CustomFormat set in InitializeComponent,
            // so the date format depends on SiteMap.This at load time.
            dateTimePickerNewsPublicationDate.CustomFormat = SiteMap.This.DateTimeFullFormat;
        }

        public TabControl NewsTab
        {
            get { return tabControl; }
        }
        public ES.Controls.CustomTextBox NewsName
        {
            get { return textBoxNewsName; }
        }
        public ES.Controls.CustomTextBox NewsTitle
        {
            get { return textBoxNewsTitle; }
        }
        public ComboBox NewsLanguage
        {
            get { return comboBoxNewsLanguage; }
        }
        public ComboBox NewsAccess
        {
            get { return comboBoxNewsAccess; }
        }
        public int NewsAccessValue
        {
            // Returns -1 when access is turned off, whatever the combo shows. For example, a
            // checked box with "Registration" selected gives 1.
            get { return checkBoxUseAccessOpen.Checked ? comboBoxNewsAccess.SelectedIndex : -1; }
            set
            {
                if (value == -1)
                {
                    checkBoxUseAccessOpen.Checked = false;
                }
                else
                {
                    // Checked is set before SelectedIndex because checking may fire
                    // OnCheckedChangedAcess, which can default the index to 0. The assignment that
                    // follows then overrides that default.
                    checkBoxUseAccessOpen.Checked = true;
                    comboBoxNewsAccess.SelectedIndex = value;
                }
            }
        }
        public ES.Controls.CustomTextBox NewsGenres
        {
            get { return textBoxNewsProperties; }
        }
        public string NewsGenresValue
        {
            // Returns null when genres are turned off, even though the text box keeps its last
            // text.
            get { return checkBoxUseGenresApply.Checked ? textBoxNewsProperties.Text: null; }
            set
            {
                // Null or empty only unchecks the box and leaves the previous genres text in
                // place.
                if (String.IsNullOrEmpty(value))
                {
                    checkBoxUseGenresApply.Checked = false;
                }
                else
                {   checkBoxUseGenresApply.Checked = true;
                    textBoxNewsProperties.Text = value;
                }
            }
        }
        public ES.Controls.CustomTextBox NewsStockTickers
        {
            get { return textBoxNewsStockTickers; }
        }
        public TextBox NewsKeywords
        {
            get { return textBoxKeywords; }
        }

        public ValueType PublicationDate
        {
            get { return dateTimePickerNewsPublicationDate.Value; }
            // The value is unboxed to DateTime, so any other boxed type throws
            // InvalidCastException.
            set { dateTimePickerNewsPublicationDate.Value = (DateTime)value; }
        }

        public CheckBox GenresCheckBox
        {
            get { return checkBoxUseGenresApply; }
        }

        public int ExistingCategory
        {
            // Write-only. The value must be a valid index into the category list, or the combo box
            // throws.
            set { comboBoxNewsCategories.SelectedIndex = value; }
        }

        #region Code

        public void InitializeComponent()
        {
            this.dateTimePickerNewsPublicationDate = new System.Windows.Forms.DateTimePicker();
            this.labelPublicationDate = new System.Windows.Forms.Label();
            this.labelKeywords = new System.Windows.Forms.Label();
            this.labelExistingCategory = new System.Windows.Forms.Label();
            this.comboBoxNewsCategories = new System.Windows.Forms.ComboBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageRequiredFields = new System.Windows.Forms.TabPage();
            this.buttonSet = new ES.Controls.FadeButton();
            this.checkBoxUseGenresApply = new System.Windows.Forms.CheckBox();
            this.checkBoxUseAccessOpen = new System.Windows.Forms.CheckBox();
            this.textBoxNewsTitle = new ES.Controls.CustomTextBox();
            this.labelNewsTitle = new System.Windows.Forms.Label();
            this.textBoxNewsProperties = new ES.Controls.CustomTextBox();
            this.comboBoxNewsAccess = new System.Windows.Forms.ComboBox();
            this.labelNewsAccess = new System.Windows.Forms.Label();
            this.labelNewsLanguage = new System.Windows.Forms.Label();
            this.comboBoxNewsLanguage = new System.Windows.Forms.ComboBox();
            this.textBoxNewsName = new ES.Controls.CustomTextBox();
            this.labelNewsName = new System.Windows.Forms.Label();
            this.tabPageOptionalAttributes = new System.Windows.Forms.TabPage();
            this.textBoxNewsStockTickers = new ES.Controls.CustomTextBox();
            this.labelNewsStockTickers = new System.Windows.Forms.Label();
            this.textBoxKeywords = new ES.Controls.CustomTextBox();
            this.buttonAddCategory = new ES.Controls.FadeButton();
            this.toolTipInfo = new ES.Controls.GradientToolTip();
            this.labelNewsGenres = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPageRequiredFields.SuspendLayout();
            this.tabPageOptionalAttributes.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateTimePickerNewsPublicationDate
            // 
            this.dateTimePickerNewsPublicationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)); 
            this.dateTimePickerNewsPublicationDate.CustomFormat = "";
            this.dateTimePickerNewsPublicationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerNewsPublicationDate.Location = new System.Drawing.Point(6, 185);
            this.dateTimePickerNewsPublicationDate.Name = "dateTimePickerNewsPublicationDate";
            this.dateTimePickerNewsPublicationDate.Size = new System.Drawing.Size(500, 20);
            this.dateTimePickerNewsPublicationDate.TabIndex = 7;
            // 
            // labelPublicationDate
            // 
            this.labelPublicationDate.AutoSize = true;
            this.labelPublicationDate.Location = new System.Drawing.Point(6, 169);
            this.labelPublicationDate.Name = "labelPublicationDate";
            this.labelPublicationDate.Size = new System.Drawing.Size(95, 13);
            this.labelPublicationDate.TabIndex = 0;
            this.labelPublicationDate.Text = "Дата публикации";
            // 
            // labelKeywords
            // 
            this.labelKeywords.AutoSize = true;
            this.labelKeywords.Location = new System.Drawing.Point(6, 51);
            this.labelKeywords.Name = "labelKeywords";
            this.labelKeywords.Size = new System.Drawing.Size(92, 13);
            this.labelKeywords.TabIndex = 0;
            this.labelKeywords.Text = "Ключевые слова";
            this.labelKeywords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelExistingCategory
            // 
            this.labelExistingCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelExistingCategory.AutoSize = true;
            this.labelExistingCategory.Location = new System.Drawing.Point(6, 189);
            this.labelExistingCategory.Name = "labelExistingCategory";
            this.labelExistingCategory.Size = new System.Drawing.Size(134, 13);
            this.labelExistingCategory.TabIndex = 5;
            this.labelExistingCategory.Text = "Существующие категори";
            // 
            // comboBoxNewsCategories
            // 
            this.comboBoxNewsCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxNewsCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNewsCategories.FormattingEnabled = true;
            this.comboBoxNewsCategories.Items.AddRange(new object[] {
            "American Football (Sports)",
            "Arts (Entertainment)",
            "Athletics (Sports)",
            "Automotive (Lifestyle)",
            "Badminton (Sports)",
            "Baseball (Sports)",
            "Basketball (Sports)",
            "Books (Entertainment)",
            "Boxing (Sports)",
            "Business",
            "Celebrities (Entertainment)",
            "College Baseball (Sports)",
            "College Basketball (Sports)",
            "College Football (Sports)",
            "College Sports (Sports)",
            "Companies (Business)",
            "Computing (Technology)",
            "Cricket (Sports)",
            "Culture (Lifestyle)",
            "Cycling (Sports)",
            "Economy (Business)",
            "Education",
            "Entertainment",
            "Environment (Science)",
            "Field Hockey (Sports)",
            "Food and Beverage (Lifestyle)",
            "Geography (Science)",
            "Golf (Sports)",
            "Handball (Sports)",
            "Headlines",
            "Health",
            "High School Sports (Sports)",
            "Home and Garden (Lifestyle)",
            "Humor",
            "Ice Hockey (Sports)",
            "Industry (Business)",
            "Internet (Technology)",
            "Legal",
            "Lifestyle",
            "Local",
            "Markets (Business)",
            "Movies (Entertainment)",
            "Music (Entertainment)",
            "Nation",
            "Olympics (Sports)",
            "Op/Ed",
            "Personal Technology (Technology)",
            "Politics",
            "Racing (Sports)",
            "Religion",
            "Rugby (Sports)",
            "Satire",
            "Science",
            "Soccer (Sports)",
            "Space (Science)",
            "Sports",
            "Table Tennis (Sports)",
            "Technology",
            "Tennis (Sports)",
            "Theater (Lifestyle)",
            "Travel (Lifestyle)",
            "TV (Entertainment)",
            "Video Games (Technology)",
            "Weird News",
            "World",
            "Американский футбол (Спорт)",
            "Изобразительные искусства (Развлечения)",
            "Легкая атлетика (Спорт)",
            "Автомобили (Образ жизни)",
            "Бадминтон (Спорт)",
            "Бейсбол (Спорт)",
            "Баскетбол (Спорт)",
            "Книги (Развлечения)",
            "Бокс (Спорт)",
            "Бизнес",
            "Знаменитости (Развлечения)",
            "Студенческий бейсбол (Спорт)",
            "Студенческий баскетбол (Спорт)",
            "Студенческий футбол (Спорт)",
            "Студенческий спорт(Спорт)",
            "Компании (Бизнес)",
            "Компьютеры (Технологии)",
            "Крикет (Спорт)",
            "Культура (Образ жизни)",
            "Велосипедный спорт (Спорт),",
            "Экономика (Бизнес)",
            "Образование",
            "Развлечения",
            "Окружающая среда (Наука)",
            "Хоккей а траве (Спорт)",
            "Еда и напитки (Образ жизни)",
            "География (Наука)",
            "Гольф (Спорт)",
            "Гандбол (Спорт)",
            "Рубрики",
            "Здоровье",
            "Студенческий спорт (Спорт)",
            "Дом и сад (Образ жизни)",
            "Юмор",
            "Хоккей на льду (Спорт)",
            "Индустрия (Бизнес)",
            "Интернет (Технология)",
            "Право",
            "Образ жизни",
            "Местные",
            "Рынки (Бизнес)",
            "Кино(Развлечения)",
            "Музыка(Развлечения)",
            "Нация",
            "Олимпийские игры (Спорт)",
            "Особое мнение",
            "Потребительские товары (Технология)",
            "Политика",
            "Гонки (Спорт)",
            "Религия",
            "Регби (Спорт)",
            "Сатира",
            "Наука",
            "Футбол (Спорт)",
            "Космос(Наука)",
            "Спорт",
            "Настольный теннис(Спорт)",
            "Технология",
            "Теннис (Спорт)",
            "Театр (Образ жизни)",
            "Путешествия (Образ жизни)",
            "Телевидение (Развлечения)",
            "Видеоигры (Технология)",
            "Необычные новости",
            "В мире"});
            this.comboBoxNewsCategories.Location = new System.Drawing.Point(6, 205);
            this.comboBoxNewsCategories.Name = "comboBoxNewsCategories";
            this.comboBoxNewsCategories.Size = new System.Drawing.Size(419, 21);
            this.comboBoxNewsCategories.TabIndex = 3;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageRequiredFields);
            this.tabControl.Controls.Add(this.tabPageOptionalAttributes);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(520, 258);
            this.tabControl.TabIndex = 4;
            // 
            // tabPageRequiredFields
            // 
            this.tabPageRequiredFields.BackColor = System.Drawing.Color.White;
            this.tabPageRequiredFields.Controls.Add(this.buttonSet);
            this.tabPageRequiredFields.Controls.Add(this.checkBoxUseGenresApply);
            this.tabPageRequiredFields.Controls.Add(this.checkBoxUseAccessOpen);
            this.tabPageRequiredFields.Controls.Add(this.textBoxNewsTitle);
            this.tabPageRequiredFields.Controls.Add(this.labelNewsTitle);
            this.tabPageRequiredFields.Controls.Add(this.textBoxNewsProperties);
            this.tabPageRequiredFields.Controls.Add(this.labelNewsGenres);
            this.tabPageRequiredFields.Controls.Add(this.comboBoxNewsAccess);
            this.tabPageRequiredFields.Controls.Add(this.labelNewsAccess);
            this.tabPageRequiredFields.Controls.Add(this.labelNewsLanguage);
            this.tabPageRequiredFields.Controls.Add(this.comboBoxNewsLanguage);
            this.tabPageRequiredFields.Controls.Add(this.textBoxNewsName);
            this.tabPageRequiredFields.Controls.Add(this.labelNewsName);
            this.tabPageRequiredFields.Controls.Add(this.labelPublicationDate);
            this.tabPageRequiredFields.Controls.Add(this.dateTimePickerNewsPublicationDate);
            this.tabPageRequiredFields.Location = new System.Drawing.Point(4, 22);
            this.tabPageRequiredFields.Name = "tabPageRequiredFields";
            this.tabPageRequiredFields.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRequiredFields.Size = new System.Drawing.Size(512, 232);
            this.tabPageRequiredFields.TabIndex = 0;
            this.tabPageRequiredFields.Text = "Обязательные поля";
            // 
            // buttonSet
            // 
            this.buttonSet.BackColor = System.Drawing.Color.Transparent;
            this.buttonSet.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
            this.buttonSet.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
            this.buttonSet.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
            this.buttonSet.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.buttonSet.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
            this.buttonSet.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
            this.buttonSet.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.buttonSet.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
            this.buttonSet.FadingSpeed = 15;
            this.buttonSet.FlatAppearance.BorderSize = 0;
            this.buttonSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSet.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonSet.IsPressed = false;
            this.buttonSet.KeepPress = false;
            this.buttonSet.Location = new System.Drawing.Point(277, 106);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Radius = 6;
            this.buttonSet.ShowBase = ES.Controls.FadeButton.EShowBase.All;
            this.buttonSet.Size = new System.Drawing.Size(79, 23);
            this.buttonSet.TabIndex = 5;
            this.buttonSet.Text = "Установить";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.OnClickSetGenres);
            // 
            // checkBoxUseGenresApply
            // 
            this.checkBoxUseGenresApply.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxUseGenresApply.Checked = true;
            this.checkBoxUseGenresApply.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseGenresApply.Location = new System.Drawing.Point(362, 109);
            this.checkBoxUseGenresApply.Name = "checkBoxUseGenresApply";
            this.checkBoxUseGenresApply.Size = new System.Drawing.Size(144, 18);
            this.checkBoxUseGenresApply.TabIndex = 5;
            this.checkBoxUseGenresApply.Text = "Включить жанр(ы)";
            this.checkBoxUseGenresApply.UseVisualStyleBackColor = true;
            this.checkBoxUseGenresApply.CheckedChanged += new System.EventHandler(this.OnCheckedChangedGenres);
            // 
            // checkBoxUseAccessOpen
            // 
            this.checkBoxUseAccessOpen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxUseAccessOpen.Checked = true;
            this.checkBoxUseAccessOpen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseAccessOpen.Location = new System.Drawing.Point(362, 68);
            this.checkBoxUseAccessOpen.Name = "checkBoxUseAccessOpen";
            this.checkBoxUseAccessOpen.Size = new System.Drawing.Size(144, 18);
            this.checkBoxUseAccessOpen.TabIndex = 3;
            this.checkBoxUseAccessOpen.Text = "Включить доступ";
            this.checkBoxUseAccessOpen.UseVisualStyleBackColor = true;
            this.checkBoxUseAccessOpen.CheckedChanged += new System.EventHandler(this.OnCheckedChangedAcess);
            // 
            // textBoxNewsTitle
            // 
            this.textBoxNewsTitle.ActivateCtrlA = true;
            this.textBoxNewsTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNewsTitle.FocusSelect = false;
            this.textBoxNewsTitle.Location = new System.Drawing.Point(6, 146);
            this.textBoxNewsTitle.Name = "textBoxNewsTitle";
            this.textBoxNewsTitle.Size = new System.Drawing.Size(500, 20);
            this.textBoxNewsTitle.TabIndex = 6;
            this.textBoxNewsTitle.WaterText = "";
            this.textBoxNewsTitle.WaterTextForeColor = System.Drawing.Color.Gray;
            this.textBoxNewsTitle.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            // 
            // labelNewsTitle
            // 
            this.labelNewsTitle.AutoSize = true;
            this.labelNewsTitle.Location = new System.Drawing.Point(6, 130);
            this.labelNewsTitle.Name = "labelNewsTitle";
            this.labelNewsTitle.Size = new System.Drawing.Size(55, 13);
            this.labelNewsTitle.TabIndex = 10;
            this.labelNewsTitle.Text = "Заглавие";
            // 
            // textBoxNewsProperties
            // 
            this.textBoxNewsProperties.ActivateCtrlA = true;
            this.textBoxNewsProperties.BackColor = System.Drawing.Color.White;
            this.textBoxNewsProperties.FocusSelect = false;
            this.textBoxNewsProperties.Location = new System.Drawing.Point(6, 107);
            this.textBoxNewsProperties.Name = "textBoxNewsProperties";
            this.textBoxNewsProperties.ReadOnly = true;
            this.textBoxNewsProperties.Size = new System.Drawing.Size(265, 20);
            this.textBoxNewsProperties.TabIndex = 4;
            this.textBoxNewsProperties.WaterText = "";
            this.textBoxNewsProperties.WaterTextForeColor = System.Drawing.Color.Gray;
            this.textBoxNewsProperties.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            // 
            // labelNewsGenres
            // 
            this.labelNewsGenres.AutoSize = true;
            this.labelNewsGenres.Location = new System.Drawing.Point(6, 91);
            this.labelNewsGenres.Name = "labelNewsGenres";
            this.labelNewsGenres.Size = new System.Drawing.Size(55, 13);
            this.labelNewsGenres.TabIndex = 8;
            this.labelNewsGenres.Text = "Свойства";
            // 
            // comboBoxNewsAccess
            // 
            this.comboBoxNewsAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNewsAccess.FormattingEnabled = true;
            this.comboBoxNewsAccess.Items.AddRange(new object[] {
            "Subscription",
            "Registration"});
            this.comboBoxNewsAccess.Location = new System.Drawing.Point(6, 67);
            this.comboBoxNewsAccess.Name = "comboBoxNewsAccess";
            this.comboBoxNewsAccess.Size = new System.Drawing.Size(350, 21);
            this.comboBoxNewsAccess.TabIndex = 2;
            // 
            // labelNewsAccess
            // 
            this.labelNewsAccess.AutoSize = true;
            this.labelNewsAccess.Location = new System.Drawing.Point(6, 51);
            this.labelNewsAccess.Name = "labelNewsAccess";
            this.labelNewsAccess.Size = new System.Drawing.Size(44, 13);
            this.labelNewsAccess.TabIndex = 6;
            this.labelNewsAccess.Text = "Доступ";
            // 
            // labelNewsLanguage
            // 
            this.labelNewsLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNewsLanguage.AutoSize = true;
            this.labelNewsLanguage.Location = new System.Drawing.Point(278, 12);
            this.labelNewsLanguage.Name = "labelNewsLanguage";
            this.labelNewsLanguage.Size = new System.Drawing.Size(35, 13);
            this.labelNewsLanguage.TabIndex = 5;
            this.labelNewsLanguage.Text = "Язык";
            // 
            // comboBoxNewsLanguage
            // 
            this.comboBoxNewsLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxNewsLanguage.FormattingEnabled = true;
            this.comboBoxNewsLanguage.Location = new System.Drawing.Point(277, 28);
            this.comboBoxNewsLanguage.Name = "comboBoxNewsLanguage";
            this.comboBoxNewsLanguage.Size = new System.Drawing.Size(229, 21);
            this.comboBoxNewsLanguage.TabIndex = 1;
            // 
            // textBoxNewsName
            // 
            this.textBoxNewsName.ActivateCtrlA = true;
            this.textBoxNewsName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNewsName.FocusSelect = false;
            this.textBoxNewsName.Location = new System.Drawing.Point(6, 28);
            this.textBoxNewsName.Name = "textBoxNewsName";
            this.textBoxNewsName.Size = new System.Drawing.Size(265, 20);
            this.textBoxNewsName.TabIndex = 0;
            this.textBoxNewsName.WaterText = "";
            this.textBoxNewsName.WaterTextForeColor = System.Drawing.Color.Gray;
            this.textBoxNewsName.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            // 
            // labelNewsName
            // 
            this.labelNewsName.AutoSize = true;
            this.labelNewsName.Location = new System.Drawing.Point(6, 12);
            this.labelNewsName.Name = "labelNewsName";
            this.labelNewsName.Size = new System.Drawing.Size(57, 13);
            this.labelNewsName.TabIndex = 2;
            this.labelNewsName.Text = "Название";
            // 
            // tabPageOptionalAttributes
            // 
            this.tabPageOptionalAttributes.BackColor = System.Drawing.Color.White;
            this.tabPageOptionalAttributes.Controls.Add(this.textBoxNewsStockTickers);
            this.tabPageOptionalAttributes.Controls.Add(this.labelNewsStockTickers);
            this.tabPageOptionalAttributes.Controls.Add(this.textBoxKeywords);
            this.tabPageOptionalAttributes.Controls.Add(this.buttonAddCategory);
            this.tabPageOptionalAttributes.Controls.Add(this.labelExistingCategory);
            this.tabPageOptionalAttributes.Controls.Add(this.comboBoxNewsCategories);
            this.tabPageOptionalAttributes.Controls.Add(this.labelKeywords);
            this.tabPageOptionalAttributes.Location = new System.Drawing.Point(4, 22);
            this.tabPageOptionalAttributes.Name = "tabPageOptionalAttributes";
            this.tabPageOptionalAttributes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOptionalAttributes.Size = new System.Drawing.Size(512, 232);
            this.tabPageOptionalAttributes.TabIndex = 1;
            this.tabPageOptionalAttributes.Text = "Необязательные атрибуты";
            // 
            // textBoxNewsStockTickers
            // 
            this.textBoxNewsStockTickers.ActivateCtrlA = true;
            this.textBoxNewsStockTickers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNewsStockTickers.FocusSelect = false;
            this.textBoxNewsStockTickers.Location = new System.Drawing.Point(6, 28);
            this.textBoxNewsStockTickers.Name = "textBoxNewsStockTickers";
            this.textBoxNewsStockTickers.Size = new System.Drawing.Size(500, 20);
            this.textBoxNewsStockTickers.TabIndex = 0;
            this.textBoxNewsStockTickers.WaterText = "";
            this.textBoxNewsStockTickers.WaterTextForeColor = System.Drawing.Color.Gray;
            this.textBoxNewsStockTickers.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            // 
            // labelNewsStockTickers
            // 
            this.labelNewsStockTickers.AutoSize = true;
            this.labelNewsStockTickers.Location = new System.Drawing.Point(6, 12);
            this.labelNewsStockTickers.Name = "labelNewsStockTickers";
            this.labelNewsStockTickers.Size = new System.Drawing.Size(109, 13);
            this.labelNewsStockTickers.TabIndex = 6;
            this.labelNewsStockTickers.Text = "Биржевые символы";
            // 
            // textBoxKeywords
            // 
            this.textBoxKeywords.ActivateCtrlA = true;
            this.textBoxKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxKeywords.FocusSelect = false;
            this.textBoxKeywords.Location = new System.Drawing.Point(6, 67);
            this.textBoxKeywords.Multiline = true;
            this.textBoxKeywords.Name = "textBoxKeywords";
            this.textBoxKeywords.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxKeywords.Size = new System.Drawing.Size(500, 119);
            this.textBoxKeywords.TabIndex = 1;
            this.textBoxKeywords.WaterText = "";
            this.textBoxKeywords.WaterTextForeColor = System.Drawing.Color.Gray;
            this.textBoxKeywords.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            // 
            // buttonAddCategory
            // 
            this.buttonAddCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddCategory.BackColor = System.Drawing.Color.Transparent;
            this.buttonAddCategory.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
            this.buttonAddCategory.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
            this.buttonAddCategory.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
            this.buttonAddCategory.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.buttonAddCategory.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
            this.buttonAddCategory.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
            this.buttonAddCategory.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.buttonAddCategory.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
            this.buttonAddCategory.FadingSpeed = 15;
            this.buttonAddCategory.FlatAppearance.BorderSize = 0;
            this.buttonAddCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddCategory.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonAddCategory.IsPressed = false;
            this.buttonAddCategory.KeepPress = false;
            this.buttonAddCategory.Location = new System.Drawing.Point(431, 203);
            this.buttonAddCategory.Name = "buttonAddCategory";
            this.buttonAddCategory.Radius = 6;
            this.buttonAddCategory.ShowBase = ES.Controls.FadeButton.EShowBase.All;
            this.buttonAddCategory.Size = new System.Drawing.Size(75, 23);
            this.buttonAddCategory.TabIndex = 2;
            this.buttonAddCategory.Text = "Добавить";
            this.buttonAddCategory.UseVisualStyleBackColor = true;
            this.buttonAddCategory.Click += new System.EventHandler(this.OnClickAdd);
            // 
            // toolTipInfo
            // 
            this.toolTipInfo.BackColor = System.Drawing.Color.Transparent;
            this.toolTipInfo.BordersColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.toolTipInfo.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(253)))));
            this.toolTipInfo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.toolTipInfo.OwnerDraw = true;
            this.toolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipInfo.UperColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(248)))), ((int)(((byte)(254)))));
            // 
            // GoogleNewsSitemapControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl);
            this.Name = "GoogleNewsSitemapControl";
            this.Size = new System.Drawing.Size(520, 258);
            this.Load += new System.EventHandler(this.OnLoad);
            this.tabControl.ResumeLayout(false);
            this.tabPageRequiredFields.ResumeLayout(false);
            this.tabPageRequiredFields.PerformLayout();
            this.tabPageOptionalAttributes.ResumeLayout(false);
            this.tabPageOptionalAttributes.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private void OnClickAdd(object sender, EventArgs e)
        {
            // The check is a substring test on the whole keywords text, so a category that already
            // appears inside a longer entry is not appended again. A newly appended entry always
            // gets a trailing ", ".
            if (textBoxKeywords.Text.Contains(comboBoxNewsCategories.Text))
            {
            }
            else
                textBoxKeywords.Text += comboBoxNewsCategories.Text + ", ";
        }

        private void OnCheckedChangedAcess(object sender, EventArgs e)
        {
            // Turning access on with nothing selected picks index 0, so NewsAccessValue never
            // reports an enabled access with index -1 through this path.
            if (checkBoxUseAccessOpen.Checked && String.IsNullOrEmpty(comboBoxNewsAccess.Text))
                comboBoxNewsAccess.SelectedIndex = 0;
            comboBoxNewsAccess.Enabled = checkBoxUseAccessOpen.Checked;
            
        }

        private void OnCheckedChangedGenres(object sender, EventArgs e)
        {
            // Only enables or disables the box; the stored text is not cleared.
            textBoxNewsProperties.Enabled = checkBoxUseGenresApply.Checked;
        }

        private void OnClickSetGenres(object sender, EventArgs e)
        {
            m_SetGoogleNewsGenres.ImputValue = textBoxNewsProperties.Text;
            // Cancelling the dialog leaves the genres text unchanged. Only OK copies OutputValue
            // back.
            if ( m_SetGoogleNewsGenres.ShowDialog() != DialogResult.OK )
                return;
            textBoxNewsProperties.Text = m_SetGoogleNewsGenres.OutputValue;
        }
    }
}
