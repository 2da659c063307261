using System;

namespace alleBex
{
    internal static class CategoryLookups
    {
        internal static Type Invoke(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }
}
