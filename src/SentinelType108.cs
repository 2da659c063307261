using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelType108
    {
        internal static void Invoke(View view, ElementId templateId) => view.ViewTemplateId = templateId;
    }
}
