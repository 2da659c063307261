using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class HandlerHolderSeven
    {
        internal static ElementType Invoke(ConduitType conduitType, string name) => conduitType.Duplicate(name);
    }
}
