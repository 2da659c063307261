using Application = Autodesk.Revit.ApplicationServices.Application;

namespace alleBex
{
    internal static class ApplicationCreateAccessor
    {
        internal static Autodesk.Revit.Creation.Application Invoke(Application application) => application.Create;
    }
}
