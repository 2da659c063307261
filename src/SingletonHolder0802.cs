using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0802
    {
        internal static Autodesk.Revit.Creation.Document Invoke(Document document) => document.Create;
    }
}
