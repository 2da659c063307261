using System;

namespace alleBex
{
    internal static class TypeResolver
    {
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }
}
