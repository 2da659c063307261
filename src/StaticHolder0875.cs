using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0875
    {
        internal static void Invoke(Options options, View view) => options.View = view;
        internal static void SetView(Options options, View view) => options.View = view;
    }
}
