/*
 * A form without a control box starts a worker thread when it loads. The thread posts the static
 * m_InKey and m_AppID to a server as form fields and keeps up to 511 characters of the reply in
 * m_OutKey. The form refuses to close until the worker sets m_bCanClose. The worker then sets
 * DialogResult to OK on success, or to Cancel on any exception, in which case m_OutKey is set to
 * "9". All state lives in static fields, so m_InKey and m_AppID must be set before the form loads,
 * and m_OutKey holds the result once the form has closed.
 */
namespace BrareDor
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Threading;
    using System.Net;
	/// <summary>
	/// Summary description for RegProcessForm.
	/// </summary>
	public partial class RegProcessForm : System.Windows.Forms.Form
	{
        private System.Windows.Forms.PictureBox pictureBoxDinamic;
        public System.Windows.Forms.PictureBox pictureBoxStatic;
		private System.ComponentModel.Container components = null;
		public static Thread m_Thread = null;
		public static Form m_Parent = null;
		/// <summary>
		/// The static worker method reaches the form only through this field, so a later
		/// constructor call redirects its result and Close to the newer form.
		/// </summary>
		public static RegProcessForm ms_Form = null;
		public static bool m_bUserStop = false;
		public static bool m_bCanClose = false;
		public static string	m_OutKey = "";
		public static string	m_InKey = "";
		public static string	m_AppID = "";
		private System.Windows.Forms.Label labelOutput;

		public RegProcessForm(Form parent)
		{
			m_OutKey = "";
			m_Parent = parent;
			ms_Form = this;
			m_bUserStop = false;
			m_Thread = null;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			LanguageChanged();
			m_bCanClose = false;
		}
		
		public void LanguageChanged()
		{
			Text = BELVOVEX.NET.LangDic.GetText("title_reg");
			labelOutput.Text = BELVOVEX.NET.LangDic.GetText("label_reg_in_process");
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

		private static void StartRegistration()
		{
            
            // The address and the user agent are kept shifted by EncryptDecryptString and are
            // shifted back here at run time.
            HttpWebRequest  Request = WebRequest.Create(RegProcessForm.EncryptDecryptString("myyu?44xttxqnh3htr4utwh4utwh3umu",false)) as HttpWebRequest;
               
			
			
			try
			{
				Request.UserAgent = EncryptDecryptString("fxv|yg|viy~ntugi}{gsruzw", false);
				Request.Method = "POST";
                // The timeout is 20000 ms, so a request with no response for 20 seconds throws and
                // ends in the catch below.
                Request.Timeout = 20000;
                Request.KeepAlive = true;
                Request.ProtocolVersion = HttpVersion.Version10;

				// The body is two form fields, e.g. m_InKey "ABC" and m_AppID "7" give p=ABC&t=7.
				// ASCII encoding gives one byte per character.
				string strSend = string.Format("p={0}&t={1}",m_InKey,m_AppID);
				System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
				Byte[] data = encoding.GetBytes(strSend);

				Request.ContentType = "application/x-www-form-urlencoded";
				Request.ContentLength = strSend.Length;
				System.IO.Stream streamWrite = Request.GetRequestStream();		    
				streamWrite.Write(data,0,data.Length);
				streamWrite.Close();
				

				System.Net.WebResponse Response = Request.GetResponse();
				System.IO.Stream Stream   = Response.GetResponseStream();

				System.IO.StreamReader StreamReader = new System.IO.StreamReader(Stream);
				char[] buff = new char[512];
				buff.Initialize();

				// A single Read returns at most 511 characters and may return less than the whole
				// reply; m_OutKey holds exactly the characters it read, and an empty string when
				// it read none.
				int par = StreamReader.Read(buff,0,511);
				m_OutKey = new string(buff,0,par);

				StreamReader.Close();
				Stream.Close();
				Response.Close();
				ms_Form.DialogResult = DialogResult.OK;
			}
			catch(Exception )
			{
                // Any failure, such as a timeout, a network error or an error status from
                // GetResponse, leaves this fixed value and a Cancel result.
                m_OutKey = "9";
				ms_Form.DialogResult = DialogResult.Cancel;
			}
			// The flag has to be set before Close; otherwise OnClosing would cancel the close.
			m_bCanClose = true;
			ms_Form.Close();
		}

		/// <summary>
		/// The method adds 5 to each character code when cryptVay is true and subtracts 5 when it
		/// is false, so the two calls undo each other: 'A' (65) becomes 'F' (70) and back.
		/// Subtraction works by adding (char)(-5), which is 65531, and letting the sum wrap modulo
		/// 65536.
		/// </summary>
		public static string EncryptDecryptString(string str, bool cryptVay)
		{
			int crypt = 5;
			if(!cryptVay) crypt = -crypt;
			
			int i;
			char[] charArr = str.ToCharArray();
			string strRet = "";
			for(i=0;i<charArr.Length;++i)
			{
				charArr[i] += (char)crypt;
				strRet += charArr[i].ToString();
			}
			return strRet;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RegProcessForm));
            this.pictureBoxDinamic = new System.Windows.Forms.PictureBox();
            this.pictureBoxStatic = new System.Windows.Forms.PictureBox();
            this.labelOutput = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pictureBoxDinamic
            // 
            this.pictureBoxDinamic.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDinamic.Image")));
            this.pictureBoxDinamic.Location = new System.Drawing.Point(24, 16);
            this.pictureBoxDinamic.Name = "pictureBoxDinamic";
            this.pictureBoxDinamic.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxDinamic.TabIndex = 12;
            this.pictureBoxDinamic.TabStop = false;
            // 
            // pictureBoxStatic
            // 
            this.pictureBoxStatic.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxStatic.Image")));
            this.pictureBoxStatic.Location = new System.Drawing.Point(24, 16);
            this.pictureBoxStatic.Name = "pictureBoxStatic";
            this.pictureBoxStatic.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxStatic.TabIndex = 13;
            this.pictureBoxStatic.TabStop = false;
            // 
            // labelOutput
            // 
            this.labelOutput.Location = new System.Drawing.Point(56, 24);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(232, 48);
            this.labelOutput.TabIndex = 14;
            this.labelOutput.Text = "Registering...";
            // 
            // RegProcessForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 96);
            this.ControlBox = false;
            this.Controls.Add(this.labelOutput);
            this.Controls.Add(this.pictureBoxDinamic);
            this.Controls.Add(this.pictureBoxStatic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegProcessForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RegProcessForm";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);

		}
		#endregion

		private void OnLoad(object sender, System.EventArgs e)
		{
			// The request runs off the UI thread, so the form keeps painting while it waits for
			// the server.
			m_Thread = new Thread(new ThreadStart(StartRegistration));
			m_Thread.Start();
		}

		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Every close, whether from the keyboard or from a caller, is refused until the worker
			// has finished and set the flag.
			if(!m_bCanClose)
			{
				e.Cancel = true;
			}
		}
	}
}
