using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AssemblyInstanceCaster
    {
        internal static AssemblyInstance Cast(Element element) => element as AssemblyInstance;
    }
}
