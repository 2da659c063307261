using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConfigurationHolder2
    {
        internal static void Call(List<FamilyInstance> list, FamilyInstance instance) => list.Add(instance);
    }
}
