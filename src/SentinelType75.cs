using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class SentinelType75
    {
        internal static Application.ConfigurationFactory Create() => new Application.ConfigurationFactory();
    }
}
