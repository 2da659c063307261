using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0509
    {
        internal static void Invoke(ScheduleField field, ScheduleHeadingOrientation orientation) => field.HeadingOrientation = orientation;
    }
}
