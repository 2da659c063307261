using System;

namespace alleBex
{
    internal static class AssemblyLookup
    {
        internal static Type Get(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
        internal static Type Call(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
        internal static Type Create(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
        internal static Type ResolveType(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
        internal static Type Invoke(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
        internal static Type Run(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
        internal static Type Resolve(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
        internal static Type ResolveType(string typeName) => Type.GetType(typeName);
    }
}
