using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using alleBex.Core;
using System;

namespace alleBex 
{
  internal class ComparableItemEqualityHelper
  {
    internal static bool AreEqual(
      ComparableItem a,
      ComparableItem b)
    {
      return a != b;
    }
  }

  internal class ItemCaster2
  {
    internal static ItemHolder ToItem(
      object value)
    {
      return (ItemHolder) value;
    }
  }
}
