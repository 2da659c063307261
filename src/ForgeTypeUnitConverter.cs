/*
 * Maps a Revit ForgeTypeId to a UnitTypeMap by delegating to UnitTypeMap.FromForgeTypeId.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
  internal class ForgeTypeUnitConverter
  {
    internal static UnitTypeMap ConvertUnit(
      ForgeTypeId value)
    {
      return UnitTypeMap.FromForgeTypeId(value);
    }
  }
}
