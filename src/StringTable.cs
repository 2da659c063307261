#nullable disable
namespace alleBex
{
  // The first commit hides these values; they are not recovered: every key yields its type's default.
  internal sealed class StringTable
  {
    internal static string Get(int key) => "";
    internal static string GetString(int key) => "";
  }
}
