using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class SharedHolder0172
    {
        internal static Application.ConfigurationFactory Get() => Application.ConfigurationFactory.Instance;

        internal static Application.ConfigurationFactory GetString() => Application.ConfigurationFactory.Instance;

        internal static Application.ConfigurationFactory GetValue() => Application.ConfigurationFactory.Instance;

        internal static Application.ConfigurationFactory Call() => Application.ConfigurationFactory.Instance;

        internal static Application.ConfigurationFactory GetSettings() => Application.ConfigurationFactory.Instance;
    }
}
