namespace BrareDor
{
using System;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Shows an unhandled exception of the UI thread (MainForm hooks OnThreadException to
/// Application.ThreadException first thing) and offers to send it through SendErrorProcessForm.
/// </summary>
public partial class BugReportForm : Form
{
    private Label labelBugReport;
    private TextBox textBoxBugReport;
    private Button buttonSendReport;
    private Button buttonBugClose;
    private Exception m_Exception;

    /// <summary>
    /// Built before the language file is read, so the captions are set when a report is shown.
    /// </summary>
    public BugReportForm()
    {
        this.InitializeComponent();
    }

    public void OnThreadException(object sender, ThreadExceptionEventArgs e)
    {
        m_Exception = e.Exception;
        // Only with a non-negative LanguageIndex are the captions replaced; otherwise the English
        // texts set in InitializeComponent stay.
        if (BELVOVEX.NET.LangDic.LanguageIndex >= 0)
        {
            BELVOVEX.NET.LangDic.ApplyLanguageForm(this, null);
        }
        this.textBoxBugReport.Text = e.Exception.ToString();
        this.ShowDialog();
    }

    private void InitializeComponent()
    {
        this.labelBugReport = new Label();
        this.textBoxBugReport = new TextBox();
        this.buttonSendReport = new Button();
        this.buttonBugClose = new Button();
        this.SuspendLayout();

        this.labelBugReport.Location = new System.Drawing.Point(12, 12);
        this.labelBugReport.Name = "labelBugReport";
        this.labelBugReport.Size = new System.Drawing.Size(456, 36);
        this.labelBugReport.Text = "An unexpected error occurred. You can send this report to the developers.";

        this.textBoxBugReport.Location = new System.Drawing.Point(12, 52);
        this.textBoxBugReport.Multiline = true;
        this.textBoxBugReport.Name = "textBoxBugReport";
        this.textBoxBugReport.ReadOnly = true;
        this.textBoxBugReport.ScrollBars = ScrollBars.Both;
        this.textBoxBugReport.Size = new System.Drawing.Size(456, 200);
        this.textBoxBugReport.WordWrap = false;

        this.buttonSendReport.Location = new System.Drawing.Point(312, 264);
        this.buttonSendReport.Name = "buttonSendReport";
        this.buttonSendReport.Size = new System.Drawing.Size(75, 23);
        this.buttonSendReport.TabIndex = 0;
        this.buttonSendReport.Text = "Send";
        this.buttonSendReport.Click += new EventHandler(this.OnClickSend);

        this.buttonBugClose.DialogResult = DialogResult.Cancel;
        this.buttonBugClose.Location = new System.Drawing.Point(393, 264);
        this.buttonBugClose.Name = "buttonBugClose";
        this.buttonBugClose.Size = new System.Drawing.Size(75, 23);
        this.buttonBugClose.TabIndex = 1;
        this.buttonBugClose.Text = "Close";

        this.AcceptButton = this.buttonSendReport;
        this.CancelButton = this.buttonBugClose;
        this.ClientSize = new System.Drawing.Size(480, 299);
        this.Controls.Add(this.labelBugReport);
        this.Controls.Add(this.textBoxBugReport);
        this.Controls.Add(this.buttonSendReport);
        this.Controls.Add(this.buttonBugClose);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "BugReportForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "BrareDor";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void OnClickSend(object sender, EventArgs e)
    {
        // The using block disposes the modal form, because closing a form shown with ShowDialog
        // does not dispose it.
        using (SendErrorProcessForm sendForm = new SendErrorProcessForm(m_Exception, Protection.SystemID, Protection.RegKey))
        {
            sendForm.LanguageChanged();
            if (sendForm.ShowDialog(this) != DialogResult.OK)
            {
                MsgBox.Show(BELVOVEX.NET.LangDic.GetText("str_SendErrorFailed"), Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
            }
        }
        // Closes this dialog whether or not sending succeeded; a failure has already been shown in
        // the message box above.
        this.DialogResult = DialogResult.OK;
    }
}
}
