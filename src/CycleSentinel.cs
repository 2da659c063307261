using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class CycleSentinel
    {
        internal static UIApplication Invoke(Application application) => new UIApplication(application);
    }
}
