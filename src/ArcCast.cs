/*
 * Returns the value as a Revit Arc, or null when it is not one.
 */
#nullable disable
namespace alleBex
{
  internal sealed class ArcCast
  {
    internal static Autodesk.Revit.DB.Arc AsArc(
      object value)
    {
      return value as Autodesk.Revit.DB.Arc;
    }
  }
}
