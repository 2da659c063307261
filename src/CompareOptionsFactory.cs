using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class CompareOptionsFactory
    {
        internal static List<FabricationPartCompareType> Create() => new List<FabricationPartCompareType>();
    }
}
