/*
 * Holds one sitemap entry (URL, title, priority, change frequency, status, last-modified text and
 * its code-search metadata) and a keyed collection of such entries. Each entry gets its own
 * CodeSearchItem when it is constructed. The collection stores items by string key through
 * NameObjectCollectionBase and records the most recently built collection in a static field.
 */
namespace ElvaVo {
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;

public class SiteMapItem  {

    public string itemURL;
    public string itemTitle;
    public int    priority;
    public int    changeFrequency;
    public int    status;
    public bool   useLastModified;
    public string lastModifiedTime;
    public CodeSearchItem codeSearchItem;

    /// <summary>
    /// Copies the given URL into a new string; a null argument throws before any field is set.
    /// </summary>
    public SiteMapItem(string str) {
        itemURL = new string(str.ToCharArray());
        itemTitle = "";
        lastModifiedTime = "";
        useLastModified = true;
        priority = 0;
        changeFrequency = 0;
        status = 0;
        codeSearchItem = new CodeSearchItem();
    }

    public SiteMapItem() {
        itemTitle = "";
        itemURL = "";
        lastModifiedTime = "";
        useLastModified = true;
        priority = 0;
        changeFrequency = 0;
        status = 0;
        codeSearchItem = new CodeSearchItem();
    }

    public string URL
    {
        get { return itemURL; }
        // string.Copy throws ArgumentNullException on null, so these setters reject null instead
        // of storing it.
        set { itemURL = string.Copy(value); }
    }

    public string Title
    {
        get { return itemTitle; }
        set { itemTitle = string.Copy(value);}
    }

    public string LastModifiedTime
    {
        get { return lastModifiedTime; }
        set { lastModifiedTime = string.Copy(value);}
    }

    public bool UseLastModifiedTime
    {
        get { return useLastModified; }
        set { useLastModified = value;}
    }

    public int Priority
    {
        get { return priority; }
        set { priority = value; }
    }

    public int Status
    {
        get { return status; }
        set { status = value; }
    }

    public int ChangeFrequency
    {
        get { return changeFrequency; }
        set { changeFrequency = value; }
    }
    
    /// <summary>
    /// Turns the stored time into a form with a space in place of 'T' and no '+' offset:
    /// "AT12:00+01:00" becomes "A 12:00". Every 'T' is replaced, and only a '+' ends the text, so
    /// anything after the time that does not start with '+' is kept.
    /// </summary>
    public string DateTimePickString {
        get {
            string str = String.Copy(lastModifiedTime).Replace('T', ' ');
            
            int position = str.IndexOf('+');
            if (position >= 0)
                return str.Substring(0, position);
            else
                return str;         
        }
    }
    
    public CodeSearchItem CodeSearchItem {
        get {
            return codeSearchItem;
        }
    }
}


/// <summary>
/// Entries are kept in insertion order and can be read by position or by key.
/// </summary>
public class SiteMapItemCollection : NameObjectCollectionBase {

    DictionaryEntry de;
    
    public static SiteMapItemCollection sitemapItemCollection;

    /// <summary>
    /// Each new collection overwrites the static field, so it always refers to the most recently
    /// constructed one.
    /// </summary>
    public SiteMapItemCollection() {
        sitemapItemCollection = this;
    }

    /// <summary>
    /// The 'as' cast yields null instead of throwing if the stored value is not a SiteMapItem.
    /// </summary>
    public SiteMapItem this[int index]  {
        get 
        {
            return BaseGet (index) as SiteMapItem;
        }
    }

    public SiteMapItem this[string key] 
    {
        get { return BaseGet(key) as SiteMapItem; }
        set { BaseSet(key, value); }
    }

    public String[] AllKeys
    {
        get { return BaseGetAllKeys(); }
    }

    public Object[] AllValues
    {
        get { return BaseGetAllValues(); }
    }

    public SiteMapItem[] AllSiteMapItems 
    {
        get {
            return (SiteMapItem[])BaseGetAllValues(typeof(SiteMapItem));
        }
    }

    public bool HasKeys()  
    {
        return BaseHasKeys();
    }

    /// <summary>
    /// BaseAdd does not reject a key already present; the string indexer then returns the first
    /// entry with that key.
    /// </summary>
    public void Add(string key, SiteMapItem value)  
    {
        BaseAdd(key, value);    
    }

    public void Remove(int index)  
    {
        BaseRemoveAt(index);
    }

    public void Remove(string key)  
    {
        BaseRemove(key);
    }

    /// <summary>
    /// A key stored with a null value also reports false, because BaseGet returns null for it as
    /// well as for a missing key.
    /// </summary>
    public bool ContainsKey(string key)  
    {
        return (BaseGet(key) != null ? true: false);
    }

    public void Clear()  
    {
        BaseClear();
    }
}

}
