using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementTrackerCastHelper
    {
        internal static ElementCollection<Element> CastToElementTracker(object row) => row as ElementCollection<Element>;
    }
}
