using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AxisBuilder
    {
        internal static Transform Call(XYZ origin) => Transform.CreateTranslation(origin);
    }
}
