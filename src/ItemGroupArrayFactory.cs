/*
 * Allocates an ItemGroup array of the given length with every slot left null.
 */
#nullable disable
namespace alleBex
{
  internal sealed class ItemGroupArrayFactory
  {
    internal static ItemGroup[] CreateArray(
      int length)
    {
      return new ItemGroup[length];
    }
  }
}
