using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0535
    {
        internal static void Invoke(Document document) => document.Regenerate();
    }
}
