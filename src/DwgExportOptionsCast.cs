/*
 * Returns the value as Revit DWGExportOptions, or null when it is any other type.
 */
#nullable disable
namespace alleBex
{
  internal sealed class DwgExportOptionsCast
  {
    internal static Autodesk.Revit.DB.DWGExportOptions AsDwgExportOptions(
      object value)
    {
      return value as Autodesk.Revit.DB.DWGExportOptions;
    }
  }
}
