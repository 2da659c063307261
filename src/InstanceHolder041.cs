using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder041
    {
        internal static void Invoke(UserFormConfigurationData data, string name) => data.Name = name;
    }
}
