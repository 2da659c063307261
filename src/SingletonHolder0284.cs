using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0284
    {
        internal static AddInId Create() => ActiveDocumentContext.RevitAddInId;
    }
}
