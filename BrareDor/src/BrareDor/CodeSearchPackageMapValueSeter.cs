/*
 * Sets a code-search sitemap item's package map from a codesearch:packagemap tag value.
 */
namespace BrareDor
{
  using System.Runtime.InteropServices;

  
  internal class CodeSearchPackageMapValueSeter : TagValueSeter
  {
    public CodeSearchPackageMapValueSeter() : 
            base("codesearch:packagemap")
    {
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool SetValue(SiteMapItem item, string value)
    {
      // A null or empty value takes the package map from the current sitemap held in SiteMap.This
      // instead.
      if ((string.IsNullOrEmpty(value) == false))
      {
        (item as SitemapItemCodeSearch).PackageMap = value;
      }
      else
      {
        (item as SitemapItemCodeSearch).PackageMap = ((SitemapCodeSearch)SiteMap.This).PackageMap;
      }
      // Returns true on both branches, whether or not the tag had text.
      return true;
    }
  }


}
