using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    internal static class StaticHolder0542
    {
        internal static string Call(ControlledApplication application) => application.VersionBuild;
    }
}
