using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    internal static class InstanceHolder11
    {
        internal static void Invoke(Application application) => ActiveDocumentContext.RevitApplication = application;
    }
}
