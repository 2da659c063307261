using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0517
    {
        internal static ElementId Get(Reference reference) => reference.ElementId;
    }
}
