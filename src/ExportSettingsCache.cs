using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ExportSettingsCache
    {
        internal static bool Check(FabricationPart part) => !part.IsAStraight();
    }
}
