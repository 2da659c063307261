using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class SelectionSettingsSource
    {
        internal static Application.ConfigurationFactory Current() => Application.ConfigurationFactory.Instance;
    }
}
