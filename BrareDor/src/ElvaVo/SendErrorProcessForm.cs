/*
 * A small dialog reports an exception to a remote endpoint. When it loads, it starts a background
 * thread that sends one HTTP POST carrying the version, app ID, registration key and exception
 * text. It then closes itself with DialogResult OK if the request and response complete, or Cancel
 * if any step throws. Until that happens, OnClosing refuses every close. The thread reaches the
 * form through the static sThis, which the constructor sets.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;


namespace BrareDor
{
	/// <summary>
	/// Summary description for SendErrorProcessForm.
	/// </summary>
	public partial class SendErrorProcessForm : System.Windows.Forms.Form
	{
		protected Exception exception;
		protected bool bCanClose;
		/// <summary>
		/// Static and overwritten by each constructor, so SendErrorStatic always works on the most
		/// recently created instance.
		/// </summary>
		protected static SendErrorProcessForm sThis;
		protected String strAppID;
		protected String strRegKey;

	private System.Windows.Forms.Label labelOutput;
	private System.Windows.Forms.PictureBox pictureBoxDinamic;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		public SendErrorProcessForm( Exception e, String appID, String regKey )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			exception = e;
			strAppID = appID; 
			strRegKey = regKey; 

			// Starts false so OnClosing cancels every close request until SendError has finished,
			// whether it succeeded or failed.
			bCanClose = false;
			sThis = this;
		}

		public void LanguageChanged()
		{
			Text = BELVOVEX.NET.LangDic.GetText("title_send_error");
			labelOutput.Text = BELVOVEX.NET.LangDic.GetText("label_send_in_process");
		}

		public void SendError()
		{
			HttpWebRequest postRequest; 
		
			postRequest = WebRequest.Create("http://www.vendor-site.example/error/") as HttpWebRequest; 
			try
			{
			postRequest.UserAgent = "SMWP";
			postRequest.Method = "POST"; 
			// Timeout is in milliseconds, so the request waits at most 20 seconds.
			postRequest.Timeout = 20000; 
			postRequest.KeepAlive = true; 
			postRequest.ProtocolVersion = HttpVersion.Version10;
		
			// The fields are joined as name=value pairs separated by '&', and the exception text
			// is appended last as the error field.
			String postString = String.Format("ver={0}&appid={1}&regkey={2}", Globals.Version, strAppID, strRegKey); 
			postString += "&error="+exception.ToString();

			byte [] postData = new UTF8Encoding().GetBytes(postString); 
			postRequest.ContentType = "application/x-www-form-urlencoded"; 
			postRequest.ContentLength = postData.Length; 
		
			Stream requestStream = postRequest.GetRequestStream(); 
			requestStream.Write(postData, 0, postData.Length); 
			requestStream.Close(); 
		
			WebResponse response = postRequest.GetResponse(); 
			Stream httpResponseStream = response.GetResponseStream(); 
			StreamReader responseReader = new StreamReader(httpResponseStream); 
		
			char []b = new char[512];
			b.Initialize();
			// Reads at most 511 characters in one call, and index is the count actually read,
			// which sets the length of response_str.
			int index = responseReader.Read(b,0,511);
			String response_str = new String(b,0,index);

			responseReader.Close(); 
			httpResponseStream.Close(); 
			response.Close();
				
				// This must be set before DialogResult, because assigning DialogResult on a modal
				// form starts closing, and OnClosing would cancel it while bCanClose is false.
				bCanClose = true;
				DialogResult = DialogResult.OK;
			}
			catch(Exception)
			{
				bCanClose = true;
				DialogResult = DialogResult.Cancel;
			}
			
			Close();
		}

		public static void SendErrorStatic()
		{
			sThis.SendError();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SendErrorProcessForm));
			this.labelOutput = new System.Windows.Forms.Label();
			this.pictureBoxDinamic = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// labelOutput
			// 
			this.labelOutput.Location = new System.Drawing.Point(40, 24);
			this.labelOutput.Name = "labelOutput";
			this.labelOutput.Size = new System.Drawing.Size(256, 48);
			this.labelOutput.TabIndex = 16;
			this.labelOutput.Text = "Sending error...";
			// 
			// pictureBoxDinamic
			// 
			this.pictureBoxDinamic.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDinamic.Image")));
			this.pictureBoxDinamic.Location = new System.Drawing.Point(8, 16);
			this.pictureBoxDinamic.Name = "pictureBoxDinamic";
			this.pictureBoxDinamic.Size = new System.Drawing.Size(24, 24);
			this.pictureBoxDinamic.TabIndex = 15;
			this.pictureBoxDinamic.TabStop = false;
			// 
			// SendErrorProcessForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(320, 96);
			this.ControlBox = false;
			this.Controls.Add(this.labelOutput);
			this.Controls.Add(this.pictureBoxDinamic);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SendErrorProcessForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Sending error";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnLoad(object sender, System.EventArgs e)
		{
			// The send runs off the UI thread and enters through the static SendErrorStatic, which
			// relies on sThis already being set by the constructor.
			new System.Threading.Thread(new System.Threading.ThreadStart(SendErrorStatic)).Start();
		}

		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if( bCanClose == false )
			{
				e.Cancel = true;
			}
		}
	}
}
