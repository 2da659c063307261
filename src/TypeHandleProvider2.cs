using System;

namespace alleBex
{
    internal static class TypeHandleProvider2
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(ControlBindings).TypeHandle;
    }
}
