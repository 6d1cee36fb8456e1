namespace BrareDor
{
using System;
using System.Windows.Forms;
using Microsoft.Win32;

/// <summary>
/// Help ▸ Registration and FtpForm's licence prompt: the user enters a key, RegProcessForm sends it
/// with this machine's ID to the licence server, and Protection decides whether what was stored counts.
/// </summary>
public partial class RegisterForm : Form
{
    private Label labelRegEnterKey;
    private TextBox textBoxRegKey;
    private Button buttonRegister;
    private Button buttonRegCancel;

    public RegisterForm()
    {
        this.InitializeComponent();
        BELVOVEX.NET.LangDic.ApplyLanguageForm(this, null);
    }

    public static void ShowForm(IWin32Window owner)
    {
        using (RegisterForm form = new RegisterForm())
        {
            form.ShowDialog(owner);
        }
    }

    private void InitializeComponent()
    {
        this.labelRegEnterKey = new Label();
        this.textBoxRegKey = new TextBox();
        this.buttonRegister = new Button();
        this.buttonRegCancel = new Button();
        this.SuspendLayout();

        this.labelRegEnterKey.Location = new System.Drawing.Point(12, 12);
        this.labelRegEnterKey.Name = "labelRegEnterKey";
        this.labelRegEnterKey.Size = new System.Drawing.Size(344, 23);
        this.labelRegEnterKey.Text = "Registration key:";

        this.textBoxRegKey.Location = new System.Drawing.Point(12, 38);
        this.textBoxRegKey.Name = "textBoxRegKey";
        this.textBoxRegKey.Size = new System.Drawing.Size(344, 20);
        this.textBoxRegKey.TabIndex = 0;

        this.buttonRegister.Location = new System.Drawing.Point(200, 72);
        this.buttonRegister.Name = "buttonRegister";
        this.buttonRegister.Size = new System.Drawing.Size(75, 23);
        this.buttonRegister.TabIndex = 1;
        this.buttonRegister.Text = "Register";
        this.buttonRegister.Click += new EventHandler(this.OnClickRegister);

        this.buttonRegCancel.DialogResult = DialogResult.Cancel;
        this.buttonRegCancel.Location = new System.Drawing.Point(281, 72);
        this.buttonRegCancel.Name = "buttonRegCancel";
        this.buttonRegCancel.Size = new System.Drawing.Size(75, 23);
        this.buttonRegCancel.TabIndex = 2;
        this.buttonRegCancel.Text = "Cancel";

        this.AcceptButton = this.buttonRegister;
        this.CancelButton = this.buttonRegCancel;
        this.ClientSize = new System.Drawing.Size(368, 107);
        this.Controls.Add(this.labelRegEnterKey);
        this.Controls.Add(this.textBoxRegKey);
        this.Controls.Add(this.buttonRegister);
        this.Controls.Add(this.buttonRegCancel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "RegisterForm";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void OnClickRegister(object sender, EventArgs e)
    {
        string key = this.textBoxRegKey.Text.Trim();
        // An empty or all-space key does nothing, and the dialog stays open.
        if (key.Length == 0)
        {
            return;
        }
        // The key and machine ID reach RegProcessForm through its static fields, and they are
        // filled before the dialog is created.
        RegProcessForm.m_InKey = key;
        RegProcessForm.m_AppID = Protection.SystemID;
        DialogResult result;
        using (RegProcessForm process = new RegProcessForm(this))
        {
            result = process.ShowDialog(this);
        }
        // Only a key the licence server answered is stored (where Protection's ReadRegistration
        // reads it); a refusal or no connection stores nothing.
        if (result == DialogResult.OK)
        {
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(Globals.RootRegKey))
            {
                regKey.SetValue("RegKey", key);
            }
        }
        // The answer is checked by re-reading the registry through Protection, not by trusting the
        // dialog result. A stored key that ValidateRegistration rejects still ends in the failure
        // message.
        if (!Protection.Registered)
        {
            MsgBox.Show(BELVOVEX.NET.LangDic.GetText("str_RegFailed"), Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
            return;
        }
        // Registered: the Registration item and the separator after it leave the Help menu.
        if (Protection.RegMenuParent != null)
        {
            Protection.RegMenuParent.DropDownItems[0].Visible = false;
            Protection.RegMenuParent.DropDownItems[1].Visible = false;
        }
        MsgBox.Show(BELVOVEX.NET.LangDic.GetText("str_RegDone"), Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, this);
        // Setting DialogResult closes the modal dialog. The failure path above returns without it,
        // so the user can try another key.
        this.DialogResult = DialogResult.OK;
    }
}
}
