using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewHolder
    {
        internal static void ec843db10215560ed680d2d50c030093fc0(List<FabricationService> services, IEnumerable<FabricationService> items) => services.AddRange(items);
    }
}
