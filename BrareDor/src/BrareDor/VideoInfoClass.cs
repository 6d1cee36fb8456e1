/*
 * Builds a record of one embedded video from an HTML embed tag. The constructor resets every field
 * and then parses the tag; on a match, the video's watch page is fetched and the fields are filled
 * from it by the static regexes. GetAttributes reads one capture group from the fetched page and
 * cleans it up. Fields that are not found keep their reset values, so callers can test ContentLoc
 * for empty, ViewCount for -1 and PublicationDate for null.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Net;

namespace BrareDor
{
	partial class VideoInfoClass : IDisposable
	{
		#region VideoInfoClass (Constructor)
		public VideoInfoClass(string embedVideo )
		{
			m_YouTubeContent = String.Empty;
			m_ContentLoc = String.Empty;
			m_ThumbnailLoc = String.Empty;
			m_Tag = String.Empty;
			m_Title = String.Empty;
			m_Description = String.Empty;
			m_Category = String.Empty;
			m_FlashPlayerLoc = String.Empty;
			// -1 marks a count that was not read. It stays when the page can't be fetched or its
			// count text doesn't parse.
			m_ViewCount = -1;
			// Null means no date. Otherwise the field holds a boxed DateTime.
			m_PublicationDate = null;

			// Parse out fields from the YouTube Video Content
			GetYouTubeContent(embedVideo);
		}
		#endregion

		#region Properties
		public string ContentLoc
		{
			get 
			{
				return m_ContentLoc;
			}
			set
			{
				m_ContentLoc = value;
			}
		}

		public string Title
		{
			get 
			{
				return m_Title;
			}
			set
			{
				m_Title = value;
			}
		}
		
		public string Description
		{
			get 
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}

		public int ViewCount
		{
			get 
			{
				return m_ViewCount;
			}
			set
			{
				m_ViewCount = value;
			}
		}

		public string ThumbnailLoc
		{
			get 
			{
				return m_ThumbnailLoc;
			}
			set
			{
				m_ThumbnailLoc = value;
			}
		}

		public string Tag
		{
			get 
			{
				return m_Tag;
			}
			set
			{
				m_Tag = value;
			}
		}

		public string Category
		{
			get 
			{
				return m_Category;
			}
			set
			{
				m_Category = value;
			}
		}

		/// <summary>
		/// Typed as ValueType so it can be null or a boxed DateTime; readers must test for null and
		/// cast.
		/// </summary>
		public ValueType PublicationDate
		{
			get
			{
				return m_PublicationDate;
			}
			set
			{
				m_PublicationDate = value;
			}
		}

		public string FlashPlayerLoc
		{
			get 
			{
				return m_FlashPlayerLoc;
			}
			set
			{
				m_FlashPlayerLoc = value;
			}
		}
		#endregion

		#region Destructor

		#region Dispose( bool disposing )
		/// <summary>
		/// Only the disposing path does anything, and ReleaseManagedResources is empty, so
		/// disposing frees nothing.
		/// </summary>
		protected virtual void Dispose ( bool disposing )
		{
			if ( disposing )
			{
				// Code to dispose the managed resources of the class
				ReleaseManagedResources();
			}
	}
		#endregion

		#region ReleaseManagedResources()
		private void ReleaseManagedResources()
		{
		}
		#endregion

		#region Dispose()
		public void Dispose()
	{
			Dispose( true );
			// Stops the GC from finalizing an object that was already disposed.
			GC.SuppressFinalize( this );
		}
		#endregion		//Dispose()

		#endregion

		#region Protected Methods

		#region GetYouTubeContent
		/// <summary>
		/// Reads one "&lt;embed&gt;" tag. Only a player of the video host is known: its src gives the
		/// content location and the video id, the video's watch page is downloaded (through the
		/// default web proxy, as every request of the program) and its details are read from the
		/// page by the regexes below. Any other embed leaves ContentLoc empty, so the caller skips
		/// it; a page that can't be read leaves the details unset.
		/// </summary>
		protected void GetYouTubeContent( string embedVideo )
		{
			Match m = s_VideoEmbedRegex.Match( embedVideo );
			if( ! m.Success )
				return;

			string id = m.Groups[ 1 ].Value;
			m = s_VideoScrRegex.Match( embedVideo );
			// The src is only captured when it is the first attribute; otherwise the location is
			// rebuilt from the id, without its query part.
			m_ContentLoc = m.Success ? m.Groups[ 1 ].Value : "http://www.youtube.com/v/" + id;
			m_ThumbnailLoc = "http://img.youtube.com/vi/" + id + "/default.jpg";

			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create( "http://www.youtube.com/watch?v=" + id );
				request.UserAgent = SiteMap.This.UserAgent;
				// HttpWebRequest.Timeout is in milliseconds.
				request.Timeout = SiteMap.This.TimeOut;
				using( HttpWebResponse response = (HttpWebResponse)request.GetResponse() )
				{
					m_YouTubeContent = SiteMap.This.GetHTML( response );
				}
			}
			catch( WebException )
			{
				// ContentLoc and ThumbnailLoc are already set here, so the video is still usable
				// with empty details. Exceptions other than WebException reach the constructor's
				// caller.
				return;
			}

			m_FlashPlayerLoc = GetAttributes( s_PlayerLocRegex, 1 );
			m_Title = GetAttributes( s_TitleRegex, 1 );
			m_Description = GetAttributes( s_DescrRegex, 1 );
			m_Category = GetAttributes( s_CatRegex, 1 );

			// Non-digits are dropped before parsing, so "1,234 views" becomes 1234. Empty text or
			// a number beyond Int32 fails TryParse and leaves -1.
			string count = Regex.Replace( GetAttributes( s_WatchCountRegex, 1 ), @"\D", "" );
			int viewCount;
			if( Int32.TryParse( count, out viewCount ) )
				m_ViewCount = viewCount;

			DateTime date;
			if( DateTime.TryParse( GetAttributes( s_PubDateRegex, 1 ), CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date ) )
				m_PublicationDate = date;

			// The tags are the page's tag links, each followed by a comma as the video items keep
			// them.
			foreach( Match tag in s_TagRegex.Matches( m_YouTubeContent ) )
				m_Tag += s_Finalizer.Replace( tag.Groups[ 1 ].Value, "" ) + ",";
		}
		#endregion

		#region GetAttributes
		/// <summary>
		/// Reads only the first match in the fetched page, so it returns empty when nothing was
		/// fetched or the pattern is absent.
		/// </summary>
		protected string GetAttributes( Regex regex, int group ) 
		{
			string val = null;
			Match m = null;

			val = null;

			m = regex.Match( m_YouTubeContent );				
			if( ! m.Success )
				return String.Empty;

			val = m.Groups[ group ].Value;
			// Line breaks are made before tags are stripped; the next steps would otherwise delete
			// the <br> markers.
			val = val.Replace( "<br>", "\r\n" );
			// Removes at most one character at each end: a quote, apostrophe or space at the
			// start, and a quote, apostrophe, space or ">" at the end. For example, "\"My clip\""
			// becomes My clip.
			val = s_Finalizer.Replace( val, "" );
			val = s_Finalizer1.Replace( val, "" );
			return val;
		}
		#endregion
		#endregion

		#region Private Members
		protected string m_YouTubeContent;
		protected string m_ContentLoc;
		protected string m_Title;
		protected string m_Description;
		protected string m_ThumbnailLoc;
		protected string m_Tag;
		protected string m_Category;
		protected string m_FlashPlayerLoc;
		protected int	m_ViewCount;
		protected ValueType m_PublicationDate;
		#endregion

		#region Protected Members
		protected static Regex s_VideoEmbedRegex = new Regex( @"<embed.*?src=""http://www.youtube.com/v/(.*?)&.*?"">", RegexOptions.IgnoreCase );
		protected static Regex s_VideoScrRegex = new Regex( @"<embed src=""(.*?)"".*?>", RegexOptions.IgnoreCase );
		/// <summary>
		/// Captures the raw title attribute up to the first "&gt;", quotes included; GetAttributes
		/// strips those quotes.
		/// </summary>
		protected static Regex s_TitleRegex = new Regex( @"<span id=""eow-title"".*?title=(.*?)>", RegexOptions.IgnoreCase );
		/// <summary>
		/// Without Singleline, "." stops at newlines, so the repeated (\n?.*?) group lets the
		/// capture run across lines up to the first "&lt;/p&gt;".
		/// </summary>
		protected static Regex s_DescrRegex = new Regex( @"<p id=""eow-description""\s?>(.*?(\n?.*?)+)</p>", RegexOptions.IgnoreCase );
		protected static Regex s_WatchCountRegex = new Regex( @"<strong class=""watch-view-count"">(.*?)</strong>", RegexOptions.IgnoreCase );

		protected static Regex s_TagRegex = new Regex( @"<li><a href=""/results\?search.*?"">(.*?)</a></li>", RegexOptions.IgnoreCase );
		protected static Regex s_CatRegex = new Regex( @"<a href=""/videos\?c=.*?"">(.*?)</a></p>", RegexOptions.IgnoreCase );
		protected static Regex s_PubDateRegex = new Regex( @"<span id=""eow-date"" class="".*?"">(.*?)</span>", RegexOptions.IgnoreCase );
		/// <summary>
		/// Matches quotes escaped as \" because the player embed appears inside a script string of
		/// the page.
		/// </summary>
		protected static Regex s_PlayerLocRegex = new Regex( @"<embed.*?src=\\""(.*?)\\""", RegexOptions.IgnoreCase );
		protected static Regex s_Finalizer = new Regex( @"^""|^'|""$|'$|^\s|\s$|\>$", RegexOptions.IgnoreCase );
		protected static Regex s_Finalizer1 = new Regex( @"<.*?>", RegexOptions.IgnoreCase );
		#endregion
	}
}
