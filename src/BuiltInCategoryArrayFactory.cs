/*
 * Allocates a Revit BuiltInCategory array whose elements all start at zero; a negative length
 * throws.
 */
#nullable disable
namespace alleBex
{
  internal sealed class BuiltInCategoryArrayFactory
  {
    internal static Autodesk.Revit.DB.BuiltInCategory[] CreateArray(
      int length)
    {
      return new Autodesk.Revit.DB.BuiltInCategory[length];
    }
  }
}
