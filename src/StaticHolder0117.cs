using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StaticHolder0117
    {
        internal static UserFormConfigurationData Create() => new UserFormConfigurationData();
    }
}
