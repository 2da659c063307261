using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    internal static class ProtectedHolderOne
    {
        internal static string Call(Application application) => application.Username;
    }
}
