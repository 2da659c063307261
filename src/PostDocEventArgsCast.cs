/*
 * Returns the value as RevitAPIPostDocEventArgs, or null when it is not that type or a type
 * derived from it.
 */
#nullable disable
namespace alleBex
{
  internal sealed class PostDocEventArgsCast
  {
    internal static Autodesk.Revit.DB.Events.RevitAPIPostDocEventArgs AsPostDocEventArgs(
      object value)
    {
      return value as Autodesk.Revit.DB.Events.RevitAPIPostDocEventArgs;
    }
  }
}
