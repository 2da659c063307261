using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class FlagHolder019
    {
        internal static void Invoke(UserFormConfigurationData data, bool maximized) => data.IsMaximized = maximized;
    }
}
