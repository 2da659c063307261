using System.Reflection;

namespace alleBex
{
    internal static class StaticHolder14
    {
        internal static AssemblyName Invoke(Assembly assembly) => assembly.GetName();
    }
}
