using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder1184
    {
        internal static void Invoke(UserFormConfigurationData data, int left) => data.Left = left;
    }
}
