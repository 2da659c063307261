/*
 * Allocates an array of element predicates, each null until set, and narrows an object to View3D,
 * giving null otherwise.
 */
using Autodesk.Revit.DB;
using System;

namespace alleBex 
{
  internal class ElementPredicateArrayFactory
  {
    internal static Predicate<Autodesk.Revit.DB.Element>[] CreateElementPredicateArray(
      int value)
    {
      return new Predicate<Autodesk.Revit.DB.Element>[value];
    }
  }
  internal class ObjectAsView3DCaster
  {
    internal static View3D AsView3D(object value)
    {
      return value as View3D;
    }
  }
}
