using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0053
    {
        internal static bool Get(AssemblyInstance spool, string status, bool? dataLoaded, string[] changedParameterNames) =>
            spool.TrySetSpoolStatus(status, dataLoaded.GetValueOrDefault(), changedParameterNames);
    }
}
