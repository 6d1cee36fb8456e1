using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// The crawler panel MainForm docks into panelForCrawler. It crawls the project's start URL
	/// with the project's crawler settings and keeps its state in SiteMap.This's URL tables, so a
	/// crawl saved with the project, or stopped from the tray, goes on where it stopped.
	/// </summary>
	public partial class CrawlerForm : UserControl
	{
		/// <summary>
		/// Static code such as StartCrawling reaches the panel through this field, and each new
		/// CrawlerForm replaces it.
		/// </summary>
		public static CrawlerForm sThis = null;
		/// <summary>
		/// Guards the URL tables, the queue and, through SiteMap.Lock, the project's items. The
		/// tables map a URL to its depth (the start URL is 0, a link on a page one more than the
		/// page); a URL in any of the unchecked, checked or in-process tables counts as known to
		/// CompareWhitCollection.
		/// </summary>
		protected object m_Lock = new object();
		/// <summary>
		/// The unchecked URLs in the order they were found, so pages are taken level by level
		/// and each gets the depth of its shortest path from the start URL.
		/// </summary>
		protected Queue<string> m_Queue = new Queue<string>();
		protected string m_RootURL;
		public        bool bResetAll=true;
		public        int numCrawlers=0;
		public ES.Controls.FadeButton m_StartStopButton;
		private ES.Controls.FadeButton buttonResetCrawler;
		public System.Windows.Forms.ComboBox comboRootURL;
		private System.Windows.Forms.Label labelRootUrl;
		private System.Windows.Forms.ListView listViewErrors;
		private System.Windows.Forms.ColumnHeader columnHeaderURL;		
		private System.Windows.Forms.GroupBox groupBoxInfo;
		private System.Windows.Forms.Label labelPagesCrowled;
		private System.Windows.Forms.Label labelPagesRemain;
		public System.Windows.Forms.Label labelCrawledCount;
		public System.Windows.Forms.Label labelRemainCount;
		private System.Windows.Forms.GroupBox groupBoxErrors;
		private System.Windows.Forms.ColumnHeader columnHeaderError;
		public static bool bUserStop=false;
		private System.Windows.Forms.ListView listViewCrawlers;
		private System.Windows.Forms.NumericUpDown numericUpDownNumCrawlers;
		private System.Windows.Forms.Label labelCrawlersQuantity;
		private System.Windows.Forms.ColumnHeader columnHeaderCrawlers;
		private System.Windows.Forms.ContextMenu contextMenuErrors;
		private System.Windows.Forms.ColumnHeader columnHeaderNowCrawling;
		private ToolStripButton m_SettingButton;

		public static Regex extRegex;
		public static Regex contentTypesRegex;
		public static Regex excludeRegex;
		public static Regex includeRegex;
		public static Regex removeParamsRegex;
		/// <summary>
		/// Like URLreg1, with the project's checked processing attributes as the alternatives.
		/// </summary>
		public static Regex attributesRegex;
		/// <summary>
		/// Matches "//" up to the next "/", which is the host part of an absolute address.
		/// </summary>
		public static Regex domenReg = new Regex(@"//.*?/");
		public static Regex kisatReg = new Regex(@"^http",RegexOptions.IgnoreCase);
		public static Regex dateReg  = new Regex(@"(modified|date)",RegexOptions.IgnoreCase);
		/// <summary>
		/// Group 2 is the attribute value: quoted text, or unquoted text up to whitespace or
		/// '&gt;'. URLreg2 then strips the quotes, outer whitespace and a trailing '&gt;'.
		/// </summary>
		public static Regex URLreg1  = new Regex("\\s(href|src|action|cite|data)\\s*=\\s*('.*?'|\".*?\"|.*?(\\s|>))",RegexOptions.IgnoreCase);
		public static Regex URLreg2  = new Regex("^\"|^'|\"$|'$|^\\s|\\s$|>$",RegexOptions.IgnoreCase);
		public static Regex URLQueryReg  = new Regex(@"^\?",RegexOptions.IgnoreCase);
		public static Regex titleReg = new Regex("<title.*?>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		public static Regex baseReg  = new Regex("<base.*?>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		/// <summary>
		/// Fixed set of worker slots, where a null entry marks a free slot.
		/// </summary>
		public static Thread[] threads = new Thread[20];
		private System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.Container components;

		#region crawler validate functions

		//......................Validate function...................

		public bool ValidateURL(string URL,string curentURL, string baseTagURL, int depth)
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
				// A "mailto:" or "javascript:" link resolves to an address of its own with no host.
				if (!CompareDomens(curentURL, URL))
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
			if (SiteMap.This.CrawlOnlySubfolders && !URL.StartsWith(GetUrlPath(m_RootURL)))
				return false;
			if (!CheckInclude(URL))
				return false;
			if (!CheckExclude(URL))
				return false;
			URL = RemoveFragment(URL);
			// The address is queued only by CompareWhitCollection, and only if none of the lists
			// holds it yet.
			if (CompareWhitCollection(URL, depth))			
				return true;
			return false;
		}

		/// <summary>
		/// A link to a folder or to a name without an extension is followed; a file name with an
		/// extension must match one of the project's extensions.
		/// </summary>
		public bool CheckExtention(string URL)
		{
			string query = "";
			int i = URL.IndexOfAny(new char[] { '?', '#' });
			if (i != -1)
			{
				query = URL.Substring(i);
				URL = URL.Substring(0, i);
			}
			int slash = URL.LastIndexOf('/');
			if (slash <= URL.IndexOf("//") + 1)
				return true;
			string name = URL.Substring(slash + 1);
			if (name.IndexOf('.') == -1)
				return true;
			return extRegex.IsMatch(name + query);
		}

		/// <summary>
		/// False for a link to the page itself.
		/// </summary>
		public bool CompareURLEquality(string URL, string curentURL)
		{
			return !RemoveFragment(URL).Equals(curentURL);
		}

		/// <summary>
		/// True when both addresses are web addresses on the same host and port.
		/// </summary>
		public static bool CompareDomens(string curentURL, string URL)
		{
			try
			{
				Uri current = new Uri(curentURL);
				Uri link = new Uri(URL);
				return (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps) &&
					String.Compare(current.Host, link.Host, true) == 0 && current.Port == link.Port;
			}
			catch (UriFormatException)
			{
				return false;
			}
		}

		/// <summary>
		/// The address up to its last '/', without the query: "http://host/a/b.html?x=1" gives
		/// "http://host/a/", and "http://host" gives "http://host/".
		/// </summary>
		public static string GetUrlPath(string URL)
		{
			int i = URL.IndexOf('?');
			if (i != -1)
				URL = URL.Substring(0, i);
			Match m = domenReg.Match(URL);
			if (!m.Success)
				return URL + "/";
			return URL.Substring(0, URL.LastIndexOf('/') + 1);
		}

		public static string RemoveFragment(string URL)
		{
			int i = URL.IndexOf('#');
			if (i != -1)
				return URL.Substring(0, i);
			return URL;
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


		public void GetURLs(string str, string curentURL, int depth)
		{
			if(!bUserStop)
			{
				int i ;
				string tagURL = GetBaseUrl(str);
				MatchCollection mc= attributesRegex.Matches(str);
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

						ValidateURL(URL, curentURL, tagURL, depth);
					}
					UpdateInfo();
				}	
				catch(Exception e)
				{
					AddError(curentURL, e.Message, depth - 1);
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

		public HttpWebResponse GetResponse(string URL, int depth)
		{
			  HttpWebResponse Response;
			  try
			  {
				  // Returns null when the request fails or the content type is filtered out. In
				  // both cases the URL moves from in-process to checked so it is not fetched
				  // again, and only failures are recorded as errors. The caller owns a non-null
				  // response and must close it.
				  HttpWebRequest Request = WebRequest.Create(URL) as HttpWebRequest;
				  Request.UserAgent = SiteMap.This.UserAgent;
				  Request.Timeout = SiteMap.This.TimeOut;
				  if (SiteMap.This.HTTPGZipCompression)
					  Request.Headers.Add("Accept-Encoding", "gzip");
				  Response = Request.GetResponse() as HttpWebResponse;				  
				  if (!CheckContentType(Response))
				  {
					  Response.Close();
					  AddChecked(URL, depth);
					  RemoveInProcess(URL);
					  UpdateInfo();
					  return null;
				  }
			  }
			  catch(Exception e)
			  {
					AddChecked(URL, depth);
					RemoveInProcess(URL);
					AddError(URL, e.Message, depth);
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

		/// <summary>
		/// With includes set, only a URL that contains one of them is crawled.
		/// </summary>
		public static bool CheckInclude(string URL)
		{
			if (includeRegex == null)
				return true;
			return includeRegex.IsMatch(URL);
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

		public bool CompareWhitCollection(string URL, int depth)
		{		
			// Returns true and queues the URL only when none of the three tables holds it. The
			// lookups and the queuing are one step under m_Lock, so two crawlers cannot queue the
			// same URL.
			Monitor.Enter(m_Lock);
			try
			{
				if (SiteMap.This.UncheckedUrlColl.Contains(URL) ||
					SiteMap.This.CheckedUrlColl.Contains(URL) ||
					SiteMap.This.InProcessUrlColl.Contains(URL))
				{
					return false;
				}
				AddUnchecked(URL, depth);
			}
			finally
			{
				Monitor.Exit(m_Lock);
			}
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

		/// <summary>
		/// Adds the page to the project through CreateCheckedItem (which the image and video
		/// types override to collect the page's media), with its title, the priority of its level
		/// and the project's change frequency and last-modified choice. Null when the URL is
		/// already an item. The errors list's "Add to sitemap" passes no content.
		/// </summary>
		public SiteMapItem AddToSitemap(string url, string baseURL, string content)
		{
			SiteMapItem item = SiteMap.This.CreateCheckedItem(url, content, baseURL);
			if (item != null)
			{
				item.Title = GetTitle(content);
				item.Priority = SiteMap.This.GetPriorityByDepth(url);
				item.ChangeFrequency = SiteMap.This.Frequency;
				// 0 none, 1 now, 2 the project's date.
				if (SiteMap.This.LastModifiedType == 1)
					item.LastModified = DateTime.Now;
				else if (SiteMap.This.LastModifiedType == 2)
					item.LastModified = SiteMap.This.LastModified;
				SiteMap.This.SetSitemapItemPropertiesFromSettings(item);
				// The project has a new page: the main window asks to save it before it closes.
				MainForm.Modified = true;
				UpdateInfo();
			}
			return item;
		}
		#endregion
		#region thread functions
		
		public static void StartCrawling()
		{
			sThis.Crawling();
			
		}

		/// <summary>
		/// Starts one more crawler while URLs wait, a slot is free and fewer than the chosen
		/// number run. The first is started by the start button, each crawler starts the next
		/// when it takes a page.
		/// </summary>
		public void StartNewThread()
		{
			Monitor.Enter(threads);
			try
			{
				if (!bUserStop && numCrawlers < MaxCrawlers && SiteMap.This.UncheckedUrlColl.Count > 0)
				{
					int i = Array.IndexOf(threads, null);
					if (i != -1)
					{
						numCrawlers++;
						threads[i] = new Thread(new ThreadStart(StartCrawling));
						threads[i].IsBackground = true;
						threads[i].Start();
					}
				}
			}
			finally
			{
				Monitor.Exit(threads);
			}
		}

		/// <summary>
		/// A crawler's thread body: it takes the oldest unchecked URL until none is left or the
		/// user stops, and crawls it.
		/// </summary>
		public void Crawling()
		{
			int slot = Array.IndexOf(threads, Thread.CurrentThread);
			try
			{
				while (!bUserStop)
				{
					string url = null;
					int depth = 0;
					Monitor.Enter(m_Lock);
					try
					{
						while (url == null && m_Queue.Count > 0)
						{
							string next = m_Queue.Dequeue();
							if (SiteMap.This.UncheckedUrlColl.Contains(next))
							{
								url = next;
								depth = (int)SiteMap.This.UncheckedUrlColl[url];
								RemoveUnchecked(url);
								AddInProcess(url, depth);
							}
						}
					}
					finally
					{
						Monitor.Exit(m_Lock);
					}
					if (url == null)
						break;
					StartNewThread();
					SetCrawlerRow(slot, url);
					CrawlURL(url, depth);
					SetCrawlerRow(slot, "");
				}
			}
			finally
			{
				EndThread(Thread.CurrentThread);
			}
		}

		/// <summary>
		/// Loads the page, adds it to the project and queues its links up to the crawling depth
		/// (0 means no limit). A page whose links a stop left untaken goes back to the queue, so
		/// Continue takes it again.
		/// </summary>
		public void CrawlURL(string url, int depth)
		{
			HttpWebResponse response = GetResponse(url, depth);
			if (response == null)
				return;
			string cURL, date, content;
			try
			{
				cURL = CorrectURL(url, response.ResponseUri.ToString());
				date = GetDate(response);
				content = SiteMap.This.GetHTML(response);
			}
			catch (Exception e)
			{
				AddChecked(url, depth);
				RemoveInProcess(url);
				AddError(url, e.Message, depth);
				return;
			}
			finally
			{
				response.Close();
			}
			string baseURL = GetBaseUrl(content);
			SiteMapItem item = AddToSitemap(cURL, baseURL != null ? baseURL : cURL, content);
			if (item != null)
			{
				item.Depth = depth;
				DateTime modified;
				if (SiteMap.This.LastModifiedType == 1 && date != null && DateTime.TryParse(date, out modified))
					item.LastModified = modified;
			}
			if (SiteMap.This.CrawlingDepth == 0 || depth < SiteMap.This.CrawlingDepth)
				GetURLs(content, cURL, depth + 1);
			Monitor.Enter(m_Lock);
			RemoveInProcess(url);
			if (bUserStop)
			{
				AddUnchecked(url, depth);
			}
			else
			{
				AddChecked(url, depth);
				if (!SiteMap.This.CheckedUrlColl.Contains(cURL))
					AddChecked(cURL, depth);
			}
			Monitor.Exit(m_Lock);
			UpdateInfo();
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

		/// <summary>
		/// The run is over: the controls are turned back on and the counters shown.
		/// </summary>
		public void ResetStates()
		{
			if (IsHandleCreated && InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(ResetStates));
				return;
			}
			SiteMap.UserStop = false;
			m_StartStopButton.Text = LangDic.GetText("buttonStartCrawling");
			m_StartStopButton.Enabled = true;
			comboRootURL.Enabled = true;
			numericUpDownNumCrawlers.Enabled = true;
			buttonResetCrawler.Enabled = true;
			m_SettingButton.Enabled = true;
			for (int i = 0; i < listViewCrawlers.Items.Count; i++)
			{
				listViewCrawlers.Items[i].SubItems[1].Text = "";
			}
			UpdateInfo();
		}

		private void SetCrawlerRow(int slot, string url)
		{
			if (IsHandleCreated && InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate { SetCrawlerRow(slot, url); }));
				return;
			}
			if (slot >= 0)
				listViewCrawlers.Items[slot].SubItems[1].Text = url;
		}
		
		#endregion
		
		public void AddChecked(string url, int depth)
		{
			Monitor.Enter(m_Lock);
			SiteMap.This.CheckedUrlColl[url] = depth;
			Monitor.Exit(m_Lock);
		}
		
		public void RemoveChecked(string url)
		{
			Monitor.Enter(m_Lock);
			SiteMap.This.CheckedUrlColl.Remove(url);
			Monitor.Exit(m_Lock);
		}

		public void AddUnchecked(string url, int depth)
		{
			Monitor.Enter(m_Lock);
			SiteMap.This.UncheckedUrlColl[url] = depth;
			m_Queue.Enqueue(url);
			Monitor.Exit(m_Lock);
		}

		public void RemoveUnchecked(string url)
		{
			Monitor.Enter(m_Lock);
			SiteMap.This.UncheckedUrlColl.Remove(url);
			Monitor.Exit(m_Lock);
		}


		public void AddInProcess(string url, int depth)
		{
			Monitor.Enter(m_Lock);
			SiteMap.This.InProcessUrlColl[url] = depth;
			Monitor.Exit(m_Lock);
		}
		
		public void RemoveInProcess(string url)
		{
			Monitor.Enter(m_Lock);			
			SiteMap.This.InProcessUrlColl.Remove(url);
			Monitor.Exit(m_Lock);
		}

		public void AddError(string url, string error, int depth)
		{
			// Only the first error per URL is kept.
			Monitor.Enter(m_Lock);
			bool added = !SiteMap.This.ErrorsUrlColl.ContainsKey(url);
			if (added)
			{
				SiteMap.This.ErrorsUrlColl.Add(url, new SiteMap.ErrorValues(error, depth));
			}
			Monitor.Exit(m_Lock);
			if (added)
				AddErrorRow(url, error);
		}

		private void AddErrorRow(string url, string error)
		{
			if (IsHandleCreated && InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate { AddErrorRow(url, error); }));
				return;
			}
			listViewErrors.Items.Add(url).SubItems.Add(error);
		}

		public void RemoveError(string url)
		{
			Monitor.Enter(m_Lock);
			SiteMap.This.ErrorsUrlColl.Remove(url);
			Monitor.Exit(m_Lock);
		}

		public bool StopThreads()
		{
			// Only sets bUserStop and disables the button; it does not wait for the threads. It
			// returns true on every path.
			if(numCrawlers != 0 && bUserStop != true)
			{				
				m_StartStopButton.Enabled = false;
				bUserStop = true;				
				SiteMap.UserStop = true;
			}
			else
				return true;			
			return true;
		}
		
		//.........................Обновление информации на форме...............
		public void UpdateInfo()
		{
			if (IsHandleCreated && InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(UpdateInfo));
				return;
			}
			int pagesFoundCount;
			int pagesRemain;

			pagesFoundCount = SiteMap.This.CheckedUrlColl.Count;
			labelCrawledCount.Text = pagesFoundCount.ToString();
			 		
			pagesRemain = SiteMap.This.UncheckedUrlColl.Count;
			labelRemainCount.Text = pagesRemain.ToString();

			// The project's list shows the pages as they are added.
			SiteMap.ListView.VirtualListSize = SiteMap.This.ItemCount;
			SiteMap.ListView.Invalidate();
			SiteMap.GroupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), SiteMap.This.ItemCount);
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

		/// <summary>
		/// Enter in crawler mode presses this button (MainForm's AcceptButton).
		/// </summary>
		public IButtonControl ButtonStartCrawling
		{
			get { return m_StartStopButton; }
		}

		/// <summary>
		/// MainForm's project settings button, which holds the crawler settings; it is off while
		/// a crawl runs.
		/// </summary>
		public ToolStripButton SettingButton
		{
			set { m_SettingButton = value; }
		}

		//.......................Конструктор........................
		public CrawlerForm()
		{
			// sThis is set before InitializeComponent, so static code that reaches the panel sees
			// this instance.
			sThis = this;
			InitializeComponent();
			InitCrawlerListView();
			LangDic.ApplyLanguage(this, null);
			columnHeaderURL.Text = LangDic.GetText("column_Url");
			columnHeaderError.Text = LangDic.GetText("str_Error");
			columnHeaderCrawlers.Text = LangDic.GetText("column_crawlers");
			columnHeaderNowCrawling.Text = LangDic.GetText("column_now_crawling");
		}

		#region Windows.Forms

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelRootUrl = new System.Windows.Forms.Label();
			this.comboRootURL = new System.Windows.Forms.ComboBox();
			this.labelCrawlersQuantity = new System.Windows.Forms.Label();
			this.numericUpDownNumCrawlers = new System.Windows.Forms.NumericUpDown();
			this.m_StartStopButton = new ES.Controls.FadeButton();
			this.buttonResetCrawler = new ES.Controls.FadeButton();
			this.groupBoxInfo = new System.Windows.Forms.GroupBox();
			this.labelPagesCrowled = new System.Windows.Forms.Label();
			this.labelCrawledCount = new System.Windows.Forms.Label();
			this.labelPagesRemain = new System.Windows.Forms.Label();
			this.labelRemainCount = new System.Windows.Forms.Label();
			this.listViewCrawlers = new System.Windows.Forms.ListView();
			this.columnHeaderCrawlers = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderNowCrawling = new System.Windows.Forms.ColumnHeader();
			this.groupBoxErrors = new System.Windows.Forms.GroupBox();
			this.listViewErrors = new System.Windows.Forms.ListView();
			this.columnHeaderURL = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderError = new System.Windows.Forms.ColumnHeader();
			this.contextMenuErrors = new System.Windows.Forms.ContextMenu();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumCrawlers)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBoxInfo.SuspendLayout();
			this.groupBoxErrors.SuspendLayout();
			this.SuspendLayout();
			//
			// groupBox1
			//
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.labelRootUrl);
			this.groupBox1.Controls.Add(this.comboRootURL);
			this.groupBox1.Controls.Add(this.labelCrawlersQuantity);
			this.groupBox1.Controls.Add(this.numericUpDownNumCrawlers);
			this.groupBox1.Controls.Add(this.m_StartStopButton);
			this.groupBox1.Controls.Add(this.buttonResetCrawler);
			this.groupBox1.Location = new Point(0, 0);
			this.groupBox1.Name = "groupBoxCrawlerStart";
			this.groupBox1.Size = new Size(768, 56);
			//
			// labelRootUrl
			//
			this.labelRootUrl.Location = new Point(8, 23);
			this.labelRootUrl.Name = "labelRootUrl";
			this.labelRootUrl.Size = new Size(70, 16);
			//
			// comboRootURL
			//
			this.comboRootURL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.comboRootURL.Location = new Point(80, 20);
			this.comboRootURL.Name = "comboRootURL";
			this.comboRootURL.Size = new Size(366, 21);
			this.comboRootURL.TextChanged += new EventHandler(this.OnRootURLChanged);
			//
			// labelCrawlersQuantity
			//
			this.labelCrawlersQuantity.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.labelCrawlersQuantity.Location = new Point(452, 23);
			this.labelCrawlersQuantity.Name = "labelCrawlersQuantity";
			this.labelCrawlersQuantity.Size = new Size(80, 16);
			//
			// numericUpDownNumCrawlers
			//
			this.numericUpDownNumCrawlers.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.numericUpDownNumCrawlers.Location = new Point(534, 20);
			this.numericUpDownNumCrawlers.Minimum = 1;
			this.numericUpDownNumCrawlers.Maximum = 20;
			this.numericUpDownNumCrawlers.Value = 5;
			this.numericUpDownNumCrawlers.Name = "numericUpDownNumCrawlers";
			this.numericUpDownNumCrawlers.Size = new Size(44, 20);
			//
			// m_StartStopButton
			//
			this.m_StartStopButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.m_StartStopButton.Location = new Point(588, 18);
			this.m_StartStopButton.Name = "buttonStartCrawling";
			this.m_StartStopButton.Size = new Size(84, 25);
			this.m_StartStopButton.Click += new EventHandler(this.OnClickStartCrawling);
			//
			// buttonResetCrawler
			//
			this.buttonResetCrawler.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonResetCrawler.Location = new Point(676, 18);
			this.buttonResetCrawler.Name = "buttonResetCrawler";
			this.buttonResetCrawler.Size = new Size(84, 25);
			this.buttonResetCrawler.Click += new EventHandler(this.OnReset);
			//
			// groupBoxInfo
			//
			this.groupBoxInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.groupBoxInfo.Controls.Add(this.labelPagesCrowled);
			this.groupBoxInfo.Controls.Add(this.labelCrawledCount);
			this.groupBoxInfo.Controls.Add(this.labelPagesRemain);
			this.groupBoxInfo.Controls.Add(this.labelRemainCount);
			this.groupBoxInfo.Controls.Add(this.listViewCrawlers);
			this.groupBoxInfo.Location = new Point(0, 60);
			this.groupBoxInfo.Name = "groupBoxCrawlerInfo";
			this.groupBoxInfo.Size = new Size(300, 233);
			//
			// labelPagesCrowled, labelCrawledCount, labelPagesRemain, labelRemainCount
			//
			this.labelPagesCrowled.Location = new Point(8, 20);
			this.labelPagesCrowled.Name = "labelPagesCrowled";
			this.labelPagesCrowled.Size = new Size(120, 16);
			this.labelCrawledCount.Location = new Point(130, 20);
			this.labelCrawledCount.Name = "labelCrawledCount";
			this.labelCrawledCount.Size = new Size(80, 16);
			this.labelPagesRemain.Location = new Point(8, 40);
			this.labelPagesRemain.Name = "labelPagesRemain";
			this.labelPagesRemain.Size = new Size(120, 16);
			this.labelRemainCount.Location = new Point(130, 40);
			this.labelRemainCount.Name = "labelRemainCount";
			this.labelRemainCount.Size = new Size(80, 16);
			//
			// listViewCrawlers
			//
			this.listViewCrawlers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listViewCrawlers.Columns.AddRange(new ColumnHeader[] { this.columnHeaderCrawlers, this.columnHeaderNowCrawling });
			this.listViewCrawlers.FullRowSelect = true;
			this.listViewCrawlers.Location = new Point(8, 62);
			this.listViewCrawlers.Name = "listViewCrawlers";
			this.listViewCrawlers.Size = new Size(284, 163);
			this.listViewCrawlers.View = View.Details;
			this.columnHeaderCrawlers.Width = 60;
			this.columnHeaderNowCrawling.Width = 210;
			//
			// groupBoxErrors
			//
			this.groupBoxErrors.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBoxErrors.Controls.Add(this.listViewErrors);
			this.groupBoxErrors.Location = new Point(306, 60);
			this.groupBoxErrors.Name = "groupBoxCrawlerErrors";
			this.groupBoxErrors.Size = new Size(462, 233);
			//
			// listViewErrors
			//
			this.listViewErrors.Columns.AddRange(new ColumnHeader[] { this.columnHeaderURL, this.columnHeaderError });
			this.listViewErrors.ContextMenu = this.contextMenuErrors;
			this.listViewErrors.Dock = DockStyle.Fill;
			this.listViewErrors.FullRowSelect = true;
			this.listViewErrors.Name = "listViewErrors";
			this.listViewErrors.View = View.Details;
			this.columnHeaderURL.Width = 260;
			this.columnHeaderError.Width = 180;
			this.contextMenuErrors.Popup += new EventHandler(this.OnContextMenu);
			//
			// CrawlerForm
			//
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBoxInfo);
			this.Controls.Add(this.groupBoxErrors);
			this.Name = "CrawlerForm";
			this.Size = new Size(768, 293);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumCrawlers)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBoxInfo.ResumeLayout(false);
			this.groupBoxErrors.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// One row per crawler slot, numbered from 1; a crawler shows the page it loads in the
		/// row of its slot.
		/// </summary>
		private void InitCrawlerListView()
		{
			for (int i = 0; i < threads.Length; i++)
			{
				listViewCrawlers.Items.Add((i + 1).ToString()).SubItems.Add("");
			}
		}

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
		/// <summary>
		/// Starts the crawl, or continues it from the queue, and stops it while it runs. The tray
		/// menu's Stop and Continue call it with no sender; only a click on the button asks before
		/// stopping.
		/// </summary>
		public void OnClickStartCrawling(object sender, System.EventArgs e)
		{
			if(IsWorking)
			{
				// Confirmation is asked only while bUserStop is unset.
				if (sender == null || bUserStop ||
					MsgBox.Show(LangDic.GetText("str_CrawlingNotFinished"),
					LangDic.GetText("CrawlerForm"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
				{
					int i = 0;
					if(threads.Length > 0)
					{
						while(i < threads.Length) 
						{
							if(threads[i] != null)
							{
								listViewCrawlers.Items[i].SubItems[1].Text = LangDic.GetText("str_ClosingConnection");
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

				Monitor.Enter(m_Lock);
				// A page a crawler held when the run ended waits in the queue again.
				foreach (DictionaryEntry entry in SiteMap.This.InProcessUrlColl)
				{
					SiteMap.This.UncheckedUrlColl[entry.Key] = entry.Value;
				}
				SiteMap.This.InProcessUrlColl.Clear();
				// The root is queued only when the queue is empty and the root was not already
				// checked, so a loaded project resumes from its saved queue. If the queue is still
				// empty, nothing starts.
				if (SiteMap.This.UncheckedUrlColl.Count == 0 && !SiteMap.This.CheckedUrlColl.Contains(rootURL))
				{
					SiteMap.This.UncheckedUrlColl[rootURL] = 0;
				}
				// The queue is rebuilt level by level from the table.
				List<DictionaryEntry> waiting = new List<DictionaryEntry>();
				foreach (DictionaryEntry entry in SiteMap.This.UncheckedUrlColl)
				{
					waiting.Add(entry);
				}
				waiting.Sort(delegate(DictionaryEntry a, DictionaryEntry b) { return ((int)a.Value).CompareTo((int)b.Value); });
				m_Queue.Clear();
				foreach (DictionaryEntry entry in waiting)
				{
					m_Queue.Enqueue((string)entry.Key);
				}
				Monitor.Exit(m_Lock);
				if(SiteMap.This.UncheckedUrlColl.Count != 0)
				{
					m_RootURL = rootURL;
					SiteMap.This.CrawlingPath = comboRootURL.Text;
					SiteMap.Lock = m_Lock;
					UpdateInfo();
					m_SettingButton.Enabled = false;
					comboRootURL.Enabled = false;
					numericUpDownNumCrawlers.Enabled = false;
					buttonResetCrawler.Enabled = false;
					m_StartStopButton.Text = LangDic.GetText("buttonStop");
					// Filters are rebuilt from the current settings on every start, so edits made
					// between runs take effect.
					extRegex = CreateExtReg();
					contentTypesRegex = CreateContentTypesReg();
					excludeRegex = CreateExcludeReg(SiteMap.This.Exceptions);
					includeRegex = CreateExcludeReg(SiteMap.This.Includes);
					removeParamsRegex = SiteMap.This.TurnOffRemoveParametrs ? null : CreateRemoveParamsReg();
					attributesRegex = CreateAttributesReg();
					bUserStop=false;
					SiteMap.UserStop = false;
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
					
					StartNewThread();
				}
			}
		}

		private Regex CreateExtReg()
		{
			int i ;
			StringCollection crawlerExt = SiteMap.This.FileExtensions;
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
			StringCollection crawlerContentTypes = SiteMap.This.ContentTypes;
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
		/// Matches a URL that contains one of the strings, taken as plain text; null when there
		/// are none. Builds both the exceptions and the includes.
		/// </summary>
		private Regex CreateExcludeReg(StringCollection parts)
		{
			string pattern = null;
			for (int i = 0; i < parts.Count; i++)
			{
				if (parts[i].Length == 0)
					continue;
				if (pattern != null)
					pattern += "|";
				pattern += Regex.Escape(parts[i]);
			}
			if (pattern == null)
				return null;
			return new Regex(pattern, RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// URLreg1 with the checked processing attributes; their names are regex text, such as
		/// onclick="location\.href.
		/// </summary>
		private Regex CreateAttributesReg()
		{
			string pattern = null;
			foreach (KeyValuePair<string, bool> attribute in SiteMap.This.ProcessingAttributes)
			{
				if (!attribute.Value)
					continue;
				if (pattern != null)
					pattern += "|";
				pattern += attribute.Key;
			}
			return new Regex("\\s(" + pattern + ")\\s*=\\s*('.*?'|\".*?\"|.*?(\\s|>))", RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// Names are ordered longest first by repeatedly picking the longest remaining one; among
		/// equal lengths the earlier entry wins. Each alternative removes the name, its value and
		/// the following separator. For example, {"id","sessionid"} gives
		/// ((?&lt;=[?&amp;;])sessionid=.*?(&amp;amp;|&amp;|$))|((?&lt;=[?&amp;;])id=.*?(&amp;amp;|&amp;|$)). Returns null when there
		/// are no names.
		/// </summary>
		private Regex CreateRemoveParamsReg()
		{
			StringCollection crawlerRemoveParams = SiteMap.This.RemoveParametrs;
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
				string s = String.Format("((?<=[?&;]){0}=.*?(&amp;|&|$))", sorted[i]);
				pattern += s;
				if (i != sorted.Count - 1)
					pattern += "|";
			}
			if (pattern == null)
				return null;
			return new Regex(pattern, RegexOptions.IgnoreCase);

		}

		#endregion

		#region OnEvents

		private void OnContextMenu(object sender, System.EventArgs e)
		{
			// The menu is rebuilt on each opening. Copy and open-in-browser appear only for a
			// single selection.
			contextMenuErrors.MenuItems.Clear();
        	if (listViewErrors.SelectedItems.Count > 0)
			{
			MenuItem itemAddToQueue = new MenuItem(LangDic.GetText("str_AddToQueue"));
			itemAddToQueue.Click += new EventHandler(OnAddToQueue);
			contextMenuErrors.MenuItems.Add(itemAddToQueue);
			contextMenuErrors.MenuItems.Add(new MenuItem("-"));
			MenuItem itemAddToSitemap = new MenuItem(LangDic.GetText("str_AddToSitemap"));
			itemAddToSitemap.Click += new EventHandler(OnAddToSitemap);
			contextMenuErrors.MenuItems.Add(itemAddToSitemap);
			if (listViewErrors.SelectedItems.Count == 1)
			{
				contextMenuErrors.MenuItems.Add(new MenuItem("-"));
				MenuItem itemCopy = new MenuItem(LangDic.GetText("str_CopyUrl"));
				itemCopy.Click += new EventHandler(OnCopyClick);
				contextMenuErrors.MenuItems.Add(itemCopy);
				MenuItem itemOpenInBrowser =new MenuItem(LangDic.GetText("str_OpenInBrowser"));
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
						int depth = ((SiteMap.ErrorValues)SiteMap.This.ErrorsUrlColl[url]).m_ErrorDepth;
						// The URL leaves the checked list so that the next start takes it again.
						RemoveChecked(url);
						RemoveError(url);
						AddUnchecked(url, depth);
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

		private void OnOpenInBrowser(object sender, System.EventArgs e)
		{
			if (listViewErrors.SelectedItems.Count == 1)
				Globals.DoShellCommand(listViewErrors.SelectedItems[0].Text);
		}

		#endregion
		/// <summary>
		/// A new start URL starts a new crawl; bResetAll is false while LoadStartSettings sets the
		/// project's own.
		/// </summary>
		private void OnRootURLChanged(object sender, System.EventArgs e)
		{
			if (bResetAll && !IsWorking)
				OnReset(sender, e);
		}

		/// <summary>
		/// Shows the project's start URL and the errors of its crawl so far.
		/// </summary>
		public void LoadStartSettings()
		{
			bResetAll = false;
			comboRootURL.Text = SiteMap.This.CrawlingPath;
			bResetAll = true;
			listViewErrors.BeginUpdate();
			listViewErrors.Items.Clear();
			foreach (DictionaryEntry entry in SiteMap.This.ErrorsUrlColl)
			{
				listViewErrors.Items.Add((string)entry.Key).SubItems.Add(((SiteMap.ErrorValues)entry.Value).m_ErrorDesc);
			}
			listViewErrors.EndUpdate();
			UpdateInfo();
		}

		public void ResetCrawler()
		{
			OnReset(null, null);
		}

		private void OnReset(object sender, System.EventArgs e)
		{
			// Clears the crawl tables and the error view, but not the project's items.
			Monitor.Enter(m_Lock);
			SiteMap.This.UncheckedUrlColl.Clear();
			SiteMap.This.CheckedUrlColl.Clear();
			SiteMap.This.InProcessUrlColl.Clear();
			SiteMap.This.ErrorsUrlColl.Clear();
			m_Queue.Clear();
			Monitor.Exit(m_Lock);
			m_StartStopButton.Text = LangDic.GetText("buttonStartCrawling");
			listViewErrors.Items.Clear();
			UpdateInfo();
		}

	}
}
