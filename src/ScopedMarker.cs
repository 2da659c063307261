using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ScopedMarker
    {
        internal static ElementId Invoke(Reference reference) => reference.LinkedElementId;
    }
}
