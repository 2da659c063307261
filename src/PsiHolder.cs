using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PsiHolder
    {
        internal static void Invoke(List<FamilyInstance> instances, FamilyInstance instance) => instances.Add(instance);
    }
}
