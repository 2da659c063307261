#nullable disable
namespace alleBex.Core.Revit
{
  // The first commit hides these values; they are not recovered: every member yields its type's default.
  internal static class Constants
  {
    internal static string CompanyTitle => "";
    internal static string FormTitle => "";
    internal static string HotKeyRegExPattern => "";
  }
}
