using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder0239
    {
        internal static bool Invoke(UserFormConfigurationData data) => data.IsMaximized;
    }
}
