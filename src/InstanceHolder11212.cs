using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder11212
    {
        internal static View Call(Document document) => document.ActiveView;
        internal static View Invoke(Document document) => document.ActiveView;
        internal static View Run(Document document) => document.ActiveView;
    }
}
