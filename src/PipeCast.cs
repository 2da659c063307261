/*
 * Returns the value as a Revit plumbing Pipe, or null when it is not one.
 */
#nullable disable
namespace alleBex
{
  internal sealed class PipeCast
  {
    internal static Autodesk.Revit.DB.Plumbing.Pipe AsPipe(
      object value)
    {
      return value as Autodesk.Revit.DB.Plumbing.Pipe;
    }
  }
}
