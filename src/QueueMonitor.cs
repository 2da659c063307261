using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class QueueMonitor
    {
        internal static Options Get() => new Options();
        internal static Options Create() => new Options();
    }
}
