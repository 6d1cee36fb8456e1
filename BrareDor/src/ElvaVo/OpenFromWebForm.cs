namespace ElvaVo
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Data;
  using System.IO;
  using System.Windows.Forms;
  using System.Collections.Specialized;
  
  public partial class OpenFromWebForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Set only when the download dialog returns OK; otherwise it keeps its previous value.
    /// </summary>
    public string                returnTempPath;
    public  System.Windows.Forms.Label    labelTextMessage;
    private System.Windows.Forms.Button buttonAddsmURL;
    private System.Windows.Forms.Button buttonEditSmURL;
    private System.Windows.Forms.Button buttonRemoveSmURL;
    /// <summary>
    /// Shared by every instance of this form. The load handler fills it and the closing handler
    /// saves it and then empties it, so each opening starts from the saved file. Its order must
    /// match the listbox rows, because edit, remove and open use the listbox index.
    /// </summary>
    public static StringCollection       sitemapUrls = new StringCollection();
    public System.Windows.Forms.ListBox  URLlist;
    private System.Windows.Forms.GroupBox       groupBox1;
    private System.Windows.Forms.Button         Open;
    private System.Windows.Forms.Button         Cancel;


    System.ComponentModel.Container components;

    //*****************************************************************
    //** 
    //** Name: UpdateURLlist
    //** Desc: Adds the sitemaps from the sitemapUrls to the listbox
    //**
    //*****************************************************************
    public void UpdateURLlist( )
    {
       // Delete all the items form the List box 
       URLlist.Items.Clear();

       //Add the items from the sitemapUrls
       for (int i = 0; i < sitemapUrls.Count; i++)
       { URLlist.Items.Add(sitemapUrls[i]);
       }
    }
    /// <summary>
    /// Writes the whole list as an Int32 count followed by each URL as a length-prefixed string.
    /// For two URLs that is the count 2 and then two strings.
    /// </summary>
    public void SaveURLlistSettings ()
    {
      // FileMode.Create replaces any existing file, so the file always holds just the current
      // list.
      FileStream fsOut = new FileStream(Globals.AppPath + "\\surls.dat", FileMode.Create, FileAccess.Write);
		  BinaryWriter writer = new BinaryWriter(fsOut);
      // The count comes first so a reader knows how many strings follow; an empty list writes only
      // a zero.
      writer.Write (sitemapUrls.Count);
      for (int i=0; i < sitemapUrls.Count; i++)
      {
     	  writer.Write(sitemapUrls[i]);
      }
      writer.Close ();
      fsOut.Close ();

    }
	//*****************************************************************
    //**
    //** Name: OpenFromWeb Constructor
    //** Desc: Required for Windows Form Designer support
    //**
    //*****************************************************************
    public OpenFromWebForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Must run after InitializeComponent, because it sets the texts of controls created there
      // and replaces the designer's default texts.
      LanguageChanged ();
    }
	  public void LanguageChanged ()
    {
		  Text = LangDic.GetValue("title_open_from_web");
		  groupBox1.Text = LangDic.GetValue("grp_box_select_sitemap");
		  buttonAddsmURL.Text = LangDic.GetValue("button_add_sitemap_url");                  
		  buttonEditSmURL.Text = LangDic.GetValue("button_edit_sitemap_url");          
		  buttonRemoveSmURL.Text = LangDic.GetValue("button_remove_sitemap_url");    
		  labelTextMessage.Text = LangDic.GetValue("label_downloading_sitemap");      
		  Open.Text = LangDic.GetValue("button_open");
		  Cancel.Text = LangDic.GetValue("button_cancel");
    }
    //*****************************************************************
    //**
    //** Name: Dispose
    //** Desc: Clean up any resources being used.
    //** Parm: disposing, true if disposing
    //**
    //*****************************************************************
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
    private void InitializeComponent() {
    	System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OpenFromWebForm));
    	this.URLlist = new System.Windows.Forms.ListBox();
    	this.buttonAddsmURL = new System.Windows.Forms.Button();
    	this.buttonEditSmURL = new System.Windows.Forms.Button();
    	this.buttonRemoveSmURL = new System.Windows.Forms.Button();
    	this.groupBox1 = new System.Windows.Forms.GroupBox();
    	this.Open = new System.Windows.Forms.Button();
    	this.Cancel = new System.Windows.Forms.Button();
    	this.labelTextMessage = new System.Windows.Forms.Label();
    	this.SuspendLayout();
    	// 
    	// URLlist
    	// 
    	this.URLlist.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    	this.URLlist.Location = new System.Drawing.Point(24, 29);
    	this.URLlist.Name = "URLlist";
    	this.URLlist.Size = new System.Drawing.Size(328, 93);
    	this.URLlist.TabIndex = 0;
    	this.URLlist.SelectedIndexChanged += new System.EventHandler(this.onSelectURLlist);
    	// 
    	// buttonAddsmURL
    	// 
    	this.buttonAddsmURL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    	this.buttonAddsmURL.Location = new System.Drawing.Point(368, 29);
    	this.buttonAddsmURL.Name = "buttonAddsmURL";
    	this.buttonAddsmURL.Size = new System.Drawing.Size(136, 24);
    	this.buttonAddsmURL.TabIndex = 1;
    	this.buttonAddsmURL.Text = "Add Sitemap URL";
    	this.buttonAddsmURL.Click += new System.EventHandler(this.onAddSitemapURL);
    	// 
    	// buttonEditSmURL
    	// 
    	this.buttonEditSmURL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    	this.buttonEditSmURL.Location = new System.Drawing.Point(368, 61);
    	this.buttonEditSmURL.Name = "buttonEditSmURL";
    	this.buttonEditSmURL.Size = new System.Drawing.Size(136, 24);
    	this.buttonEditSmURL.TabIndex = 2;
    	this.buttonEditSmURL.Text = "Edit Sitemap URL";
    	this.buttonEditSmURL.Click += new System.EventHandler(this.onEditSitemapURL);
    	// 
    	// buttonRemoveSmURL
    	// 
    	this.buttonRemoveSmURL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    	this.buttonRemoveSmURL.Location = new System.Drawing.Point(368, 93);
    	this.buttonRemoveSmURL.Name = "buttonRemoveSmURL";
    	this.buttonRemoveSmURL.Size = new System.Drawing.Size(136, 24);
    	this.buttonRemoveSmURL.TabIndex = 3;
    	this.buttonRemoveSmURL.Text = "Remove Sitemap URL";
    	this.buttonRemoveSmURL.Click += new System.EventHandler(this.onRemoveSitemapURL);
    	// 
    	// groupBox1
    	// 
    	this.groupBox1.Location = new System.Drawing.Point(8, 8);
    	this.groupBox1.Name = "groupBox1";
    	this.groupBox1.Size = new System.Drawing.Size(512, 128);
    	this.groupBox1.TabIndex = 4;
    	this.groupBox1.TabStop = false;
    	this.groupBox1.Text = "Select Sitemap URL";
    	// 
    	// Open
    	// 
    	this.Open.Enabled = false;
    	this.Open.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    	this.Open.Location = new System.Drawing.Point(312, 144);
    	this.Open.Name = "Open";
    	this.Open.Size = new System.Drawing.Size(88, 24);
    	this.Open.TabIndex = 5;
    	this.Open.Text = "Open";
    	this.Open.Click += new System.EventHandler(this.onOpenFromWebOK);
    	// 
    	// Cancel
    	// 
    	this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    	this.Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    	this.Cancel.Location = new System.Drawing.Point(416, 144);
    	this.Cancel.Name = "Cancel";
    	this.Cancel.Size = new System.Drawing.Size(88, 24);
    	this.Cancel.TabIndex = 6;
    	this.Cancel.Text = "Cancel";
    	this.Cancel.Click += new System.EventHandler(this.onOpenWebCancel);
    	// 
    	// labelTextMessage
    	// 
    	this.labelTextMessage.Location = new System.Drawing.Point(29, 149);
    	this.labelTextMessage.Name = "labelTextMessage";
    	this.labelTextMessage.Size = new System.Drawing.Size(275, 16);
    	this.labelTextMessage.TabIndex = 7;
    	this.labelTextMessage.Text = "Downloading Sitemap. Please Wait!";
    	this.labelTextMessage.Visible = false;
    	// 
    	// OpenFromWebForm
    	// 
    	this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    	this.BackColor = System.Drawing.Color.White;
    	this.CancelButton = this.Cancel;
    	this.ClientSize = new System.Drawing.Size(530, 176);
    	this.Controls.Add(this.labelTextMessage);
    	this.Controls.Add(this.Cancel);
    	this.Controls.Add(this.Open);
    	this.Controls.Add(this.buttonRemoveSmURL);
    	this.Controls.Add(this.buttonEditSmURL);
    	this.Controls.Add(this.buttonAddsmURL);
    	this.Controls.Add(this.URLlist);
    	this.Controls.Add(this.groupBox1);
    	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
    	this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    	this.MaximizeBox = false;
    	this.MinimizeBox = false;
    	this.Name = "OpenFromWebForm";
    	this.ShowInTaskbar = false;
    	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    	this.Text = "Open From Web";
    	this.Closing += new System.ComponentModel.CancelEventHandler(this.onClosing);
    	this.Load += new System.EventHandler(this.onOpenWebLoad);
    	this.ResumeLayout(false);
    }
    #endregion
    	    
    
    //*****************************************************************
    //**
    //** Name: onAddSitemapURL
    //** Desc: Opens the AddOpenURL and Adds a new Url to the Url list
    //**
    //*****************************************************************
    public void onAddSitemapURL(object sender, System.EventArgs e)
    {
      //Open the AddOpenUrl
      AddOpenURL addURL =  new AddOpenURL();
      addURL.ShowDialog();
      
      //If the user pressed OK update the Url list.
      if (addURL.DialogResult == DialogResult.OK)
      { sitemapUrls.Add(addURL.textURL.Text);
        //Update the Url List.
        UpdateURLlist();
      }
    }

    //*****************************************************************
    //**
    //** Name: onEditSitemapURL
    //** Desc: Opens the AddOpenURL and edits the selected Url in the 
    //**       Url list
    //**
    //*****************************************************************
    private void onEditSitemapURL(object sender, System.EventArgs e)
    {
      //Get the URL's Index
      int Index = URLlist.SelectedIndex;

      //If index >= 0 then the urlitem is selected
      if (Index >= 0)
      { 
        //Open the AddOpenUrl
        AddOpenURL addURL =  new AddOpenURL();
		    addURL.Text = LangDic.GetValue("title_edit_url");
        // Index is valid here because UpdateURLlist rebuilds the listbox in the same order as
        // sitemapUrls.
        addURL.textURL.Text = sitemapUrls[Index];
        addURL.buttonAdd.Text = "OK";
        addURL.ShowDialog();
        
        //If the user pressed OK update the URL in UrlList and the listbox
        if (addURL.DialogResult == DialogResult.OK)
        { sitemapUrls[Index] = addURL.textURL.Text;
          //Update the Url List.
          UpdateURLlist();
        }      
      }
    }

    //*****************************************************************
    //**
    //** Name: onRemoveSitemapURL
    //** Desc: Removes an URL from the Url List.
    //**
    //*****************************************************************
    private void onRemoveSitemapURL(object sender, System.EventArgs e)
    {
      //Get the URL's Index
      int Index = URLlist.SelectedIndex;
      //If index >= 0 the user selected a URL
      if (Index >= 0)
      {
        //Remove the URL from the source and the Listbox.
        sitemapUrls.RemoveAt(Index);
        // The rebuilt listbox has no selection, so edit and remove do nothing until the user picks
        // a row again.
        UpdateURLlist();
      }
    }

    //*****************************************************************
    //**
    //** Name: onOpenWebLoad
    //** Desc: Updates the Url list on form load
    //**
    //*****************************************************************
    private void onOpenWebLoad(object sender, System.EventArgs e)
    {
      //Update the lists from the saved files.
      LoadURLlistSettings ();
      // The saved list is loaded first so the listbox shows it.
      UpdateURLlist ();
    }

    //*****************************************************************
    //**
    //** Name: onOpenFromWebOK
    //** Desc: Starts the downloading and closes the form.
    //**
    //*****************************************************************
    private void onOpenFromWebOK(object sender, System.EventArgs e)
    {
      // Open is enabled on the first selection and stays enabled after the list is rebuilt, so the
      // selection is checked again here.
      if (URLlist.SelectedIndex >= 0)
      {
        //Create a new DownloadProces object and start the downloading.
        DownloadProces downProc = new DownloadProces ();
        //Give the object the Link
        downProc.DownloadURL = URLlist.SelectedItem.ToString();   
        //Start the downloading process
		if (downProc.ShowDialog() == DialogResult.OK)
		{
			returnTempPath = downProc.OutputFileName;
			// Setting DialogResult before Close lets the caller see OK and read returnTempPath.
			// Closing also saves the list.
			DialogResult = DialogResult.OK;
			Close();
		}
      }
    }


    //*****************************************************************
    //**
    //** Name: onSelectURLlist
    //** Desc: Rnables the open fro, web button when an item is selected
    //**       from the list.
    //**
    //*****************************************************************    
    private void onSelectURLlist(object sender, System.EventArgs e)
    {
      //Enable the Open botton
      Open.Enabled = true;
    }

    //*****************************************************************
    //**
    //** Name: onOpenWebCancel
    //** Desc: Just closes the form
    //**
    //*****************************************************************
    private void onOpenWebCancel(object sender, System.EventArgs e)
    {
    }

    //*****************************************************************
    //**
    //** Name: msgBox
    //** Desc: Opens a Message box with string as parameter
    //**
    //*****************************************************************
    public  static void msgBox (string str)
    {
      MessageBox.Show (str);
    }


    //*****************************************************************
    //**
    //** Name: onClosing
    //** Desc: Saves the Url List before the form is closing.
    //**
    //*****************************************************************
    private void onClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      //Save all the Urls
      SaveURLlistSettings ();
      
      //Clear the url
      sitemapUrls.Clear ();
    }

  }
}
