/*
 * Narrows an object to a Revit DetailLine, yielding null for other objects.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
  internal class ObjectAsDetailLineCaster
  {
    internal static DetailLine AsDetailLine(
      object value)
    {
      return value as DetailLine;
    }
  }
}
