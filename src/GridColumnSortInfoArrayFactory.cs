/*
 * Allocates a GridColumnSortInfo array of the given length with every slot null; negative lengths
 * throw.
 */
using DevExpress.XtraGrid.Columns;

#nullable disable
namespace alleBex
{
  internal sealed class GridColumnSortInfoArrayFactory
  {
    internal static GridColumnSortInfo[] CreateArray(
      int length)
    {
      return new GridColumnSortInfo[length];
    }
  }
}
