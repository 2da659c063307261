using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    internal static class SelfHolder1172
    {
        internal static string Call(ControlledApplication application) => application.VersionNumber;
    }
}
