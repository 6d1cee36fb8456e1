/*
 * A modal progress dialog covers one upload. Its constructor copies the arguments into static
 * fields and resets the static thread, parent, user-stop flag and result. Because of this, only
 * one upload's state exists at a time, and m_Result read after ShowDialog belongs to the latest
 * run. Load and Closing are wired to OnLoad and OnClosing. The Cancel button carries
 * DialogResult.Cancel and is also the form's CancelButton.
 */
using System;
using System.Net.Sockets;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;

namespace ElvaVo
{
	/// <summary>
	/// Summary description for UploadProcess.
	/// </summary>
	public partial class UploadProcess : System.Windows.Forms.Form
	{
		protected static Thread m_Thread = null;
		protected static System.Windows.Forms.Form m_Parent = null;
		protected static UploadProcess m_UploadProcessForm = null;
		protected static bool m_bCanClose = false;
		protected static string m_FileDir;
		protected static string m_FileName;
		protected static string m_Host;
		protected static string m_UserName;
		protected static string m_Password;
		protected static string m_LocalDir;
		/// <summary>
		/// The constructor resets this to 0, so a run that never assigns it reads as success.
		/// </summary>
		public static int m_Result; // 0 - ok, 1 - failed, 2 - directory issue, 3 - general error
		/// <summary>
		/// Reset to false on each construction, and Upload skips all result messages when it is
		/// true.
		/// </summary>
		public static bool m_bUserStop = false;

		private System.Windows.Forms.Label labelOutput;
		private System.Windows.Forms.PictureBox pictureBoxDinamic;
		public System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		public UploadProcess( string fileDir, string fileName, string host, string userName, 
			string password, string localDir )
		{
			m_FileDir = fileDir;
			m_FileName = fileName;
			m_Host = host;
			m_UserName = userName;
			m_Password = password;
			m_LocalDir = localDir;
			
			m_Thread = null;

			m_Parent = null;

			// Static, so it always refers to the newest instance.
			m_UploadProcessForm = this;

			m_bUserStop = false;

			m_Result = 0;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// This must follow InitializeComponent, because it writes to controls that are created
			// there.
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

		// Sets text to all selected controls
		protected void LanguageChanged()
		{
			Text = LangDic.GetValue("title_uploading");
			labelOutput.Text = LangDic.GetValue("label_uploading");
			buttonCancel.Text = LangDic.GetValue("button_cancel");
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UploadProcess));
			this.labelOutput = new System.Windows.Forms.Label();
			this.pictureBoxDinamic = new System.Windows.Forms.PictureBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelOutput
			// 
			this.labelOutput.Location = new System.Drawing.Point(48, 24);
			this.labelOutput.Name = "labelOutput";
			this.labelOutput.Size = new System.Drawing.Size(288, 48);
			this.labelOutput.TabIndex = 16;
			this.labelOutput.Text = "Uploading...";
			// 
			// pictureBoxDinamic
			// 
			this.pictureBoxDinamic.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDinamic.Image")));
			this.pictureBoxDinamic.Location = new System.Drawing.Point(16, 16);
			this.pictureBoxDinamic.Name = "pictureBoxDinamic";
			this.pictureBoxDinamic.Size = new System.Drawing.Size(24, 24);
			this.pictureBoxDinamic.TabIndex = 15;
			this.pictureBoxDinamic.TabStop = false;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(132, 88);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 17;
			this.buttonCancel.Text = "Cancel";
			// 
			// UploadProcess
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(352, 128);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelOutput);
			this.Controls.Add(this.pictureBoxDinamic);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UploadProcess";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "UploadProcess";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
