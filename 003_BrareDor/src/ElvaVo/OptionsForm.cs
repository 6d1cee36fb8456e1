using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ElvaVo
{
	/// <summary>
	/// Summary description for OptionsForm.
	/// </summary>
	public partial class OptionsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.TabPage tabPageSettings;
		public System.Windows.Forms.ComboBox comboBoxGMT;
		private System.Windows.Forms.GroupBox groupBoxDefaultLastModified;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioButtonNone;
		private System.Windows.Forms.RadioButton radioButtonCustom;
		private System.Windows.Forms.RadioButton radioButtonNow;
		public System.Windows.Forms.DateTimePicker dateTimeLastModified;
		public System.Windows.Forms.ComboBox comboBoxDateTimeFormat;
		public System.Windows.Forms.ComboBox comboBoxChangeFrequency;
		public System.Windows.Forms.ComboBox comboBoxPriority;
		public System.Windows.Forms.CheckBox checkBoxShiftDelete;
		public System.Windows.Forms.CheckBox checkBoxConfirmEditURLs;
		public System.Windows.Forms.CheckBox checkBoxConfirmDeleteURLs;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageLanguages;
		public System.Windows.Forms.ComboBox comboBoxLanguages;
		private System.Windows.Forms.Label labelSelectLanguage;
		private System.Windows.Forms.Label labelDateTime;
		private System.Windows.Forms.Label labelTZ;
		private System.Windows.Forms.Label labelDefChangeFreq;
		private System.Windows.Forms.Label labelDefPrior;
		private System.Windows.Forms.TabPage tabPageConfirm;
		private System.Windows.Forms.TabPage tabPageUpdate;
		public System.Windows.Forms.CheckBox checkBoxAutoUpdate;
		private System.Windows.Forms.TabPage tabPageProxy;
		public System.Windows.Forms.CheckBox checkBoxUseProxy;
		public System.Windows.Forms.TextBox textBoxProxyAddress;
		private System.Windows.Forms.Label labelProxyAddress;
		private System.Windows.Forms.Label labelProxyPort;
		public System.Windows.Forms.TextBox textBoxProxyPort;
		private System.Windows.Forms.Label labelProxyPassword;
		public System.Windows.Forms.TextBox textBoxProxyPassword;
		private System.Windows.Forms.Label labelProxyUsername;
		public System.Windows.Forms.TextBox textBoxProxyUsername;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OptionsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must run after InitializeComponent, because comboBoxGMT is created there.
			BuildTimeZoneList();
		}

		public void BuildTimeZoneList()
		{
			BELVOVEX.NET.TimeZone.GetTimeZoneList( comboBoxGMT );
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsForm));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.tabPageSettings = new System.Windows.Forms.TabPage();
			this.labelTZ = new System.Windows.Forms.Label();
			this.comboBoxGMT = new System.Windows.Forms.ComboBox();
			this.groupBoxDefaultLastModified = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioButtonNone = new System.Windows.Forms.RadioButton();
			this.radioButtonCustom = new System.Windows.Forms.RadioButton();
			this.radioButtonNow = new System.Windows.Forms.RadioButton();
			this.dateTimeLastModified = new System.Windows.Forms.DateTimePicker();
			this.comboBoxDateTimeFormat = new System.Windows.Forms.ComboBox();
			this.labelDateTime = new System.Windows.Forms.Label();
			this.comboBoxChangeFrequency = new System.Windows.Forms.ComboBox();
			this.labelDefChangeFreq = new System.Windows.Forms.Label();
			this.comboBoxPriority = new System.Windows.Forms.ComboBox();
			this.labelDefPrior = new System.Windows.Forms.Label();
			this.tabPageConfirm = new System.Windows.Forms.TabPage();
			this.checkBoxShiftDelete = new System.Windows.Forms.CheckBox();
			this.checkBoxConfirmEditURLs = new System.Windows.Forms.CheckBox();
			this.checkBoxConfirmDeleteURLs = new System.Windows.Forms.CheckBox();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageLanguages = new System.Windows.Forms.TabPage();
			this.labelSelectLanguage = new System.Windows.Forms.Label();
			this.comboBoxLanguages = new System.Windows.Forms.ComboBox();
			this.tabPageProxy = new System.Windows.Forms.TabPage();
			this.labelProxyPassword = new System.Windows.Forms.Label();
			this.textBoxProxyPassword = new System.Windows.Forms.TextBox();
			this.labelProxyUsername = new System.Windows.Forms.Label();
			this.textBoxProxyUsername = new System.Windows.Forms.TextBox();
			this.labelProxyPort = new System.Windows.Forms.Label();
			this.textBoxProxyPort = new System.Windows.Forms.TextBox();
			this.labelProxyAddress = new System.Windows.Forms.Label();
			this.textBoxProxyAddress = new System.Windows.Forms.TextBox();
			this.checkBoxUseProxy = new System.Windows.Forms.CheckBox();
			this.tabPageUpdate = new System.Windows.Forms.TabPage();
			this.checkBoxAutoUpdate = new System.Windows.Forms.CheckBox();
			this.tabPageSettings.SuspendLayout();
			this.groupBoxDefaultLastModified.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabPageConfirm.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPageLanguages.SuspendLayout();
			this.tabPageProxy.SuspendLayout();
			this.tabPageUpdate.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(384, 328);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 10;
			this.buttonCancel.Text = "Cancel";
			// 
			// buttonOK
			// 
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonOK.Location = new System.Drawing.Point(280, 328);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.TabIndex = 9;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			// 
			// tabPageSettings
			// 
			this.tabPageSettings.BackColor = System.Drawing.Color.White;
			this.tabPageSettings.Controls.Add(this.labelTZ);
			this.tabPageSettings.Controls.Add(this.comboBoxGMT);
			this.tabPageSettings.Controls.Add(this.groupBoxDefaultLastModified);
			this.tabPageSettings.Controls.Add(this.comboBoxDateTimeFormat);
			this.tabPageSettings.Controls.Add(this.labelDateTime);
			this.tabPageSettings.Controls.Add(this.comboBoxChangeFrequency);
			this.tabPageSettings.Controls.Add(this.labelDefChangeFreq);
			this.tabPageSettings.Controls.Add(this.comboBoxPriority);
			this.tabPageSettings.Controls.Add(this.labelDefPrior);
			this.tabPageSettings.Location = new System.Drawing.Point(4, 22);
			this.tabPageSettings.Name = "tabPageSettings";
			this.tabPageSettings.Size = new System.Drawing.Size(488, 278);
			this.tabPageSettings.TabIndex = 0;
			this.tabPageSettings.Text = "Settings";
			// 
			// labelTZ
			// 
			this.labelTZ.Location = new System.Drawing.Point(8, 59);
			this.labelTZ.Name = "labelTZ";
			this.labelTZ.Size = new System.Drawing.Size(104, 16);
			this.labelTZ.TabIndex = 20;
			this.labelTZ.Text = "Time Zone";
			this.labelTZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxGMT
			// 
			this.comboBoxGMT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGMT.ItemHeight = 13;
			this.comboBoxGMT.Items.AddRange(new object[] {
															 "(GMT-01:00) Azores",
															 "(GMT-01:00) Cape Verde Is.",
															 "(GMT-02:00) Mid-Atlantic",
															 "(GMT-03:00) Brasilia",
															 "(GMT-03:00) Buenos Aires, Georgetown",
															 "(GMT-03:00) Greenland",
															 "(GMT-03:30) Newfoundland",
															 "(GMT-04:00) Atlantic Time (Canada)",
															 "(GMT-04:00) Caracas, La Paz",
															 "(GMT-04:00) Santiago",
															 "(GMT-05:00) Bogota, Lima, Quito",
															 "(GMT-05:00) Estern Time (US & Canada)",
															 "(GMT-05:00) India (East)",
															 "(GMT-06:00) Central America",
															 "(GMT-06:00) Central Time (US & Canada)",
															 "(GMT-06:00) Guadalajara, Mexico City, Monterrey",
															 "(GMT-06:00) Saskatchewan",
															 "(GMT-07:00) Arizona",
															 "(GMT-07:00) Chihuahua, La Paz, Mazatlan",
															 "(GMT-07:00) Mountain Time (US & Canada)",
															 "(GMT-08:00) Pacific Time (US & Canada); Tijuana",
															 "(GMT-09:00) Alaska",
															 "(GMT-10:00) Hawaii",
															 "(GMT-11:00) Midway Island, Samoa",
															 "(GMT-12:00) Internarional Date Line West",
															 "(GMT) Casblanca, Monrovia",
															 "(GMT) Greenwich Mean Time: Dublin, Edinburgh, Lisbon, London",
															 "(GMT+01:00) Amsterdam, Berlin, Rome, Stockholm, Vienna",
															 "(GMT+01:00) Belgrade, Bratislava, Budapest, Ljubljana, Prague",
															 "(GMT+01:00) Brussels, Copenhagen, Madrid, Paris",
															 "(GMT+01:00) Sarajevo, Skopje, Warsaw, Zagreb",
															 "(GMT+01:00) West Central Africa",
															 "(GMT+02:00) Athens, Beirut, Minsk, Istanbul",
															 "(GMT+02:00) Bucharest",
															 "(GMT+02:00) Cairo",
															 "(GMT+02:00) Harare, Pretoria",
															 "(GMT+02:00) Helsinki, Kyiv, Riga, Sofia, Tallinn, Vilnius",
															 "(GMT+02:00) Jerusalem",
															 "(GMT+03:00) Baghdad",
															 "(GMT+03:00) Kuwait, Riyadh",
															 "(GMT+03:00) Moscow, St. Petersburg, Volgograd",
															 "(GMT+03:00) Nairobi",
															 "(GMT+03:30) Tehran",
															 "(GMT+04:00) Abu Dabi, Muscat",
															 "(GMT+04:00) Yerevan, Tbilisi, Baku",
															 "(GMT+04:30) Kabul",
															 "(GMT+05:00) Ekaterinburg",
															 "(GMT+05:00) Islamabad, Karachi, Tashkent",
															 "(GMT+05:30) Chennai, Kolkata, Mumbai, New Delhi",
															 "(GMT+05:45) Kathmandu",
															 "(GMT+06:00) Almaty, Novosibirsk",
															 "(GMT+06:00) Astana, Dhaka",
															 "(GMT+06:00) Sri Jayawardenepura",
															 "(GMT+06:30) Rangoon",
															 "(GMT+07:00) Bangkok, Hanoi, Jakarta",
															 "(GMT+07:00) Krasnoyarsk",
															 "(GMT+08:00) Beijing, Chongqing, Hong Kong, Urumqi",
															 "(GMT+08:00) Irkutsk, Ulaan Bataar",
															 "(GMT+08:00) Kuala Lumpur, Singapore",
															 "(GMT+08:00) Perth",
															 "(GMT+08:00) Taipei",
															 "(GMT+09:00) Osaka, Sapporo, Tokyo",
															 "(GMT+09:00) Seoul",
															 "(GMT+09:00) Yakutsk",
															 "(GMT+09:30) Adelaide",
															 "(GMT+09:30) Darwin",
															 "(GMT+10:00) Brisbane",
															 "(GMT+10:00) Canberra, Melbourne, Sydney",
															 "(GMT+10:00) Guam, Prot Moresby",
															 "(GMT+10:00) Habart",
															 "(GMT+10:00) Vladivostok",
															 "(GMT+11:00) Magadan, Solomon Is., New Caledonia",
															 "(GMT+12:00) Auckland, Wellington",
															 "(GMT+12:00) Fiji, Kamchatka, Marshall Is.",
															 "(GMT+13:00) Nuku'alofa"});
			this.comboBoxGMT.Location = new System.Drawing.Point(120, 56);
			this.comboBoxGMT.MaxDropDownItems = 16;
			this.comboBoxGMT.Name = "comboBoxGMT";
			this.comboBoxGMT.Size = new System.Drawing.Size(352, 21);
			this.comboBoxGMT.TabIndex = 1;
			this.comboBoxGMT.SelectedIndexChanged += new System.EventHandler(this.OnGMTSelectedIndexChanged);
			// 
			// groupBoxDefaultLastModified
			// 
			this.groupBoxDefaultLastModified.Controls.Add(this.panel1);
			this.groupBoxDefaultLastModified.Controls.Add(this.dateTimeLastModified);
			this.groupBoxDefaultLastModified.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxDefaultLastModified.Location = new System.Drawing.Point(24, 96);
			this.groupBoxDefaultLastModified.Name = "groupBoxDefaultLastModified";
			this.groupBoxDefaultLastModified.Size = new System.Drawing.Size(448, 104);
			this.groupBoxDefaultLastModified.TabIndex = 2;
			this.groupBoxDefaultLastModified.TabStop = false;
			this.groupBoxDefaultLastModified.Text = "Default Last Modified Date/Time";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioButtonNone);
			this.panel1.Controls.Add(this.radioButtonCustom);
			this.panel1.Controls.Add(this.radioButtonNow);
			this.panel1.Location = new System.Drawing.Point(32, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(112, 80);
			this.panel1.TabIndex = 3;
			// 
			// radioButtonNone
			// 
			this.radioButtonNone.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.radioButtonNone.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonNone.Location = new System.Drawing.Point(8, 8);
			this.radioButtonNone.Name = "radioButtonNone";
			this.radioButtonNone.Size = new System.Drawing.Size(96, 16);
			this.radioButtonNone.TabIndex = 15;
			this.radioButtonNone.Text = "None";
			// 
			// radioButtonCustom
			// 
			this.radioButtonCustom.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.radioButtonCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonCustom.Location = new System.Drawing.Point(8, 56);
			this.radioButtonCustom.Name = "radioButtonCustom";
			this.radioButtonCustom.Size = new System.Drawing.Size(96, 16);
			this.radioButtonCustom.TabIndex = 17;
			this.radioButtonCustom.Text = "Custom";
			this.radioButtonCustom.CheckedChanged += new System.EventHandler(this.OnCustomCheckChanged);
			// 
			// radioButtonNow
			// 
			this.radioButtonNow.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.radioButtonNow.Checked = true;
			this.radioButtonNow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonNow.Location = new System.Drawing.Point(8, 32);
			this.radioButtonNow.Name = "radioButtonNow";
			this.radioButtonNow.Size = new System.Drawing.Size(96, 16);
			this.radioButtonNow.TabIndex = 16;
			this.radioButtonNow.TabStop = true;
			this.radioButtonNow.Text = "Now";
			// 
			// dateTimeLastModified
			// 
			this.dateTimeLastModified.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.dateTimeLastModified.Enabled = false;
			this.dateTimeLastModified.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimeLastModified.Location = new System.Drawing.Point(168, 72);
			this.dateTimeLastModified.Name = "dateTimeLastModified";
			this.dateTimeLastModified.Size = new System.Drawing.Size(264, 20);
			this.dateTimeLastModified.TabIndex = 4;
			this.dateTimeLastModified.Value = new System.DateTime(2007, 2, 28, 18, 3, 49, 687);
			// 
			// comboBoxDateTimeFormat
			// 
			this.comboBoxDateTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDateTimeFormat.ItemHeight = 13;
			this.comboBoxDateTimeFormat.Items.AddRange(new object[] {
																		"YYYY-MM-DD",
																		"YYYY-MM-DDThh:mmTZD",
																		"YYYY-MM-DDThh:mm:ssTZD"});
			this.comboBoxDateTimeFormat.Location = new System.Drawing.Point(264, 16);
			this.comboBoxDateTimeFormat.Name = "comboBoxDateTimeFormat";
			this.comboBoxDateTimeFormat.Size = new System.Drawing.Size(208, 21);
			this.comboBoxDateTimeFormat.TabIndex = 0;
			this.comboBoxDateTimeFormat.SelectedIndexChanged += new System.EventHandler(this.OnDateTimeFormatChanged);
			// 
			// labelDateTime
			// 
			this.labelDateTime.Location = new System.Drawing.Point(24, 16);
			this.labelDateTime.Name = "labelDateTime";
			this.labelDateTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelDateTime.Size = new System.Drawing.Size(216, 16);
			this.labelDateTime.TabIndex = 12;
			this.labelDateTime.Text = "Date/Time Format";
			this.labelDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxChangeFrequency
			// 
			this.comboBoxChangeFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxChangeFrequency.ItemHeight = 13;
			this.comboBoxChangeFrequency.Items.AddRange(new object[] {
																		 "[no value]",
																		 "Always",
																		 "Hourly",
																		 "Daily",
																		 "Weekly",
																		 "Monthly",
																		 "Yearly",
																		 "Never"});
			this.comboBoxChangeFrequency.Location = new System.Drawing.Point(320, 216);
			this.comboBoxChangeFrequency.Name = "comboBoxChangeFrequency";
			this.comboBoxChangeFrequency.Size = new System.Drawing.Size(152, 21);
			this.comboBoxChangeFrequency.TabIndex = 5;
			// 
			// labelDefChangeFreq
			// 
			this.labelDefChangeFreq.Location = new System.Drawing.Point(24, 216);
			this.labelDefChangeFreq.Name = "labelDefChangeFreq";
			this.labelDefChangeFreq.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelDefChangeFreq.Size = new System.Drawing.Size(272, 16);
			this.labelDefChangeFreq.TabIndex = 7;
			this.labelDefChangeFreq.Text = "Default Change Frequency";
			this.labelDefChangeFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxPriority
			// 
			this.comboBoxPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPriority.DropDownWidth = 144;
			this.comboBoxPriority.ItemHeight = 13;
			this.comboBoxPriority.Items.AddRange(new object[] {
																  "[no value]",
																  "1.0",
																  "0.9",
																  "0.8",
																  "0.7",
																  "0.6",
																  "0.5",
																  "0.4",
																  "0.3",
																  "0.2",
																  "0.1",
																  "0.0"});
			this.comboBoxPriority.Location = new System.Drawing.Point(320, 248);
			this.comboBoxPriority.MaxDropDownItems = 12;
			this.comboBoxPriority.Name = "comboBoxPriority";
			this.comboBoxPriority.Size = new System.Drawing.Size(152, 21);
			this.comboBoxPriority.TabIndex = 6;
			// 
			// labelDefPrior
			// 
			this.labelDefPrior.Location = new System.Drawing.Point(24, 248);
			this.labelDefPrior.Name = "labelDefPrior";
			this.labelDefPrior.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelDefPrior.Size = new System.Drawing.Size(272, 16);
			this.labelDefPrior.TabIndex = 10;
			this.labelDefPrior.Text = "Default Priority";
			this.labelDefPrior.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabPageConfirm
			// 
			this.tabPageConfirm.BackColor = System.Drawing.Color.White;
			this.tabPageConfirm.Controls.Add(this.checkBoxShiftDelete);
			this.tabPageConfirm.Controls.Add(this.checkBoxConfirmEditURLs);
			this.tabPageConfirm.Controls.Add(this.checkBoxConfirmDeleteURLs);
			this.tabPageConfirm.Location = new System.Drawing.Point(4, 22);
			this.tabPageConfirm.Name = "tabPageConfirm";
			this.tabPageConfirm.Size = new System.Drawing.Size(488, 278);
			this.tabPageConfirm.TabIndex = 1;
			this.tabPageConfirm.Text = "Confirmations";
			// 
			// checkBoxShiftDelete
			// 
			this.checkBoxShiftDelete.Checked = true;
			this.checkBoxShiftDelete.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShiftDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxShiftDelete.Location = new System.Drawing.Point(40, 96);
			this.checkBoxShiftDelete.Name = "checkBoxShiftDelete";
			this.checkBoxShiftDelete.Size = new System.Drawing.Size(432, 16);
			this.checkBoxShiftDelete.TabIndex = 1;
			this.checkBoxShiftDelete.Text = "Enable Shift+Delete (delete without confirmation)";
			// 
			// checkBoxConfirmEditURLs
			// 
			this.checkBoxConfirmEditURLs.Checked = true;
			this.checkBoxConfirmEditURLs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxConfirmEditURLs.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxConfirmEditURLs.Location = new System.Drawing.Point(40, 32);
			this.checkBoxConfirmEditURLs.Name = "checkBoxConfirmEditURLs";
			this.checkBoxConfirmEditURLs.Size = new System.Drawing.Size(424, 16);
			this.checkBoxConfirmEditURLs.TabIndex = 0;
			this.checkBoxConfirmEditURLs.Text = "Edit URLs Confirmation";
			// 
			// checkBoxConfirmDeleteURLs
			// 
			this.checkBoxConfirmDeleteURLs.Checked = true;
			this.checkBoxConfirmDeleteURLs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxConfirmDeleteURLs.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxConfirmDeleteURLs.Location = new System.Drawing.Point(40, 64);
			this.checkBoxConfirmDeleteURLs.Name = "checkBoxConfirmDeleteURLs";
			this.checkBoxConfirmDeleteURLs.Size = new System.Drawing.Size(424, 16);
			this.checkBoxConfirmDeleteURLs.TabIndex = 0;
			this.checkBoxConfirmDeleteURLs.Text = "Delete URL(s) Confirmation";
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageSettings);
			this.tabControl.Controls.Add(this.tabPageConfirm);
			this.tabControl.Controls.Add(this.tabPageLanguages);
			this.tabControl.Controls.Add(this.tabPageProxy);
			this.tabControl.Controls.Add(this.tabPageUpdate);
			this.tabControl.ItemSize = new System.Drawing.Size(50, 18);
			this.tabControl.Location = new System.Drawing.Point(8, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(496, 304);
			this.tabControl.TabIndex = 0;
			// 
			// tabPageLanguages
			// 
			this.tabPageLanguages.BackColor = System.Drawing.Color.White;
			this.tabPageLanguages.Controls.Add(this.labelSelectLanguage);
			this.tabPageLanguages.Controls.Add(this.comboBoxLanguages);
			this.tabPageLanguages.Location = new System.Drawing.Point(4, 22);
			this.tabPageLanguages.Name = "tabPageLanguages";
			this.tabPageLanguages.Size = new System.Drawing.Size(488, 278);
			this.tabPageLanguages.TabIndex = 2;
			this.tabPageLanguages.Text = "Languages";
			// 
			// labelSelectLanguage
			// 
			this.labelSelectLanguage.Location = new System.Drawing.Point(16, 25);
			this.labelSelectLanguage.Name = "labelSelectLanguage";
			this.labelSelectLanguage.Size = new System.Drawing.Size(136, 16);
			this.labelSelectLanguage.TabIndex = 1;
			this.labelSelectLanguage.Text = "Select Language:";
			this.labelSelectLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxLanguages
			// 
			this.comboBoxLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLanguages.Location = new System.Drawing.Point(160, 24);
			this.comboBoxLanguages.Name = "comboBoxLanguages";
			this.comboBoxLanguages.Size = new System.Drawing.Size(288, 21);
			this.comboBoxLanguages.TabIndex = 0;
			this.comboBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.OnLanguageChanged);
			// 
			// tabPageProxy
			// 
			this.tabPageProxy.BackColor = System.Drawing.Color.White;
			this.tabPageProxy.Controls.Add(this.labelProxyPassword);
			this.tabPageProxy.Controls.Add(this.textBoxProxyPassword);
			this.tabPageProxy.Controls.Add(this.labelProxyUsername);
			this.tabPageProxy.Controls.Add(this.textBoxProxyUsername);
			this.tabPageProxy.Controls.Add(this.labelProxyPort);
			this.tabPageProxy.Controls.Add(this.textBoxProxyPort);
			this.tabPageProxy.Controls.Add(this.labelProxyAddress);
			this.tabPageProxy.Controls.Add(this.textBoxProxyAddress);
			this.tabPageProxy.Controls.Add(this.checkBoxUseProxy);
			this.tabPageProxy.Location = new System.Drawing.Point(4, 22);
			this.tabPageProxy.Name = "tabPageProxy";
			this.tabPageProxy.Size = new System.Drawing.Size(488, 278);
			this.tabPageProxy.TabIndex = 4;
			this.tabPageProxy.Text = "Proxy Server";
			// 
			// labelProxyPassword
			// 
			this.labelProxyPassword.Location = new System.Drawing.Point(256, 152);
			this.labelProxyPassword.Name = "labelProxyPassword";
			this.labelProxyPassword.Size = new System.Drawing.Size(160, 16);
			this.labelProxyPassword.TabIndex = 8;
			this.labelProxyPassword.Text = "Password:";
			// 
			// textBoxProxyPassword
			// 
			this.textBoxProxyPassword.Location = new System.Drawing.Point(256, 176);
			this.textBoxProxyPassword.MaxLength = 128;
			this.textBoxProxyPassword.Name = "textBoxProxyPassword";
			this.textBoxProxyPassword.PasswordChar = '*';
			this.textBoxProxyPassword.Size = new System.Drawing.Size(208, 20);
			this.textBoxProxyPassword.TabIndex = 7;
			this.textBoxProxyPassword.Text = "";
			// 
			// labelProxyUsername
			// 
			this.labelProxyUsername.Location = new System.Drawing.Point(32, 152);
			this.labelProxyUsername.Name = "labelProxyUsername";
			this.labelProxyUsername.Size = new System.Drawing.Size(208, 16);
			this.labelProxyUsername.TabIndex = 6;
			this.labelProxyUsername.Text = "Username:";
			// 
			// textBoxProxyUsername
			// 
			this.textBoxProxyUsername.Location = new System.Drawing.Point(32, 176);
			this.textBoxProxyUsername.MaxLength = 128;
			this.textBoxProxyUsername.Name = "textBoxProxyUsername";
			this.textBoxProxyUsername.Size = new System.Drawing.Size(208, 20);
			this.textBoxProxyUsername.TabIndex = 5;
			this.textBoxProxyUsername.Text = "";
			// 
			// labelProxyPort
			// 
			this.labelProxyPort.Location = new System.Drawing.Point(328, 64);
			this.labelProxyPort.Name = "labelProxyPort";
			this.labelProxyPort.Size = new System.Drawing.Size(128, 16);
			this.labelProxyPort.TabIndex = 4;
			this.labelProxyPort.Text = "Port:";
			// 
			// textBoxProxyPort
			// 
			this.textBoxProxyPort.Location = new System.Drawing.Point(328, 88);
			this.textBoxProxyPort.MaxLength = 64;
			this.textBoxProxyPort.Name = "textBoxProxyPort";
			this.textBoxProxyPort.Size = new System.Drawing.Size(136, 20);
			this.textBoxProxyPort.TabIndex = 3;
			this.textBoxProxyPort.Text = "";
			// 
			// labelProxyAddress
			// 
			this.labelProxyAddress.Location = new System.Drawing.Point(32, 64);
			this.labelProxyAddress.Name = "labelProxyAddress";
			this.labelProxyAddress.Size = new System.Drawing.Size(280, 16);
			this.labelProxyAddress.TabIndex = 2;
			this.labelProxyAddress.Text = "Address:";
			// 
			// textBoxProxyAddress
			// 
			this.textBoxProxyAddress.Location = new System.Drawing.Point(32, 88);
			this.textBoxProxyAddress.MaxLength = 512;
			this.textBoxProxyAddress.Name = "textBoxProxyAddress";
			this.textBoxProxyAddress.Size = new System.Drawing.Size(280, 20);
			this.textBoxProxyAddress.TabIndex = 1;
			this.textBoxProxyAddress.Text = "";
			// 
			// checkBoxUseProxy
			// 
			this.checkBoxUseProxy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxUseProxy.Location = new System.Drawing.Point(32, 24);
			this.checkBoxUseProxy.Name = "checkBoxUseProxy";
			this.checkBoxUseProxy.Size = new System.Drawing.Size(312, 24);
			this.checkBoxUseProxy.TabIndex = 0;
			this.checkBoxUseProxy.Text = "Use proxy server";
			this.checkBoxUseProxy.CheckedChanged += new System.EventHandler(this.OnUseProxyCheckedChanged);
			// 
			// tabPageUpdate
			// 
			this.tabPageUpdate.BackColor = System.Drawing.Color.White;
			this.tabPageUpdate.Controls.Add(this.checkBoxAutoUpdate);
			this.tabPageUpdate.Location = new System.Drawing.Point(4, 22);
			this.tabPageUpdate.Name = "tabPageUpdate";
			this.tabPageUpdate.Size = new System.Drawing.Size(488, 278);
			this.tabPageUpdate.TabIndex = 3;
			this.tabPageUpdate.Text = "Update";
			// 
			// checkBoxAutoUpdate
			// 
			this.checkBoxAutoUpdate.Checked = true;
			this.checkBoxAutoUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAutoUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAutoUpdate.Location = new System.Drawing.Point(40, 32);
			this.checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
			this.checkBoxAutoUpdate.Size = new System.Drawing.Size(312, 16);
			this.checkBoxAutoUpdate.TabIndex = 0;
			this.checkBoxAutoUpdate.Text = "Check for updates at startup";
			// 
			// OptionsForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(514, 368);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.tabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.OnLoad);
			this.tabPageSettings.ResumeLayout(false);
			this.groupBoxDefaultLastModified.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabPageConfirm.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPageLanguages.ResumeLayout(false);
			this.tabPageProxy.ResumeLayout(false);
			this.tabPageUpdate.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/*
		 * 
		 *	Date/Time
		 * 
		*/
		
		public int	DefDateTime
		{set{
				// 1 selects Now and 2 selects Custom. Any other value selects None, which the
				// getter reports as 0.
				switch( value )
				{
					case 1:
						radioButtonNow.Checked = true;
						break;
					case 2:
						radioButtonCustom.Checked = true;
						break;
					default:
						radioButtonNone.Checked = true;
						break;
				}

			}
			get{
				if( radioButtonNow.Checked )
					return 1;
				else if( radioButtonCustom.Checked )
					return 2;
				return 0;
			}
		}

		public int	DateTimeFormat
		{
			get {
				// This is -1 while no format is selected.
				return comboBoxDateTimeFormat.SelectedIndex;
				}
			set	{
				}
		}

		public System.DateTime CustomDateTime
		{
			set{
				// Uses the current culture's default date and time format, not the custom format
				// shown in the picker.
				dateTimeLastModified.Text = value.ToString();
				}
			get{
				// The picker text may carry a 'T' separator and a '+hh:mm' zone suffix. Both are
				// stripped before parsing, so "2007-02-28T18:03+02:00" is read as "2007-02-28
				// 18:03". Text that still does not parse makes Convert.ToDateTime throw a
				// FormatException.
				string strText = string.Copy( dateTimeLastModified.Text.Replace( 'T', ' ' ) );
				int nIdx = strText.IndexOf( '+' );
				if ( nIdx >= 0 )
				{
					strText = strText.Substring( 0, nIdx );
				}
				DateTime dTime = Convert.ToDateTime( strText );
				return dTime;
				}
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the modal dialog. Cancel gets the same effect from its
			// designer DialogResult.
			DialogResult = DialogResult.OK;
		}

		private void OnCustomCheckChanged(object sender, System.EventArgs e)
		{
			dateTimeLastModified.Enabled = this.radioButtonCustom.Checked;
		}

		private void OnDateTimeFormatChanged(object sender, System.EventArgs e)
		{
			string strFormat = SiteMapCore.GetDateTimeFormatString( comboBoxDateTimeFormat.SelectedIndex, false );
			dateTimeLastModified.CustomFormat = strFormat;
		}

		private void OnGMTSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedItem is null when the selection is cleared, and calling ToString on it would
			// then throw. The custom format is reapplied after GMTvalue changes.
			SiteMapCore.GMTvalue = SiteMapCore.GetGMTstringFromSrting(comboBoxGMT.SelectedItem.ToString());

			string strFormat = SiteMapCore.GetDateTimeFormatString( comboBoxDateTimeFormat.SelectedIndex, false );
			dateTimeLastModified.CustomFormat = strFormat;
		}

		/*
		 * 
		 *	Languages
		 * 
		*/

		public void LanguageChanged()
		{
			this.Text = LangDic.GetValue( "title_options" );
			tabPageSettings.Text = LangDic.GetValue("menu_setting");
			tabPageConfirm.Text = LangDic.GetValue("tab_page_confirmations");
			tabPageLanguages.Text = LangDic.GetValue("tab_page_languages");
			tabPageUpdate.Text = LangDic.GetValue("tab_page_update");
			tabPageProxy.Text = LangDic.GetValue("tab_page_proxy");

			labelDateTime.Text			 		  = LangDic.GetValue("label_date_time");
			labelTZ.Text			 		      = LangDic.GetValue("label_time_zone");
			groupBoxDefaultLastModified.Text	  = LangDic.GetValue("grp_box_default_last_mod");
			radioButtonNone.Text		          = LangDic.GetValue("radio_button_none");
			radioButtonNow.Text			 	      = LangDic.GetValue("radio_button_now");
			radioButtonCustom.Text				  = LangDic.GetValue("radio_button_custom");
			labelDefChangeFreq.Text				  = LangDic.GetValue("label_default_change_frequency");
			labelDefPrior.Text			 		  = LangDic.GetValue("label_default_priority");
			checkBoxConfirmEditURLs.Text		  = LangDic.GetValue("check_box_edit_confirmation");
			checkBoxConfirmDeleteURLs.Text		  = LangDic.GetValue("check_box_delete_confirmation");
			checkBoxShiftDelete.Text			  = LangDic.GetValue("check_box_enable_shift_delete");
			labelSelectLanguage.Text			  = LangDic.GetValue("label_select_language");
			buttonCancel.Text					  = LangDic.GetValue("button_cancel");
			checkBoxAutoUpdate.Text				  = LangDic.GetValue("check_box_update");

			checkBoxUseProxy.Text				  = LangDic.GetValue("check_box_use_proxy");
			labelProxyAddress.Text				  = LangDic.GetValue("label_proxy_address");
			labelProxyPort.Text					  = LangDic.GetValue("label_proxy_port");
			labelProxyUsername.Text				  = LangDic.GetValue("label_user_name");
			labelProxyPassword.Text				  = LangDic.GetValue("label_password");

			// These indexes assume the designer's item order, with "[no value]" first. Items are
			// replaced in place, so selected indexes still point to the same choice.
			comboBoxPriority.Items[0]			  = LangDic.GetValue("str_no_value");
			comboBoxChangeFrequency.Items[0]	  = LangDic.GetValue("str_no_value");
			comboBoxChangeFrequency.Items[1]	  = LangDic.GetValue("str_always");
			comboBoxChangeFrequency.Items[2]	  = LangDic.GetValue("str_hourly");
			comboBoxChangeFrequency.Items[3]	  = LangDic.GetValue("str_daily");
			comboBoxChangeFrequency.Items[4]	  = LangDic.GetValue("str_weekly");
			comboBoxChangeFrequency.Items[5]	  = LangDic.GetValue("str_monthly");
			comboBoxChangeFrequency.Items[6]	  = LangDic.GetValue("str_yearly");
			comboBoxChangeFrequency.Items[7]	  = LangDic.GetValue("str_never");
		}

		public bool SetCurLanguage(string strCurLang)
		{
			// FindString takes the first item that starts with the text, ignoring case. When
			// nothing matches, the current selection is left unchanged.
			int nIdx = comboBoxLanguages.FindString( strCurLang );
			if( nIdx < 0 )
				return false;
			comboBoxLanguages.SelectedIndex = nIdx;
			return true;
		}

		/*
		 * 
		 *	Proxy 
		 * 
		*/

		private void OnUseProxyCheckedChanged(object sender, System.EventArgs e)
		{
			bool bUseProxy = checkBoxUseProxy.Checked;
			labelProxyAddress.Enabled = bUseProxy;
			textBoxProxyAddress.Enabled = bUseProxy;	
			labelProxyPort.Enabled = bUseProxy;
			textBoxProxyPort.Enabled = bUseProxy;
			labelProxyUsername.Enabled = bUseProxy;
			textBoxProxyUsername.Enabled = bUseProxy;
			labelProxyPassword.Enabled = bUseProxy;
			textBoxProxyPassword.Enabled = bUseProxy;
		}
		/*
		 * 
		 *	Compare time zones
		 * 
		*/
		public class ListViewTimeZoneSorter : IComparer 
		{ 

			static Regex reg = new Regex( "/" );
			/// <summary>
			/// Returns the sign of the first '+' or '-' in the text, or 0 when there is none, as in
			/// "(GMT) Casblanca, Monrovia".
			/// </summary>
			public int GetCompareValue( string str )
			{
				for ( int i = 0; i < str.Length; i++ )
				{
					if ( str[i] == '+' )
						return 1;
					else if ( str[i] == '-' )
						return -1;
				}
				return 0;
			}

			/// <summary>
			/// Orders west-to-east: negative offsets first, then plain "(GMT)" entries, then
			/// positive ones. Null or non-string items become null and make GetCompareValue throw.
			/// </summary>
			public virtual int Compare(object x, object y) 
			{
				string strT1 = (x as string);
				string strT2 = (y as string);

				int nComp1 = GetCompareValue( strT1 );
				int nComp2 = GetCompareValue( strT2 );

				if ( nComp1 != nComp2 )
					return nComp1 - nComp2;

				// A plain string compare puts "-01:00" before "-12:00", so negative zones are
				// compared in reverse to list -12:00 first. Positive zones sort normally, so
				// +01:00 comes before +13:00. Names that share an offset are reversed too, so Cape
				// Verde Is. comes before Azores.
				if ( nComp1 == -1 )
					return -string.Compare( strT1, strT2 );
				else
					return string.Compare( strT1, strT2 );
			}

		}


		private void OnLoad(object sender, System.EventArgs e)
		{
			// CheckedChanged only fires when the value changes, so this syncs the proxy fields
			// with the starting state of the checkbox.
			OnUseProxyCheckedChanged( null, null );
		}
	}
}
