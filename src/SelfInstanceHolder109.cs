using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Electrical.Revit.Clearance;

namespace alleBex
{
    internal static class SelfInstanceHolder109
    {
        internal static ElementId Invoke(ClearanceSettings settings) => settings.ApplyStyle
            ? new FilteredElementCollector(ActiveDocumentContext.ActiveDocument).OfClass(typeof(GraphicsStyle)).FirstOrDefault(style => style.Name == settings.StyleName)?.Id ?? ElementId.InvalidElementId
            : ElementId.InvalidElementId;
    }
}
