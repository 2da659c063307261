using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder932
    {
        internal static Element[] Get(RunKey key) => key.Elements;
        internal static Element[] Invoke(RunKey key) => key.Elements;
    }
}
