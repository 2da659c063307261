using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder0863
    {
        internal static string Invoke(UserFormConfigurationData data) => data.Name;
    }
}
