using System;

namespace alleBex
{
    internal static class TypeHandleProvider3
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(CommandAvailability).TypeHandle;
    }
}
