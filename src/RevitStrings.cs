#nullable disable
namespace alleBex
{
  // The first commit hides these values; they are not recovered: every member yields its type's default.
  internal sealed class RevitStrings
  {
    internal static class AppId_UiApplication
    {
      internal static string Notifications => "";
    }
  }
}
