using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder0734
    {
        internal static int Invoke(UserFormConfigurationData data) => data.Width;
    }
}
