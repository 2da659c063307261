using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CookieJar2
    {
        internal static XYZ Invoke(Line line) => line.GetEndPoint(0);
    }
}
