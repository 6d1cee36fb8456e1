/*
 * Options dialog whose check boxes, text boxes and language list are stored through Settings and
 * restored when it is built. The constructor applies the current language, fills and selects the
 * language list, then loads the stored values into the controls. OK applies the proxy to every
 * later WebRequest first, then saves the controls and closes with DialogResult.OK. On load, the
 * proxy fields are enabled or disabled to match the proxy check box.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Summary description for OptionsForm.
	/// </summary>
	public partial class OptionsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		public System.Windows.Forms.CheckBox checkBoxShiftDelete;
		public System.Windows.Forms.CheckBox checkBoxConfirmEditURLs;
		public System.Windows.Forms.CheckBox checkBoxConfirmDeleteURLs;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageLanguages;
		public System.Windows.Forms.ComboBox comboBoxLanguages;
		private System.Windows.Forms.Label labelSelectLanguage;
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
			// Translates the form's texts before the language list is filled.
			LanguageChanged();
			LangDic.InitComboBox( comboBoxLanguages );
			comboBoxLanguages.SelectedIndex = LangDic.LanguageIndex;
			// The first start has no settings yet: the designer's defaults become them.
			if( Settings.RootKey.GetValue( "CUE" ) == null )
				Settings.SaveControl( this );
			// Runs after the possible first-start save, so the controls always show the stored
			// values.
			Settings.LoadControl( this );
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
			this.checkBoxShiftDelete.Tag = "CSD";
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
			this.checkBoxConfirmEditURLs.Tag = "CUE";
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
			this.checkBoxConfirmDeleteURLs.Tag = "CUD";
			this.checkBoxConfirmDeleteURLs.Size = new System.Drawing.Size(424, 16);
			this.checkBoxConfirmDeleteURLs.TabIndex = 0;
			this.checkBoxConfirmDeleteURLs.Text = "Delete URL(s) Confirmation";
			// 
			// tabControl
			// 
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
			this.comboBoxLanguages.Tag = "Language";
			this.comboBoxLanguages.Size = new System.Drawing.Size(288, 21);
			this.comboBoxLanguages.TabIndex = 0;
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
			this.tabPageConfirm.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPageLanguages.ResumeLayout(false);
			this.tabPageProxy.ResumeLayout(false);
			this.tabPageUpdate.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnOK(object sender, System.EventArgs e)
		{
			// A proxy that can't be built throws here, before it is saved. The language takes
			// effect at the next start (Settings.Load).
			Proxy();
			Settings.SaveControl( this );
			// buttonOK has no DialogResult of its own, so the dialog closes only once Proxy and
			// the save have succeeded.
			DialogResult = DialogResult.OK;
		}

		/*
		 * 
		 *	Languages
		 * 
		*/

		public void LanguageChanged()
		{
			LangDic.ApplyLanguageForm( this, null );
		}

		public bool SetCurLanguage(string strCurLang)
		{
			// FindString matches the first item that starts with the text, ignoring case, so "Eng"
			// selects "English"; -1 means no match.
			int nIdx = comboBoxLanguages.FindString( strCurLang );
			// On no match the current selection stays unchanged.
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

		/// <summary>
		/// Makes the stored proxy the default of every web request of the program (downloads,
		/// crawling, pings), or removes it when the proxy is off.
		/// </summary>
		public void Proxy()
		{
			WebProxy proxy = null;
			if( checkBoxUseProxy.Checked )
			{
				// int.Parse throws on an empty or non-numeric port, and WebProxy throws on a host
				// it cannot make into a URI.
				proxy = new WebProxy( textBoxProxyAddress.Text, int.Parse( textBoxProxyPort.Text ) );
				// A password without a username is ignored.
				if( textBoxProxyUsername.Text.Length > 0 )
					proxy.Credentials = new NetworkCredential( textBoxProxyUsername.Text, textBoxProxyPassword.Text );
			}
			// A null value leaves later requests without a default proxy.
			WebRequest.DefaultWebProxy = proxy;
		}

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
		private void OnLoad(object sender, System.EventArgs e)
		{
			// Needed because CheckedChanged fires only when the value changes; if the loaded value
			// equals the designer default of unchecked, the fields would otherwise stay enabled.
			OnUseProxyCheckedChanged( null, null );
		}
	}
}
