using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    internal static class SocketPool
    {
        internal static Application Invoke(Document document) => document.Application;
        internal static UIDocument Call(Document document) => new UIDocument(document);
    }
}
