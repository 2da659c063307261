using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StaticHolder088
    {
        internal static void Invoke(UserFormConfigurationData data, int height) => data.Height = height;
    }
}
