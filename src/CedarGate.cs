using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    internal static class CedarGate
    {
        internal static Application Invoke() => ActiveDocumentContext.RevitApplication;
        internal static Application Create() => ActiveDocumentContext.RevitApplication;
    }
}
