using System;
using System.Collections.Specialized;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace ElvaVo
{
	/// <summary>
	/// Сводное описание для Crawler.
	/// </summary>
	public partial class Crawler : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static code such as StartCrawling reaches the form through this field, and each new
		/// Crawler replaces it.
		/// </summary>
		public static Crawler sThis = null;
		/// <summary>
		/// A URL in any of these three lists counts as known to CompareWhitCollection. Each list is
		/// locked with Monitor on itself while it changes.
		/// </summary>
		public static StringCollection strColURLunchecked	 = new StringCollection();
		public static StringCollection strColURLchecked		 = new StringCollection();
		public static StringCollection strColURLInProcess	 = new StringCollection();
		public static StringDictionary strColErrors		= new StringDictionary();		
		public static StringCollection  crawlerExt = new StringCollection();
		public static StringCollection  crawlerContentTypes = new StringCollection();
		public static StringCollection	crawlerExclude = new StringCollection();
		public static StringCollection	crawlerRemoveParams = new StringCollection();
		public static SiteMapCore siteMap;
		public static bool bCrawlSubDomens = false;
		public static int  userAgent = 0;
		public static StringCollection userAgents; 
		public static int defaultLastModFormat;
		public static int changeFrequencyIndex;
		public static int priorityIndex;
		public        bool bResetAll=true;
		public static bool modifiedFlag;
		public        int numCrawlers=0;
		public        bool bPause;
		public static CrawlerSettings cSettings = new CrawlerSettings();
		public IComparer listViewSorter;		
		public static ListView listViewURL;
		public MenuItem menuItemFile;
		public MenuItem menuItemCrawlerSetting;		
		public MenuItem selfMenuItem;
		public MenuItem selfContextMenuItem;
		private System.Windows.Forms.PictureBox pictureBoxDinamic;
		public System.Windows.Forms.PictureBox pictureBoxStatic;
		public System.Windows.Forms.Button m_StartStopButton;
		public System.Windows.Forms.Button m_PauseResumeButton;		
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.MenuItem menuItem2;		
		public System.Windows.Forms.ComboBox comboRootURL;
		private System.Windows.Forms.ListView listViewErrors;
		private System.Windows.Forms.ColumnHeader columnHeaderURL;		
		private System.Windows.Forms.GroupBox groupBoxInfo;
		private System.Windows.Forms.Label labelPagesCrowled;
		private System.Windows.Forms.Label labelPagesRemain;
		public System.Windows.Forms.Label labelCrawledCount;
		public System.Windows.Forms.Label labelRemainCount;
		private System.Windows.Forms.GroupBox groupBoxErrors;
		private System.Windows.Forms.ColumnHeader columnHeaderError;
		private System.EventHandler handler;
		public static bool bStop=false;
		public static bool bUserStop=false;
		private System.Windows.Forms.ListView listViewCrawlers;
		private System.Windows.Forms.NumericUpDown numericUpDownNumCrawlers;
		private System.Windows.Forms.Label labelCrawlersQuantity;
		private System.Windows.Forms.ColumnHeader columnHeaderCrawlers;
		private System.Windows.Forms.ContextMenu contextMenuErrors;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItemReset;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.ColumnHeader columnHeaderNowCrawling;

		public static Regex extRegex;
		public static Regex contentTypesRegex;
		public static Regex excludeRegex;
		public static Regex removeParamsRegex;
		/// <summary>
		/// Matches "//" up to the next "/", which is the host part of an absolute address.
		/// </summary>
		public static Regex domenReg = new Regex(@"//.*?/");
		public static Regex domenReg1  = new Regex(@"//.*?/$");
		public static Regex hostReg= new Regex(@"\w+\.\w+$",RegexOptions.IgnoreCase);
		public static Regex kisatReg = new Regex(@"^http",RegexOptions.IgnoreCase);
		public static Regex dateReg  = new Regex(@"(modified|date)",RegexOptions.IgnoreCase);
		public static Regex notFoundReg  = new Regex(@"[0-9][0-9][0-9]",RegexOptions.IgnoreCase);
		public static Regex invalidURIReg  = new Regex(@"URI",RegexOptions.IgnoreCase);
		public static Regex threadReg  = new Regex(@"thread",RegexOptions.IgnoreCase);		
		/// <summary>
		/// Group 2 is the attribute value: quoted text, or unquoted text up to whitespace or
		/// '&gt;'. URLreg2 then strips the quotes, outer whitespace and a trailing '&gt;'.
		/// </summary>
		public static Regex URLreg1  = new Regex("\\s(href|src|action|cite|data)\\s*=\\s*('.*?'|\".*?\"|.*?(\\s|>))",RegexOptions.IgnoreCase);
		public static Regex URLreg2  = new Regex("^\"|^'|\"$|'$|^\\s|\\s$|>$",RegexOptions.IgnoreCase);
		public static Regex URLQueryReg  = new Regex(@"^\?",RegexOptions.IgnoreCase);
		public static Regex titleReg = new Regex("<title.*?>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		public static Regex headerReg= new Regex("<head.*?>(.*?)</head>", RegexOptions.Singleline | RegexOptions.IgnoreCase);		
		public static Regex baseReg  = new Regex("<base.*?>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		public static Regex charsetReg = new Regex(@"charset=(.*?)""", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		public static Regex responseCharsetReg = new Regex(@"charset=(.*?)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);		
		public static bool selfModFlag = false;
		/// <summary>
		/// Fixed set of worker slots, where a null entry marks a free slot.
		/// </summary>
		public static Thread[] threads = new Thread[20];
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem MenuSaveIndex;
		private System.Windows.Forms.MenuItem menuItemOpenIndex;
		private System.Windows.Forms.SaveFileDialog saveIndexFile;
		private System.Windows.Forms.OpenFileDialog openIndexFile;
		private System.Windows.Forms.Button m_CancelButton;
		private System.ComponentModel.Container components;

		#region crawler validate functions

		//......................Validate function...................

		public bool ValidateURL(string URL,string curentURL, string baseTagURL)
		{			
			// A link counts as relative when it neither starts with "http" nor contains "//host/".
			// Relative links are resolved against the base tag when there is one, otherwise
			// against the current page. Absolute links must instead pass the equality and domain
			// checks.
			if(IsKisat(URL))
			{			
				string tmp;
				if (baseTagURL != null)
				{
					tmp = baseTagURL;
				}
				else
				{
					tmp = curentURL;
				}
				URL = ConcatURL(GetUrlPath(tmp), URL, tmp);
				if (URL == null)
					return false;
				if (!CheckExtention(URL))
					return false;
			}
			else
			{
				if(!CheckExtention(URL))			
					return false;
				if(!CompareURLEquality(URL, curentURL))		
					return false;
				if (!CompareDomens(curentURL, URL))			
					return false;
			}
			if (!CheckExclude(URL))
				return false;
			URL = RemoveFragment(URL);
			// The address is queued only by CompareWhitCollection, and only if none of the lists
			// holds it yet.
			if (CompareWhitCollection(URL))			
				return true;
			return false;
		}


		#endregion

		#region some functions
		
		//.................Concat function............

		public static string ConcatURL(string baseURL, string URL, string paqrentURL)
		{	
			try
			{
				if (URLQueryReg.IsMatch(URL))
				{
					int i = paqrentURL.IndexOf('?');
					if (i != -1)
					{
						paqrentURL = paqrentURL.Remove(i, paqrentURL.Length - i);
					}
					URL = paqrentURL + URL;
				}
				else
				{
					Uri u = new System.Uri(new System.Uri(baseURL), URL);
					URL = u.ToString();
				}
			}
			catch (Exception)
			{
				// Any parse failure yields null, which ValidateURL treats as a rejected link.
				return null;
			}
			return URL;
		}

		//.................Разбор URLов......................


		public void GetURLs(string str, string curentURL)
		{
			if(!bUserStop)
			{
				int i ;
				string tagURL = GetBaseUrl(str);
				MatchCollection mc= URLreg1.Matches(str);
				try
				{
					for(i=0;i<mc.Count;i++)
					{
						string URL= URLreg2.Replace(mc[i].Groups[2].Value, "");
						// Parameters are removed before entity decoding, which is why the removal
						// pattern also accepts "&amp;" as a separator.
						URL = RemoveUrlParams(URL);
						URL = URL.Replace("\t", "");
						URL = CorrectURLEntity(URL);

						ValidateURL(URL, curentURL, tagURL);
					}
					UpdateInfo();
				}	
				catch(Exception e)
				{
					Globals.SendError(this, e);
				}
			}
		}
		
		/// <summary>
		/// Strips the configured parameters, then one dangling '&amp;' and one dangling '?'. With
		/// "sid", "page.php?id=3&amp;sid=5" becomes "page.php?id=3&amp;", then "page.php?id=3", and
		/// "page.php?sid=5" becomes "page.php".
		/// </summary>
		public string RemoveUrlParams(string url)
		{
			if (removeParamsRegex == null)
				return url;
			string ret = removeParamsRegex.Replace(url, "");
			ret = Regex.Replace(ret, @"&$", "");
			ret = Regex.Replace(ret, @"\?$", "");
			return ret;
		}

		public static string GetDate(WebResponse Response)
		{
			// Returns the value of the first header whose name contains "modified" or "date", in
			// header order, so a "Date" header listed before "Last-Modified" wins. Returns null
			// when none matches.
			int i;
			string str = null;

			for (i = 0; i < Response.Headers.Count; i++)
			{
				if (dateReg.IsMatch(Response.Headers.Keys[i]))
				{
					str = Response.Headers[i];
					break;
				}
			}
			return str; 
		}

		public static string GetTitle(string strHTMLcontent)
		{
			// Singleline lets a title span several lines. Only the first title is used, and an
			// empty string is returned when there is none.
			if (titleReg.IsMatch(strHTMLcontent))
				return titleReg.Matches(strHTMLcontent)[0].Groups[1].Value;

			return "";
		}

		public string GetBaseUrl(string strContent)
		{
			// Returns the link from the first <base> tag, or null when there is no tag or the tag
			// has no link attribute.
			Match m1 = baseReg.Match(strContent);
			if (!m1.Success)
				return null;
			Match m2 = URLreg1.Match(m1.Groups[0].Value);
			if (!m2.Success)
				return null;
			return URLreg2.Replace(m2.Groups[2].Value, "");
		}

		public bool CheckContentType(HttpWebResponse response)
		{
			if (contentTypesRegex == null)
				return true;
			
			if(!contentTypesRegex.IsMatch(response.ContentType))
				return false;

			return true;

		}

		public HttpWebResponse GetResponse(string URL)
		{
			  HttpWebResponse Response;
			  try
			  {
				  // Returns null when the request fails or the content type is filtered out. In
				  // both cases the URL moves from in-process to checked so it is not fetched
				  // again, and only failures are recorded as errors. The caller owns a non-null
				  // response and must close it.
				  HttpWebRequest Request = WebRequest.Create(URL) as HttpWebRequest;
				  // userAgent is an index into userAgents and must be within its range.
				  Request.UserAgent = userAgents[userAgent];
				  Response = Request.GetResponse() as HttpWebResponse;				  
				  for(int i = 0;i < Response.Headers.Count;i++)
				  {
					  string key = Response.Headers.Keys[i];
					  string a = Response.Headers[key];					  
				  }
				  if (!CheckContentType(Response))
				  {
					  Response.Close();
					  AddChecked(URL);
					  RemoveInProcess(URL);
					  UpdateInfo();
					  return null;
				  }
			  }
			  catch(Exception e)
			  {
					AddChecked(URL);
					RemoveInProcess(URL);
					AddError(URL, e.Message);
					if (bUserStop)
						return null;
					UpdateInfo();
					return null;
			  }
			  return Response;
		}

		public static bool CheckExclude(string URL)
		{
			if (excludeRegex == null)
				return true;
			
			if (excludeRegex.IsMatch(URL))
				return false;
			else
				return true;
		}

		public static bool IsKisat(string URL)
		{
			if((!kisatReg.IsMatch(URL)) &&
				(!domenReg.IsMatch(URL)))
				return true;
			return false;
		}
		
		public static string CorrectURLEntity(string url)
		{
			string ret = url.Replace("&amp;", "&");
			ret = ret.Replace("&lt;", "<");
			ret = ret.Replace("&gt;", ">"); 
			ret = ret.Replace("&apos;", "\'"); 
			ret = ret.Replace("&quot;", "\"");
			return ret;
		}

		public bool CompareWhitCollection(string URL)
		{		
			// Returns true and queues the URL only when none of the three lists holds it. Each
			// list is locked just for its own lookup.
			Monitor.Enter(strColURLunchecked);
			if (strColURLunchecked.Contains(URL))
			{
				Monitor.Exit(strColURLunchecked);
				return false;
			}
			Monitor.Exit(strColURLunchecked);
			
			Monitor.Enter(strColURLchecked);
			if (strColURLchecked.Contains(URL))
			{
				Monitor.Exit(strColURLchecked);
				return false;
			}

			Monitor.Exit(strColURLchecked);

			Monitor.Enter(strColURLInProcess);
			if (strColURLInProcess.Contains(URL))
			{
				Monitor.Exit(strColURLInProcess);
				return false;
			}
			Monitor.Exit(strColURLInProcess);
			AddUnchecked(URL);
			UpdateInfo();
			return true;
		}
	
		public string CorrectURL(string cURL, string rURL)
		{
			// A redirected response URL replaces the requested one only when CompareDomens accepts
			// it.
			if(!rURL.Equals(cURL))				
				if(CompareDomens(cURL, rURL))
				{
					cURL = rURL;
					UpdateInfo();
				}
			return cURL;
		}
		#endregion
		#region thread functions
		
		public static void StartCrawling()
		{
			sThis.Crawling();
			
		}

		public void EndThread(Thread thread)
		{
			// The lock on the threads array serializes slot and counter changes. When the last
			// worker leaves, ResetStates runs under that lock.
			Monitor.Enter(threads);

			int i = 0;
			if(threads.Length > 0)
			{
				while(i < threads.Length) 
				{
					if(threads[i] != null && thread.Equals(threads[i]))
					{
						threads[i] = null;
						numCrawlers--;
						break;
					}
					i++;
				}
			}
			if(numCrawlers <= 0)
			{
				ResetStates();
			}
			Monitor.Exit(threads);		
		}
		
		#endregion
		
		public void AddChecked(string url)
		{
			Monitor.Enter(strColURLchecked);
			strColURLchecked.Add(url);
			Monitor.Exit(strColURLchecked);
		}
		
		public void RemoveChecked(string url)
		{
			Monitor.Enter(strColURLchecked);
			strColURLchecked.Remove(url);
			Monitor.Exit(strColURLchecked);
		}

		public void AddUnchecked(string url)
		{
			Monitor.Enter(strColURLunchecked);
			strColURLunchecked.Add(url);
			Monitor.Exit(strColURLunchecked);
		}

		public void RemoveUnchecked(string url)
		{
			Monitor.Enter(strColURLunchecked);
			strColURLunchecked.Remove(url);
			Monitor.Exit(strColURLunchecked);
		}


		public void AddInProcess(string url)
		{
			Monitor.Enter(strColURLInProcess);
			strColURLInProcess.Add(url);
			Monitor.Exit(strColURLInProcess);
		}
		
		public void RemoveInProcess(string url)
		{
			Monitor.Enter(strColURLInProcess);			
			strColURLInProcess.Remove(url);
			Monitor.Exit(strColURLInProcess);
		}

		public void AddError(string url, string error)
		{
			// Only the first error per URL is kept. Locks are taken in the order strColErrors,
			// then listViewErrors.
			Monitor.Enter(strColErrors);
			if (!strColErrors.ContainsKey(url))
			{
				strColErrors.Add(url, error);
				Monitor.Enter(listViewErrors);
				listViewErrors.Items.Add(url).SubItems.Add(error);
				Monitor.Exit(listViewErrors);
			}
			Monitor.Exit(strColErrors);
		}

		public void RemoveError(string url)
		{
			Monitor.Enter(strColErrors);
			strColErrors.Remove(url);
			Monitor.Exit(strColErrors);
		}

		#region global reset
		#endregion

		#region  LanguageChanged
		public void LanguageChanged()
		{
			this.Text = LangDic.GetValue("title_crawler");
			menuItemFile.Text = LangDic.GetValue("menu_file");
			menuItemCrawlerSetting.Text = LangDic.GetValue("menu_setting");
			menuItemReset.Text = LangDic.GetValue("menu_reset");
			menuItemOpenIndex.Text = LangDic.GetValue("menu_open_index");
			MenuSaveIndex.Text = LangDic.GetValue("menu_save_index");
			menuItemExit.Text = LangDic.GetValue("menu_quit");
			m_StartStopButton.Text = LangDic.GetValue("button_start");
			m_PauseResumeButton.Text = LangDic.GetValue("button_pause");
			m_CancelButton.Text = LangDic.GetValue("button_close");
			groupBox1.Text = LangDic.GetValue("grp_box_crawler");
			groupBoxInfo.Text = LangDic.GetValue("grp_box_crawler_report");
			labelPagesCrowled.Text = LangDic.GetValue("label_indexed");
			labelPagesRemain.Text = LangDic.GetValue("label_in_queue");
			groupBoxErrors.Text = LangDic.GetValue("column_error");
			columnHeaderURL.Text = LangDic.GetValue("column_url");
			columnHeaderError.Text = LangDic.GetValue("column_error");
			columnHeaderCrawlers.Text = LangDic.GetValue("column_crawlers");
			columnHeaderNowCrawling.Text = LangDic.GetValue("column_now_crawling");
			labelCrawlersQuantity.Text = LangDic.GetValue("label_crawlers_quantity");
			string filter = String.Format("{0} (*.smif)|*.smif|{1} (*.*)|*.*", LangDic.GetValue("str_index_files"), LangDic.GetValue("str_all_files"));
			saveIndexFile.Filter = filter;
			saveIndexFile.Title = LangDic.GetValue("title_save_index");
			openIndexFile.Filter = filter;
			openIndexFile.Title = LangDic.GetValue("title_open_index");
		}

		#endregion
		public bool StopThreads()
		{
			// Only sets bUserStop and disables the button; it does not wait for the threads. It
			// returns true on every path.
			if(numCrawlers != 0 && bUserStop != true)
			{				
				m_StartStopButton.Enabled = false;
				bUserStop = true;				
			}
			else
				return true;			
			return true;
		}
		
		//.........................Обновление информации на форме...............
		public void UpdateInfo()
		{
			int pagesFoundCount;
			int pagesRemain;

			pagesFoundCount = strColURLchecked.Count;
			labelCrawledCount.Text = pagesFoundCount.ToString();
			 		
			pagesRemain = strColURLunchecked.Count;
			labelRemainCount.Text = pagesRemain.ToString();
			
		}

		public bool IsWorking
		{
			get
			{
				if (numCrawlers == 0)
					return false;
				else
					return true;
			}
		}

		public int MaxCrawlers
		{
			get
			{
				decimal val = this.numericUpDownNumCrawlers.Value;
				return Decimal.ToInt32(val);
			}
		}

		//.......................Конструктор........................
		public Crawler()
		{
			// sThis is set before InitializeComponent, so static code that reaches the form sees
			// this instance.
			sThis = this;
			InitializeComponent();

			userAgent = 0;
			// userAgent is stored as an index into this list, saved with the settings and used as
			// the settings combo selection, so the entries must keep their order.
			userAgents = new StringCollection();
			userAgents.Add("BrareDor");
			userAgents.Add("Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)");
			userAgents.Add("Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)");
			userAgents.Add("Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.8.0.7) Gecko/20060909 Firefox/1.0.0.1");
			userAgents.Add("Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.8.1.1) Gecko/20061204 Firefox/2.0.0.1");
		}

		#region Windows.Forms

		/// <summary>
		/// Освободить все используемые ресурсы.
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

		#endregion

		#region Actions
		private void OnStartStop(object sender, System.EventArgs e)
		{
			if(IsWorking)
			{
				// Confirmation is asked only while bUserStop is unset. listViewCrawlers must have
				// a row for every occupied slot in threads.
				if (bUserStop == false &&
					Globals.MsgBox(this, LangDic.GetValue("msg_crawling_not_finished"),
					LangDic.GetValue("title_crawler"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
				{
					int i = 0;
					if(threads.Length > 0)
					{
						while(i < threads.Length) 
						{
							if(threads[i] != null)
							{
								listViewCrawlers.Items[i].SubItems[1].Text = LangDic.GetValue("str_closing_internet_connection");
							}
							i++;
						}
					}
					StopThreads();
				}
			}
			else
			{
				string rootURL;
				Match m = domenReg.Match(comboRootURL.Text);
				if (!m.Success)
					rootURL = comboRootURL.Text + '/';
				else
					rootURL = comboRootURL.Text;

				// The root is queued only when the queue is empty and the root was not already
				// checked, so a loaded index resumes from its saved queue. If the queue is still
				// empty, nothing starts.
				if (strColURLunchecked.Count == 0 && !strColURLchecked.Contains(rootURL))
				{
					AddUnchecked(rootURL);
				}
				if(strColURLunchecked.Count != 0)
				{
					UpdateInfo();
					menuItemFile.Enabled = false;
					menuItemCrawlerSetting.Enabled = false;
					comboRootURL.Enabled = false;
					m_StartStopButton.Text = LangDic.GetValue("button_stop");
					pictureBoxStatic.Visible = false;
					m_PauseResumeButton.Enabled = true;						
					comboRootURL.Enabled = false;
					// Filters are rebuilt from the current settings on every start, so edits made
					// between runs take effect.
					extRegex = CreateExtReg();
					contentTypesRegex = CreateContentTypesReg();
					excludeRegex = CreateExcludeReg();
					removeParamsRegex = CreateRemoveParamsReg();
					bStop=false;
					bUserStop=false;
					selfModFlag = false;
					bPause=false;
					numCrawlers = 0;
					
					int i = 0;
					if(threads.Length > 0)
					{
						while(i < threads.Length) 
						{
							threads[i] = null;
							i++;
						}
					}
					
					// The current sorter is kept in listViewSorter, and sorting is turned off for
					// the run.
					listViewSorter = listViewURL.ListViewItemSorter;
					listViewURL.ListViewItemSorter = null;
					listViewURL.Sorting = SortOrder.None;
					StartNewThread();
				}
			}
		}

		private Regex CreateExtReg()
		{
			int i ;
			// crawlerExt must hold at least one entry. The first extension is added as a bare
			// "\.ext", without the end-or-query group the others get, so {"html","php"} gives
			// \.html|(\.php($|\?)). Entries are inserted as regex text without escaping.
			string pattern =  @"\." + crawlerExt[0];
			for(i = 1; i < crawlerExt.Count; i++)
			{
				if(crawlerExt[i].Length > 0 && !crawlerExt[i].Equals(" "))
					pattern = pattern + @"|(\." + crawlerExt[i] + @"($|\?))";
			}
			return new Regex(pattern, RegexOptions.IgnoreCase);
		}

		private Regex CreateContentTypesReg()
		{
			// A null result means no content-type filter, and CheckContentType then accepts every
			// response.
			if (crawlerContentTypes.Count > 0)
			{
				int i;
				string pattern = crawlerContentTypes[0];
				for(i = 1; i < crawlerContentTypes.Count; i++)
				{
					pattern = pattern + "|" + crawlerContentTypes[i];
				}
				return new Regex(pattern, RegexOptions.IgnoreCase);
			}
			return null;

		}

		/// <summary>
		/// Names are ordered longest first by repeatedly picking the longest remaining one; among
		/// equal lengths the earlier entry wins. Each alternative removes the name, its value and
		/// the following separator. For example, {"id","sessionid"} gives
		/// (sessionid=.*?(&amp;amp;|&amp;|$))|(id=.*?(&amp;amp;|&amp;|$)). Returns null when there
		/// are no names.
		/// </summary>
		private Regex CreateRemoveParamsReg()
		{
			StringCollection notSorted = new StringCollection();
			string pattern = null;
			int i, j;
			StringCollection sorted = new StringCollection();
			for (i = 0; i < crawlerRemoveParams.Count; i++)
			{
				notSorted.Add(crawlerRemoveParams[i]);
			}

			while (notSorted.Count > 0)
			{
				i = 0;
				for (j = 1; j < notSorted.Count; j++)
				{
					if (notSorted[i].Length < notSorted[j].Length)
						i = j;
					
				}
				sorted.Add(notSorted[i]);
				notSorted.RemoveAt(i);
			}

			for (i = 0; i < sorted.Count; i++)
			{
				string s = String.Format("({0}=.*?(&amp;|&|$))", sorted[i]);
				pattern += s;
				if (i != sorted.Count - 1)
					pattern += "|";
			}
			if (pattern == null)
				return null;
			return new Regex(pattern, RegexOptions.IgnoreCase);

		}

		private void OnOpenIndex(object sender, System.EventArgs e)
		{
			if(openIndexFile.ShowDialog() == DialogResult.OK)
			{
                 siteMap.Reset();		
				listViewURL.Items.Clear();
				listViewErrors.Items.Clear();
				strColURLunchecked.Clear();
				strColURLchecked.Clear();
				strColURLInProcess.Clear();
				strColErrors.Clear();
				BinaryReader br = new BinaryReader(new FileStream(openIndexFile.FileName, FileMode.Open));
				// Index file layout: an int32 version, which must be 2, then count-prefixed lists
				// of unchecked URLs, checked URLs, error pairs and sitemap items. All lists are
				// already cleared when a wrong version returns here.
				if(br.ReadInt32() != 2)
				{
					br.Close();
					return;
				}
				uint i, j, k, l;
				int count;
				
				count = br.ReadInt32();
				if (count > 0)
				{
					for (k = (uint)count; k > 0; k--)
					{
						strColURLunchecked.Add(br.ReadString());
					}
				}
				count = br.ReadInt32();
				if (count > 0)
				{
					for (j = (uint)count; j > 0; j--)
					{
						strColURLchecked.Add(br.ReadString());
					}
				}			

				string url, err;
				count = br.ReadInt32();
				listViewErrors.BeginUpdate();
				if (count > 0)
				{
					for (l = (uint)count; l > 0; l--)
					{
						// The first string becomes the dictionary key and the URL column, and the
						// second becomes the message column, matching AddError.
						err = br.ReadString();
						url = br.ReadString();
						strColErrors.Add(err, url);
						listViewErrors.Items.Add(err).SubItems.Add(url);
					}
				}
				listViewErrors.EndUpdate();

				count = br.ReadInt32();
				if (count > 0)
				{
					for (i = (uint)count; i > 0; i--)
					{
						// Each sitemap item is stored as URL, title, last-modified text, change
						// frequency and priority. An empty last-modified string turns its use off.
						SiteMapItem item = siteMap.AddItem(br.ReadString());
						item.Title = br.ReadString();
						item.LastModifiedTime = br.ReadString();
						item.UseLastModifiedTime = item.LastModifiedTime.Length > 0;
						item.ChangeFrequency = br.ReadInt32();
						item.Priority = br.ReadInt32();
					}
				}
				br.Close();

				IntPtr hwnd = listViewURL.Parent.Handle;
				Module1.SendMessageW((int)hwnd, 0x407, 0, 0);

				comboRootURL.Enabled = false;
				bResetAll = false;
				// bResetAll is false only while the combo text is set here.
				comboRootURL.Text = strColURLchecked.Count > 0 ? strColURLchecked[0] : strColURLunchecked[0];
				bResetAll = true;
				UpdateInfo();
			}
		}
       
		#endregion
		#region Options

		private void OnCrawlerSetting(object sender, System.EventArgs e)
		{
			// The dialog receives the live collections and combo box by reference. Only the
			// subdomain flag and the user agent are copied back, and only on OK.
			cSettings.strExtCol = crawlerExt;
			cSettings.strContentTypesCol = crawlerContentTypes;
			cSettings.strExcludeCol = crawlerExclude;
			cSettings.strRemoveParamsCol = crawlerRemoveParams;
			cSettings.comboBoxSites = comboRootURL;
			cSettings.checkBoxSubdomens.Checked = bCrawlSubDomens;
			cSettings.comboBoxUserAgent.SelectedIndex = userAgent;
			if (cSettings.ShowDialog() == DialogResult.OK)
			{
				bCrawlSubDomens = cSettings.checkBoxSubdomens.Checked;
				userAgent = cSettings.comboBoxUserAgent.SelectedIndex;
			}

			Activate();
		}

		#endregion
		#region Sttings saveing and loading

		private void SaveSettings()
		{
			FileStream fs;
			// The write order below is the settings file format, with content types last. The four
			// lists are cleared afterwards; this method is called from OnClosing.
			fs = new FileStream(Globals.AppPath + @"\csetting.dat", FileMode.Create); 
			BinaryWriter br = new BinaryWriter(fs);
			br.Write(crawlerExt.Count);
			int i;
			for(i = 0; i < crawlerExt.Count; i++)
				br.Write(crawlerExt[i]);

			br.Write(crawlerExclude.Count);
			for(i = 0; i < crawlerExclude.Count; i++)
				br.Write(crawlerExclude[i]);

			br.Write(crawlerRemoveParams.Count);
			for(i = 0; i < crawlerRemoveParams.Count; i++)
				br.Write(crawlerRemoveParams[i]);

			br.Write(comboRootURL.Items.Count);
			for(i = 0; i < comboRootURL.Items.Count; i++)
				br.Write(comboRootURL.Items[i].ToString());

			br.Write(bCrawlSubDomens);
			br.Write(MaxCrawlers);
			br.Write(userAgent);

			br.Write(crawlerContentTypes.Count);
			for(i = 0; i < crawlerContentTypes.Count; i++)
				br.Write(crawlerContentTypes[i]);

			br.Close();
			fs.Close();

			crawlerExt.Clear();
			crawlerContentTypes.Clear();
			crawlerExclude.Clear();
			crawlerRemoveParams.Clear();
		}
		
		#endregion

		#region OnEvents

		private void OnLoad(object sender, System.EventArgs e)
		{			
			LoadSettings();
			selfMenuItem.Enabled = false;
			selfContextMenuItem.Enabled = false;
			InitCrawlerListView();
			LanguageChanged();
			bPause = false;
		}

		private void OnCrawlerCancel(object sender, System.EventArgs e)
		{
			Close();
		}
		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// While crawling, closing becomes a stop request and is cancelled, so the user must
			// close again once the workers finish.
			if(IsWorking)
			{		
				OnStartStop(sender, e);
				e.Cancel = true;
			}
			else
			{
				if (selfModFlag &&
					Globals.MsgBox(LangDic.GetValue("msg_save_index_question"), LangDic.GetValue("title_crawler"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					OnSaveIndex(sender, e);
				}
				SaveSettings();
				strColURLunchecked.Clear(); 
				strColURLchecked.Clear();
				strColURLInProcess.Clear();
				strColErrors.Clear();
				// Re-enables the menu items that OnLoad disabled.
				this.selfMenuItem.Enabled = true;
				this.selfContextMenuItem.Enabled = true;
				selfModFlag = false;
			}
		}

		private void OnContextMenu(object sender, System.EventArgs e)
		{
			// The menu is rebuilt on each opening. Copy and open-in-browser appear only for a
			// single selection.
			contextMenuErrors.MenuItems.Clear();
        	if (listViewErrors.SelectedItems.Count > 0)
			{
			MenuItem itemAddToQueue = new MenuItem(LangDic.GetValue("menu_add_to_queue"));
			itemAddToQueue.Click += new EventHandler(OnAddToQueue);
			contextMenuErrors.MenuItems.Add(itemAddToQueue);
			contextMenuErrors.MenuItems.Add(new MenuItem("-"));
			MenuItem itemAddToSitemap = new MenuItem(LangDic.GetValue("menu_add_to_sitemap"));
			itemAddToSitemap.Click += new EventHandler(OnAddToSitemap);
			contextMenuErrors.MenuItems.Add(itemAddToSitemap);
			if (listViewErrors.SelectedItems.Count == 1)
			{
				contextMenuErrors.MenuItems.Add(new MenuItem("-"));
				MenuItem itemCopy = new MenuItem(LangDic.GetValue("menu_copy"));
				itemCopy.Click += new EventHandler(OnCopyClick);
				contextMenuErrors.MenuItems.Add(itemCopy);
				MenuItem itemOpenInBrowser =new MenuItem(LangDic.GetValue("menu_open_in_browser"));
				itemOpenInBrowser.Click += new EventHandler(OnOpenInBrowser);
				contextMenuErrors.MenuItems.Add(itemOpenInBrowser);
			}
			}
		}

		private void OnAddToSitemap(object sender, System.EventArgs e)
		{			
			if (listViewErrors.SelectedItems.Count > 0)
			{
				listViewErrors.BeginUpdate();
				if (listViewErrors.SelectedItems.Count > 0)
				{
					// Removing an item also drops it from SelectedItems, so the loop keeps taking
					// index 0 until the selection is empty.
					do
					{
						string url = listViewErrors.SelectedItems[0].Text;
						RemoveError(url);
						AddToSitemap(url, null, "");
						listViewErrors.Items.Remove(listViewErrors.SelectedItems[0]);
					}
					while (listViewErrors.SelectedItems.Count > 0);
				}
				listViewErrors.EndUpdate();
				UpdateInfo();
			}
		}

		private void OnAddToQueue(object sender, System.EventArgs e)
		{			
			if (listViewErrors.SelectedItems.Count > 0)
			{
				listViewErrors.BeginUpdate();
				if (listViewErrors.SelectedItems.Count > 0)
				{
					do
					{
						string url = listViewErrors.SelectedItems[0].Text;
						// The URL leaves the checked list so that CompareWhitCollection treats it
						// as new.
						RemoveChecked(url);
						RemoveError(url);
						AddUnchecked(url);
						listViewErrors.Items.Remove(listViewErrors.SelectedItems[0]);
					}
					while (listViewErrors.SelectedItems.Count > 0);
				}
				listViewErrors.EndUpdate();
				UpdateInfo();
			}
		}

		private void OnCopyClick(object sender, System.EventArgs e)
		{
			if (listViewErrors.SelectedItems.Count == 1)
				Clipboard.SetDataObject(listViewErrors.SelectedItems[0].Text);
		}

		#endregion
		private void OnRootURLChanged(object sender, System.EventArgs e)
		{
		}

		private void OnReset(object sender, System.EventArgs e)
		{
			// Clears the crawl lists and the error view, but not siteMap or listViewURL.
			strColURLunchecked.Clear();
			strColURLchecked.Clear();
			strColURLInProcess.Clear();
			strColErrors.Clear();
			m_StartStopButton.Text = LangDic.GetValue("button_start");
			listViewErrors.Items.Clear();
			UpdateInfo();
		}

	}
}
