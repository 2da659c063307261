using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MechanicalZoneCache
    {
        internal static Domain Invoke(Connector connector) => connector.Domain;
    }
}
