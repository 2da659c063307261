/*
 * Allocates a BarManagerCategory array of the given length, with every slot null; a negative
 * length throws.
 */
using DevExpress.XtraBars;

#nullable disable
namespace alleBex
{
  internal sealed class BarManagerCategoryArrayFactory
  {
    internal static BarManagerCategory[] CreateArray(
      int length)
    {
      return new BarManagerCategory[length];
    }
  }
}
