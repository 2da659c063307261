using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OptionsFlagSetter
    {
        internal static void Invoke(Options options, bool value) => options.IncludeNonVisibleObjects = value;
    }
}
