namespace BrareDor {
	using System;
	using System.Text.RegularExpressions;

	internal partial class ImageInfoClass {

		/// <summary>
		/// Static members
		/// </summary>
		static Regex s_ScrRegex = new Regex(@"\ssrc\s*=\s*('.*?'|"".*?""|.*?(\s|\>))", RegexOptions.IgnoreCase);
		/// <summary>
		/// Each attribute pattern needs leading whitespace, so "data-src" or "srcset" does not
		/// match "src". Values may be single-quoted, double-quoted or bare; a bare value runs up to
		/// the next space or '&gt;'.
		/// </summary>
		static Regex s_AltRegex = new Regex(@"\salt\s*=\s*('.*?'|"".*?""|.*?(\s|\>))", RegexOptions.IgnoreCase);
		static Regex s_TitleRegex = new Regex(@"\stitle\s*=\s*('.*?'|"".*?""|.*?(\s|\>))", RegexOptions.IgnoreCase);
		static Regex s_StyleRegex = new Regex(@"\sstyle\s*=\s*('.*?'|"".*?""|.*?(\s|\>))", RegexOptions.IgnoreCase);
		static Regex s_ClassRegex = new Regex(@"\sclass\s*=\s*('.*?'|"".*?""|.*?(\s|\>))", RegexOptions.IgnoreCase);
		static Regex s_IDRegex = new Regex(@"\sid\s*=\s*('.*?'|"".*?""|.*?(\s|\>))", RegexOptions.IgnoreCase);
		static Regex s_WidthRegex = new Regex(@"\swidth\s*=\s*('.*?'|"".*?""|.*?(\s|\>))", RegexOptions.IgnoreCase);
		static Regex s_HeightRegex = new Regex(@"\sheight\s*=\s*('.*?'|"".*?""|.*?(\s|\>))", RegexOptions.IgnoreCase);
		static Regex s_AlignRegex = new Regex(@"\salign\s*=\s*('.*?'|"".*?""|.*?(\s|\>))", RegexOptions.IgnoreCase);

