using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class CedarHolder
    {
        internal static int Invoke(UserFormConfigurationData data) => data.Left;
    }
}
