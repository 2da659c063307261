using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DriftPacket
    {
        internal static DocumentSet Invoke(Application application) => application.Documents;
    }
}