		/// <summary>
		/// Strips one surrounding quote, one edge space and a trailing '&gt;' left by the attribute
		/// patterns. Example: "'a.png'" becomes "a.png".
		/// </summary>
		static Regex s_Finalizer = new Regex(@"^""|^'|""$|'$|^\s|\s$|\>$", RegexOptions.IgnoreCase);
		/// <summary>
		/// Any "//x/" sequence counts as absolute, so protocol-relative "//cdn/x.png" is not joined
		/// with a base.
		/// </summary>
		static Regex s_DomenRegex = new Regex(@"//.*?/");
		static Regex s_InComplateRegex = new Regex(@"^http", RegexOptions.IgnoreCase);
		/// <summary>
		/// Only the first &lt;base&gt; tag is used.
		/// </summary>
		static Regex s_BaseRegex = new Regex(@"<base.*?>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
		/// <summary>
		/// Group 2 holds the value because group 1 is the attribute name. GetBaseUrl reads group 2.
		/// </summary>
		static Regex m_MainRegex = new Regex(@"\s(href|src|action|cite|data)\s*=\s*('.*?'|"".*?""|.*?(\s|\>))", RegexOptions.IgnoreCase);
		
		/// <summary>
		/// Constructor's
		/// </summary>
		public ImageInfoClass(string imageTag, string htmlContent, string itemUrl, bool useImageSize, bool useImageWidthHeight, bool includeInternalImages, string includeImagesStr, bool useIncludeRegex, string excludeImagesStr, bool useExcludeRegex) {
			m_UseImageSize = useImageSize;
			m_UseImageWidthHeight = useImageWidthHeight;
			m_IncludeInternalImages = includeInternalImages;
			m_IncludeImageStr = includeImagesStr;
			m_UseIncludeRegex = useIncludeRegex;
			m_ExcludeImageStr = excludeImagesStr;
			m_UseExcludeRegex = useExcludeRegex;

			// An invalid pattern throws here, out of the constructor. ValidateControl checks the
			// same settings beforehand.
			if (m_UseIncludeRegex) {
				m_IncludeRegex = new Regex(m_IncludeImageStr, RegexOptions.IgnoreCase);
			}
			if (m_UseExcludeRegex) {
				m_ExcludeRegex = new Regex(m_ExcludeImageStr, RegexOptions.IgnoreCase);
			}
			// When the source is rejected, the extension and attributes are never read, and Scr is
			// left empty.
			if (! GetImageScr(imageTag, GetBaseUrl(htmlContent), itemUrl)) {
				return;
			} 
			GetImageExt();
			GetImageAttributes(imageTag);
		}

		/// <summary>
		/// Private members
		/// </summary>
		private bool GetImageScr(string imageTag, string baseUrl, string itemUrl) {
			Match scrMatch = null;
			string itemDomain, scrDomain;
			Uri itemUri, scrUri;
			Uri myUri = null;
			scrUri = null;
			itemUri = null;
			scrDomain = null;
			itemDomain = null;

			scrMatch = s_ScrRegex.Match(imageTag);
			if (!scrMatch.Success) {
				m_Scr = string.Empty;
				return false;
			} 
			// An empty include or exclude string turns that filter off entirely, rather than
			// matching nothing.
			bool inString_include = string.IsNullOrEmpty(m_IncludeImageStr);
			bool inString_exlude = string.IsNullOrEmpty(m_ExcludeImageStr);
			m_Scr = s_Finalizer.Replace(scrMatch.Groups[1].Value, "");
			// Relative sources are resolved against the page's <base> value if there is one,
			// otherwise against the item URL without its query.
			if (IsInCompalteUrl(m_Scr)) {
				if (string.IsNullOrEmpty(baseUrl)) {
					myUri = new Uri(itemUrl);
					m_Scr = ConcatUrls(myUri.GetLeftPart(UriPartial.Path), m_Scr);
				} else {
					m_Scr = ConcatUrls(baseUrl, m_Scr);
				}
			}
			// Include and exclude are applied to the resolved address, so plain-text terms can
			// match host parts.
			if (! inString_include && !CheckFilter(m_Scr, m_IncludeImageStr, m_UseIncludeRegex, true)) {
				m_Scr = string.Empty;
				return false;
			}
			if (!inString_exlude && CheckFilter(m_Scr, m_ExcludeImageStr, m_UseExcludeRegex, false)) {
				m_Scr = string.Empty;
				return false;
			}
			
			// Both addresses must parse as absolute URIs here. A relative base makes new Uri
			// throw. Hosts are compared case-sensitively.
			if (m_IncludeInternalImages) {
				itemUri = new Uri(itemUrl);
				scrUri = new Uri(m_Scr);
				itemDomain = itemUri.Host;
				scrDomain = scrUri.Host;
				if (! itemDomain.Equals(scrDomain)) {
					m_Scr = string.Empty;
					return false;
				}
			}
			return true;
		}		

		/// <summary>
		/// In plain-text mode the filter is a comma list. Each term is trimmed and matched as a
		/// case-sensitive substring. For "a, ,b" the blank middle term trims to "" and is
		/// skipped. Regex mode ignores the filter string and uses the prebuilt pattern.
		/// </summary>
		private bool CheckFilter(string url, string filter, bool @checked, bool isInclude) {
			string[] regexStr = null;
			if (!@checked) {
				regexStr = filter.Split(new char[] { ',' });
				for (int index = 0; index < regexStr.Length; index++) {
					if (regexStr[index].Trim().Length > 0 && url.Contains(regexStr[index].Trim())) {
						return true;
					}
				}
				return false;
			}
			if (isInclude) {
				return m_IncludeRegex.IsMatch(url);
			}
			return m_ExcludeRegex.IsMatch(url);
		}

		private string GetBaseUrl(string url) {
			Match baseMatch = null;
			Match mainMatch = null;
			baseMatch = s_BaseRegex.Match(url);
			if (!baseMatch.Success)
				return null;

			mainMatch = m_MainRegex.Match(baseMatch.Groups[0].Value);
			if (!mainMatch.Success)
				return null;

			return s_Finalizer.Replace(mainMatch.Groups[2].Value, "");
		}
		/// <summary>
		/// True when the address neither starts with "http" (any case) nor contains "//host/".
		/// </summary>
		private bool IsInCompalteUrl(string url) {
			if (s_InComplateRegex.IsMatch(url) || s_DomenRegex.IsMatch(url)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Joins a relative source with the page or &lt;base&gt; address: "a.png" and "../a.png" go
		/// by the base's folder, "/a.png" by its host. An absolute source comes back as it is.
		/// </summary>
		private string ConcatUrls(string baseUrl, string url) {
			Uri baseUri = null;
			Uri result = null;
			if (Uri.TryCreate(baseUrl, UriKind.Absolute, out baseUri) && Uri.TryCreate(baseUri, url, out result)) {
				return result.ToString();
			}
			return baseUrl.Substring(0, baseUrl.LastIndexOf('/') + 1) + url;
		}

		/// <summary>
		/// The lower-cased extension of the source path with its dot (".jpg"), without query or
		/// fragment; empty when the last path segment has none.
		/// </summary>
		private void GetImageExt() {
			string path = m_Scr.Split('?', '#')[0];
			int dot = path.LastIndexOf('.');
			m_Extension = dot > path.LastIndexOf('/') ? path.Substring(dot).ToLower() : string.Empty;
		}

		/// <summary>
		/// Reads the tag's attributes. Align is coded as the settings code it: top 0, left 1, right
		/// 2, bottom 3, middle 4, otherwise -1. Size (in KB) needs the image itself, so it is
		/// loaded only when the size filter is on, or when the width/height filter is on and the
		/// tag leaves out width or height.
		/// </summary>
		private void GetImageAttributes(string imageTag) {
			m_Alt = GetAttribute(s_AltRegex, imageTag);
			m_Title = GetAttribute(s_TitleRegex, imageTag);
			m_Style = GetAttribute(s_StyleRegex, imageTag);
			m_Class = GetAttribute(s_ClassRegex, imageTag);
			m_Id = GetAttribute(s_IDRegex, imageTag);
			m_Width = GetNumber(GetAttribute(s_WidthRegex, imageTag));
			m_Height = GetNumber(GetAttribute(s_HeightRegex, imageTag));
			m_Align = Array.IndexOf(new string[] { "top", "left", "right", "bottom", "middle" }, GetAttribute(s_AlignRegex, imageTag).ToLower());
			if (!m_UseImageSize && !(m_UseImageWidthHeight && (m_Width == 0 || m_Height == 0))) {
				return;
			}
			try {
				byte[] data = new System.Net.WebClient().DownloadData(m_Scr);
				m_Size = data.Length / 1024;
				if (m_Width == 0 || m_Height == 0) {
					using (System.Drawing.Image image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(data))) {
						m_Width = image.Width;
						m_Height = image.Height;
					}
				}
			} catch (Exception) {
				// An image that cannot be loaded keeps the sizes its tag gives.
			}
		}

		private static string GetAttribute(Regex regex, string imageTag) {
			Match match = regex.Match(imageTag);
			return match.Success ? s_Finalizer.Replace(match.Groups[1].Value, "") : string.Empty;
		}

		/// <summary>
		/// The leading digits of a value such as "120" or "120px"; 0 when there are none.
		/// </summary>
		private static int GetNumber(string value) {
			Match match = Regex.Match(value, @"^\s*\d{1,9}");
			return match.Success ? int.Parse(match.Value) : 0;
		}

		#region Properties and Fields
		public string Scr {
			get { return m_Scr; }
			set { m_Scr = value; }
		}
		public string Extension {
			get { return m_Extension; }
			set { m_Extension = value; }
		}
		public string Alt {
			get { return m_Alt; }
			set { m_Alt = value; }
		}
		public string Class {
			get { return m_Class; }
			set { m_Class = value; }
		}
		public string Id {
			get { return m_Id; }
			set { m_Id = value; }
		}
		public string Style {
			get { return m_Style; }
			set { m_Style = value; }
		}
		public int Width {
			get { return m_Width; }
			set { m_Width = value; }
		}
		public int Height {
			get { return m_Height; }
			set { m_Height = value; }
		}
		public int Size {
			get { return m_Size; }
			set { m_Size = value; }
		}
		public int Align {
			get { return m_Align; }
			set { m_Align = value; }
		}
		public string Title {
			get { return m_Title; }
			set { m_Title = value; }
		}
		#endregion

		#region MyRegion
		private string m_Scr;
		private string m_Extension;
		private string m_Alt;
		private string m_Class;
		private string m_Id;
		private string m_Style;
		private string m_Title;
		private int m_Height;
		private int m_Width;
		private int m_Align;
		private int m_Size;
		private bool m_UseImageSize;
		private bool m_UseImageWidthHeight;
		private bool m_IncludeInternalImages;
		private string m_IncludeImageStr;
		private bool m_UseIncludeRegex;
		private string m_ExcludeImageStr;
		private bool m_UseExcludeRegex;
		private Regex m_IncludeRegex;
		private Regex m_ExcludeRegex;
		#endregion
	}
}
