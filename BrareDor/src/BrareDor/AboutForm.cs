/*
 * Shows the About dialog with the version, this machine's ID, the registration key (or a
 * not-registered text), and links to the home page, developer page, support mail and distributor.
 * The constructor builds the controls, applies the language, then sizes the form by whether a
 * distributor image exists in Globals. OnLoadForm fills the ID and key from Protection. Link
 * clicks go through Globals.GoToPage or DoShellCommand, which report a failure to start instead of
 * throwing.
 */
namespace BrareDor
{
using System;
using System.Windows.Forms;

public partial class AboutForm : Form
{
    private ES.Controls.FadeButton buttonClose;
    private PictureBox pictureBoxDistrib;
    private PictureBox pictureBoxEmergensy;
    private LinkLabel linkLabel1;
    private LinkLabel linkLabel2;
    private LinkLabel linkLabel3;
    private Label labelCopyrightLogo;
    private Label labelAboutSupportMail;
    private Label labelAboutDevHomePage;
    private Label labelAboutHomePage;
    private Label labelDistributor;
    private Label labelRegisterKey;
    private Label labelAboutRegistrationKey;
    private Label labelIDKey;
    private Label labelAboutProgId;
    private Label labelAboutVersion;

    private System.ComponentModel.Container components;

    public AboutForm()
    {
        try
        {
            this.InitializeComponent();
            BELVOVEX.NET.LangDic.ApplyLanguage(this, null);
            this.labelAboutVersion.Text = "Ver. " + Globals.Version;
            if (Globals.DistribImage == null)
            {
                this.labelDistributor.Visible = false;
                this.pictureBoxDistrib.Visible = false;
                this.ClientSize = new System.Drawing.Size(368, 363);
            }
            else
            {
                this.pictureBoxDistrib.Image = Globals.DistribImage;
                this.labelDistributor.Visible = true;
                this.pictureBoxDistrib.Visible = true;
                // Centers the auto-sized image horizontally; with width 368 and a 175-wide image,
                // x = 184 - 87 = 97.
                int num = (this.ClientSize.Width / 2) - (this.pictureBoxDistrib.ClientSize.Width / 2);
                System.Drawing.Point p = new System.Drawing.Point(num, 213);
                this.pictureBoxDistrib.Location = p;
                // Height grows by label plus image plus 15 pixels of gap; for 23 + 37 + 15 that is
                // 75, giving a client height of 438.
                int num2 = this.labelDistributor.ClientSize.Height + this.pictureBoxDistrib.ClientSize.Height + 15;
                this.ClientSize = new System.Drawing.Size(368, num2 + 363);
            }
        }
        catch
        {
            // Releases the partly built form before the exception reaches the caller.
            base.Dispose(true);
            throw;
        }
    }

    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing)
            {
                this.DisposeComponents();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    private void DisposeComponents()
    {
        if (this.components != null)
        {
            this.components.Dispose();
        }
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
        this.buttonClose = new ES.Controls.FadeButton();
        this.labelCopyrightLogo = new System.Windows.Forms.Label();
        this.pictureBoxEmergensy = new System.Windows.Forms.PictureBox();
        this.labelAboutSupportMail = new System.Windows.Forms.Label();
        this.linkLabel1 = new System.Windows.Forms.LinkLabel();
        this.labelAboutDevHomePage = new System.Windows.Forms.Label();
        this.linkLabel2 = new System.Windows.Forms.LinkLabel();
        this.labelAboutHomePage = new System.Windows.Forms.Label();
        this.linkLabel3 = new System.Windows.Forms.LinkLabel();
        this.pictureBoxDistrib = new System.Windows.Forms.PictureBox();
        this.labelDistributor = new System.Windows.Forms.Label();
        this.labelRegisterKey = new System.Windows.Forms.Label();
        this.labelAboutRegistrationKey = new System.Windows.Forms.Label();
        this.labelIDKey = new System.Windows.Forms.Label();
        this.labelAboutProgId = new System.Windows.Forms.Label();
        this.labelAboutVersion = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)this.pictureBoxEmergensy).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.pictureBoxDistrib).BeginInit();
        this.SuspendLayout();

        // buttonClose
        this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.buttonClose.BackColor = System.Drawing.Color.Transparent;
        this.buttonClose.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
        this.buttonClose.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
        this.buttonClose.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
        this.buttonClose.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
        this.buttonClose.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
        this.buttonClose.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
        this.buttonClose.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
        this.buttonClose.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
        this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonClose.FadingSpeed = 15;
        this.buttonClose.FlatAppearance.BorderSize = 0;
        this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonClose.GroupPosition = ES.Controls.FadeButton.GroupPos.Stand_Alone;
        this.buttonClose.IsPressed = false;
        this.buttonClose.KeepPress = false;
        this.buttonClose.Location = new System.Drawing.Point(147, 400);
        this.buttonClose.Name = "buttonClose";
        this.buttonClose.Radius = 6;
        this.buttonClose.ShowBase = ES.Controls.FadeButton.EShowBase.BaseStrokeOnly;
        this.buttonClose.Size = new System.Drawing.Size(75, 23);
        this.buttonClose.TabIndex = 0;
        this.buttonClose.Text = "Close";
        this.buttonClose.UseVisualStyleBackColor = true;

        // labelCopyrightLogo
        this.labelCopyrightLogo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.labelCopyrightLogo.Location = new System.Drawing.Point(12, 374);
        this.labelCopyrightLogo.Name = "labelCopyrightLogo";
        this.labelCopyrightLogo.Size = new System.Drawing.Size(344, 23);
        this.labelCopyrightLogo.TabIndex = 1;
        this.labelCopyrightLogo.Text = "© 2010 Sample Vendor.  All rights reserved.";
        this.labelCopyrightLogo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        // pictureBoxEmergensy
        this.pictureBoxEmergensy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.pictureBoxEmergensy.BackColor = System.Drawing.Color.Transparent;
        this.pictureBoxEmergensy.Image = (System.Drawing.Image)componentResourceManager.GetObject("pictureBoxEmergensy.Image");
        this.pictureBoxEmergensy.Location = new System.Drawing.Point(97, 334);
        this.pictureBoxEmergensy.Name = "pictureBoxEmergensy";
        this.pictureBoxEmergensy.Size = new System.Drawing.Size(175, 37);
        this.pictureBoxEmergensy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBoxEmergensy.TabIndex = 11;
        this.pictureBoxEmergensy.TabStop = false;

        // labelAboutSupportMail
        this.labelAboutSupportMail.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.labelAboutSupportMail.Location = new System.Drawing.Point(23, 308);
        this.labelAboutSupportMail.Name = "labelAboutSupportMail";
        this.labelAboutSupportMail.Size = new System.Drawing.Size(173, 23);
        this.labelAboutSupportMail.TabIndex = 12;
        this.labelAboutSupportMail.Text = "Support email:";
        this.labelAboutSupportMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // linkLabel1
        this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.linkLabel1.Location = new System.Drawing.Point(198, 308);
        this.linkLabel1.Name = "linkLabel1";
        this.linkLabel1.Size = new System.Drawing.Size(169, 23);
        this.linkLabel1.TabIndex = 13;
        this.linkLabel1.TabStop = true;
        this.linkLabel1.Text = "support@vendor.example";
        this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.linkLabel1.Click += new System.EventHandler(OnClickSupportEmail);

        // labelAboutDevHomePage
        this.labelAboutDevHomePage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.labelAboutDevHomePage.Location = new System.Drawing.Point(8, 285);
        this.labelAboutDevHomePage.Name = "labelAboutDevHomePage";
        this.labelAboutDevHomePage.Size = new System.Drawing.Size(188, 23);
        this.labelAboutDevHomePage.TabIndex = 12;
        this.labelAboutDevHomePage.Text = "Домашняя страница разработчика:";
        this.labelAboutDevHomePage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // linkLabel2
        this.linkLabel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.linkLabel2.Location = new System.Drawing.Point(198, 285);
        this.linkLabel2.Name = "linkLabel2";
        this.linkLabel2.Size = new System.Drawing.Size(164, 23);
        this.linkLabel2.TabIndex = 13;
        this.linkLabel2.TabStop = true;
        this.linkLabel2.Text = "http://www.vendor.example";
        this.linkLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.linkLabel2.Click += new System.EventHandler(OnClickGoToDeveloperPage);

        // labelAboutHomePage
        this.labelAboutHomePage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.labelAboutHomePage.Location = new System.Drawing.Point(23, 262);
        this.labelAboutHomePage.Name = "labelAboutHomePage";
        this.labelAboutHomePage.Size = new System.Drawing.Size(173, 23);
        this.labelAboutHomePage.TabIndex = 12;
        this.labelAboutHomePage.Text = "Home Page:";
        this.labelAboutHomePage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // linkLabel3
        this.linkLabel3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.linkLabel3.Location = new System.Drawing.Point(198, 262);
        this.linkLabel3.Name = "linkLabel3";
        this.linkLabel3.Size = new System.Drawing.Size(169, 23);
        this.linkLabel3.TabIndex = 13;
        this.linkLabel3.TabStop = true;
        this.linkLabel3.Text = "http://www.product-home.example";
        this.linkLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.linkLabel3.Click += new System.EventHandler(OnClickGoToHomePage);

        // pictureBoxDistrib
        this.pictureBoxDistrib.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.pictureBoxDistrib.BackColor = System.Drawing.Color.Transparent;
        this.pictureBoxDistrib.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBoxDistrib.Location = new System.Drawing.Point(97, 218);
        this.pictureBoxDistrib.Name = "pictureBoxDistrib";
        this.pictureBoxDistrib.Size = new System.Drawing.Size(175, 37);
        this.pictureBoxDistrib.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBoxDistrib.TabIndex = 14;
        this.pictureBoxDistrib.TabStop = false;
        this.pictureBoxDistrib.Click += new System.EventHandler(OnClickDistributor);

        // labelDistributor
        this.labelDistributor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.labelDistributor.Location = new System.Drawing.Point(12, 192);
        this.labelDistributor.Name = "labelDistributor";
        this.labelDistributor.Size = new System.Drawing.Size(344, 23);
        this.labelDistributor.TabIndex = 15;
        this.labelDistributor.Text = "Distributor";
        this.labelDistributor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        // labelRegisterKey
        this.labelRegisterKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.labelRegisterKey.Location = new System.Drawing.Point(12, 154);
        this.labelRegisterKey.Name = "labelRegisterKey";
        this.labelRegisterKey.Size = new System.Drawing.Size(344, 23);
        this.labelRegisterKey.TabIndex = 16;
        this.labelRegisterKey.Text = "Unregistred";
        this.labelRegisterKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        // labelAboutRegistrationKey
        this.labelAboutRegistrationKey.Location = new System.Drawing.Point(12, 131);
        this.labelAboutRegistrationKey.Name = "labelAboutRegistrationKey";
        this.labelAboutRegistrationKey.Size = new System.Drawing.Size(344, 23);
        this.labelAboutRegistrationKey.TabIndex = 17;
        this.labelAboutRegistrationKey.Text = "Registration Key:";
        this.labelAboutRegistrationKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        // labelIDKey
        this.labelIDKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.labelIDKey.Location = new System.Drawing.Point(12, 108);
        this.labelIDKey.Name = "labelIDKey";
        this.labelIDKey.Size = new System.Drawing.Size(344, 23);
        this.labelIDKey.TabIndex = 16;
        this.labelIDKey.Text = "YUT67JK98HG65";
        this.labelIDKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        // labelAboutProgId
        this.labelAboutProgId.Location = new System.Drawing.Point(12, 85);
        this.labelAboutProgId.Name = "labelAboutProgId";
        this.labelAboutProgId.Size = new System.Drawing.Size(344, 23);
        this.labelAboutProgId.TabIndex = 17;
        this.labelAboutProgId.Text = "Application ID:";
        this.labelAboutProgId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        // labelAboutVersion
        this.labelAboutVersion.AutoSize = true;
        this.labelAboutVersion.BackColor = System.Drawing.Color.Transparent;
        this.labelAboutVersion.Location = new System.Drawing.Point(308, 80);
        this.labelAboutVersion.Name = "labelAboutVersion";
        this.labelAboutVersion.Size = new System.Drawing.Size(53, 13);
        this.labelAboutVersion.TabIndex = 18;
        this.labelAboutVersion.Text = "Ver. 5.0.0";

        // AboutForm
        this.AcceptButton = this.buttonClose;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("$this.BackgroundImage");
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.CancelButton = this.buttonClose;
        this.ClientSize = new System.Drawing.Size(368, 435);
        this.Controls.Add(this.labelAboutVersion);
        this.Controls.Add(this.labelAboutProgId);
        this.Controls.Add(this.labelAboutRegistrationKey);
        this.Controls.Add(this.labelIDKey);
        this.Controls.Add(this.labelRegisterKey);
        this.Controls.Add(this.labelDistributor);
        this.Controls.Add(this.pictureBoxDistrib);
        this.Controls.Add(this.linkLabel3);
        this.Controls.Add(this.linkLabel2);
        this.Controls.Add(this.linkLabel1);
        this.Controls.Add(this.labelAboutHomePage);
        this.Controls.Add(this.labelAboutDevHomePage);
        this.Controls.Add(this.labelAboutSupportMail);
        this.Controls.Add(this.pictureBoxEmergensy);
        this.Controls.Add(this.labelCopyrightLogo);
        this.Controls.Add(this.buttonClose);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Load += new System.EventHandler(this.OnLoadForm);
        ((System.ComponentModel.ISupportInitialize)this.pictureBoxEmergensy).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.pictureBoxDistrib).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void OnLoadForm(object sender, EventArgs e)
    {
        this.labelIDKey.Text = Protection.SystemID;
        // RegKey is "" whenever Protection does not consider the program registered.
        if (!string.IsNullOrEmpty(Protection.RegKey))
        {
            this.labelRegisterKey.Text = Protection.RegKey;
        }
        else
        {
            this.labelRegisterKey.Text = BELVOVEX.NET.LangDic.GetText("notRegistredProd");
        }
        // Resets the link texts so they match the addresses the click handlers open.
        this.linkLabel3.Text = "http://www.product-home.example";
        this.linkLabel2.Text = "http://www.vendor.example";
        this.linkLabel1.Text = "support@vendor.example";
    }

    private void OnClickGoToHomePage(object sender, EventArgs e)
    {
        Globals.GoToPage("http://www.product-home.example");
    }

    private void OnClickGoToDeveloperPage(object sender, EventArgs e)
    {
        Globals.GoToPage("http://www.vendor.example");
    }

    private void OnClickSupportEmail(object sender, EventArgs e)
    {
        Globals.DoShellCommand("mailto:support@vendor.example");
    }

    private void OnClickDistributor(object sender, EventArgs e)
    {
        Globals.DoShellCommand(Globals.DistribURL);
    }
}
}
