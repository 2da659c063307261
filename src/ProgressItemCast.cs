/*
 * Returns the value as a ProgressItem, or null when it is not one.
 */
#nullable disable
namespace alleBex
{
  internal sealed class ProgressItemCast
  {
    internal static ProgressItem AsProgressItem(
      object value)
    {
      return value as ProgressItem;
    }
  }
}
