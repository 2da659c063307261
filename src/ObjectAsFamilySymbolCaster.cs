/*
 * Narrows an object to a Revit FamilySymbol, returning null on type mismatch.
 */
using Autodesk.Revit.DB;

namespace alleBex 
{
  internal class ObjectAsFamilySymbolCaster
  {
    internal static FamilySymbol AsFamilySymbol(object value)
    {
      return value as FamilySymbol;
    }
  }
}
