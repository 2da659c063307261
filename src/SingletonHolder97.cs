using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder97
    {
        internal static int Invoke(UserFormConfigurationData data) => data.Left;
    }
}
