using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1016
    {
        internal static void Invoke(Options options, ViewDetailLevel level) => options.DetailLevel = level;
    }
}
