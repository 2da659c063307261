#nullable disable
namespace alleBex
{
  // The first commit hides this value; it is not recovered: every key yields its type's default.
  internal sealed class TagIndex
  {
    internal static bool Get() => false;
  }
}
