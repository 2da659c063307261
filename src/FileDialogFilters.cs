#nullable disable
namespace alleBex
{
  // The first commit hides this value; it is not recovered: every key yields its type's default.
  internal static class FileDialogFilters
  {
    internal static string Default => "";
  }
}
