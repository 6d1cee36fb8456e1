/*
 * A topmost splash form that shows the program version and an optional distributor logo and link.
 * It refuses every close request until its 4-second timer fires, then closes itself. Clicking
 * either logo opens a link through Globals.DoShellCommand.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using BELVOVEX.NET;

#endregion

namespace BrareDor {
  public class BunnerForm : Form {
    private Timer timer;
    private Label labelVersionLabel;
    protected bool m_CanClose;
    private Label labelCopyrightLogo;
    private PictureBox pictureBoxEmergensy;
    private PictureBox pictureBoxDistrib;
    private Label labelDistributor;
    private IContainer components;

    public BunnerForm() {
      bool init_success = false;

      try {
        InitializeComponent();
        LangDic.ApplyLanguageForm(this, null);
        labelVersionLabel.Text = "Ver. " + Globals.Version;
        int y, x;
        // With no distributor image, the main logo is centred: (480 - 175) / 2 ≈ 153.
        if (Globals.DistribImage == null) {
          pictureBoxDistrib.Visible = false;
          labelDistributor.Visible = false;
          pictureBoxEmergensy.Location = new Point(153, 180);
        } else {
          pictureBoxDistrib.Visible = true;
          labelDistributor.Visible = true;
          pictureBoxEmergensy.Location = new Point(30, 180);
          pictureBoxDistrib.Image = Globals.DistribImage;
          // Centres the distributor logo on the three-quarter point of the width. For a 175-pixel
          // image this gives x = 480 - 120 - 87 = 273. The y value aligns its bottom edge with the
          // main logo's, and the caption sits 18 pixels above.
          x = ClientSize.Width - ClientSize.Width / 4 - pictureBoxDistrib.Size.Width / 2;
          y = pictureBoxEmergensy.Location.Y + pictureBoxEmergensy.ClientSize.Height - pictureBoxDistrib.Size.Height;
          labelDistributor.Location = new Point(x, y - 18);
          pictureBoxDistrib.Location = new Point(x, y);
        }
        m_CanClose = false;
        timer.Start();
        init_success = true;
      } finally {
        // Disposes the form if any setup step threw.
        if (!init_success) base.Dispose(true);
      }
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BunnerForm));
      this.labelCopyrightLogo = new System.Windows.Forms.Label();
      this.pictureBoxEmergensy = new System.Windows.Forms.PictureBox();
      this.pictureBoxDistrib = new System.Windows.Forms.PictureBox();
      this.labelDistributor = new System.Windows.Forms.Label();
      this.timer = new System.Windows.Forms.Timer(this.components);
      this.labelVersionLabel = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEmergensy)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDistrib)).BeginInit();
      this.SuspendLayout();
      //
      // labelCopyrightLogo
      //
      this.labelCopyrightLogo.BackColor = System.Drawing.Color.Transparent;
      this.labelCopyrightLogo.Location = new System.Drawing.Point(12, 224);
      this.labelCopyrightLogo.Name = "labelCopyrightLogo";
      this.labelCopyrightLogo.Size = new System.Drawing.Size(456, 23);
      this.labelCopyrightLogo.TabIndex = 1;
      this.labelCopyrightLogo.Text = "© 2009 Northwind Labs.  All rights reserved.";
      this.labelCopyrightLogo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // pictureBoxEmergensy
      //
      this.pictureBoxEmergensy.BackColor = System.Drawing.Color.Transparent;
      this.pictureBoxEmergensy.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEmergensy.Image")));
      this.pictureBoxEmergensy.Location = new System.Drawing.Point(30, 180);
      this.pictureBoxEmergensy.Name = "pictureBoxEmergensy";
      this.pictureBoxEmergensy.Size = new System.Drawing.Size(175, 37);
      this.pictureBoxEmergensy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBoxEmergensy.TabIndex = 3;
      this.pictureBoxEmergensy.TabStop = false;
      this.pictureBoxEmergensy.Click += new System.EventHandler(this.OnClickEmergencyLogo);
      //
      // pictureBoxDistrib
      //
      this.pictureBoxDistrib.BackColor = System.Drawing.Color.Transparent;
      this.pictureBoxDistrib.Location = new System.Drawing.Point(274, 180);
      this.pictureBoxDistrib.Name = "pictureBoxDistrib";
      this.pictureBoxDistrib.Size = new System.Drawing.Size(175, 37);
      this.pictureBoxDistrib.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBoxDistrib.TabIndex = 4;
      this.pictureBoxDistrib.TabStop = false;
      this.pictureBoxDistrib.Click += new System.EventHandler(this.OnClickDistribLogo);
      //
      // labelDistributor
      //
      this.labelDistributor.AutoSize = true;
      this.labelDistributor.BackColor = System.Drawing.Color.Transparent;
      this.labelDistributor.Location = new System.Drawing.Point(271, 164);
      this.labelDistributor.Name = "labelDistributor";
      this.labelDistributor.Size = new System.Drawing.Size(54, 13);
      this.labelDistributor.TabIndex = 5;
      this.labelDistributor.Text = "Distributor";
      //
      // timer
      //
      this.timer.Enabled = true;
      this.timer.Interval = 4000;
      this.timer.Tick += new System.EventHandler(this.OnTimerTick);
      //
      // labelVersionLabel
      //
      this.labelVersionLabel.AutoSize = true;
      this.labelVersionLabel.Location = new System.Drawing.Point(419, 103);
      this.labelVersionLabel.Name = "labelVersionLabel";
      this.labelVersionLabel.Size = new System.Drawing.Size(53, 13);
      this.labelVersionLabel.TabIndex = 6;
      this.labelVersionLabel.Text = "Ver. 5.0.0";
      //
      // BunnerForm
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.ClientSize = new System.Drawing.Size(480, 256);
      this.Controls.Add(this.labelVersionLabel);
      this.Controls.Add(this.labelDistributor);
      this.Controls.Add(this.pictureBoxDistrib);
      this.Controls.Add(this.pictureBoxEmergensy);
      this.Controls.Add(this.labelCopyrightLogo);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "BunnerForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "BunnerForm";
      this.TopMost = true;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEmergensy)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDistrib)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Blocks every close, including the user's, until the timer has set m_CanClose.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e) {
      if (!m_CanClose)
        e.Cancel = true;
    }

    private void OnTimerTick(object sender, EventArgs e) {
      // Stopping first keeps the tick from firing again. The flag must be set before Close, or
      // OnFormClosing cancels it.
      timer.Stop();
      m_CanClose = true;
      this.Close();
    }

    private void OnClickEmergencyLogo(object sender, EventArgs e) {
      Globals.DoShellCommand("http://www.northwindlabs.example");
    }

    private void OnClickDistribLogo(object sender, EventArgs e) {
      Globals.DoShellCommand(Globals.DistribURL);
    }

    protected override void Dispose(bool disposing) {
      if (disposing) {
        try {
          if (components != null) components.Dispose();
        } finally {
          base.Dispose(disposing);
        }
      } else
        base.Dispose(disposing);
    }

    #endregion
  }
}
