/*
 * Adapts the shared sitemap machinery to the video sitemap format: each item carries a list of
 * per-video records, and the class moves those lists between an editing list view, a DataKey
 * project store and sitemap XML. Project-wide default values live in the m_ fields;
 * InitializeSettings and SetSettings push them to the settings control, GetSettings pulls them
 * back, and SetSitemapItemPropertiesFromSettings copies them into the unset fields of an item's
 * videos. While crawling, CreateCheckedItem matches embed tags in each page and records every new
 * content location in m_VideoUrlsCollection under SiteMap.m_Lock; PostSaveItems and PostLoadItems
 * write and read that set through a binary stream. Unset values are marked as -1 for numbers, null
 * for dates and empty for strings, and the yes/no flags use 0 for yes and 1 for no.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using BELVOVEX.NET;
using System.Windows.Forms;
using System.Globalization;

namespace BrareDor
{
    /// <summary>
    /// Adds to the base behavior a per-item video list, the video defaults and the video XML
    /// namespace; the constructor builds 24 comparer pairs, 24 columns and 24 menu builders, all in
    /// the same field order.
    /// </summary>
    class SitemapVideo : SiteMap
    {
        /// <summary>
        /// Matches from "&lt;embed" to the first "&gt;" lazily and without case; without
        /// RegexOptions.Singleline the dot stops at line breaks, so an embed tag whose attributes
        /// span lines is not matched. The static instance is shared by all crawler threads, which
        /// Regex allows for matching.
        /// </summary>
        protected static Regex s_VideoEmbedRegex = new Regex("<embed(.*?)>", RegexOptions.IgnoreCase);

        /// <summary>
        /// Fills the project defaults that SetSitemapItemPropertiesFromSettings later copies into
        /// unset video fields, then builds the lists that describe this format's sort orders,
        /// readable tags and columns.
        /// </summary>
        public SitemapVideo(SiteMapFactory factory)
            : base(factory, SiteMapFormatType.GoogleVideoSitemap)
        {
            m_PlayerLoc = "http://www.site.com/videoplayer.swf?video=123";
            m_AllowEmbed = true;
            m_ThumbnailLoc = "http://www.example.com/thumbs/123.jpg";
            m_Title = "Title of Video";
            m_Description = "Description of Video";
            m_Rating = 0;
            m_ViewCount = 0;
            // Both dates start as the construction time boxed as a DateTime, so they count as set;
            // only null means unset for these ValueType fields.
            m_PublicationDate = DateTime.Now;
            m_Tag = "";
            m_Category = "";
            // 0 is the "yes" value of the flag convention, so family friendly and, below, requires
            // subscription default to yes; a duration of 0 is left out of the XML, which writes a
            // duration only above 0.
            m_FamilyFriendly = 0;
            m_Duration = 0;
            m_ExpirationDate = DateTime.Now;
            m_VideoRestriction = string.Empty;
            m_VideoPrice = string.Empty;
            m_GalleryLoc = string.Empty;
            m_GalleryTitle = string.Empty;
            m_UploaderURL = string.Empty;
            m_Uploader = string.Empty;
            m_ContentSegmentLoc = string.Empty;
            m_RequiresSubscription = 0;

            // Sitemap info. //
            m_UrlsCount = 10000;
            m_UrlsMaximum = 10000;

            // Used as a set of content locations already listed anywhere in the sitemap: keys are
            // the locations, and every value added is null.
            m_VideoUrlsCollection = new Hashtable();

            // PreBuildSitemap declares this namespace on the root as xmlns:video and every written
            // element uses it with m_Prefix; PostBuildItem matches literal names such as
            // "video:video" and "video:player_loc", so reading back only works while the prefix
            // stays "video".
            m_Namespace = "http://www.google.com/schemas/sitemap-video/1.1";
            m_Prefix = "video";

            // Comparers //
            {
                // The comparer pairs, forward then reverse, follow the column order set below:
                // pair k (entries 2k and 2k+1) lines up with column k, with the video-quantity
                // pair at the "ImageCount" column.
                m_Comparers.Clear();
                m_Comparers.Add(new UrlComparer());
                m_Comparers.Add(new UrlReverseComparer());

                m_Comparers.Add(new VideoQuantityComparer());
                m_Comparers.Add(new VideoQuantityReverseComparer());
                m_Comparers.Add(new ContentLocComparer());
                m_Comparers.Add(new ContentLocReverseComparer());
                m_Comparers.Add(new PlayerLocComparer());
                m_Comparers.Add(new PlayerLocReverseComparer());
                m_Comparers.Add(new ThumbnailLocComparer());
                m_Comparers.Add(new ThumbnailLocReverseComparer());
                m_Comparers.Add(new TitleComparer());
                m_Comparers.Add(new TitleReverseComparer());
                m_Comparers.Add(new DescriptionComparer());
                m_Comparers.Add(new DescriptionReverseComparer());
                m_Comparers.Add(new RatingComparer());
                m_Comparers.Add(new RatingReverseComparer());
                m_Comparers.Add(new ViewCountComparer());
                m_Comparers.Add(new ViewCountReverseComparer());
                m_Comparers.Add(new PublicationDateComparer());
                m_Comparers.Add(new PublicationDateReverseComparer());
                m_Comparers.Add(new TagComparer());
                m_Comparers.Add(new TagReverseComparer());
                m_Comparers.Add(new CategoryComparer());
                m_Comparers.Add(new CategoryReverseComparer());
                m_Comparers.Add(new FamilyFriendlyComparer());
                m_Comparers.Add(new FamilyFriendlyReverseComparer());
                m_Comparers.Add(new DurationComparer());
                m_Comparers.Add(new DurationReverseComparer());
                m_Comparers.Add(new ExpirationDateComparer());
                m_Comparers.Add(new ExpirationDateReverseComparer());

                m_Comparers.Add(new RestrictionComparer());
                m_Comparers.Add(new RestrictionReverseComparer());
                m_Comparers.Add(new PriceComparer());
                m_Comparers.Add(new PriceReverseComparer());
                m_Comparers.Add(new GalleryLocComparer());
                m_Comparers.Add(new GalleryLocReverseComparer());
                m_Comparers.Add(new UploaderComparer());
                m_Comparers.Add(new UploaderReverseComparer());
                m_Comparers.Add(new ContentSegmentLocComparer());
                m_Comparers.Add(new ContentSegmentLocReverseComparer());
                m_Comparers.Add(new RequiresSubscriptionComparer());
                m_Comparers.Add(new RequiresSubscriptionReverseComparer());

                // The last three pairs are those of the plain sitemap fields, matching the last
                // three columns.
                m_Comparers.Add(new LastModifiedComparer());
                m_Comparers.Add(new LastModifiedReverseComparer());
                m_Comparers.Add(new ChangeFrequencyComparer());
                m_Comparers.Add(new ChangeFrequencyReverseComparer());
                m_Comparers.Add(new PriorityComparer());
                m_Comparers.Add(new PriorityReverseComparer());
            }

            // Index 0 is left null and PostBuildItem skips null entries; index 1 must stay the
            // allow-embed setter because PostBuildItem calls m_TagValueSeterList[1] directly for
            // the allow_embed attribute of player_loc.
            m_TagValueSeterList.Clear();
            m_TagValueSeterList.Add(null);
            m_TagValueSeterList.Add(new VideoAllowEmbedValueSeter());
            m_TagValueSeterList.Add(new VideoContentLocValueSeter());
            m_TagValueSeterList.Add(new VideoPlayerLocValueSeter());
            m_TagValueSeterList.Add(new VideoThumbnailLocValueSeter());
            m_TagValueSeterList.Add(new VideoTitleValueSeter());
            m_TagValueSeterList.Add(new VideoDescriptionValueSeter());
            m_TagValueSeterList.Add(new VideoRatingValueSeter());
            m_TagValueSeterList.Add(new VideoViewCountValueSeter());
            m_TagValueSeterList.Add(new VideoPublicationDateValueSeter());
            m_TagValueSeterList.Add(new VideoTagValueSeter());
            m_TagValueSeterList.Add(new VideoCategoryValueSeter());
            m_TagValueSeterList.Add(new VideoFamilyFriendlyValueSeter());
            m_TagValueSeterList.Add(new VideoDurationValueSeter());
            m_TagValueSeterList.Add(new VideoExpirationDateValueSeter());

            // Only the fields up to the expiration date, plus the three plain sitemap tags, have
            // setters; restriction, price, gallery, uploader, subscription and content segments
            // are read by PostBuildItem itself, and it also replaces the setter's tag value with
            // the joined tag list.
            m_TagValueSeterList.Add(new LastModValueSeter());
            m_TagValueSeterList.Add(new FrequencyValueSeter());
            m_TagValueSeterList.Add(new PriorityValueSeter());

            // Column //
            {
                // The names are keys into SiteMap.m_ColumnInfos, from which the loop at the end of
                // the constructor takes each column's width; the list has 24 entries.
                m_Columns.Clear();
                m_Columns.Add("Url");
                m_Columns.Add("ImageCount");

                m_Columns.Add("ContentLoc");
                m_Columns.Add("PlayerLoc");
                m_Columns.Add("ThumbnailLoc");
                m_Columns.Add("Title");
                m_Columns.Add("Description");
                m_Columns.Add("Rating");
                m_Columns.Add("ViewCount");
                m_Columns.Add("PublicationDate");
                m_Columns.Add("Tag");
                m_Columns.Add("Category");
                m_Columns.Add("FamilyFriendly");
                m_Columns.Add("Duration");
                m_Columns.Add("ExpirationDate");


                m_Columns.Add("Restriction");
                m_Columns.Add("Price");
                m_Columns.Add("GalleryLoc");
                m_Columns.Add("Uploader");
                m_Columns.Add("ContentSegmentLoc");
                m_Columns.Add("RequiresSubscription");

                m_Columns.Add("LastModified");
                m_Columns.Add("ChangeFrequency");
                m_Columns.Add("Priority");
            }

            // m_MenuBuilders //
            {
                // There is one builder per column, 24 in all, in the column order. The columns
                // that no builder edits (the video count and the optional attributes from
                // Restriction to RequiresSubscription) get an EmptyVideoMenuBuilder.
                m_MenuBuilders.Clear();
                m_MenuBuilders.Add(new UrlMenuBuilder());
                m_MenuBuilders.Add(new EmptyVideoMenuBuilder());
                m_MenuBuilders.Add(new ContentLocMenuBuilder());
                m_MenuBuilders.Add(new PlayerLocMenuBuilder());
                m_MenuBuilders.Add(new ThumbnailLocMenuBuilder());
                m_MenuBuilders.Add(new TitleMenuBuilder());
                m_MenuBuilders.Add(new DescritionMenuBuilder());
                m_MenuBuilders.Add(new RatingMenuBuilder());
                m_MenuBuilders.Add(new ViewCountMenuBuilder());
                m_MenuBuilders.Add(new PublicationDateMenuBuilder());
                m_MenuBuilders.Add(new TagMenuBuilder());
                m_MenuBuilders.Add(new CategoryMenuBuilder());
                m_MenuBuilders.Add(new FamilyFriendlyMenuBuilder());
                m_MenuBuilders.Add(new DurationMenuBuilder());
                m_MenuBuilders.Add(new ExpirationDateMenuBuilder());
                m_MenuBuilders.Add(new EmptyVideoMenuBuilder());
                m_MenuBuilders.Add(new EmptyVideoMenuBuilder());
                m_MenuBuilders.Add(new EmptyVideoMenuBuilder());
                m_MenuBuilders.Add(new EmptyVideoMenuBuilder());
                m_MenuBuilders.Add(new EmptyVideoMenuBuilder());
                m_MenuBuilders.Add(new EmptyVideoMenuBuilder());
                m_MenuBuilders.Add(new LastModifiedMenuBuilder());
                m_MenuBuilders.Add(new ChangeFrequencyMenuBuilder());
                m_MenuBuilders.Add(new PriorityMenuBuilder());
            }

            // Walks m_ColumnsWidth by index and reads the width stored for the column of the same
            // index, so the width array must not be longer than m_Columns, whose 24 entries would
            // otherwise be indexed past their end.
            for (int i = 0; i < m_ColumnsWidth.Length; i++)
            {
                m_ColumnsWidth[i] = SiteMap.m_ColumnInfos[m_Columns[i]];
            }
        }

        /// <summary>
        /// Returns the live table rather than a copy, so a caller's changes affect the duplicate
        /// check in CreateCheckedItem, which reads and writes it under SiteMap.m_Lock.
        /// </summary>
        public Hashtable VideoUrlsCollection
        {
            get
            {
                return m_VideoUrlsCollection;
            }
        }

        /// <summary>
        /// Shows the item's videos as the list view rows, in the layout AddVideoSitemapDialog
        /// writes and SetSitemapItemPropertiesFromContorl reads back, so editing an item keeps its
        /// videos.
        /// </summary>
        public override void AddSitemapItemPropertiesToControl(SiteMapItem sitemapItem)
        {
            // The as-casts yield null when the factory's control is not the video control or the
            // item is not a SitemapItemVideo, and the first member access then throws
            // NullReferenceException, so only video items may be passed.
            GoogleVideoSitemapControl videoControl = Factory.SitemapItemControl as GoogleVideoSitemapControl;
            SitemapItemVideo video = sitemapItem as SitemapItemVideo;
            SitemapItemVideo.VideoUrlInfo videoUrl = null;
            // SetSitemapItemPropertiesFromContorl compares cells against the same "str_Yes" text
            // when it reads the rows back, so a yes cell reads back as yes only while that text is
            // unchanged.
            string yes = LangDic.GetText("str_Yes");
            string no = LangDic.GetText("str_No");
            // Cleared first so rows of the previously shown item do not stay in the list.
            videoControl.VideoListView.Items.Clear();
            for (int i = 0; i < video.VideoItemsList.Count; i++)
            {
                videoUrl = video.VideoItemsList[i];
                // The row text is the content location and 19 subitems follow, 20 cells in all;
                // the reading method addresses them by index 1 to 19 in exactly this order, so
                // adding or moving a cell here needs the same change there.
                ListViewItem row = new ListViewItem(videoUrl.VideoContentLoc);
                row.SubItems.Add(videoUrl.VideoPlayerLoc);
                row.SubItems.Add(videoUrl.VideoAllowEmbed ? yes : no);
                row.SubItems.Add(videoUrl.VideoThumbnailLoc);
                row.SubItems.Add(videoUrl.VideoTitle);
                row.SubItems.Add(videoUrl.VideoDescription);
                // The -1 marking an unset number becomes an empty cell, which the reading method
                // turns back into -1.
                row.SubItems.Add(videoUrl.VideoRating == -1 ? String.Empty : videoUrl.VideoRating.ToString());
                row.SubItems.Add(videoUrl.VideoViewCount == -1 ? String.Empty : videoUrl.VideoViewCount.ToString());
                // Convert.ToDateTime parses this text back with the current culture, so
                // m_DateTimeFullFormat must produce text that culture accepts.
                row.SubItems.Add(videoUrl.VideoPublicationDate == null ? String.Empty : ((DateTime)videoUrl.VideoPublicationDate).ToString(m_DateTimeFullFormat));
                row.SubItems.Add(videoUrl.VideoTag);
                row.SubItems.Add(videoUrl.VideoCategory);
                // 0 shows as yes and any other set value as no; for example 1 shows the localized
                // no, and -1 an empty cell.
                row.SubItems.Add(videoUrl.VideoFamilyFriendly == -1 ? String.Empty : (videoUrl.VideoFamilyFriendly == 0 ? yes : no));
                row.SubItems.Add(videoUrl.VideoDuration == -1 ? String.Empty : videoUrl.VideoDuration.ToString());
                row.SubItems.Add(videoUrl.VideoExpirationDate == null ? String.Empty : ((DateTime)videoUrl.VideoExpirationDate).ToString(m_DateTimeFullFormat));
                row.SubItems.Add(videoUrl.VideoRestriction);
                row.SubItems.Add(videoUrl.VideoPrice);
                row.SubItems.Add(String.IsNullOrEmpty(videoUrl.VideoGalleryLoc) ? String.Empty : String.Format("{0} ({1})", videoUrl.VideoGalleryLoc, videoUrl.VideoGalleryTitle));
                row.SubItems.Add(String.IsNullOrEmpty(videoUrl.VideoUploader) ? String.Empty : String.Format("{0} ({1})", videoUrl.VideoUploader, videoUrl.VideoUploaderURL));
                row.SubItems.Add(videoUrl.VideoContentSegmentLoc);
                row.SubItems.Add(videoUrl.VideoRequiresSubscription == -1 ? String.Empty : (videoUrl.VideoRequiresSubscription == 0 ? yes : no));
                videoControl.VideoListView.Items.Add(row);
            }
        }

        /// <summary>
        /// Replaces the item's video list with one record per list-view row, undoing the layout of
        /// AddSitemapItemPropertiesToControl: empty cells become -1, null or empty strings, and
        /// yes/no cells become 0 or 1. Each row needs all 20 cells, SubItems up to index 19.
        /// </summary>
        public override void SetSitemapItemPropertiesFromContorl(SiteMapItem sitemapItem)
        {
            GoogleVideoSitemapControl videoControl = Factory.SitemapItemControl as GoogleVideoSitemapControl;
            SitemapItemVideo video = sitemapItem as SitemapItemVideo;
            SitemapItemVideo.VideoUrlInfo videoUrl = null;
            string outText = null;
            string inText = null;
            int p1, p2;
            // Cleared before reading so videos whose rows were removed from the list view are
            // dropped from the item.
            video.VideoItemsList.Clear();
            for (int i = 0; i < videoControl.VideoListView.Items.Count; i++)
            {
                videoUrl = new SitemapItemVideo.VideoUrlInfo();
                videoUrl.VideoContentLoc = videoControl.VideoListView.Items[i].Text;
                videoUrl.VideoPlayerLoc = videoControl.VideoListView.Items[i].SubItems[1].Text;

                // Only a cell equal to the localized yes text counts as true; anything else,
                // including an empty cell, gives false.
                videoUrl.VideoAllowEmbed = videoControl.VideoListView.Items[i].SubItems[2].Text == LangDic.GetText("str_Yes") ? true : false;
                videoUrl.VideoThumbnailLoc = videoControl.VideoListView.Items[i].SubItems[3].Text;
                videoUrl.VideoTitle = videoControl.VideoListView.Items[i].SubItems[4].Text;
                videoUrl.VideoDescription = videoControl.VideoListView.Items[i].SubItems[5].Text;
                if (String.IsNullOrEmpty(videoControl.VideoListView.Items[i].SubItems[6].Text))
                {
                    videoUrl.VideoRating = -1;
                }
                else
                {
                    // Convert.ToSingle parses with the current culture; a cell that is not a
                    // number throws FormatException, and because the list was cleared above, the
                    // item is left with only the rows read so far.
                    videoUrl.VideoRating = Convert.ToSingle(videoControl.VideoListView.Items[i].SubItems[6].Text);
                }

                if (String.IsNullOrEmpty(videoControl.VideoListView.Items[i].SubItems[7].Text))
                {
                    videoUrl.VideoViewCount = -1;
                }
                else
                {
                    videoUrl.VideoViewCount = Convert.ToInt32(videoControl.VideoListView.Items[i].SubItems[7].Text);
                }

                if (String.IsNullOrEmpty(videoControl.VideoListView.Items[i].SubItems[8].Text))
                {
                    videoUrl.VideoPublicationDate = null;
                }
                else
                {
                    DateTime dt = Convert.ToDateTime(videoControl.VideoListView.Items[i].SubItems[8].Text);
                    videoUrl.VideoPublicationDate = dt;
                }
                videoUrl.VideoTag = videoControl.VideoListView.Items[i].SubItems[9].Text;
                videoUrl.VideoCategory = videoControl.VideoListView.Items[i].SubItems[10].Text;
                if (String.IsNullOrEmpty(videoControl.VideoListView.Items[i].SubItems[11].Text))
                {
                    videoUrl.VideoFamilyFriendly = -1;
                }
                else
                {
                    // The localized yes gives 0 and any other text gives 1, matching the 0 = yes
                    // convention of the display.
                    videoUrl.VideoFamilyFriendly = videoControl.VideoListView.Items[i].SubItems[11].Text == LangDic.GetText("str_Yes") ? 0 : 1;
                }

                if (String.IsNullOrEmpty(videoControl.VideoListView.Items[i].SubItems[12].Text))
                {
                    videoUrl.VideoDuration = -1;
                }
                else
                {
                    videoUrl.VideoDuration = Convert.ToInt32(videoControl.VideoListView.Items[i].SubItems[12].Text);
                }

                if (String.IsNullOrEmpty(videoControl.VideoListView.Items[i].SubItems[13].Text))
                {
                    videoUrl.VideoExpirationDate = null;
                }
                else
                {
                    DateTime dt = Convert.ToDateTime(videoControl.VideoListView.Items[i].SubItems[13].Text);
                    videoUrl.VideoExpirationDate = dt;
                }

                videoUrl.VideoRestriction = videoControl.VideoListView.Items[i].SubItems[14].Text;
                videoUrl.VideoPrice = videoControl.VideoListView.Items[i].SubItems[15].Text;

                outText = videoControl.VideoListView.Items[i].SubItems[16].Text;
                if (!String.IsNullOrEmpty(outText))
                {
                    p1 = outText.LastIndexOf("(");
                    videoUrl.VideoGalleryLoc = outText.Substring(0, p1 - 1);
                    videoUrl.VideoGalleryTitle = outText.Substring(p1 + 1, (outText.Length - p1 - 2));
                }

                // Same split for "uploader (url)"; when the cell is empty, both uploader fields
                // keep the values of a new VideoUrlInfo.
                inText = videoControl.VideoListView.Items[i].SubItems[17].Text;
                if (!String.IsNullOrEmpty(inText))
                {
                    p2 = inText.LastIndexOf("(");
                    videoUrl.VideoUploader = inText.Substring(0, p2 - 1);
                    videoUrl.VideoUploaderURL = inText.Substring(p2 + 1, (inText.Length - p2 - 2));
                }
                
                videoUrl.VideoContentSegmentLoc = videoControl.VideoListView.Items[i].SubItems[18].Text;

                if (String.IsNullOrEmpty(videoControl.VideoListView.Items[i].SubItems[19].Text))
                {
                    videoUrl.VideoRequiresSubscription = -1;
                }
                else
                {
                    videoUrl.VideoRequiresSubscription = videoControl.VideoListView.Items[i].SubItems[19].Text == LangDic.GetText("str_Yes") ? 0 : 1;                
                }
                video.VideoItemsList.Add(videoUrl);
            }
        }

        /// <summary>
        /// Copies project defaults into each video of the item, but only into fields still unset
        /// (empty string, -1 or null), so values already read from a page or typed in stay. The
        /// records are changed in place.
        /// </summary>
        public override void SetSitemapItemPropertiesFromSettings(SiteMapItem sitemapItem)
        {
            SitemapItemVideo video = sitemapItem as SitemapItemVideo;
            SitemapItemVideo.VideoUrlInfo videoUrl = null;
            for (int i = 0; i < video.VideoItemsList.Count; i++)
            {
                videoUrl = video.VideoItemsList[i];
                if (String.IsNullOrEmpty(videoUrl.VideoPlayerLoc))
                {
                    videoUrl.VideoPlayerLoc = m_PlayerLoc;
                }
                // Allow-embed has no unset value, so it is always overwritten with the default,
                // even when a page or an import gave another value.
                videoUrl.VideoAllowEmbed = m_AllowEmbed;
                if (String.IsNullOrEmpty(videoUrl.VideoThumbnailLoc))
                {
                    videoUrl.VideoThumbnailLoc = m_ThumbnailLoc;
                }
                if (String.IsNullOrEmpty(videoUrl.VideoTitle))
                {
                    videoUrl.VideoTitle = m_Title;
                }
                if (String.IsNullOrEmpty(videoUrl.VideoDescription))
                {
                    videoUrl.VideoDescription = m_Description;
                }
                // -1 is exactly representable as a float, so the unset marker compares equal here.
                if (videoUrl.VideoRating == -1)
                {
                    videoUrl.VideoRating = m_Rating;
                }
                if (videoUrl.VideoViewCount == -1)
                {
                    videoUrl.VideoViewCount = m_ViewCount;
                }
                if (videoUrl.VideoPublicationDate == null)
                {
                    videoUrl.VideoPublicationDate = m_PublicationDate;
                }
                if (String.IsNullOrEmpty(videoUrl.VideoTag))
                {
                    videoUrl.VideoTag = m_Tag;
                }
                if (String.IsNullOrEmpty(videoUrl.VideoCategory))
                {
                    videoUrl.VideoCategory = m_Category;
                }
                if (videoUrl.VideoFamilyFriendly == -1)
                {
                    videoUrl.VideoFamilyFriendly = m_FamilyFriendly;
                }
                if (videoUrl.VideoDuration == -1)
                {
                    videoUrl.VideoDuration = m_Duration;
                }
                if (videoUrl.VideoExpirationDate == null)
                {
                    videoUrl.VideoExpirationDate = m_ExpirationDate;
                }

                if (String.IsNullOrEmpty(videoUrl.VideoRestriction))
                {
                    videoUrl.VideoRestriction = m_VideoRestriction;
                }
                if (String.IsNullOrEmpty(videoUrl.VideoPrice))
                {
                    videoUrl.VideoPrice = m_VideoPrice;
                }
                if (String.IsNullOrEmpty(videoUrl.VideoGalleryLoc))
                {
                    videoUrl.VideoGalleryLoc = m_GalleryLoc;
                }
                if (String.IsNullOrEmpty(videoUrl.VideoGalleryTitle))
                {
                    videoUrl.VideoGalleryTitle = m_GalleryTitle;
                }
                if (String.IsNullOrEmpty(videoUrl.VideoUploaderURL))
                {
                    videoUrl.VideoUploaderURL = m_UploaderURL;
                }
                if (String.IsNullOrEmpty(videoUrl.VideoUploader))
                {
                    videoUrl.VideoUploader = m_Uploader;
                }
                if (String.IsNullOrEmpty(videoUrl.VideoContentSegmentLoc))
                {
                    videoUrl.VideoContentSegmentLoc = m_ContentSegmentLoc;
                }
                if (videoUrl.VideoRequiresSubscription == -1)
                {
                    videoUrl.VideoRequiresSubscription = m_RequiresSubscription;
                }
            }
        }

        /// <summary>
        /// Registers the new item in m_Items under its url and appends it to m_Index;
        /// CreateCheckedItem calls this under SiteMap.m_Lock right after ContainsItem returns
        /// false.
        /// </summary>
        public override SiteMapItem CreateItem(string url)
        {
            if (!SiteMap.This.UrlCaseSensitive)
            {
                url = url.ToLower();
            }

            SitemapItemVideo item = new SitemapItemVideo(url);
            m_Items.Add(url, item);
            m_Index.Add(item);
            return item;
        }

        /// <summary>
        /// Copies every default field into the settings control; the same assignments open
        /// SetSettings, and GetSettings reads them back field for field.
        /// </summary>
        public override void InitializeSettings()
        {
            GoogleVideoSettingsControl settings = Factory.SitemapSettingsControl as GoogleVideoSettingsControl;
            settings.PlayerLoc.Text = m_PlayerLoc;
            settings.AllowEmbed = m_AllowEmbed;
            settings.ThumbnailLoc.Text = m_ThumbnailLoc;
            settings.Title.Text = m_Title;
            settings.Description.Text = m_Description;
            settings.Rating = m_Rating;
            settings.ViewCount = m_ViewCount;
            settings.PublicationDate = m_PublicationDate;
            settings.Tag = m_Tag;
            settings.Category = m_Category;
            settings.FamilyFriendly = m_FamilyFriendly;
            settings.Duration = m_Duration;
            settings.ExpirationDate = m_ExpirationDate;

            settings.Restriction = m_VideoRestriction;
            settings.Price = m_VideoPrice;
            settings.GalleryLoc = m_GalleryLoc;
            settings.GalleryTitle = m_GalleryTitle;
            settings.UploaderURL = m_UploaderURL;
            settings.Uploader = m_Uploader;
            settings.ContentSegmentLoc = m_ContentSegmentLoc;
            settings.RequiresSubscription = m_RequiresSubscription;
        }

        /// <summary>
        /// Edits in the settings control reach the default fields through this method, and so
        /// become visible to SetSitemapItemPropertiesFromSettings and SaveProjectSettings.
        /// </summary>
        public override void GetSettings()
        {
            GoogleVideoSettingsControl settings = Factory.SitemapSettingsControl as GoogleVideoSettingsControl;
            m_PlayerLoc = settings.PlayerLoc.Text;
            m_AllowEmbed = settings.AllowEmbed;
            m_ThumbnailLoc = settings.ThumbnailLoc.Text;
            m_Title = settings.Title.Text;
            m_Description = settings.Description.Text;
            m_Rating = settings.Rating;
            m_ViewCount = settings.ViewCount;
            m_PublicationDate = settings.PublicationDate;
            m_Tag = settings.Tag;
            m_Category = settings.Category;
            m_FamilyFriendly = settings.FamilyFriendly;
            m_Duration = settings.Duration;
            m_ExpirationDate = settings.ExpirationDate;

            m_VideoRestriction = settings.Restriction;
            m_VideoPrice = settings.Price;
            m_GalleryLoc = settings.GalleryLoc;
            m_GalleryTitle = settings.GalleryTitle;
            m_UploaderURL = settings.UploaderURL;
            m_Uploader = settings.Uploader;
            m_ContentSegmentLoc = settings.ContentSegmentLoc;
            m_RequiresSubscription = settings.RequiresSubscription;
        }

        /// <summary>
        /// Does what InitializeSettings does and also empties the video list view of the item
        /// control, so no rows of an earlier item remain on display.
        /// </summary>
        public override void SetSettings()
        {
            GoogleVideoSitemapControl tabControl = Factory.SitemapItemControl as GoogleVideoSitemapControl;
            GoogleVideoSettingsControl settings = Factory.SitemapSettingsControl as GoogleVideoSettingsControl;
            settings.PlayerLoc.Text = m_PlayerLoc;
            settings.AllowEmbed = m_AllowEmbed;
            settings.ThumbnailLoc.Text = m_ThumbnailLoc;
            settings.Title.Text = m_Title;
            settings.Description.Text = m_Description;
            settings.Rating = m_Rating;
            settings.ViewCount = m_ViewCount;
            settings.PublicationDate = m_PublicationDate;
            settings.Tag = m_Tag;
            settings.Category = m_Category;
            settings.FamilyFriendly = m_FamilyFriendly;
            settings.Duration = m_Duration;
            settings.ExpirationDate = m_ExpirationDate;

            settings.Restriction = m_VideoRestriction;
            settings.Price = m_VideoPrice;
            settings.GalleryLoc = m_GalleryLoc;
            settings.GalleryTitle = m_GalleryTitle;
            settings.UploaderURL = m_UploaderURL;
            settings.Uploader = m_Uploader;
            settings.ContentSegmentLoc = m_ContentSegmentLoc;
            settings.RequiresSubscription = m_RequiresSubscription;

            tabControl.VideoListView.Items.Clear();
        }

        /// <summary>
        /// The base class writes the item's own values into mainKey; each video then gets a subkey
        /// named by its index, "0", "1" and so on, under short value names. LoadItem reads subkeys
        /// "0" to SubKeyCount - 1, so the names must stay consecutive, and renaming a value name
        /// stops projects saved earlier from loading that value.
        /// </summary>
        public override DataKey SaveItem(SiteMapItem sitemapItem)
        {
            SitemapItemVideo video = sitemapItem as SitemapItemVideo;
            DataKey mainKey = base.SaveItem(sitemapItem);
            DataKey key = null;
            SitemapItemVideo.VideoUrlInfo videoUrl = null;
            for (int i = 0; i < video.VideoItemsList.Count; i++)
            {
                key = mainKey.CreateSubKey(i.ToString());
                videoUrl = video.VideoItemsList[i];
                key.SetString("PL", videoUrl.VideoPlayerLoc);
                key.SetBool("AE", videoUrl.VideoAllowEmbed);
                key.SetString("CL", videoUrl.VideoContentLoc);
                key.SetString("TL", videoUrl.VideoThumbnailLoc);
                key.SetString("TI", videoUrl.VideoTitle);
                key.SetString("D", videoUrl.VideoDescription);
                key.SetFloat("R", videoUrl.VideoRating);
                key.SetInt("VC", videoUrl.VideoViewCount);
                // A null date is not written at all, so its value name is absent from the subkey.
                if (videoUrl.VideoPublicationDate != null)
                {
                    key.SetDateTime("PD", videoUrl.VideoPublicationDate);
                }
                key.SetString("TA", videoUrl.VideoTag);
                key.SetString("C", videoUrl.VideoCategory);
                key.SetInt("FF", videoUrl.VideoFamilyFriendly);
                key.SetInt("DU", videoUrl.VideoDuration);
                if (videoUrl.VideoExpirationDate != null)
                {
                    key.SetDateTime("ED", videoUrl.VideoExpirationDate);
                }
                key.SetString("VR", videoUrl.VideoRestriction);
                key.SetString("VP", videoUrl.VideoPrice);
                key.SetString("GL", videoUrl.VideoGalleryLoc);
                key.SetString("GT", videoUrl.VideoGalleryTitle);
                key.SetString("UU", videoUrl.VideoUploaderURL);
                key.SetString("UPL", videoUrl.VideoUploader);
                key.SetString("CSL", videoUrl.VideoContentSegmentLoc);
                key.SetInt("RS", videoUrl.VideoRequiresSubscription);
            }
            return mainKey;
        }

        /// <summary>
        /// Reads back what SaveItem wrote, one video per subkey. A missing value comes back as the
        /// default given here (empty string, false or 0), not the -1 that marks an unset number
        /// elsewhere, so a missing rating or view count loads as 0 and counts as set.
        /// </summary>
        public override SiteMapItem LoadItem(DataKey dataKey)
        {
            SitemapItemVideo video = base.LoadItem(dataKey) as SitemapItemVideo;
            SitemapItemVideo.VideoUrlInfo videoUrl = null;
            DataKey key = null;
            // The loop takes SubKeyCount as the number of videos, which holds as long as the
            // item's key has no subkeys other than the ones SaveItem creates.
            for (int i = 0; i < dataKey.SubKeyCount; i++)
            {
                videoUrl = new SitemapItemVideo.VideoUrlInfo();
                key = dataKey.GetSubKey(i.ToString());
                videoUrl.VideoPlayerLoc = key.GetString("PL", String.Empty);
                videoUrl.VideoAllowEmbed = key.GetBool("AE", false);
                videoUrl.VideoContentLoc = key.GetString("CL", String.Empty);
                videoUrl.VideoThumbnailLoc = key.GetString("TL", String.Empty);
                videoUrl.VideoTitle = key.GetString("TI", String.Empty);
                videoUrl.VideoDescription = key.GetString("D", String.Empty);
                videoUrl.VideoRating = key.GetFloat("R", 0);
                videoUrl.VideoViewCount = key.GetInt("VC", 0);
                videoUrl.VideoPublicationDate = key.GetDateTime("PD");
                videoUrl.VideoTag = key.GetString("TA", String.Empty);
                videoUrl.VideoCategory = key.GetString("C", String.Empty);
                videoUrl.VideoFamilyFriendly = key.GetInt("FF", 0);
                videoUrl.VideoDuration = key.GetInt("DU", 0);
                videoUrl.VideoExpirationDate = key.GetDateTime("ED");
                videoUrl.VideoRestriction = key.GetString("VR", String.Empty);
                videoUrl.VideoPrice = key.GetString("VP", String.Empty);
                videoUrl.VideoGalleryLoc = key.GetString("GL", String.Empty);
                videoUrl.VideoGalleryTitle = key.GetString("GT", String.Empty);
                videoUrl.VideoUploaderURL = key.GetString("UU", String.Empty);
                videoUrl.VideoUploader = key.GetString("UPL", String.Empty);
                videoUrl.VideoContentSegmentLoc = key.GetString("CSL", String.Empty);
                videoUrl.VideoRequiresSubscription = key.GetInt("RS", 0);
                video.VideoItemsList.Add(videoUrl);
            }
            return video;
        }

        /// <summary>
        /// Adds the defaults to the base project-settings key under their own value names, skipping
        /// a date that is null.
        /// </summary>
        public override DataKey SaveProjectSettings()
        {
            DataKey key = base.SaveProjectSettings();
            key.SetString("PSPL", m_PlayerLoc);
            key.SetBool("PSAE", m_AllowEmbed);
            key.SetString("PSTL", m_ThumbnailLoc);
            key.SetString("PSTITLE", m_Title);
            key.SetString("PSD", m_Description);
            key.SetFloat("PSR", m_Rating);
            key.SetInt("PSVC", m_ViewCount);
            if (m_PublicationDate != null)
            {
                key.SetDateTime("PSPD", m_PublicationDate);
            }
            key.SetString("PST", m_Tag);
            key.SetString("PSC", m_Category);
            key.SetInt("PSFF", m_FamilyFriendly);
            key.SetInt("PSDU", m_Duration);
            if (m_ExpirationDate != null)
            {
                key.SetDateTime("PSED", m_ExpirationDate);
            }

            key.SetString("PSVIDEOREST", m_VideoRestriction);
            key.SetString("PSVP", m_VideoPrice);
            key.SetString("PSVGL", m_GalleryLoc);
            key.SetString("PSVG", m_GalleryTitle);
            key.SetString("PSVUU", m_UploaderURL);
            key.SetString("PSVU", m_Uploader);
            key.SetString("PSVCSL", m_ContentSegmentLoc);
            key.SetInt("PSVI", m_RequiresSubscription);
            return key;
        }

        /// <summary>
        /// Mirror of SaveProjectSettings; a missing value yields an empty string, false or 0 rather
        /// than the constructor's defaults.
        /// </summary>
        public override void LoadProjectSettings(DataKey dataKey)
        {
            base.LoadProjectSettings(dataKey);
            m_PlayerLoc = dataKey.GetString("PSPL", String.Empty);
            m_AllowEmbed = dataKey.GetBool("PSAE", false);
            m_ThumbnailLoc = dataKey.GetString("PSTL", String.Empty);
            m_Title = dataKey.GetString("PSTITLE", String.Empty);
            m_Description = dataKey.GetString("PSD", String.Empty);
            m_Rating = dataKey.GetFloat("PSR", 0);
            m_ViewCount = dataKey.GetInt("PSVC", 0);
            m_PublicationDate = dataKey.GetDateTime("PSPD");
            m_Tag = dataKey.GetString("PST", String.Empty);
            m_Category = dataKey.GetString("PSC", String.Empty);
            m_FamilyFriendly = dataKey.GetInt("PSFF", 0);
            m_Duration = dataKey.GetInt("PSDU", 0);
            m_ExpirationDate = dataKey.GetDateTime("PSED");

            m_VideoRestriction = dataKey.GetString("PSVIDEOREST", String.Empty);
            m_VideoPrice = dataKey.GetString("PSVP", String.Empty);
            m_GalleryLoc = dataKey.GetString("PSVGL", String.Empty);
            m_GalleryTitle = dataKey.GetString("PSVG", String.Empty);
            m_UploaderURL = dataKey.GetString("PSVUU", String.Empty);
            m_Uploader = dataKey.GetString("PSVU", String.Empty);
            m_ContentSegmentLoc = dataKey.GetString("PSVCSL", String.Empty);
            m_RequiresSubscription = dataKey.GetInt("PSVI", 0);
        }


        #region Build Sitemap
        /// <summary>
        /// After the base setup, declares the video namespace on the root element as xmlns:video so
        /// the video: prefix of the child elements is bound, then appends the root to the document.
        /// </summary>
        public override void PreBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement)
        {
            XmlAttribute nsAttr = null;
            base.PreBuildSitemap(xmlDoc, xmlElement);

            nsAttr = xmlDoc.CreateAttribute("xmlns:video");
            nsAttr.Value = m_Namespace;
            xmlElement.Attributes.Append(nsAttr);
            xmlDoc.AppendChild(xmlElement);
        }

        /// <summary>
        /// Writes one video:video element per video of the item. The required elements are always
        /// written; an optional one only when set (a string not empty, a number not -1, a date not
        /// null; a duration above 0). The flags are 0 for yes and 1 for no. Tags are the comma
        /// separated list AddTagForm keeps, content segments the "location (duration)," list of
        /// SetVideoContentSegmentDialog, the price "amount currency" of SetVideoPriceDialog.
        /// </summary>
        public override void PostBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement, SiteMapItem sitemapItem)
        {
            SitemapItemVideo video = sitemapItem as SitemapItemVideo;
            foreach (SitemapItemVideo.VideoUrlInfo videoUrl in video.VideoItemsList)
            {
                // One video:video element per record, appended to the item's own element;
                // AppendVideoElement adds its children in the order written below.
                XmlElement videoElement = xmlDoc.CreateElement(m_Prefix, "video", m_Namespace);
                xmlElement.AppendChild(videoElement);

                // These three are written even when empty, giving an empty element.
                AppendVideoElement(videoElement, "thumbnail_loc", videoUrl.VideoThumbnailLoc);
                AppendVideoElement(videoElement, "title", videoUrl.VideoTitle);
                AppendVideoElement(videoElement, "description", videoUrl.VideoDescription);
                if (!String.IsNullOrEmpty(videoUrl.VideoContentLoc))
                {
                    AppendVideoElement(videoElement, "content_loc", videoUrl.VideoContentLoc);
                }
                if (!String.IsNullOrEmpty(videoUrl.VideoPlayerLoc))
                {
                    // player_loc is written only when a location is set, and then always carries
                    // allow_embed as "yes" or "no".
                    AppendVideoElement(videoElement, "player_loc", videoUrl.VideoPlayerLoc).SetAttribute("allow_embed", videoUrl.VideoAllowEmbed ? "yes" : "no");
                }
                if (videoUrl.VideoDuration > 0)
                {
                    // Invariant culture keeps the digits independent of the user's regional
                    // settings.
                    AppendVideoElement(videoElement, "duration", videoUrl.VideoDuration.ToString(CultureInfo.InvariantCulture));
                }
                if (videoUrl.VideoExpirationDate != null)
                {
                    AppendVideoElement(videoElement, "expiration_date", FormatDate((DateTime)videoUrl.VideoExpirationDate));
                }
                if (videoUrl.VideoRating != -1)
                {
                    // One decimal place with a dot: 4 becomes "4.0" and 3.14 becomes "3.1"; a
                    // rating of 0 counts as set and is written as "0.0".
                    AppendVideoElement(videoElement, "rating", videoUrl.VideoRating.ToString("0.0", CultureInfo.InvariantCulture));
                }
                if (!String.IsNullOrEmpty(videoUrl.VideoContentSegmentLoc))
                {
                    foreach (string segment in Regex.Split(videoUrl.VideoContentSegmentLoc, "(?<=\\)),+"))
                    {
                        int p = segment.LastIndexOf("(");
                        // p > 0 requires both a "(" and at least one character of location before
                        // it.
                        if (p > 0)
                        {
                            AppendVideoElement(videoElement, "content_segment_loc", segment.Substring(0, p).Trim()).SetAttribute("duration", segment.Substring(p + 1).TrimEnd(')', ' '));
                        }
                    }
                }
                if (videoUrl.VideoViewCount != -1)
                {
                    AppendVideoElement(videoElement, "view_count", videoUrl.VideoViewCount.ToString(CultureInfo.InvariantCulture));
                }
                if (videoUrl.VideoPublicationDate != null)
                {
                    AppendVideoElement(videoElement, "publication_date", FormatDate((DateTime)videoUrl.VideoPublicationDate));
                }
                if (!String.IsNullOrEmpty(videoUrl.VideoTag))
                {
                    // "cats, dogs,," writes two tag elements, "cats" and "dogs"; blank pieces from
                    // doubled or trailing commas are skipped.
                    foreach (string tag in videoUrl.VideoTag.Split(','))
                    {
                        if (tag.Trim().Length != 0)
                        {
                            AppendVideoElement(videoElement, "tag", tag.Trim());
                        }
                    }
                }
                if (!String.IsNullOrEmpty(videoUrl.VideoCategory))
                {
                    AppendVideoElement(videoElement, "category", videoUrl.VideoCategory);
                }
                // Only 0 and 1 are written; -1 and any other value leave the element out.
                if (videoUrl.VideoFamilyFriendly == 0 || videoUrl.VideoFamilyFriendly == 1)
                {
                    AppendVideoElement(videoElement, "family_friendly", videoUrl.VideoFamilyFriendly == 0 ? "yes" : "no");
                }
                if (!String.IsNullOrEmpty(videoUrl.VideoRestriction))
                {
                    // Always written with relationship="allow"; the text is the space-separated
                    // codes that PostBuildItem rebuilds, trimmed here to drop the trailing space
                    // it leaves.
                    AppendVideoElement(videoElement, "restriction", videoUrl.VideoRestriction.Trim()).SetAttribute("relationship", "allow");
                }
                if (!String.IsNullOrEmpty(videoUrl.VideoGalleryLoc))
                {
                    XmlElement gallery = AppendVideoElement(videoElement, "gallery_loc", videoUrl.VideoGalleryLoc);
                    if (!String.IsNullOrEmpty(videoUrl.VideoGalleryTitle))
                    {
                        gallery.SetAttribute("title", videoUrl.VideoGalleryTitle);
                    }
                }
                if (!String.IsNullOrEmpty(videoUrl.VideoPrice))
                {
                    // The price is kept as "amount currency": "9.99 USD" gives text "9.99" and
                    // currency "USD"; with doubled spaces the pieces include empty strings but the
                    // last piece is still the currency, and "9.99" alone gets no attribute.
                    string[] price = videoUrl.VideoPrice.Trim().Split(' ');
                    XmlElement priceElement = AppendVideoElement(videoElement, "price", price[0]);
                    if (price.Length > 1)
                    {
                        priceElement.SetAttribute("currency", price[price.Length - 1]);
                    }
                }
                if (videoUrl.VideoRequiresSubscription == 0 || videoUrl.VideoRequiresSubscription == 1)
                {
                    AppendVideoElement(videoElement, "requires_subscription", videoUrl.VideoRequiresSubscription == 0 ? "yes" : "no");
                }
                // The uploader gets the info attribute only when an uploader url is set.
                if (!String.IsNullOrEmpty(videoUrl.VideoUploader))
                {
                    XmlElement uploader = AppendVideoElement(videoElement, "uploader", videoUrl.VideoUploader);
                    if (!String.IsNullOrEmpty(videoUrl.VideoUploaderURL))
                    {
                        uploader.SetAttribute("info", videoUrl.VideoUploaderURL);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a child in the video namespace with m_Prefix, sets its text through InnerText,
        /// which is escaped when the document is written, and returns the element so callers can
        /// add attributes.
        /// </summary>
        private XmlElement AppendVideoElement(XmlElement videoElement, string name, string text)
        {
            XmlElement element = videoElement.OwnerDocument.CreateElement(m_Prefix, name, m_Namespace);
            element.InnerText = text;
            videoElement.AppendChild(element);
            return element;
        }

        /// <summary>
        /// Builds the item's videos from its video:video elements (the setters alone fill only the
        /// first video): each element's children go through the value setters, then the attributes,
        /// tags, content segments and the elements no setter reads are taken here.
        /// </summary>
        public override void PostBuildItem(XmlNode node, SiteMapItem item, bool import, int currentItemIndex)
        {
            SitemapItemVideo video = item as SitemapItemVideo;
            // Cleared so reading an item replaces its videos instead of adding to those it had.
            video.VideoItemsList.Clear();
            foreach (XmlNode videoNode in node.ChildNodes)
            {
                // The literal name check means only elements spelled with the "video" prefix are
                // read.
                if (videoNode.Name != "video:video")
                {
                    continue;
                }
                // A throwaway item per video element gives the value setters, which fill the first
                // video of the item they get, a fresh record each time; the record taken from it
                // with GetVideoItemFromList is the one added to the item at the end.
                SitemapItemVideo single = new SitemapItemVideo();
                SitemapItemVideo.VideoUrlInfo videoUrl = SitemapItemVideo.GetVideoItemFromList(single);
                foreach (XmlNode child in videoNode.ChildNodes)
                {
                    // Each child is offered to every setter whose TagName equals its name; the
                    // null entry at index 0 is skipped.
                    foreach (TagValueSeter seter in m_TagValueSeterList)
                    {
                        if (seter != null && seter.TagName == child.Name)
                        {
                            seter.SetValue(single, child.InnerText);
                        }
                    }
                    // Text and other non-element nodes were offered to the setters above but carry
                    // no attributes, so they stop here.
                    XmlElement element = child as XmlElement;
                    if (element == null)
                    {
                        continue;
                    }
                    switch (child.Name)
                    {
                        case "video:player_loc":
                            // Index 1 is the allow-embed setter, reused to parse the attribute
                            // value.
                            m_TagValueSeterList[1].SetValue(single, element.GetAttribute("allow_embed"));
                            break;
                        case "video:restriction":
                            // Rebuilt as the codes each followed by one space: " US  CA " becomes
                            // "US CA ", which PostBuildSitemap trims before writing.
                            videoUrl.VideoRestriction = String.Empty;
                            foreach (string code in element.InnerText.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                videoUrl.VideoRestriction += code + " ";
                            }
                            break;
                        case "video:price":
                            // "amount currency" again: a price element with text " 5 " and
                            // currency="EUR" gives "5 EUR"; GetAttribute returns an empty string
                            // when the attribute is missing, so the outer Trim leaves "5".
                            videoUrl.VideoPrice = (element.InnerText.Trim() + " " + element.GetAttribute("currency")).Trim();
                            break;
                        case "video:gallery_loc":
                            // A missing title attribute gives an empty title, which
                            // PostBuildSitemap then leaves out.
                            videoUrl.VideoGalleryLoc = element.InnerText.Trim();
                            videoUrl.VideoGalleryTitle = element.GetAttribute("title");
                            break;
                        case "video:uploader":
                            videoUrl.VideoUploader = element.InnerText.Trim();
                            videoUrl.VideoUploaderURL = element.GetAttribute("info");
                            break;
                        case "video:requires_subscription":
                            // Parses the text into the int flag with the parser that
                            // VideoAllowEmbedValueSeter exposes.
                            videoUrl.VideoRequiresSubscription = VideoAllowEmbedValueSeter.ParseYesNo(element.InnerText);
                            break;
                    }
                }
                // All video:tag children joined with a trailing comma, "a,b,"; null when there are
                // none, in which case whatever the tag setter stored stays.
                string tags = GetTagsFromXml(videoNode, "video:tag");
                if (tags != null)
                {
                    videoUrl.VideoTag = tags;
                }
                // Always replaced, with an empty string when the video has no segments.
                videoUrl.VideoContentSegmentLoc = GetContentSegmentLocFromXml(videoNode);
                video.VideoItemsList.Add(videoUrl);
            }
        }
        #endregion

        #region For check url
        /// <summary>
        /// Makes the item for a scanned page and collects its embedded videos. Returns null when
        /// the url is already an item. The shared lock is held for the membership check, for each
        /// video location's check and again for CreateItem, but not while the page is matched.
        /// </summary>
        public override SiteMapItem CreateCheckedItem(string url, string content, string baseURL)
        {
            SiteMapItem item = null;
            List<VideoInfoClass> videoInfoList = null;
            MatchCollection mat = null;
            string videoEmbed = null;
            VideoInfoClass videoInfo = null;
            SitemapItemVideo video = null;
            SitemapItemVideo.VideoUrlInfo videoUrl = null;

            // Held for the membership check so threads get a consistent answer about whether the
            // url is already an item.
            Monitor.Enter(SiteMap.m_Lock);

            try
            {
                if (ContainsItem(url))
                {
                    return null;
                }

                // A page with neither content nor base URL gets a plain item with no videos, made
                // while the lock is still held.
                if (String.IsNullOrEmpty(content) && String.IsNullOrEmpty(baseURL))
                {
                    return CreateItem(url);
                }
            }
            finally
            {
                // Released before matching so the slow scan of a page does not block other crawler
                // threads.
                Monitor.Exit(SiteMap.m_Lock);
            }

            mat = s_VideoEmbedRegex.Matches(content);
            videoInfoList = new List<VideoInfoClass>();
            for (int i = 0; i < mat.Count; i++)
            {
                // A user stop ends the scan early; videos found so far are kept and the item is
                // still created.
                if (UserStop)
                {
                    break;
                }
                videoEmbed = mat[i].Groups[0].Value;
                videoInfo = new VideoInfoClass(videoEmbed);
                // Embed tags from which VideoInfoClass gets no content location are skipped.
                if (String.IsNullOrEmpty(videoInfo.ContentLoc))
                {
                    continue;
                }

                // A content location is listed only once across the whole sitemap. The first page
                // that embeds it keeps it, and later pages skip it. Crawler threads share the set,
                // so it is read and written under the shared lock.
                lock (SiteMap.m_Lock)
                {
                    // continue inside a lock block still releases the lock, since lock exits in a
                    // finally.
                    if (m_VideoUrlsCollection.Contains(videoInfo.ContentLoc))
                    {
                        continue;
                    }
                    m_VideoUrlsCollection.Add(videoInfo.ContentLoc, null);
                }
                // Kept for this page only after it was claimed in the shared set.
                videoInfoList.Add(videoInfo);
            }

            Monitor.Enter(SiteMap.m_Lock);

            try
            {
                // CreateItem adds to m_Items and m_Index, so it runs under the shared lock. Another
                // thread may have added the url while the page was scanned.
                if (ContainsItem(url))
                {
                    return null;
                }
                // CreateItem may lowercase the url. The records get only the fields the embed tag
                // gave; the others keep the values of a new VideoUrlInfo, which
                // SetSitemapItemPropertiesFromSettings can fill when they are unset.
                video = CreateItem(url) as SitemapItemVideo;
                //屬性在這裡設置
                for (int i = 0; i < videoInfoList.Count; i++)
                {
                    videoInfo = videoInfoList[i];
                    videoUrl = new SitemapItemVideo.VideoUrlInfo();
                    videoUrl.VideoContentLoc = videoInfo.ContentLoc;
                    videoUrl.VideoDescription = videoInfo.Description;
                    videoUrl.VideoTitle = videoInfo.Title;
                    videoUrl.VideoThumbnailLoc = videoInfo.ThumbnailLoc;
                    videoUrl.VideoPlayerLoc = videoInfo.FlashPlayerLoc;
                    videoUrl.VideoViewCount = videoInfo.ViewCount;
                    videoUrl.VideoTag = videoInfo.Tag;
                    videoUrl.VideoCategory = videoInfo.Category;
                    videoUrl.VideoPublicationDate = videoInfo.PublicationDate;
                    video.VideoItemsList.Add(videoUrl);
                }
                // The return value is computed before finally runs, so the lock is released only
                // after the item is fully built.
                return video;
            }
            finally
            {
                Monitor.Exit(SiteMap.m_Lock);
            }
        }
        #endregion


        #region For Output sitemap from Database

        /// <summary>
        /// Writes the count and then each content location as a length-prefixed string; the order
        /// is whatever the hashtable enumerates, which PostLoadItems does not depend on.
        /// </summary>
        public override void PostSaveItems(BinaryWriter bw)
        {
            IDictionaryEnumerator enumerator = m_VideoUrlsCollection.GetEnumerator();
            bw.Write(m_VideoUrlsCollection.Count);
            while (enumerator.MoveNext())
            {
                bw.Write((string)enumerator.Key);
            }
        }

        public override void PostLoadItems(BinaryReader br)
        {
            // Reads the count PostSaveItems wrote and adds each location to the existing table;
            // Hashtable.Add throws ArgumentException on a location already present, so the table
            // must not already hold them.
            int imageCount = br.ReadInt32();
            for (int i = 0; i < imageCount; i++)
            {
                m_VideoUrlsCollection.Add(br.ReadString(), null);
            }
        }
        #endregion
        /// <summary>
        /// Joins the text of the direct children named tagName, each followed by a comma: two tags
        /// "a" and "b" give "a,b,". Returns null, not an empty string, when there is none, because
        /// the running value starts as null and null + "a," is "a,".
        /// </summary>
        protected string GetTagsFromXml(XmlNode tagNodeList, string tagName)
        {
            XmlNodeList titleNodeList = tagNodeList.ChildNodes;
            string tagValue = null;
            for (int j = 0; j < titleNodeList.Count; j++)
            {
                if (titleNodeList[j].Name.Equals(tagName))
                {
                    tagValue += titleNodeList[j].InnerText + ",";
                }
            }
            return tagValue;
        }

        protected string GetContentSegmentLocFromXml(XmlNode tagNode)
        {
            XmlNodeList titleNodeList = tagNode.ChildNodes;
            string tagValue = string.Empty;
            string duration = "0";
            for (int j = 0; j < titleNodeList.Count; j++)
            {
                if (titleNodeList[j].Name.Equals("video:content_segment_loc"))
                {
                    if (titleNodeList[j].Attributes.Count > 0)
                    {
                        for (int k = 0; k < titleNodeList[j].Attributes.Count; k++)
                        {
                            if (titleNodeList[j].Attributes[k].Name == "duration")
                            {
                                duration = titleNodeList[j].Attributes[k].InnerText;
                            }
                        }
                    }
                    // The location text is not trimmed here; PostBuildSitemap trims it when
                    // writing.
                    tagValue += titleNodeList[j].InnerText + "(" + duration.Trim() + ")" + ",";
                }
            }
            return tagValue;
        }


        #region Setting Properities

        public string PlayerLoc
        {
            get
            {
                return m_PlayerLoc;
            }
            set
            {
                m_PlayerLoc = value;
            }
        }

        public bool AllowEmbed
        {
            get
            {
                return m_AllowEmbed;
            }
            set
            {
                m_AllowEmbed = value;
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

        public float Rating
        {
            get
            {
                return m_Rating;
            }
            set
            {
                m_Rating = value;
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

        /// <summary>
        /// Holds a boxed DateTime or null; null marks the default as unset, and SaveProjectSettings
        /// then omits it.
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
        /// 0 means yes, 1 no and -1 unset, as in the per-video records.
        /// </summary>
        public int FamilyFriendly
        {
            get
            {
                return m_FamilyFriendly;
            }
            set
            {
                m_FamilyFriendly = value;
            }
        }

        /// <summary>
        /// Copied into videos whose duration is -1; PostBuildSitemap writes a duration only above
        /// 0, so the default 0 leaves it out.
        /// </summary>
        public int Duration
        {
            get
            {
                return m_Duration;
            }
            set
            {
                m_Duration = value;
            }
        }

        public ValueType ExpirationDate
        {
            get
            {
                return m_ExpirationDate;
            }
            set
            {
                m_ExpirationDate = value;
            }
        }

        /// <summary>
        /// Same 0 = yes, 1 = no convention as FamilyFriendly.
        /// </summary>
        public int VideoRequiresSubscription
        {
            get
            {
                return m_RequiresSubscription;
            }
            set
            {
                m_RequiresSubscription = value;
            }
        }

        /// <summary>
        /// Default for the "location(duration)," list that PostBuildSitemap splits into
        /// content_segment_loc elements.
        /// </summary>
        public string VideoContentSegmentLoc
        {
            get
            {
                return m_ContentSegmentLoc;
            }
            set
            {
                m_ContentSegmentLoc = value;
            }
        }

        public string VideoUploader
        {
            get
            {
                return m_Uploader;
            }
            set
            {
                m_Uploader = value;
            }
        }

        public string VideoUploaderURL
        {
            get
            {
                return m_UploaderURL;
            }
            set
            {
                m_UploaderURL = value;
            }
        }

        public string VideoGalleryTitle
        {
            get
            {
                return m_GalleryTitle;
            }
            set
            {
                m_GalleryTitle = value;
            }
        }

        public string VideoGalleryLoc
        {
            get
            {
                return m_GalleryLoc;
            }
            set
            {
                m_GalleryLoc = value;
            }
        }

        /// <summary>
        /// Default price text in the "amount currency" form PostBuildSitemap splits.
        /// </summary>
        public string VideoPrice
        {
            get
            {
                return m_VideoPrice;
            }
            set
            {
                m_VideoPrice = value;
            }
        }

        /// <summary>
        /// Default restriction as space-separated codes.
        /// </summary>
        public string VideoRestriction
        {
            get
            {
                return m_VideoRestriction;
            }
            set
            {
                m_VideoRestriction = value;
            }
        }

        protected string m_Namespace;
        protected string m_Prefix;
        /// <summary>
        /// Content locations already claimed by some item, shared across crawler threads; read and
        /// written under SiteMap.m_Lock while crawling.
        /// </summary>
        Hashtable m_VideoUrlsCollection;


        /// <summary>
        /// The project defaults; SetSitemapItemPropertiesFromSettings copies them into unset video
        /// fields.
        /// </summary>
        protected string m_PlayerLoc;
        protected bool m_AllowEmbed;
        protected string m_ThumbnailLoc;
        protected string m_Title;
        protected string m_Description;
        protected float m_Rating;
        protected int m_ViewCount;
        /// <summary>
        /// Declared as ValueType so the field can hold a boxed DateTime or null.
        /// </summary>
        protected ValueType m_PublicationDate;
        protected string m_Tag;
        protected string m_Category;
        protected int m_FamilyFriendly;
        protected int m_Duration;
        protected ValueType m_ExpirationDate;

        protected string m_VideoRestriction;
        protected string m_VideoPrice;
        protected string m_GalleryLoc;
        protected string m_GalleryTitle;
        protected string m_UploaderURL;
        protected string m_Uploader;
        protected string m_ContentSegmentLoc;
        protected int m_RequiresSubscription;
        #endregion
    }
}
