using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder03412
    {
        internal static int Invoke(UserFormConfigurationData data) => data.Width;
    }
}
