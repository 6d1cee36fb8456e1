/*
 * Sets a code-search sitemap item's package URL from a codesearch:packageurl tag value.
 */
namespace BrareDor
{
  using System.Runtime.InteropServices;

  
  internal class CodeSearchPackageUrlValueSeter : TagValueSeter
  {
    public CodeSearchPackageUrlValueSeter() : 
            base("codesearch:packageurl")
    {
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool SetValue(SiteMapItem item, string value)
    {
      // A null or empty value takes the package URL from the current sitemap held in SiteMap.This
      // instead.
      if ((string.IsNullOrEmpty(value) == false))
      {
        (item as SitemapItemCodeSearch).PackageUrl = value;
      }
      else
      {
        (item as SitemapItemCodeSearch).PackageUrl = ((SitemapCodeSearch)SiteMap.This).PackageUrl;
      }
      // Returns true on both branches, whether or not the tag had text.
      return true;
    }
  }


}
