using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolderTwo2
    {
        internal static XYZ Apply(ConnectorCollection collection) => collection.GetCenter();
    }
}
