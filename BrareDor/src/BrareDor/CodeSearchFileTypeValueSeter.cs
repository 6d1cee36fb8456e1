/*
 * Passes the codesearch:filetype tag name to the base class and overrides nothing.
 */
namespace BrareDor
{
  internal class CodeSearchFileTypeValueSeter : TagValueSeter
  {
    public CodeSearchFileTypeValueSeter() : 
            base("codesearch:filetype")
    {
    }
  }


}
