/*
 * Returns the value as a ViewItem, or null when it is not one.
 */
#nullable disable
namespace alleBex
{
  internal sealed class ViewItemCast
  {
    internal static ViewItem AsViewItem(
      object value)
    {
      return value as ViewItem;
    }
  }
}
