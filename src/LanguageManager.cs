#nullable disable
namespace alleBex
{
  // The first commit hides these values; they are not recovered: every key yields its type's default.
  internal sealed class LanguageManager
  {
    internal string NoNchanges => "";
    internal string NsAvedView3d => "";

    internal static LanguageManager GetLanguages() => new LanguageManager();
  }
}
