using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OverrideSettingsFactory
    {
        internal static OverrideGraphicSettings Call() => new OverrideGraphicSettings();
    }
}
