using System.Reflection;

namespace alleBex
{
    internal static class StaticHolder14
    {
        internal static void Invoke(Assembly assembly) => ActiveDocumentContext.ExtensionAssembly = assembly;
    }
}
