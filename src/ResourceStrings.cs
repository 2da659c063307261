#nullable disable
namespace alleBex
{
  // The first commit hides these values; they are not recovered: every key yields its type's default.
  internal sealed class ResourceStrings
  {
    internal static string LineSegment_3 => "";
    internal static string Get(int key) => "";
    internal static string GetMessage(int key) => "";
    internal static string GetString(int key) => "";
    internal static string ec1c2f5832ac2f64cd5d3d7f4cabbae5a60(int key) => "";
  }
}
