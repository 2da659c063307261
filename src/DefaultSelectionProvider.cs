using alleBex.Core.Revit.Settings;
using alleBex.Electrical.Revit.Settings;

namespace alleBex
{
    internal static class DefaultSelectionProvider
    {
        internal static SelectionConfigurationDataBase Invoke() => new SelectionConfigurationData();
    }
}
