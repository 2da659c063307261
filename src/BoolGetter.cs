using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BoolGetter
    {
        internal static bool Invoke(MEPConnectorInfo info) => info.IsPrimary;
    }
}
