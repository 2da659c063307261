#nullable disable
namespace alleBex
{
  // The first commit hides this value; it is not recovered: every key yields its type's default.
  internal sealed class SlotHolder712
  {
    internal static string Get() => "";
  }
}
