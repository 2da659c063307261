#nullable disable
namespace alleBex
{
  // The first commit hides these values; they are not recovered: every member yields its type's default.
  internal sealed class RevitResources
  {
    internal static string Button_Notifications => "";
    internal static string Resource_IconFile => "";
  }
}
