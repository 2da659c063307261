using System.Reflection;

namespace alleBex
{
    internal static class InstanceHolder03911
    {
        internal static string Call(Assembly assembly) => assembly.Location;
    }
}
