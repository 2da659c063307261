using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0644
    {
        internal static void Invoke(ElementPropertiesBase properties, ICollection<ElementId> selectedElementIds) => properties.SelectedElementIds = selectedElementIds;
    }
}
