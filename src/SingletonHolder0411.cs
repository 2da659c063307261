using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class SingletonHolder0411
    {
        internal static Application.ConfigurationFactory Get() => Application.ConfigurationFactory.Instance;
    }
}
