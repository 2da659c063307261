/*
 * Casts the value to BarSelectionInfo directly, so a mismatched type throws rather than returning
 * null.
 */
using DevExpress.XtraBars.ViewInfo;

#nullable disable
namespace alleBex
{
  internal sealed class BarSelectionInfoCast
  {
    internal static BarSelectionInfo ToBarSelectionInfo(
      object value)
    {
      return (BarSelectionInfo) value;
    }
  }
}
