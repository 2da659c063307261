using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0884
    {
        internal static ICollection<ElementId> Invoke(FamilyInstance instance) => instance.GetSubComponentIds();
    }
}
