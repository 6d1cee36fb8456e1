namespace BrareDor
{
	using System;
	using System.IO;
	using System.Net;
	using System.Threading;
	using System.Windows.Forms;
	using BELVOVEX.NET;

	/// <summary>
	/// The import dialogs' download step: shown modally, it downloads DownloadURL (a web address or
	/// a file) and closes itself, with OK and the content in OutputString or OutputStream, or with
	/// Cancel after the error was shown.
	/// </summary>
	public class DownloadProces : System.Windows.Forms.Form
	{
		public enum DownloadTypes { DownloadToString, DownloadToStream }

		private System.Windows.Forms.Label labelURL;
		private string m_DownloadURL;
		private DownloadTypes m_DownloadType;
		private string m_OutputString;
		private Stream m_OutputStream;

		public DownloadProces()
		{
			this.labelURL = new System.Windows.Forms.Label();
			this.labelURL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelURL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(400, 48);
			this.Controls.Add(this.labelURL);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "DownloadProces";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = LangDic.GetText(this.Name);
		}

		public string DownloadURL
		{
			set { m_DownloadURL = value; labelURL.Text = value; }
		}

		public DownloadTypes DownloadType
		{
			set { m_DownloadType = value; }
		}

		public string OutputString
		{
			get { return m_OutputString; }
		}

		public Stream OutputStream
		{
			get { return m_OutputStream; }
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			new Thread(new ThreadStart(Download)) { IsBackground = true }.Start();
		}

		/// <summary>
		/// A web page is read as SiteMap.GetHTML reads it (unzipped, by its charset); a file as UTF-8.
		/// </summary>
		private void Download()
		{
			string message = null;
			try
			{
				using(WebResponse response = WebRequest.Create(m_DownloadURL).GetResponse())
				{
					HttpWebResponse httpResponse = response as HttpWebResponse;
					if(m_DownloadType == DownloadTypes.DownloadToStream)
					{
						m_OutputStream = new MemoryStream();
						response.GetResponseStream().CopyTo(m_OutputStream);
						m_OutputStream.Position = 0;
					}
					else if(httpResponse != null)
						m_OutputString = SiteMap.This.GetHTML(httpResponse);
					else
						m_OutputString = new StreamReader(response.GetResponseStream()).ReadToEnd();
				}
			}
			catch(Exception exc)
			{
				message = LangDic.GetText("str_Error") + " \"" + exc.Message + "\"";
			}
			BeginInvoke(new MethodInvoker(delegate
			{
				if(message != null)
					MsgBox.Show(message, "BrareDor", 0, 0, this);
				DialogResult = message == null ? DialogResult.OK : DialogResult.Cancel;
			}));
		}
	}
}
