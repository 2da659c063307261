/*
 * Returns the value as a Revit InternalDefinition, or null when it is any other type.
 */
#nullable disable
namespace alleBex
{
  internal sealed class InternalDefinitionCast
  {
    internal static Autodesk.Revit.DB.InternalDefinition AsInternalDefinition(
      object value)
    {
      return value as Autodesk.Revit.DB.InternalDefinition;
    }
  }
}
