/*
 * Casts the value to ConduitType directly, throwing InvalidCastException on a mismatch and passing
 * null through.
 */
using Autodesk.Revit.DB.Electrical;

#nullable disable
namespace alleBex
{
  internal sealed class ConduitTypeCast
  {
    internal static ConduitType ToConduitType(
      object value)
    {
      return (ConduitType) value;
    }
  }
}
