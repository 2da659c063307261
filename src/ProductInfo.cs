#nullable disable
using System.IO;

namespace alleBex.Core.Revit.FamilyBrowser
{
  // The first commit hides these values; they are not recovered: every member yields its type's default.
  internal sealed class ProductInfo
  {
    internal string DefaultLibraryName => "";
    internal string FamilyBrowserCustomLibraryHelpUrl => "";
    internal Stream FamilyBrowserIcon => null;
  }
}
