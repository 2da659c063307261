using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0226
    {
        internal static ViewSchedule Create(Document document, ElementId categoryId) => ViewSchedule.CreateSchedule(document, categoryId);
    }
}
