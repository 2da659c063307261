/*
 * Allocates an ExportItem array of the given length with every slot left null.
 */
#nullable disable
namespace alleBex
{
  internal sealed class ExportItemArrayFactory
  {
    internal static ExportItem[] CreateArray(
      int length)
    {
      return new ExportItem[length];
    }
  }
}
