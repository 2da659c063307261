#nullable disable
namespace alleBex
{
  // The first commit hides these values; they are not recovered: every key yields its type's default.
  internal sealed class MessageCatalog
  {
    internal static string GetItem(int key) => "";
    internal static string GetItem(string key) => "";
    internal static string GetString(int key) => "";
  }
}
