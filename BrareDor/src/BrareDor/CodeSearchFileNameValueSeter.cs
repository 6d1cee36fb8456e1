/*
 * Copies a codesearch:filename tag value onto a code-search sitemap item. When the value is null
 * or empty, it uses the file name of the current sitemap held in SiteMap.This instead.
 */
namespace BrareDor
{
  using System.Runtime.InteropServices;

  
  internal class CodeSearchFileNameValueSeter : TagValueSeter
  {
    public CodeSearchFileNameValueSeter() : 
            base("codesearch:filename")
    {
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool SetValue(SiteMapItem item, string value)
    {
      if ((string.IsNullOrEmpty(value) == false))
      {
        (item as SitemapItemCodeSearch).FileName = value;
      }
      else
      {
        (item as SitemapItemCodeSearch).FileName = ((SitemapCodeSearch)SiteMap.This).FileName;
      }
      // Returns true on both branches, including the fallback.
      return true;
    }
  }


}
