using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder1223
    {
        internal static double Invoke(Connector connector) => connector.Radius;
    }
}
