using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0924
    {
        internal static Element Apply(Sleeve sleeve) => sleeve.HostElement;
    }
}
