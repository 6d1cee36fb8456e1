/*
 * Models one sitemap page that carries a list of videos. The page's list columns and editors read
 * and write only the first video, through a set of pass-through properties. Reading a property
 * never changes the list. Setting one goes through GetVideoItemFromList, which adds a blank first
 * video when there is none. GetInfo turns the first video's values into column text and hands all
 * other columns to the base item. VideoUrlInfo holds one video's values, with -1 and null meaning
 * unset for some of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace BrareDor
{
	class SitemapItemVideo : SiteMapItem
	{
		#region VideoList

		/// <summary>
		/// Both constructors create this list, so code here reads its Count without a null check.
		/// An empty list means the page has no video yet.
		/// </summary>
		protected List<VideoUrlInfo> m_VideoItemsList;
		public List<VideoUrlInfo> VideoItemsList
		{
			get { return m_VideoItemsList; }
		}


		#endregion

		#region Methods

		/// <summary>
		/// SitemapItemVideo constructor
		/// </summary>
		/// <param name="url">element url</param>
		public SitemapItemVideo(string url)
			: base(url)
		{
			m_VideoItemsList = new List<VideoUrlInfo>();

		}
		/// <summary>
		/// SitemapItemVideo constructor
		/// </summary>
		public SitemapItemVideo()
		{
			m_VideoItemsList = new List<VideoUrlInfo>();

		}

		/// <summary>
		/// Get first video item from list
		/// </summary>
		/// <param name="item">sitemap item</param>
		/// <returns><see cref="VideoUrlInfo"/>first video element</returns>
		public static VideoUrlInfo GetVideoItemFromList(SiteMapItem item)
		{
			// The item must be a SitemapItemVideo. On an empty list a blank video is added first,
			// so the returned object is always the stored element at index 0. Changes made to it
			// stay in the list.
			VideoUrlInfo newItem;
			if ((item as SitemapItemVideo).VideoItemsList.Count == 0)
			{
				(item as SitemapItemVideo).VideoItemsList.Add(new VideoUrlInfo());
				newItem = (item as SitemapItemVideo).VideoItemsList[0];
			}
			else
				newItem = (item as SitemapItemVideo).VideoItemsList[0];

			return newItem;
		}

		#endregion

		#region First video

		/// <summary>
		/// The item's own columns stand for its first video, as the comparers read them: a getter
		/// gives the first video's value (a blank video's when there is none), a setter writes it,
		/// adding the first video when the item has none.
		/// </summary>
		private VideoUrlInfo FirstVideo
		{
			// The blank video returned for an empty list is not stored. Reading a column therefore
			// never adds a video, and only setters do.
			get { return m_VideoItemsList.Count != 0 ? m_VideoItemsList[0] : new VideoUrlInfo(); }
		}

		public string PlayerLoc
		{
			get { return FirstVideo.VideoPlayerLoc; }
			// Each setter follows the same pattern: on a page with no videos, setting PlayerLoc
			// first adds a blank video and then sets its player location, leaving Count at 1.
			set { GetVideoItemFromList(this).VideoPlayerLoc = value; }
		}

		public bool AllowEmbed
		{
			get { return FirstVideo.VideoAllowEmbed; }
			set { GetVideoItemFromList(this).VideoAllowEmbed = value; }
		}

		public string ContentLoc
		{
			get { return FirstVideo.VideoContentLoc; }
			set { GetVideoItemFromList(this).VideoContentLoc = value; }
		}

		public string ThumbnailLoc
		{
			get { return FirstVideo.VideoThumbnailLoc; }
			set { GetVideoItemFromList(this).VideoThumbnailLoc = value; }
		}

		/// <summary>
		/// The first video's title, the list's Title column; the page's own title stays in
		/// SiteMapItem.Title.
		/// </summary>
		public new string Title
		{
			// Because this is declared with new, a caller holding the item as SiteMapItem still
			// gets the base Title, not the video's.
			get { return FirstVideo.VideoTitle; }
			set { GetVideoItemFromList(this).VideoTitle = value; }
		}

		public string Description
		{
			get { return FirstVideo.VideoDescription; }
			set { GetVideoItemFromList(this).VideoDescription = value; }
		}

		public float Rating
		{
			get { return FirstVideo.VideoRating; }
			set { GetVideoItemFromList(this).VideoRating = value; }
		}

		public int ViewCount
		{
			get { return FirstVideo.VideoViewCount; }
			set { GetVideoItemFromList(this).VideoViewCount = value; }
		}

		/// <summary>
		/// GetInfo casts this to DateTime, so it is expected to hold a boxed DateTime or null. The
		/// same rule holds for ExpirationDate.
		/// </summary>
		public ValueType PublicationDate
		{
			get { return FirstVideo.VideoPublicationDate; }
			set { GetVideoItemFromList(this).VideoPublicationDate = value; }
		}

		public string Tag
		{
			get { return FirstVideo.VideoTag; }
			set { GetVideoItemFromList(this).VideoTag = value; }
		}

		public string Category
		{
			get { return FirstVideo.VideoCategory; }
			set { GetVideoItemFromList(this).VideoCategory = value; }
		}

		/// <summary>
		/// This uses the GetYesNo coding: 0 means yes, 1 means no, and other values mean unset.
		/// </summary>
		public int FamilyFriendly
		{
			get { return FirstVideo.VideoFamilyFriendly; }
			set { GetVideoItemFromList(this).VideoFamilyFriendly = value; }
		}

		public int Duration
		{
			get { return FirstVideo.VideoDuration; }
			set { GetVideoItemFromList(this).VideoDuration = value; }
		}

		public ValueType ExpirationDate
		{
			get { return FirstVideo.VideoExpirationDate; }
			set { GetVideoItemFromList(this).VideoExpirationDate = value; }
		}

		/// <summary>
		/// The video columns show the video count and the first video's values (yes/no flags: 0
		/// yes, 1 no; -1 and null show empty); the other columns are the base's.
		/// </summary>
		public override string GetInfo(int realColumn)
		{
			VideoUrlInfo video = FirstVideo;
			// The column name is looked up by realColumn in the current sitemap's Columns. Names
			// not listed here fall through to base.GetInfo.
			switch (SiteMap.This.Columns[realColumn])
			{
				case "ImageCount":
					// This column shows the number of videos, so a page with three videos shows
					// "3".
					return m_VideoItemsList.Count.ToString();
				case "ContentLoc":
					return video.VideoContentLoc;
				case "PlayerLoc":
					return video.VideoPlayerLoc;
				case "ThumbnailLoc":
					return video.VideoThumbnailLoc;
				case "Title":
					return video.VideoTitle;
				case "Description":
					return video.VideoDescription;
				case "Rating":
					// The invariant culture keeps the decimal point, so 4.5 shows as "4.5" in any
					// locale. A new video's rating of 0 shows "0", and only negative values show
					// empty.
					return video.VideoRating < 0 ? String.Empty : video.VideoRating.ToString(System.Globalization.CultureInfo.InvariantCulture);
				case "ViewCount":
					// A new video's view count of 0 shows "0", and only negative values show
					// empty. Duration below follows the same rule.
					return video.VideoViewCount < 0 ? String.Empty : video.VideoViewCount.ToString();
				case "PublicationDate":
					// Null shows empty. Otherwise the date is formatted by the current sitemap's
					// FormatDate.
					return video.VideoPublicationDate == null ? String.Empty : SiteMap.This.FormatDate((DateTime)video.VideoPublicationDate);
				case "Tag":
					return video.VideoTag;
				case "Category":
					return video.VideoCategory;
				case "FamilyFriendly":
					// A new video starts with FamilyFriendly 0, so it shows the localized "Yes".
					return GetYesNo(video.VideoFamilyFriendly);
				case "Duration":
					return video.VideoDuration < 0 ? String.Empty : video.VideoDuration.ToString();
				case "ExpirationDate":
					return video.VideoExpirationDate == null ? String.Empty : SiteMap.This.FormatDate((DateTime)video.VideoExpirationDate);
				case "Restriction":
					return video.VideoRestriction;
				case "Price":
					return video.VideoPrice;
				case "GalleryLoc":
					return video.VideoGalleryLoc;
				case "Uploader":
					return video.VideoUploader;
				case "ContentSegmentLoc":
					return video.VideoContentSegmentLoc;
				case "RequiresSubscription":
					// A new video starts with -1 here, so this column shows empty until it is set.
					return GetYesNo(video.VideoRequiresSubscription);
			}
			return base.GetInfo(realColumn);
		}

		private static string GetYesNo(int value)
		{
			// The labels come from LangDic by key, so they appear in the interface language.
			if (value == 0)
				return BELVOVEX.NET.LangDic.GetText("str_Yes");
			if (value == 1)
				return BELVOVEX.NET.LangDic.GetText("str_No");
			return String.Empty;
		}

		#endregion

		#region Video info

		/// <summary>
		/// Holds one video's values. The constructor sets every string to "", both dates to null
		/// and the numbers to 0, except RequiresSubscription. A new instance therefore gives no
		/// null strings until a setter stores one.
		/// </summary>
		public class VideoUrlInfo
		{
			protected string m_VideoPlayerLoc;
			protected bool m_VideoAllowEmbed;
			protected string m_VideoContentLoc;
			protected string m_VideoThumbnailLoc;
			protected string m_VideoTitle;
			protected string m_VideoDescription;

			protected float m_VideoRating;
			protected int m_VideoViewCount;
			/// <summary>
			/// Declared as ValueType so that null can mean no date. Otherwise it holds a boxed
			/// date.
			/// </summary>
			protected ValueType m_VideoPublicationDate;
			protected string m_VideoTag;
			protected string m_VideoCategory;

			protected int m_VideoFamilyFriendly;
			protected int m_VideoDuration;
			protected ValueType m_VideoExpirationDate;
			protected string m_VideoRestriction;
			protected string m_VideoPrice;

			protected string m_GalleryLoc;
			protected string m_GalleryTitle;

			protected string m_UploaderURL;
			protected string m_Uploader;

			protected string m_ContentSegmentLoc;

			/// <summary>
			/// This uses the coding 0 for yes, 1 for no, and -1 for unset.
			/// </summary>
			protected int m_RequiresSubscription;

			public VideoUrlInfo()
			{
				m_VideoPlayerLoc = "";
                m_VideoAllowEmbed = false;
                m_VideoContentLoc = "";
                m_VideoThumbnailLoc = "";
                m_VideoTitle = "";
                m_VideoDescription = "";

                m_VideoRating = 0;
				m_VideoViewCount = 0;
                m_VideoPublicationDate = null;
                m_VideoTag = "";
                m_VideoCategory = "";

                m_VideoFamilyFriendly = 0;
				m_VideoDuration = 0;
                m_VideoExpirationDate = null;
                m_VideoRestriction = "";
                m_VideoPrice = "";

                m_GalleryLoc = "";
                m_GalleryTitle = "";

                m_UploaderURL = "";
                m_Uploader = "";
                m_ContentSegmentLoc = "";
                // RequiresSubscription starts at -1, which GetInfo shows as empty. FamilyFriendly
                // starts at 0, which GetInfo shows as yes.
                m_RequiresSubscription = -1;

			}

			/// <summary>
			/// Video RequiresSubscription
			/// </summary>
			public int VideoRequiresSubscription
			{
				get { return m_RequiresSubscription; }
				set { m_RequiresSubscription = value; }
			}
			/// <summary>
			/// Video ContentSegmentLoc
			/// </summary>
			public string VideoContentSegmentLoc
			{
				get { return m_ContentSegmentLoc; }
				set { m_ContentSegmentLoc = value; }
			}
			/// <summary>
			/// Video Uploader
			/// </summary>
			public string VideoUploader
			{
				get { return m_Uploader; }
				set { m_Uploader = value; }
			}
			/// <summary>
			/// Video UploaderURL
			/// </summary>
			public string VideoUploaderURL
			{
				// Uploader URL, gallery title and allow-embed have no column in GetInfo. They are
				// held here for whatever code reads VideoUrlInfo directly.
				get { return m_UploaderURL; }
				set { m_UploaderURL = value; }
			}
			/// <summary>
			/// Video GalleryTitle
			/// </summary>
			public string VideoGalleryTitle
			{
				get { return m_GalleryTitle; }
				set { m_GalleryTitle = value; }
			}
			/// <summary>
			/// Video GalleryLoc
			/// </summary>
			public string VideoGalleryLoc
			{
				get { return m_GalleryLoc; }
				set { m_GalleryLoc = value; }
			}
			/// <summary>
			/// Video Price
			/// </summary>
			public string VideoPrice
			{
				get { return m_VideoPrice; }
				set { m_VideoPrice = value; }
			}
			/// <summary>
			/// Video Restriction
			/// </summary>
			public string VideoRestriction
			{
				get { return m_VideoRestriction; }
				set { m_VideoRestriction = value; }
			}
			/// <summary>
			/// Video player loc.
			/// </summary>
			public string VideoPlayerLoc
			{
				get { return m_VideoPlayerLoc; }
				set { m_VideoPlayerLoc = value; }
			}
			/// <summary>
			/// Is Video allow Embed
			/// </summary>
			public bool VideoAllowEmbed
			{
				get { return m_VideoAllowEmbed; }
				set { m_VideoAllowEmbed = value; }
			}
			/// <summary>
			/// Video content loc.
			/// </summary>
			public string VideoContentLoc
			{
				get { return m_VideoContentLoc; }
				set { m_VideoContentLoc = value; }
			}
			/// <summary>
			/// Video thumbnail loc.
			/// </summary>
			public string VideoThumbnailLoc
			{
				get { return m_VideoThumbnailLoc; }
				set { m_VideoThumbnailLoc = value; }
			}
			/// <summary>
			/// Video title.
			/// </summary>
			public string VideoTitle
			{
				get { return m_VideoTitle; }
				set { m_VideoTitle = value; }
			}
			/// <summary>
			/// Video description.
			/// </summary>
			public string VideoDescription
			{
				get { return m_VideoDescription; }
				set { m_VideoDescription = value; }
			}
			/// <summary>
			/// Video rating.
			/// </summary>
			public float VideoRating
			{
				get { return m_VideoRating; }
				set { m_VideoRating = value; }
			}
			/// <summary>
			/// Video viewCount.
			/// </summary>
			public Int32 VideoViewCount
			{
				get { return m_VideoViewCount; }
				set { m_VideoViewCount = value; }
			}
			/// <summary>
			/// Video publication date.
			/// </summary>
			public ValueType VideoPublicationDate
			{
				get { return m_VideoPublicationDate; }
				set { m_VideoPublicationDate = value; }
			}
			/// <summary>
			/// Video tag.
			/// </summary>
			public string VideoTag
			{
				get { return m_VideoTag; }
				set { m_VideoTag = value; }
			}
			/// <summary>
			/// Video category.
			/// </summary>
			public string VideoCategory
			{
				get { return m_VideoCategory; }
				set { m_VideoCategory = value; }
			}
			/// <summary>
			/// Video family friendly.
			/// </summary>
			public int VideoFamilyFriendly
			{
				get { return m_VideoFamilyFriendly; }
				// Values other than 0 and 1 are shown as empty by GetYesNo.
				set { m_VideoFamilyFriendly = value; }
			}
			/// <summary>
			/// Video duration.
			/// </summary>
			public int VideoDuration
			{
				get { return m_VideoDuration; }
				set { m_VideoDuration = value; }
			}
			/// <summary>
			/// Video expiration date.
			/// </summary>
			public ValueType VideoExpirationDate
			{
				get { return m_VideoExpirationDate; }
				set { m_VideoExpirationDate = value; }
			}
		}
		#endregion
	}
}
