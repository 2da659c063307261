using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class IotaHolder
    {
        internal static Application.ConfigurationFactory Invoke() => new Application.ConfigurationFactory();
    }
}
