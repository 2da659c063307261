#nullable disable
namespace alleBex
{
  // The first commit hides these values; they are not recovered: every member yields its type's default.
  internal static class ReferenceLibraryMessages
  {
    internal static string ReferenceDataPathProblem => "";
    internal static string ReferenceProjectNotFound => "";
  }
}
