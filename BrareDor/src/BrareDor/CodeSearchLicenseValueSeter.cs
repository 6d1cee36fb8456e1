/*
 * Passes the codesearch:license tag name to the base class and overrides nothing.
 */
namespace BrareDor
{
  internal class CodeSearchLicenseValueSeter : TagValueSeter
  {
    public CodeSearchLicenseValueSeter() : 
            base("codesearch:license")
    {
    }
  }


}
