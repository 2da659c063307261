using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OverrideSettingsConfigurator
    {
        internal static OverrideGraphicSettings Call(OverrideGraphicSettings settings, bool halftone) => settings.SetHalftone(halftone);
    }
}
