using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0033
    {
        internal static string Invoke(UpdaterInfo updater) => updater.UpdaterName;
    }
}
