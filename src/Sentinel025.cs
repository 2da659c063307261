using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Sentinel025
    {
        internal static Plane Invoke(XYZ normal, XYZ origin) => Plane.CreateByNormalAndOrigin(normal, origin);

        internal static Plane Get(XYZ normal, XYZ origin) => Plane.CreateByNormalAndOrigin(normal, origin);
    }
}
