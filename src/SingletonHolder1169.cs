using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1169
    {
        internal static ICollection<ElementId> Invoke(ElementPropertiesBase properties) => properties.SelectedElementIds;
    }
}
