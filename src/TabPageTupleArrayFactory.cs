/*
 * Allocates an array of tab-page and placement-data pairs; each element starts at its default
 * value, so both parts must be filled before use.
 */
using alleBex.Core.Revit.SystemFamilies.Forms;
using System;

namespace alleBex
{
  internal class TabPageTupleArrayFactory
  {
    internal static System.ValueTuple<DevExpress.XtraTab.XtraTabPage, PlaceSystemFamilyTypeDataBase>[] CreateTabPageTupleArray(
      int value)
    {
      return new ValueTuple<DevExpress.XtraTab.XtraTabPage, PlaceSystemFamilyTypeDataBase>[value];
    }
  }
}
