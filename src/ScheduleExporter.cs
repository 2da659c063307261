/*
 * Casts objects to XText or ParameterElement, throwing on mismatch, and clears a tuple that pairs
 * a flag with a key and a Revit line.
 */
using System;
namespace alleBex
{
  internal class ObjectToXTextCaster
  {
    internal static System.Xml.Linq.XText ToXText(object value)
    {
      // An XCData node also passes, since it derives from XText.
      return (System.Xml.Linq.XText)value;
    }
  }
  internal class LineTupleResetter
  {
    internal static void ResetLineTuple(ref System.ValueTuple<bool, System.ValueTuple<ElementKey, Autodesk.Revit.DB.Line>> value)
    {
      value = default(System.ValueTuple<bool, System.ValueTuple<ElementKey, Autodesk.Revit.DB.Line>>);
    }
  }
  internal class ObjectToParameterElementCaster
  {
    internal static Autodesk.Revit.DB.ParameterElement ToParameterElement(object value)
    {
      return (Autodesk.Revit.DB.ParameterElement) value;
    }
  }
}
