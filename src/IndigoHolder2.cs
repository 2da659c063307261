using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class IndigoHolder2
    {
        internal static Line Invoke(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);
        internal static Line InvokeStatic(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);
        internal static Line Call(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);
        internal static Line Get(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);
    }
}
