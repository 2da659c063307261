/*
 * Casts the value to a Revit ViewSheet, throwing on mismatch and passing null through.
 */
using Autodesk.Revit.DB;

#nullable disable
namespace alleBex
{
  internal sealed class ViewSheetCast
  {
    internal static ViewSheet ToViewSheet(
      object value)
    {
      return (ViewSheet) value;
    }
  }
}
