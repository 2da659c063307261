using Application = Autodesk.Revit.ApplicationServices.Application;

namespace alleBex
{
    internal static class ApplicationConverter
    {
        internal static Application CastToApplication(object sender) => (Application)sender;
    }
}
