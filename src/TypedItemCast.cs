/*
 * Returns the value as a TypedItem, or null when it is not one.
 */
#nullable disable
namespace alleBex
{
  internal sealed class TypedItemCast
  {
    internal static TypedItem AsTypedItem(
      object value)
    {
      return value as TypedItem;
    }
  }
}
