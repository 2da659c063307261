using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class SingletonHolder9
    {
        internal static Application.ConfigurationFactory Get() => Application.ConfigurationFactory.Instance;
    }
}
