using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0063
    {
        internal static void Invoke(Options options, bool value) => options.ComputeReferences = value;
        internal static void SetOption(Options options, bool value) => options.ComputeReferences = value;
    }
}
