using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder79
    {
        internal static ForgeTypeId Create() => SpecTypeId.ConduitSize;
        
        internal static ForgeTypeId GetInstance() => SpecTypeId.ConduitSize;
    }
}
