/*
 * Builds an image sitemap in which each page URL becomes a SitemapItemImage holding parallel
 * string lists: image locations, captions, geo locations, titles and licences. CreateCheckedItem
 * scans a page's HTML for img tags, drops images already seen anywhere in the sitemap or rejected
 * by the configured filters, and stores the rest with alt text as caption and the title attribute
 * as title. Project defaults and filter settings live in fields that move between the settings
 * control (InitializeSettings, SetSettings, GetSettings) and the project store
 * (SaveProjectSettings, LoadProjectSettings). On XML output every list is read at the same index
 * as ImageLoc, so the lists must stay aligned. The seen-image table is shared across calls and
 * guarded by m_Lock while pages are scanned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using BELVOVEX.NET;

namespace BrareDor
{
    /// <summary>
    /// Overrides the SiteMap hooks for items, settings, persistence and XML output with
    /// image-specific behaviour. Each Check method returns true when its own filter is switched
    /// off, so an image is kept only when every enabled filter accepts it.
    /// </summary>
    internal class SitemapImage : SiteMap
    {
        /// <summary>
        /// Matches whole img tags, case-insensitively. The negated character class also matches
        /// line breaks, so a tag written over several lines still matches up to the first '&gt;'.
        /// </summary>
        private static Regex s_ImageTagRegex = new Regex(@"<img([^>]*)>", RegexOptions.IgnoreCase);
        /// <summary>
        /// Set of image src strings already handled, used only for its keys; every value stored in
        /// the shown code is null. CreateCheckedItem reads and fills it under m_Lock, so through
        /// that method the same image is attached to at most one page URL. PostSaveItems and
        /// PostLoadItems persist it.
        /// </summary>
        Hashtable m_ImagesUrlsCollection;
        /// <summary>
        /// Returns the same Hashtable instance, not a copy. Changes made through it affect the
        /// duplicate check in CreateCheckedItem, and they are not made under m_Lock.
        /// </summary>
        public Hashtable ImagesUrlsCollection
        {
            get
            {
                return m_ImagesUrlsCollection;
            }
        }

        /// <summary>
        /// XML namespace of the image extension. PreBuildSitemap declares it on the root element,
        /// and PostBuildSitemap creates every image element in it.
        /// </summary>
        protected string m_Namespace;
        /// <summary>
        /// Prefix used for the image elements. It must stay in step with the literal "xmlns:image"
        /// attribute written by PreBuildSitemap and with the "image:..." names that PostBuildItem
        /// searches for.
        /// </summary>
        protected string m_Prefix;
        
        protected string m_ImageLoc;

        /// <summary>
        /// Project-wide default caption, geo location, title and licence.
        /// SetSitemapItemPropertiesFromSettings copies them into an item's lists.
        /// </summary>
        protected string m_ImageCaption;
        protected string m_ImageGeoLocation;
        protected string m_ImageTitle;
        protected string m_ImageLicense;

        /// <summary>
        /// Each Use... flag switches on a filter. The matching ...Str is the exact value that the
        /// img tag's style, id or class attribute must have, compared after trimming and
        /// lowercasing both sides.
        /// </summary>
        protected bool m_UseImageStyle;
        protected string m_UseImageStyleStr;
        protected bool m_UseImageID;
        protected string m_UseImageIDStr;
        protected bool m_UseImageClass;
        protected string m_UseImageClassStr;
        
        /// <summary>
        /// When true, CheckAlt keeps only images whose alt attribute is neither null nor empty.
        /// </summary>
        protected bool m_CheckForAlt;
        
        /// <summary>
        /// Which file extensions CheckExtension accepts. With all four false, it accepts only
        /// images that have no extension.
        /// </summary>
        protected bool m_ImagePngExtension;
        protected bool m_ImageBmpExtension;
        protected bool m_ImageJpgExtension;
        protected bool m_ImageGifExtension;

        /// <summary>
        /// Inclusive bounds for CheckSize, applied only while the flag is on. The flag is also
        /// handed to ImageInfoClass for each tag.
        /// </summary>
        protected bool m_UseImageSizeRange;
        protected int m_ImageSizeMin;
        protected int m_ImageSizeMax;

        /// <summary>
        /// Inclusive width and height bounds for CheckWidthHeight. As with the size flag, this flag
        /// is also passed to ImageInfoClass.
        /// </summary>
        protected bool m_UseImageWidthHeight;
        protected int m_ImageWidthMin;
        protected int m_ImageWidthMax;
        protected int m_ImageHeightMin;
        protected int m_ImageHeightMax;

        /// <summary>
        /// The exact align value an image must have while the align filter is on. It is compared
        /// with the int that ImageInfoClass.Align yields.
        /// </summary>
        protected bool m_UseImageAlign;
        protected int m_ImageAlignValue;

        /// <summary>
        /// These are passed unchanged to ImageInfoClass, together with the include and exclude
        /// patterns and their regex flags. How they affect the src is decided by that class; an
        /// empty Scr from it makes CreateCheckedItem skip the tag.
        /// </summary>
        protected bool m_IncludeInternalImages;
        protected string m_ImageInclude;
        protected bool m_UseImageIncludeRegex;
        protected string m_ImageExclude;
        protected bool m_UseImageExcludeRegex;

        /// <summary>
        /// Compares the extension with exact, case-sensitive equality, including the leading dot,
        /// so ".PNG" or "png" never match. ".jpg" and ".jpeg" share one flag. With the defaults
        /// (png, jpg and gif on), ".jpeg" returns true and ".bmp" returns false. A null or empty
        /// extension passes only when all four flags are off; with any flag on, it fails.
        /// </summary>
        public bool CheckExtension(string extension)
        {
            if (extension == ".png" && m_ImagePngExtension)
            {
                return true;
            }
            else if (extension == ".bmp" && m_ImageBmpExtension)
            {
                return true;
            }
            else if (extension == ".gif" && m_ImageGifExtension)
            {
                return true;
            }
            else if ((extension == ".jpg" ||
                     extension == ".jpeg") && m_ImageJpgExtension)
            {
                return true;
            }
            else if (!m_ImagePngExtension &&
                     !m_ImageBmpExtension &&
                     !m_ImageGifExtension &&
                     !m_ImageJpgExtension &&
                     String.IsNullOrEmpty(extension))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the alt filter is off, or when alt is neither null nor empty. An alt
        /// made only of spaces therefore counts as present.
        /// </summary>
        public bool CheckAlt(string alt, string title)
        {
            if (!m_CheckForAlt)
            {
                return true;
            }
            else if (m_CheckForAlt && !String.IsNullOrEmpty(alt))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Passes every image while the align filter is off. Otherwise it passes only an exact
        /// integer match with m_ImageAlignValue.
        /// </summary>
        public bool CheckAlign(int imageAlign)
        {
            if (!m_UseImageAlign)
            {
                return true;
            }
            else if (m_UseImageAlign && m_ImageAlignValue == imageAlign)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both bounds are inclusive. With the default limits of 0–240 wide and 0–320 high and the
        /// filter on, a 240×320 image passes, while 241×100 or 100×321 fails.
        /// </summary>
        public bool CheckWidthHeight(int width, int height)
        {
            if (!m_UseImageWidthHeight)
            {
                return true;
            }
            else if (m_UseImageWidthHeight && width >= m_ImageWidthMin &&
                    width <= m_ImageWidthMax && height >= m_ImageHeightMin &&
                    height <= m_ImageHeightMax)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Inclusive range check. With the defaults 0 and 1000 and the filter on, sizes 0 and 1000
        /// pass and 1001 fails.
        /// </summary>
        public bool CheckSize(int size)
        {
            if (!m_UseImageSizeRange)
            {
                return true;
            }
            else if (m_UseImageSizeRange && size >= m_ImageSizeMin &&
                    size <= m_ImageSizeMax)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Compares the whole attribute value after trimming and lowercasing both sides. " Thumb "
        /// matches a configured "thumb", but "thumb big" does not, because the value is compared as
        /// one string rather than split into separate class names.
        /// </summary>
        public bool CheckClass(string iclass)
        {
            if (!m_UseImageClass)
            {
                return true;
            }
            else if (m_UseImageClass && iclass.ToLower().Trim() ==
                                    m_UseImageClassStr.ToLower().Trim())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same whole-value, trimmed, lowercase comparison as CheckClass, applied to the
        /// id attribute.
        /// </summary>
        public bool CheckId(string id)
        {
            if (!m_UseImageID)
            {
                return true;
            }
            else if (m_UseImageID && id.ToLower().Trim() ==
                                    m_UseImageIDStr.ToLower().Trim())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same whole-value comparison on the inline style. The style text must equal the
        /// configured one after trimming and lowercasing, including the order and spacing of its
        /// declarations.
        /// </summary>
        public bool CheckStyle(string style)
        {
            if (!m_UseImageStyle)
            {
                return true;
            }
            else if (m_UseImageStyle && style.ToLower().Trim() ==
                                    m_UseImageStyleStr.ToLower().Trim())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Passes 10 to the base constructor, the same count as the columns registered below. The
        /// defaults set here are the values LoadProjectSettings falls back to when a key is
        /// missing.
        /// </summary>
        public SitemapImage(SiteMapFactory factory)
            : base(factory, 10)
        {
            m_ImageCaption = String.Empty;
            m_ImageGeoLocation = String.Empty;
            m_ImageTitle = String.Empty;
            m_ImageLicense = String.Empty;;

            m_UseImageStyle = false;
            m_UseImageStyleStr = String.Empty;
            m_UseImageID = false;
            m_UseImageIDStr = String.Empty;
            m_UseImageClass = false;
            m_UseImageClassStr = String.Empty;

            m_CheckForAlt = false;

            m_ImagePngExtension = true;
            m_ImageBmpExtension = false;
            m_ImageJpgExtension = true;
            m_ImageGifExtension = true;

            m_UseImageSizeRange = false;
            m_ImageSizeMin = 0;
            m_ImageSizeMax = 1000;

            m_ImageWidthMin = 0;
            m_ImageWidthMax = 240;
            m_ImageHeightMin = 0;
            m_ImageHeightMax = 320;
            m_UseImageWidthHeight = false;

            m_UseImageAlign = false;
            m_ImageAlignValue = 0;

            m_IncludeInternalImages = false;
            m_ImageInclude = String.Empty;
            m_UseImageIncludeRegex = false;
            m_ImageExclude = String.Empty;
            m_UseImageExcludeRegex = false;

            m_ImagesUrlsCollection = new Hashtable();

            // Both URL limits are assigned after the base constructor has run, so these values
            // replace whatever the base set.
            m_UrlsCount = 50000;
            m_UrlsMaximum = 50000;

            m_Namespace = "http://www.google.com/schemas/sitemap-image/1.1";
            m_Prefix = "image";

            // Clearing first replaces the base lists. The comparers come in forward/reverse pairs,
            // one pair per entry of m_Columns and in the same order, 20 in all.
            m_Comparers.Clear();
            m_Comparers.Add(new UrlComparer());
            m_Comparers.Add(new UrlReverseComparer());
            m_Comparers.Add(new ImageQuantityComparer());
            m_Comparers.Add(new ImageQuantityReverseComparer());
            m_Comparers.Add(new ImageLocComparer());
            m_Comparers.Add(new ImageLocReverseComparer());
            m_Comparers.Add(new ImageCaptionComparer());
            m_Comparers.Add(new ImageCaptionReverseComparer());
            m_Comparers.Add(new ImageGeoLocationComparer());
            m_Comparers.Add(new ImageGeoLocationReverseComparer());
            m_Comparers.Add(new ImageTitleComparer());
            m_Comparers.Add(new ImageTitleReverseComparer());
            m_Comparers.Add(new ImageLicenseComparer());
            m_Comparers.Add(new ImageLicenseReverseComparer());
            m_Comparers.Add(new LastModifiedComparer());
            m_Comparers.Add(new LastModifiedReverseComparer());
            m_Comparers.Add(new ChangeFrequencyComparer());
            m_Comparers.Add(new ChangeFrequencyReverseComparer());
            m_Comparers.Add(new PriorityComparer());
            m_Comparers.Add(new PriorityReverseComparer());

            // Replaces the base setters. Entry 0 is null, so anything that picks a setter by
            // position gets none at index 0, and the order of the remaining setters must be kept.
            m_TagValueSeterList.Clear();
            m_TagValueSeterList.Add(null);
            m_TagValueSeterList.Add(new ImageLocValueSeter());
            m_TagValueSeterList.Add(new ImageCaptionValueSeter());
            m_TagValueSeterList.Add(new ImageGeoLocationValueSeter());
            m_TagValueSeterList.Add(new ImageTitleValueSeter());
            m_TagValueSeterList.Add(new ImageLicenseValueSeter());
            m_TagValueSeterList.Add(new LastModValueSeter());
            m_TagValueSeterList.Add(new FrequencyValueSeter());
            m_TagValueSeterList.Add(new PriorityValueSeter());

            // Column names in display order. They are also the keys looked up in m_ColumnInfos at
            // the end of the constructor, so each must have an entry there.
            m_Columns.Clear();
            m_Columns.Add("Url");
            m_Columns.Add("ImageCount");
            m_Columns.Add("ImageLoc");
            m_Columns.Add("ImageCaption");
            m_Columns.Add("ImageGeoLocation");
            m_Columns.Add("ImageTitle");
            m_Columns.Add("ImageLicense");
            m_Columns.Add("LastModified");
            m_Columns.Add("ChangeFrequency");
            m_Columns.Add("Priority");

            // One menu builder per column, matching m_Columns by position. The URL column and the
            // last three columns get their own builders, while the six image columns use
            // EmptyMenuBuilder.
            m_MenuBuilders.Clear();
            m_MenuBuilders.Add(new UrlMenuBuilder());
            m_MenuBuilders.Add(new EmptyMenuBuilder());
            m_MenuBuilders.Add(new EmptyMenuBuilder());
            m_MenuBuilders.Add(new EmptyMenuBuilder());
            m_MenuBuilders.Add(new EmptyMenuBuilder());
            m_MenuBuilders.Add(new EmptyMenuBuilder());
            m_MenuBuilders.Add(new EmptyMenuBuilder());
            m_MenuBuilders.Add(new LastModifiedMenuBuilder());
            m_MenuBuilders.Add(new ChangeFrequencyMenuBuilder());
            m_MenuBuilders.Add(new PriorityMenuBuilder());

            // Copies each column's width from m_ColumnInfos by column name. m_ColumnsWidth is
            // indexed in step with m_Columns, so its length must not exceed the ten columns added
            // above.
            for (int i = 0; i < m_ColumnsWidth.Length; i++)
            {
                m_ColumnsWidth[i] = m_ColumnInfos[m_Columns[i]];
            }
        }

        /// <summary>
        /// Pushes the item's five image lists into the item editor control. The factory's
        /// SitemapItemControl must be a GoogleImageSitemapControl and the item a SitemapItemImage;
        /// otherwise an as-cast yields null and the first assignment throws NullReferenceException.
        /// </summary>
        public override void AddSitemapItemPropertiesToControl(SiteMapItem sitemapItem)
        {
            GoogleImageSitemapControl control = Factory.SitemapItemControl as GoogleImageSitemapControl;

            SitemapItemImage item = sitemapItem as SitemapItemImage;

            control.ImageLoc = item.ImageLoc;

            control.ImageCaption = item.ImageCaption;
            control.ImageGeoLocation = item.ImageGeoLocation;
            control.ImageTitle = item.ImageTitle;
            control.ImageLicense = item.ImageLicense;
        }
        /// <summary>
        /// Does the reverse of AddSitemapItemPropertiesToControl: copies the five lists from the
        /// editor control back into the item. The same type requirements apply.
        /// </summary>
        public override void SetSitemapItemPropertiesFromContorl(SiteMapItem sitemapItem)
        {
            GoogleImageSitemapControl control = Factory.SitemapItemControl as GoogleImageSitemapControl;

            SitemapItemImage item = sitemapItem as SitemapItemImage;

            item.ImageLoc = control.ImageLoc;

            item.ImageCaption = control.ImageCaption;
            item.ImageGeoLocation = control.ImageGeoLocation;
            item.ImageTitle = control.ImageTitle;
            item.ImageLicense = control.ImageLicense;
        }
        /// <summary>
        /// For each image location, it fills an empty caption or title in place with the project
        /// default and appends the default geo location and licence. The in-place writes need
        /// ImageCaption and ImageTitle to hold at least as many entries as ImageLoc, which
        /// CreateCheckedItem provides. For example, with two images, captions ["", "Logo"] and
        /// default "Pic", the captions become ["Pic", "Logo"], and an empty geo-location list
        /// becomes [default, default].
        /// </summary>
        public override void SetSitemapItemPropertiesFromSettings(SiteMapItem sitemapItem)
        {
            SitemapItemImage item = sitemapItem as SitemapItemImage;
            for (int i = 0; i < item.ImageLoc.Count; ++i)
            {
                if (String.IsNullOrEmpty(item.ImageCaption[i]))
                {
                    item.ImageCaption[i] = m_ImageCaption;
                }
                item.ImageGeoLocation.Add(m_ImageGeoLocation);
                if (String.IsNullOrEmpty(item.ImageTitle[i]))
                {
                    item.ImageTitle[i] = m_ImageTitle;
                }
                item.ImageLicense.Add(m_ImageLicense);
            }
        }

        /// <summary>
        /// Registers the new item in m_Items under the possibly lowercased URL key and appends it
        /// to m_Index. The keyed add expects the URL to be absent, which is why CreateCheckedItem
        /// checks ContainsItem under m_Lock before calling this.
        /// </summary>
        public override SiteMapItem CreateItem(string url)
        {
            SitemapItemImage siteMapItem = null;

            // The URL is lowercased unless SiteMap.This.UrlCaseSensitive is set, as in the base
            // SiteMap.CreateItem. The key stored in m_Items is then the lowercased form.
            if (!SiteMap.This.UrlCaseSensitive)
            {
                url = url.ToLower();
            }

            siteMapItem = new SitemapItemImage(url);

            m_Items.Add(url, siteMapItem);

            m_Index.Add(siteMapItem);

            return siteMapItem;
        }

        /// <summary>
        /// Copies every settings field into the settings control. It pushes the same values as the
        /// first half of SetSettings but leaves the item editor control untouched.
        /// </summary>
        public override void InitializeSettings()
        {
            GoogleImageSettingsControl ctrl = Factory.SitemapSettingsControl
                                            as GoogleImageSettingsControl;

            ctrl.ImageCaption = m_ImageCaption;
            ctrl.ImageGeoLocation = m_ImageGeoLocation;
            ctrl.ImageTitle = m_ImageTitle;
            ctrl.ImageLicense = m_ImageLicense;

            ctrl.UseImageStyle = m_UseImageStyle;
            ctrl.UseImageStyleStr = m_UseImageStyleStr;
            ctrl.UseImageID = m_UseImageID;
            ctrl.UseImageIDStr = m_UseImageIDStr;
            ctrl.UseImageClass = m_UseImageClass;
            ctrl.UseImageClassStr = m_UseImageClassStr;

            ctrl.CheckForAlt = m_CheckForAlt;
            
            ctrl.ImagePngExtension = m_ImagePngExtension;
            ctrl.ImageGifExtension = m_ImageGifExtension;
            ctrl.ImageBmpExtension = m_ImageBmpExtension;
            ctrl.ImageJpgExtension = m_ImageJpgExtension;

            ctrl.UseImageSizeRange = m_UseImageSizeRange;
            ctrl.ImageSizeMin = m_ImageSizeMin;
            ctrl.ImageSizeMax = m_ImageSizeMax;

            ctrl.ImageWidthMin = m_ImageWidthMin;
            ctrl.ImageWidthMax = m_ImageWidthMax;
            ctrl.ImageHeightMin = m_ImageHeightMin;
            ctrl.ImageHeightMax = m_ImageHeightMax;
            ctrl.UseImageWidthHeight = m_UseImageWidthHeight;

            ctrl.UseImageAlign = m_UseImageAlign;
            ctrl.ImageAlignValue = m_ImageAlignValue;

            ctrl.IncludeInternalImages = m_IncludeInternalImages;
            ctrl.ImageInclude = m_ImageInclude;
            ctrl.UseImageIncludeRegex = m_UseImageIncludeRegex;
            ctrl.ImageExclude = m_ImageExclude;
            ctrl.UseImageExcludeRegex = m_UseImageExcludeRegex;
        }

        /// <summary>
        /// Reads every setting back from the settings control into the fields, the inverse of
        /// InitializeSettings. CreateCheckedItem and the Check methods read these fields directly,
        /// so new filter values apply to pages scanned after this runs.
        /// </summary>
        public override void GetSettings()
        {
            GoogleImageSettingsControl ctrl = Factory.SitemapSettingsControl
                                            as GoogleImageSettingsControl;

            m_ImageCaption = ctrl.ImageCaption;
            m_ImageGeoLocation = ctrl.ImageGeoLocation;
            m_ImageTitle = ctrl.ImageTitle;
            m_ImageLicense = ctrl.ImageLicense;

            m_UseImageStyle = ctrl.UseImageStyle;
            m_UseImageStyleStr = ctrl.UseImageStyleStr;
            m_UseImageID = ctrl.UseImageID;
            m_UseImageIDStr = ctrl.UseImageIDStr;
            m_UseImageClass = ctrl.UseImageClass;
            m_UseImageClassStr = ctrl.UseImageClassStr;

            m_CheckForAlt = ctrl.CheckForAlt;

            m_ImagePngExtension = ctrl.ImagePngExtension;
            m_ImageGifExtension = ctrl.ImageGifExtension;
            m_ImageBmpExtension = ctrl.ImageBmpExtension;
            m_ImageJpgExtension = ctrl.ImageJpgExtension;

            m_UseImageSizeRange = ctrl.UseImageSizeRange;
            m_ImageSizeMin = ctrl.ImageSizeMin;
            m_ImageSizeMax = ctrl.ImageSizeMax;

            m_ImageWidthMin = ctrl.ImageWidthMin;
            m_ImageWidthMax = ctrl.ImageWidthMax;
            m_ImageHeightMin = ctrl.ImageHeightMin;
            m_ImageHeightMax = ctrl.ImageHeightMax;
            m_UseImageWidthHeight = ctrl.UseImageWidthHeight;

            m_UseImageAlign = ctrl.UseImageAlign;
            m_ImageAlignValue = ctrl.ImageAlignValue;

            m_IncludeInternalImages = ctrl.IncludeInternalImages;
            m_ImageInclude = ctrl.ImageInclude;
            m_UseImageIncludeRegex = ctrl.UseImageIncludeRegex;
            m_ImageExclude = ctrl.ImageExclude;
            m_UseImageExcludeRegex = ctrl.UseImageExcludeRegex;
        }

        /// <summary>
        /// Pushes the fields to the settings control as InitializeSettings does, then resets the
        /// item editor. Its list view is emptied, and the project default is appended to each of
        /// its caption, geo location, title and licence lists.
        /// </summary>
        public override void SetSettings()
        {
            GoogleImageSettingsControl settingsCtrl = Factory.SitemapSettingsControl
                                                    as GoogleImageSettingsControl;
            GoogleImageSitemapControl sitemapCtrl = Factory.SitemapItemControl
                                                    as GoogleImageSitemapControl;

            settingsCtrl.ImageCaption = m_ImageCaption;
            settingsCtrl.ImageGeoLocation = m_ImageGeoLocation;
            settingsCtrl.ImageTitle = m_ImageTitle;
            settingsCtrl.ImageLicense = m_ImageLicense;

            settingsCtrl.UseImageStyle = m_UseImageStyle;
            settingsCtrl.UseImageStyleStr = m_UseImageStyleStr;
            settingsCtrl.UseImageID = m_UseImageID;
            settingsCtrl.UseImageIDStr = m_UseImageIDStr;
            settingsCtrl.UseImageClass = m_UseImageClass;
            settingsCtrl.UseImageClassStr = m_UseImageClassStr;

            settingsCtrl.CheckForAlt = m_CheckForAlt;

            settingsCtrl.ImagePngExtension = m_ImagePngExtension;
            settingsCtrl.ImageGifExtension = m_ImageGifExtension;
            settingsCtrl.ImageBmpExtension = m_ImageBmpExtension;
            settingsCtrl.ImageJpgExtension = m_ImageJpgExtension;

            settingsCtrl.UseImageSizeRange = m_UseImageSizeRange;
            settingsCtrl.ImageSizeMin = m_ImageSizeMin;
            settingsCtrl.ImageSizeMax = m_ImageSizeMax;

            settingsCtrl.ImageWidthMin = m_ImageWidthMin;
            settingsCtrl.ImageWidthMax = m_ImageWidthMax;
            settingsCtrl.ImageHeightMin = m_ImageHeightMin;
            settingsCtrl.ImageHeightMax = m_ImageHeightMax;
            settingsCtrl.UseImageWidthHeight = m_UseImageWidthHeight;

            settingsCtrl.UseImageAlign = m_UseImageAlign;
            settingsCtrl.ImageAlignValue = m_ImageAlignValue;

            settingsCtrl.IncludeInternalImages = m_IncludeInternalImages;
            settingsCtrl.ImageInclude = m_ImageInclude;
            settingsCtrl.UseImageIncludeRegex = m_UseImageIncludeRegex;
            settingsCtrl.ImageExclude = m_ImageExclude;
            settingsCtrl.UseImageExcludeRegex = m_UseImageExcludeRegex;

            sitemapCtrl.ListViewControl.Items.Clear();

            sitemapCtrl.ImageCaption.Add(m_ImageCaption);
            sitemapCtrl.ImageGeoLocation.Add(m_ImageGeoLocation);
            sitemapCtrl.ImageTitle.Add(m_ImageTitle);
            sitemapCtrl.ImageLicense.Add(m_ImageLicense);
        }

        /// <summary>
        /// Stores each image list under its own subkey, with value names made of a prefix and the
        /// index. For example, three locations become IL_0, IL_1 and IL_2 under "il". LoadItem
        /// rebuilds the names the same way, so subkey names and prefixes must change on both sides
        /// together.
        /// </summary>
        public override DataKey SaveItem(SiteMapItem sitemapItem)
        {
            SitemapItemImage item = sitemapItem as SitemapItemImage;

            DataKey key = base.SaveItem(sitemapItem);

            DataKey subKey = key.CreateSubKey("il");
            for (int i = 0; i < item.ImageLoc.Count; ++i)
            {
                subKey.SetString("IL_" + i, item.ImageLoc[i]);
            }

            subKey = key.CreateSubKey("ic");
            for (int i = 0; i < item.ImageCaption.Count; ++i)
            {
                subKey.SetString("IC_" + i, item.ImageCaption[i]);
            }

            subKey = key.CreateSubKey("ig");
            for (int i = 0; i < item.ImageGeoLocation.Count; ++i)
            {
                subKey.SetString("IG_" + i, item.ImageGeoLocation[i]);
            }

            subKey = key.CreateSubKey("it");
            for (int i = 0; i < item.ImageTitle.Count; ++i)
            {
                subKey.SetString("IT_" + i, item.ImageTitle[i]);
            }

            subKey = key.CreateSubKey("ili");
            for (int i = 0; i < item.ImageLicense.Count; ++i)
            {
                subKey.SetString("ILI_" + i, item.ImageLicense[i]);
            }

            return key;
        }

        /// <summary>
        /// Rebuilds each list by reading indices 0 to ValueCount−1 of its subkey. A missing index
        /// yields "", so each list's length still equals the stored value count. The cast needs
        /// base.LoadItem to return a SitemapItemImage, and because values are appended, the lists
        /// must start empty to avoid duplicates.
        /// </summary>
        public override SiteMapItem LoadItem(DataKey dataKey)
        {
            SitemapItemImage item = base.LoadItem(dataKey) as SitemapItemImage;

            DataKey subKey = dataKey.GetSubKey("il");
            for (int i = 0; i < subKey.ValueCount; ++i)
            {
                item.ImageLoc.Add(subKey.GetString("IL_" + i, ""));
            }

            subKey = dataKey.GetSubKey("ic");
            for (int i = 0; i < subKey.ValueCount; ++i)
            {
                item.ImageCaption.Add(subKey.GetString("IC_" + i, ""));
            }

            subKey = dataKey.GetSubKey("ig");
            for (int i = 0; i < subKey.ValueCount; ++i)
            {
                item.ImageGeoLocation.Add(subKey.GetString("IG_" + i, ""));
            }

            subKey = dataKey.GetSubKey("it");
            for (int i = 0; i < subKey.ValueCount; ++i)
            {
                item.ImageTitle.Add(subKey.GetString("IT_" + i, ""));
            }

            subKey = dataKey.GetSubKey("ili");
            for (int i = 0; i < subKey.ValueCount; ++i)
            {
                item.ImageLicense.Add(subKey.GetString("ILI_" + i, ""));
            }

            return item;
        }

        /// <summary>
        /// Adds the image settings to the key returned by the base save, under short fixed names.
        /// LoadProjectSettings reads the same names, so renaming a key on only one side sends that
        /// setting back to its default on load.
        /// </summary>
        public override DataKey SaveProjectSettings()
        {
            DataKey subKey = base.SaveProjectSettings();
            subKey.SetString("PSIC", m_ImageCaption);
            subKey.SetString("PSIG", m_ImageGeoLocation);
            subKey.SetString("PSIT", m_ImageTitle);
            subKey.SetString("PSILI", m_ImageLicense);
            subKey.SetBool("PSUIS", m_UseImageStyle);
            subKey.SetString("PSUISS", m_UseImageStyleStr);
            subKey.SetBool("PSUII", m_UseImageID);
            subKey.SetString("PSUIIS", m_UseImageIDStr);
            subKey.SetBool("PSUIC", m_UseImageClass);
            subKey.SetString("PSUICS", m_UseImageClassStr);
            subKey.SetBool("PSCIA", m_CheckForAlt);
            subKey.SetBool("PSPNGE", m_ImagePngExtension);
            subKey.SetBool("PSBMPE", m_ImageBmpExtension);
            subKey.SetBool("PSJPGE", m_ImageJpgExtension);
            subKey.SetBool("PSGIFE", m_ImageGifExtension);
            subKey.SetBool("PSUISR", m_UseImageSizeRange);
            subKey.SetInt("PSIMINS", m_ImageSizeMin);
            subKey.SetInt("PSIMAXS", m_ImageSizeMax);
            subKey.SetBool("PSUIHW", m_UseImageWidthHeight);
            subKey.SetInt("PSIWIDTHMIN", m_ImageWidthMin);
            subKey.SetInt("PSIWIDTHMAX", m_ImageWidthMax);
            subKey.SetInt("PSIHEIGHTMIN", m_ImageHeightMin);
            subKey.SetInt("PSIHEIGHTMAX", m_ImageHeightMax);
            subKey.SetBool("PSUALIGN", m_UseImageAlign);
            subKey.SetInt("PSIALIGNVAL", m_ImageAlignValue);
            subKey.SetBool("INCLUDEII", m_IncludeInternalImages);
            subKey.SetString("INCLUDESTR", m_ImageInclude);
            subKey.SetBool("USEINCLUDEREGEX", m_UseImageIncludeRegex);
            subKey.SetString("EXCLUDESTR", m_ImageExclude);
            subKey.SetBool("USEEXCLUDEREGEX", m_UseImageExcludeRegex);

            return subKey;
        }

        /// <summary>
        /// Each fallback equals the constructor default, so a project saved without these keys
        /// loads with the same settings as a fresh sitemap.
        /// </summary>
        public override void LoadProjectSettings(DataKey dataKey)
        {
            base.LoadProjectSettings(dataKey);
            m_ImageCaption = dataKey.GetString("PSIC", "");
            m_ImageGeoLocation = dataKey.GetString("PSIG", "");
            m_ImageTitle = dataKey.GetString("PSIT", "");
            m_ImageLicense = dataKey.GetString("PSILI", "");
            m_UseImageStyle = dataKey.GetBool("PSUIS", false);
            m_UseImageStyleStr = dataKey.GetString("PSUISS", "");

            m_UseImageID = dataKey.GetBool("PSUII", false);
            m_UseImageIDStr = dataKey.GetString("PSUIIS", "");

            m_UseImageClass = dataKey.GetBool("PSUIC", false);
            m_UseImageClassStr = dataKey.GetString("PSUICS", "");

            m_CheckForAlt = dataKey.GetBool("PSCIA", false);

            m_ImagePngExtension = dataKey.GetBool("PSPNGE", true);
            m_ImageBmpExtension = dataKey.GetBool("PSBMPE", false);
            m_ImageJpgExtension = dataKey.GetBool("PSJPGE", true);
            m_ImageGifExtension = dataKey.GetBool("PSGIFE", true);

            m_UseImageSizeRange = dataKey.GetBool("PSUISR", false);
            m_ImageSizeMin = dataKey.GetInt("PSIMINS", 0);
            m_ImageSizeMax = dataKey.GetInt("PSIMAXS", 1000);

            m_UseImageWidthHeight = dataKey.GetBool("PSUIHW", false);
            m_ImageWidthMin = dataKey.GetInt("PSIWIDTHMIN", 0);
            m_ImageWidthMax = dataKey.GetInt("PSIWIDTHMAX", 240);
            m_ImageHeightMin = dataKey.GetInt("PSIHEIGHTMIN", 0);
            m_ImageHeightMax = dataKey.GetInt("PSIHEIGHTMAX", 320);

            m_UseImageAlign = dataKey.GetBool("PSUALIGN", false);
            m_ImageAlignValue = dataKey.GetInt("PSIALIGNVAL", 0);

            m_IncludeInternalImages = dataKey.GetBool("INCLUDEII", false);
            m_ImageInclude = dataKey.GetString("INCLUDESTR", "");
            m_UseImageIncludeRegex = dataKey.GetBool("USEINCLUDEREGEX", false);
            m_ImageExclude = dataKey.GetString("EXCLUDESTR", "");
            m_UseImageExcludeRegex = dataKey.GetBool("USEEXCLUDEREGEX", false);
        }

        /// <summary>
        /// Declares the image namespace on the root element under the xmlns:image name, then makes
        /// that element the document's child. With the declaration on the root, the prefixed image
        /// elements written later by PostBuildSitemap need no declaration of their own.
        /// </summary>
        public override void PreBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement)
        {
            base.PreBuildSitemap(xmlDoc, xmlElement);

            XmlAttribute atr = xmlDoc.CreateAttribute("xmlns:image");
            atr.Value = m_Namespace;
            xmlElement.Attributes.Append(atr);

            xmlDoc.AppendChild(xmlElement);
        }

        /// <summary>
        /// Writes one image:image element per ImageLoc entry. Each always gets a loc child, while
        /// caption, geo_location, title and license are added only when the value at the same index
        /// is non-empty. The other four lists are read at index i, so each needs at least
        /// ImageLoc.Count entries or the StringCollection indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override void PostBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement, SiteMapItem sitemapItem)
        {
            SitemapItemImage item = sitemapItem as SitemapItemImage;

            for (int i = 0; i < item.ImageLoc.Count; ++i)
            {
                XmlElement imageElement = xmlDoc.CreateElement(m_Prefix, "image", m_Namespace);
                xmlElement.AppendChild(imageElement);

                XmlElement imageLocElement = xmlDoc.CreateElement(m_Prefix, "loc", m_Namespace);
                imageLocElement.InnerText = item.ImageLoc[i];
                imageElement.AppendChild(imageLocElement);

                if (!String.IsNullOrEmpty(item.ImageCaption[i]))
                {
                    XmlElement imageCaptionElement = xmlDoc.CreateElement(m_Prefix, "caption", m_Namespace);
                    imageCaptionElement.InnerText = item.ImageCaption[i];
                    imageElement.AppendChild(imageCaptionElement);
                }


                if (!String.IsNullOrEmpty(item.ImageGeoLocation[i]))
                {
                    XmlElement imageGeoLocationElement = xmlDoc.CreateElement(m_Prefix, "geo_location", m_Namespace);
                    imageGeoLocationElement.InnerText = item.ImageGeoLocation[i];
                    imageElement.AppendChild(imageGeoLocationElement);
                }


                if (!String.IsNullOrEmpty(item.ImageTitle[i]))
                {
                    XmlElement imageTitleElement = xmlDoc.CreateElement(m_Prefix, "title", m_Namespace);
                    imageTitleElement.InnerText = item.ImageTitle[i];
                    imageElement.AppendChild(imageTitleElement);
                }


                if (!String.IsNullOrEmpty(item.ImageLicense[i]))
                {
                    XmlElement imageLicenseElement = xmlDoc.CreateElement(m_Prefix, "license", m_Namespace);
                    imageLicenseElement.InnerText = item.ImageLicense[i];
                    imageElement.AppendChild(imageLicenseElement);
                }
            }
        }

        /// <summary>
        /// The setters add a caption, geo location, title or licence only for the elements that
        /// are there. An image:image without one gets "" at its own index, so every list stays
        /// index-aligned with ImageLoc, as PostBuildSitemap reads them.
        /// </summary>
        public override void PostBuildItem(XmlNode node, SiteMapItem sitemapItem, bool import, int currentItemIndex)
        {
            SitemapItemImage item = sitemapItem as SitemapItemImage;
            // The lists and the tag names are paired by position, so index i in lists must
            // correspond to index i in tags.
            System.Collections.Specialized.StringCollection[] lists = { item.ImageCaption, item.ImageGeoLocation, item.ImageTitle, item.ImageLicense };
            string[] tags = { "image:caption", "image:geo_location", "image:title", "image:license" };
            // Matches elements by qualified name. Only image elements written with the "image"
            // prefix are found; an element using another prefix for the same namespace is not.
            XmlNodeList images = ((XmlElement)node).GetElementsByTagName("image:image");
            for (int j = 0; j < images.Count; ++j)
            {
                for (int i = 0; i < tags.Length; ++i)
                {
                    // The XmlNode string indexer returns the first child element with that name,
                    // or null if there is none.
                    if (images[j][tags[i]] == null)
                    {
                        // Processing j in ascending order puts each gap at the right position. If
                        // only the second of two images has a caption, the setter has left ["B"],
                        // and inserting "" at 0 gives ["", "B"]. If only the first has one, ["A"]
                        // becomes ["A", ""].
                        lists[i].Insert(j, String.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the URL is already in the sitemap. With neither content nor a base
        /// URL, it creates a bare item. Otherwise it parses the page's img tags outside the lock,
        /// so several pages can be scanned at once, and takes m_Lock only for the shared seen-image
        /// table and for creating the item.
        /// </summary>
        public override SiteMapItem CreateCheckedItem(string url, string content, string baseURL)
        {
            lock (m_Lock)
            {
                // This early exit avoids parsing a page whose URL is already present.
                if (ContainsItem(url))
                {
                    return null;
                }

                if (String.IsNullOrEmpty(content) && String.IsNullOrEmpty(baseURL))
                {
                    return CreateItem(url);
                }
            }

            // Each match is the full tag text, including the angle brackets. ImageInfoClass
            // receives it together with the whole page and the page URL.
            MatchCollection matches = s_ImageTagRegex.Matches(content);

            List<ImageInfoClass> ilist = new List<ImageInfoClass>();
            for (int i = 0; i < matches.Count; ++i)
            {
                // When the user stops, the scan ends early, and the item is still created below
                // with the images accepted so far.
                if (SiteMap.UserStop)
                {
                    break;
                }

                string tstr = matches[i].Groups[0].Value;

                ImageInfoClass iInfo = new ImageInfoClass(tstr, content, url,
                                                    m_UseImageSizeRange,
                                                    m_UseImageWidthHeight,
                                                    m_IncludeInternalImages,
                                                    m_ImageInclude,
                                                    m_UseImageIncludeRegex,
                                                    m_ImageExclude,
                                                    m_UseImageExcludeRegex);

                // Tags for which ImageInfoClass yields a null or empty src are dropped here,
                // before the seen-check, so they are not recorded.
                if (String.IsNullOrEmpty(iInfo.Scr))
                {
                    continue;
                }

                // The src is recorded as seen before any filter runs, so an image rejected by a
                // filter on this page is also skipped on every later page, and an accepted image
                // is never attached to a second page. The Contains and Add calls share one lock,
                // so two threads cannot both claim the same src.
                lock (m_Lock)
                {
                    if (m_ImagesUrlsCollection.Contains(iInfo.Scr))
                    {
                        continue;
                    }

                    m_ImagesUrlsCollection.Add(iInfo.Scr, null);
                }

                // The filters run in a fixed order, and the first failure skips the tag. Because
                // each filter returns true while its own switch is off, only enabled filters can
                // reject.
                if (!CheckExtension(iInfo.Extension))
                {
                    continue;
                }

                if (!CheckAlt(iInfo.Alt, iInfo.Title))
                {
                    continue;
                }

                if (!CheckAlign(iInfo.Align))
                {
                    continue;
                }

                if (!CheckClass(iInfo.Class))
                {
                    continue;
                }

                if (!CheckId(iInfo.Id))
                {
                    continue;
                }

                if (!CheckStyle(iInfo.Style))
                {
                    continue;
                }

                if (!CheckWidthHeight(iInfo.Width, iInfo.Height))
                {
                    continue;
                }

                if (!CheckSize(iInfo.Size))
                {
                    continue;
                }

                ilist.Add(iInfo);
            }

            // Re-checked because the lock was released during parsing. If another thread created
            // the same URL in the meantime, this call returns null and discards its list, while
            // the srcs it recorded stay in the seen table.
            lock (m_Lock)
            {
                if (ContainsItem(url))
                {
                    return null;
                }
                SitemapItemImage item = CreateItem(url) as SitemapItemImage;

                for (int i = 0; i < ilist.Count; ++i)
                {
                    ImageInfoClass iInfo = ilist[i];
                    // Each accepted image adds one location, one title and one caption, using ""
                    // where the attribute is empty, which keeps the three lists aligned. The alt
                    // text becomes the caption; geo location and licence are not filled here.
                    item.ImageLoc.Add(iInfo.Scr);

                    if (!String.IsNullOrEmpty(iInfo.Title))
                    {
                        item.ImageTitle.Add(iInfo.Title);
                    }
                    else
                    {
                        item.ImageTitle.Add(String.Empty);
                    }

                    if (!String.IsNullOrEmpty(iInfo.Alt))
                    {
                        item.ImageCaption.Add(iInfo.Alt);
                    }
                    else
                    {
                        item.ImageCaption.Add(String.Empty);
                    }
                }

                return item;
            }
        }

        /// <summary>
        /// Writes the count followed by each src key. Values are not stored, since every value in
        /// the table is null. The table enumerates in no fixed order, which does not matter for a
        /// set.
        /// </summary>
        public override void PostSaveItems(BinaryWriter bw)
        {
            bw.Write(m_ImagesUrlsCollection.Count);
            IDictionaryEnumerator dictEnum = m_ImagesUrlsCollection.GetEnumerator();
            while (dictEnum.MoveNext())
            {
                bw.Write((string)dictEnum.Key);
            }
        }

        /// <summary>
        /// Reads the count and then that many strings, in the length-prefixed string format
        /// BinaryWriter used in PostSaveItems. Hashtable.Add throws ArgumentException for a key
        /// already present, so the table must be empty or hold none of the loaded srcs.
        /// </summary>
        public override void PostLoadItems(BinaryReader br)
        {
            int count = br.ReadInt32();
            for (int i = 0; i < count; ++i)
            {
                m_ImagesUrlsCollection.Add(br.ReadString(), null);
            }
        }

        public string ImageLoc
        {
            get
            {
                return m_ImageLoc;
            }
            set
            {
                m_ImageLoc = value;
            }
        }
        /// <summary>
        /// Project default caption, saved as PSIC. SetSitemapItemPropertiesFromSettings writes it
        /// into empty captions, and SetSettings appends it to the editor's caption list.
        /// </summary>
        public string ImageCaption
        {
            get
            {
                return m_ImageCaption;
            }
            set
            {
                m_ImageCaption = value;
            }
        }
        /// <summary>
        /// Default geo location, saved as PSIG. SetSitemapItemPropertiesFromSettings appends it
        /// once per image, whether or not a value is already there.
        /// </summary>
        public string ImageGeoLocation
        {
            get
            {
                return m_ImageGeoLocation;
            }
            set
            {
                m_ImageGeoLocation = value;
            }
        }
        /// <summary>
        /// Default title, saved as PSIT. SetSitemapItemPropertiesFromSettings uses it only for
        /// titles that are null or empty.
        /// </summary>
        public string ImageTitle
        {
            get
            {
                return m_ImageTitle;
            }
            set
            {
                m_ImageTitle = value;
            }
        }
        /// <summary>
        /// Default licence, saved as PSILI. SetSitemapItemPropertiesFromSettings appends it once
        /// per image location.
        /// </summary>
        public string ImageLicense
        {
            get
            {
                return m_ImageLicense;
            }
            set
            {
                m_ImageLicense = value;
            }
        }

        public bool UseImageStyle
        {
            get
            {
                return m_UseImageStyle;
            }
            set
            {
                m_UseImageStyle = value;
            }
        }
        /// <summary>
        /// Compared with the style attribute after both are trimmed and lowercased, so letter case
        /// and outer spaces here do not matter.
        /// </summary>
        public string UseImageStyleStr
        {
            get
            {
                return m_UseImageStyleStr;
            }
            set
            {
                m_UseImageStyleStr = value;
            }
        }
        /// <summary>
        /// Switch for CheckId, persisted as PSUII.
        /// </summary>
        public bool UseImageID
        {
            get
            {
                return m_UseImageID;
            }
            set
            {
                m_UseImageID = value;
            }
        }
        /// <summary>
        /// Compared with the id attribute after trimming and lowercasing both sides.
        /// </summary>
        public string UseImageIDStr
        {
            get
            {
                return m_UseImageIDStr;
            }
            set
            {
                m_UseImageIDStr = value;
            }
        }
        /// <summary>
        /// Switch for CheckClass, persisted as PSUIC.
        /// </summary>
        public bool UseImageClass
        {
            get
            {
                return m_UseImageClass;
            }
            set
            {
                m_UseImageClass = value;
            }
        }
        /// <summary>
        /// Compared with the whole class attribute after trimming and lowercasing both sides.
        /// </summary>
        public string UseImageClassStr
        {
            get
            {
                return m_UseImageClassStr;
            }
            set
            {
                m_UseImageClassStr = value;
            }
        }
        /// <summary>
        /// Switch for CheckAlt, persisted as PSCIA with a default of false.
        /// </summary>
        public bool CheckForAlt
        {
            get
            {
                return m_CheckForAlt;
            }
            set
            {
                m_CheckForAlt = value;
            }
        }

        /// <summary>
        /// These extension flags are read by CheckExtension. Turning all four off makes it accept
        /// only images that have no extension.
        /// </summary>
        public bool ImagePngExtension
        {
            get
            {
                return m_ImagePngExtension;
            }
            set
            {
                m_ImagePngExtension = value;
            }
        }
        public bool ImageBmpExtension
        {
            get
            {
                return m_ImageBmpExtension;
            }
            set
            {
                m_ImageBmpExtension = value;
            }
        }
        public bool ImageJpgExtension
        {
            get
            {
                return m_ImageJpgExtension;
            }
            set
            {
                m_ImageJpgExtension = value;
            }
        }
        public bool ImageGifExtension
        {
            get
            {
                return m_ImageGifExtension;
            }
            set
            {
                m_ImageGifExtension = value;
            }
        }

        /// <summary>
        /// Switch for CheckSize. It is also passed to ImageInfoClass for every tag.
        /// </summary>
        public bool UseImageSizeRange
        {
            get
            {
                return m_UseImageSizeRange;
            }
            set
            {
                m_UseImageSizeRange = value;
            }
        }
        /// <summary>
        /// Inclusive lower bound for CheckSize. Nothing here compares it with ImageSizeMax, so a
        /// minimum above the maximum rejects every size.
        /// </summary>
        public int ImageSizeMin
        {
            get
            {
                return m_ImageSizeMin;
            }
            set
            {
                m_ImageSizeMin = value;
            }
        }
        /// <summary>
        /// Inclusive upper bound for CheckSize, with a default of 1000.
        /// </summary>
        public int ImageSizeMax
        {
            get
            {
                return m_ImageSizeMax;
            }
            set
            {
                m_ImageSizeMax = value;
            }
        }

        /// <summary>
        /// Switch for CheckWidthHeight. It is also passed to ImageInfoClass for every tag.
        /// </summary>
        public bool UseImageWidthHeight
        {
            get
            {
                return m_UseImageWidthHeight;
            }
            set
            {
                m_UseImageWidthHeight = value;
            }
        }
        /// <summary>
        /// Inclusive minimum width, with a default of 0.
        /// </summary>
        public int ImageWidthMin
        {
            get
            {
                return m_ImageWidthMin;
            }
            set
            {
                m_ImageWidthMin = value;
            }
        }

        /// <summary>
        /// Inclusive maximum width, with a default of 240.
        /// </summary>
        public int ImageWidthMax
        {
            get
            {
                return m_ImageWidthMax;
            }
            set
            {
                m_ImageWidthMax = value;
            }
        }

        /// <summary>
        /// Inclusive minimum height, with a default of 0.
        /// </summary>
        public int ImageHeightMin
        {
            get
            {
                return m_ImageHeightMin;
            }
            set
            {
                m_ImageHeightMin = value;
            }
        }

        /// <summary>
        /// Inclusive maximum height, with a default of 320.
        /// </summary>
        public int ImageHeightMax
        {
            get
            {
                return m_ImageHeightMax;
            }
            set
            {
                m_ImageHeightMax = value;
            }
        }

        /// <summary>
        /// Switch for CheckAlign, persisted as PSUALIGN.
        /// </summary>
        public bool UseImageAlign
        {
            get
            {
                return m_UseImageAlign;
            }
            set
            {
                m_UseImageAlign = value;
            }
        }

        /// <summary>
        /// The value CheckAlign compares with ImageInfoClass.Align by integer equality. It is
        /// persisted as PSIALIGNVAL with a default of 0.
        /// </summary>
        public int ImageAlignValue
        {
            get
            {
                return m_ImageAlignValue;
            }
            set
            {
                m_ImageAlignValue = value;
            }
        }

        /// <summary>
        /// Passed to ImageInfoClass for each tag and persisted as INCLUDEII.
        /// </summary>
        public bool IncludeInternalImages
        {
            get
            {
                return m_IncludeInternalImages;
            }
            set
            {
                m_IncludeInternalImages = value;
            }
        }
        /// <summary>
        /// Text handed to ImageInfoClass together with UseImageIncludeRegex for each tag, and
        /// persisted as INCLUDESTR.
        /// </summary>
        public string ImageInclude
        {
            get
            {
                return m_ImageInclude;
            }
            set
            {
                m_ImageInclude = value;
            }
        }
        public bool UseImageIncludeRegex
        {
            get
            {
                return m_UseImageIncludeRegex;
            }
            set
            {
                m_UseImageIncludeRegex = value;
            }
        }
        /// <summary>
        /// Text handed to ImageInfoClass together with UseImageExcludeRegex for each tag, and
        /// persisted as EXCLUDESTR.
        /// </summary>
        public string ImageExclude
        {
            get
            {
                return m_ImageExclude;
            }
            set
            {
                m_ImageExclude = value;
            }
        }
        public bool UseImageExcludeRegex
        {
            get
            {
                return m_UseImageExcludeRegex;
            }
            set
            {
                m_UseImageExcludeRegex = value;
            }
        }
    }
}
