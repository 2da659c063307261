using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OptionsReferenceSetter
    {
        internal static void Invoke(Options options, bool value) => options.ComputeReferences = value;
    }
}
