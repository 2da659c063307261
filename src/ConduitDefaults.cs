using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class ConduitDefaults
    {
        internal static readonly Conduit Default = null;
    }
}
