/*
 * A dialog manages a list of FTP connections held in five static parallel StringCollections, with
 * one connection per index. On load it reads the saved entries and shows their names. Add, edit
 * and remove go through the AddFTPconnection dialog and refresh the list with UpdateList. OK
 * writes the collections to ftp.dat in the application folder and then clears them. Cancel and
 * closing clear them without saving. Upload passes the selected entry, together with the static
 * path and fileName, to UploadProcess and reports its static result code.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace ElvaVo
{
	/// <summary>
	/// Summary description for Upload.
	/// </summary>
	public partial class Upload : System.Windows.Forms.Form
	{
		/// <summary>
		/// These are passed unchanged to UploadProcess as the file directory and file name of the
		/// upload.
		/// </summary>
		public static string	path = "";
		public static string	fileName = "";

		public System.Windows.Forms.ListBox listFTPconnetions;
		/// <summary>
		/// The five collections are parallel, so every add, remove or edit must touch all of them
		/// at the same index, or the fields of different connections get mixed.
		/// </summary>
		public static StringCollection		name = new StringCollection();
		public static StringCollection		host = new StringCollection();
		public static StringCollection		userName = new StringCollection();
		public static StringCollection		password = new StringCollection();
		public static StringCollection		localPath = new StringCollection();

		private System.Windows.Forms.Button editFTPconnection;
		private System.Windows.Forms.Button uploadCacel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonAddConnect;
		private System.Windows.Forms.Button buttonRemConnection;
		private System.Windows.Forms.Button buttonUpload;
		private System.Windows.Forms.Button OK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Upload()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			LanguageChanged();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Shifts each character by +20 when cryptVay is true or by -20 when false, so one call
		/// undoes the other. For example, 'A' (65) becomes 'U' (85) and back. An empty string
		/// returns empty.
		/// </summary>
		public static string EncryptDecryptString( string str, bool cryptVay )
		{
			int i, key = 20;
			if( cryptVay == false )
				key = -key;
			int a = key;
			char[] s = str.ToCharArray();
			string crypted = "";

			int count = s.Length;
			for( i=0; i<count; ++i )
			{
				s[i] = (char)( (int)s[i] + a );
				crypted += s[i].ToString();
			}
			return crypted;
		}

		public void LanguageChanged()
		{
			Text = LangDic.GetValue("title_upload");
			groupBox1.Text = LangDic.GetValue("grp_box_upload");
			buttonAddConnect.Text = LangDic.GetValue("button_add_connection");
			editFTPconnection.Text = LangDic.GetValue("button_edit_connection");
			buttonRemConnection.Text = LangDic.GetValue("button_remove_connection");
			buttonUpload.Text = LangDic.GetValue("button_upload");
			uploadCacel.Text = LangDic.GetValue("button_cancel");
		}

		/// <summary>
		/// Rebuilds the list in name order, so a list index equals the collection index that
		/// remove, edit and upload look up.
		/// </summary>
		public void UpdateList()
		{
			listFTPconnetions.Items.Clear();
			int count = name.Count;
			int i;
			for( i=0; i<count; ++i )
			{
				listFTPconnetions.Items.Add(name[i]);
			}
		}

		/// <summary>
		/// FileMode.Create overwrites the file. The layout is an Int32 count followed by five
		/// length-prefixed strings per entry, in the order name, host, user, password, path.
		/// </summary>
		public void SaveFTPconnections()
		{
			FileStream fs = new FileStream(Globals.AppPath+"\\ftp.dat", FileMode.Create, FileAccess.Write);			
			BinaryWriter bw = new BinaryWriter(fs);
			bw.Write(name.Count);
			int count = name.Count;
			int i;
			for( i=0; i<count; ++i )
			{
				bw.Write(name[i]);
				bw.Write(host[i]);
				bw.Write(userName[i]);
				// The password is written shifted, so whatever reads it back must call
				// EncryptDecryptString with false.
				bw.Write(EncryptDecryptString(password[i],true));
				bw.Write(localPath[i]);
			}
			bw.Close();
			fs.Close();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Upload));
			this.listFTPconnetions = new System.Windows.Forms.ListBox();
			this.buttonAddConnect = new System.Windows.Forms.Button();
			this.buttonRemConnection = new System.Windows.Forms.Button();
			this.buttonUpload = new System.Windows.Forms.Button();
			this.uploadCacel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.editFTPconnection = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// listFTPconnetions
			// 
			this.listFTPconnetions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listFTPconnetions.Location = new System.Drawing.Point(16, 38);
			this.listFTPconnetions.Name = "listFTPconnetions";
			this.listFTPconnetions.Size = new System.Drawing.Size(200, 106);
			this.listFTPconnetions.TabIndex = 0;
			this.listFTPconnetions.DoubleClick += new System.EventHandler(this.OnEditFTPconnetion);
			// 
			// buttonAddConnect
			// 
			this.buttonAddConnect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAddConnect.Location = new System.Drawing.Point(232, 38);
			this.buttonAddConnect.Name = "buttonAddConnect";
			this.buttonAddConnect.Size = new System.Drawing.Size(152, 23);
			this.buttonAddConnect.TabIndex = 1;
			this.buttonAddConnect.Text = "Add FTP Connection";
			this.buttonAddConnect.Click += new System.EventHandler(this.OnAddFTPconnection);
			// 
			// buttonRemConnection
			// 
			this.buttonRemConnection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonRemConnection.Location = new System.Drawing.Point(232, 118);
			this.buttonRemConnection.Name = "buttonRemConnection";
			this.buttonRemConnection.Size = new System.Drawing.Size(152, 23);
			this.buttonRemConnection.TabIndex = 3;
			this.buttonRemConnection.Text = "Remove FTP Connection";
			this.buttonRemConnection.Click += new System.EventHandler(this.OnFTPconnectionRemove);
			// 
			// buttonUpload
			// 
			this.buttonUpload.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonUpload.Location = new System.Drawing.Point(48, 168);
			this.buttonUpload.Name = "buttonUpload";
			this.buttonUpload.Size = new System.Drawing.Size(128, 24);
			this.buttonUpload.TabIndex = 4;
			this.buttonUpload.Text = "Upload Sitemap";
			this.buttonUpload.Click += new System.EventHandler(this.OnUpload);
			// 
			// uploadCacel
			// 
			this.uploadCacel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.uploadCacel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.uploadCacel.Location = new System.Drawing.Point(320, 168);
			this.uploadCacel.Name = "uploadCacel";
			this.uploadCacel.Size = new System.Drawing.Size(64, 24);
			this.uploadCacel.TabIndex = 6;
			this.uploadCacel.Text = "Cancel";
			this.uploadCacel.Click += new System.EventHandler(this.OnCancel);
			// 
			// OK
			// 
			this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OK.Location = new System.Drawing.Point(232, 168);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(64, 24);
			this.OK.TabIndex = 5;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OnOK);
			// 
			// editFTPconnection
			// 
			this.editFTPconnection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editFTPconnection.Location = new System.Drawing.Point(232, 78);
			this.editFTPconnection.Name = "editFTPconnection";
			this.editFTPconnection.Size = new System.Drawing.Size(152, 23);
			this.editFTPconnection.TabIndex = 2;
			this.editFTPconnection.Text = "Edit FTP Connection";
			this.editFTPconnection.Click += new System.EventHandler(this.OnEditFTPconnetion);
			// 
			// groupBox1
			// 
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(8, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(384, 138);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Select FTP Connecton";
			// 
			// Upload
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.uploadCacel;
			this.ClientSize = new System.Drawing.Size(400, 208);
			this.Controls.Add(this.editFTPconnection);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.uploadCacel);
			this.Controls.Add(this.buttonUpload);
			this.Controls.Add(this.buttonRemConnection);
			this.Controls.Add(this.buttonAddConnect);
			this.Controls.Add(this.listFTPconnetions);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Upload";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Upload Sitemap";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnAddFTPconnection(object sender, System.EventArgs e)
		{
			AddFTPconnection dlg = new AddFTPconnection();
			dlg.ShowDialog();
			// Only an OK result appends, so a cancelled dialog leaves all five collections
			// unchanged.
			if( dlg.DialogResult == DialogResult.OK )
			{
				name.Add(dlg.textBoxName.Text);
				host.Add(dlg.textBoxHost.Text);
				userName.Add(dlg.textBoxUsername.Text);
				password.Add(dlg.textBoxPassword.Text);
				localPath.Add(dlg.textBoxDir.Text);
				UpdateList();
			}
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			// Loading has to come before UpdateList, because the list is filled only from the
			// collections.
			LoadFTPconnections();
			UpdateList();
		}

		private void OnFTPconnectionRemove(object sender, System.EventArgs e)
		{
			int index = listFTPconnetions.SelectedIndex;
			// SelectedIndex is -1 when nothing is selected, and that case is ignored.
			if( index < 0 )
				return;
			name.RemoveAt(index);
			host.RemoveAt(index);
			userName.RemoveAt(index);
			password.RemoveAt(index);
			localPath.RemoveAt(index);
			UpdateList();
		}

		private void OnEditFTPconnetion(object sender, System.EventArgs e)
		{
			int index = listFTPconnetions.SelectedIndex;
			if( index < 0 )
				return;
			AddFTPconnection ftp = new AddFTPconnection();
			ftp.textBoxName.Text = name[index];
			ftp.textBoxHost.Text = host[index];
			ftp.textBoxUsername.Text = userName[index];
			ftp.textBoxPassword.Text = password[index];
			ftp.textBoxDir.Text = localPath[index];
			ftp.Text = LangDic.GetValue("title_edit_connection");
			ftp.ShowDialog();
			if( ftp.DialogResult == DialogResult.OK )
			{
				name[index] = ftp.textBoxName.Text;
				host[index] = ftp.textBoxHost.Text;
				userName[index] = ftp.textBoxUsername.Text;
				password[index] = ftp.textBoxPassword.Text;
				localPath[index] = ftp.textBoxDir.Text;
				UpdateList();
			}
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			// Saving must come before the clears, since the file is written from these same
			// collections.
			SaveFTPconnections();
			name.Clear();
			host.Clear();
			userName.Clear();
			password.Clear();
			localPath.Clear();
			Close();
		}

		/// <summary>
		/// Changes made since load are dropped, because nothing is written and the collections are
		/// emptied.
		/// </summary>
		private void OnCancel(object sender, System.EventArgs e)
		{
			name.Clear();
			host.Clear();
			userName.Clear();
			password.Clear();
			localPath.Clear();
			Close();
		}

		private void OnUpload(object sender, System.EventArgs e)
		{
			int index = listFTPconnetions.SelectedIndex;
			if( index < 0 )
				return;
			UploadProcess dlg = new UploadProcess( path, fileName, host[index], 
				userName[index], password[index], localPath[index] );
			dlg.ShowDialog();
			// When the user stopped the upload, no result message is shown.
			if( UploadProcess.m_bUserStop == false )
			{
				// Values outside 0 to 3 fall through without any message.
				switch( UploadProcess.m_Result )
				{
					case 0: // ok
						Globals.MsgBoxLangInfo("msg_upload_ok");
						break;
					case 1: // failed
						Globals.MsgBoxLangError("msg_upload_failed");
						break;
					case 2: // directory issue
						Globals.MsgBoxLangError("msg_invalid_dir");
						break;
					case 3: // error
						Globals.MsgBoxLangError("msg_upload_error");
						break;
				}
			}
		}

		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Clearing on every close leaves the shared static collections empty for the next time
			// the form opens.
			name.Clear();
			host.Clear();
			userName.Clear();
			password.Clear();
			localPath.Clear();
		}
	}
}
