using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StaticHolder914
    {
        internal static void Invoke(UserFormConfigurationData data, int width) => data.Width = width;
    }
}
