using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Electrical.Revit.Clearance;

namespace alleBex
{
    internal static class SlotHolder118
    {
        internal static ElementId Invoke(ClearanceSettings settings) => settings.ApplyMaterial
            ? new FilteredElementCollector(ActiveDocumentContext.ActiveDocument).OfClass(typeof(Material)).FirstOrDefault(material => material.Name == settings.MaterialName)?.Id ?? ElementId.InvalidElementId
            : ElementId.InvalidElementId;
    }
}
