using System.Reflection;

namespace alleBex
{
    internal static class ExtensionAssemblyHolder
    {
        internal static Assembly Invoke() => ActiveDocumentContext.ExtensionAssembly;
    }
}
