using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0195
    {
        internal static int GetValue(Connector connector) => connector.Id;
        internal static int Invoke(Connector connector) => connector.Id;
    }
}
