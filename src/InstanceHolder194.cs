using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder194
    {
        internal static ElementId Invoke(View view) => view.ViewTemplateId;
    }
}
