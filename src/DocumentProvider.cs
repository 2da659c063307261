using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class DocumentProvider
    {
        internal static Application.ConfigurationFactory Run() => Application.ConfigurationFactory.Instance;

        internal static Application.ConfigurationFactory Get() => Application.ConfigurationFactory.Instance;

        internal static Application.ConfigurationFactory Current => Application.ConfigurationFactory.Instance;
    }
}
