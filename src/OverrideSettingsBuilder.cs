using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OverrideSettingsBuilder
    {
        internal static OverrideGraphicSettings Invoke(OverrideGraphicSettings settings, int transparency) => settings.SetSurfaceTransparency(transparency);
    }
}
