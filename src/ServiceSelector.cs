using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceSelector
    {
        internal static IList<FabricationService> ec843db10215560ed680d2d50c030093fc0(FabricationConfiguration configuration, int mode) => configuration.GetAllServices();
    }
}
